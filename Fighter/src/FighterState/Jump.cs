/*
 * Jump: Configure stores the command that chose the jump (Jump, JumpLeft or JumpRight), and Run
 * restarts the jump animation. Update launches the fighter at keyframe 10, adding sideways speed
 * only for the left and right commands. The jump is finished once the fighter is back on the
 * ground with no vertical speed. While airborne after take-off, a Punch command can turn it into a
 * JumpKick when the fighter allows it.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;
using System;

namespace Fighter.FighterState
{
    public class Jump : State
    {
        /// <summary>
        /// Not reset by Run, so it holds the last command passed to Configure.
        /// </summary>
        private CharacterCommand jumpCommand;
        /// <summary>
        /// False until take-off, so a fighter still in the crouch before keyframe 10 cannot
        /// jump-kick or finish.
        /// </summary>
        private bool jumped;

        public Jump(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Jumping;
            }
        }

        public bool HasJumped
        {
            get
            {
                return jumped;
            }
        }

        public override bool IsFinished
        {
            get
            {
                // Replaces the base last-frame test: the jump ends on landing, however far the
                // animation has run.
                if (owner.IsOnGround())
                    return owner.YSpeed == 0.0f;
                return false;
            }
        }

        protected override string GetAnimation()
        {
            return "jump";
        }

        public override void Run()
        {
            jumped = false;
            owner.TransitionToAnimation(GetAnimation(), 0.05f);
        }

        public override void Update(GameTime gt)
        {
            // Checking the current animation avoids launching during the blend from the previous
            // animation; jumped keeps the launch to one.
            if (owner.CurrentAnimation == GetAnimation() && !jumped && owner.CurrentKeyframe >= 10)
            {
                jumped = true;
                owner.YSpeed = owner.JumpYSpeed;
                // Fixed vertical acceleration for every jump, applied from the launch onward.
                owner.YAcc = 0.002f;
                if (jumpCommand == CharacterCommand.JumpRight)
                    owner.XSpeed = owner.JumpXSpeed;
                if (jumpCommand == CharacterCommand.JumpLeft)
                    owner.XSpeed = -1f * owner.JumpXSpeed;
            }
            if (jumped && IsFinished)
            {
                owner.XSpeed = 0.0f;
            }
        }

        public override void Configure(CharacterCommand command)
        {
            jumpCommand = command;
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // Only after take-off, so a punch pressed during the crouch is ignored.
            if (jumped && command == CharacterCommand.Punch && owner.CanJumpKickNow)
                return CharacterState.JumpKick;
            if (jumped && IsFinished) {
                owner.XSpeed = 0.0f;
                owner.YSpeed = 0.0f;
                return CharacterState.Standing;
            }
            return CharacterState.None;
        }
    }
}
