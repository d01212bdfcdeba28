/*
 * Jump kick: a strike made in the air with the right lower leg. It is long (IsLongAttack) and can
 * land on any keyframe from 27 to 38 while the fighter still moves sideways. Run resets the
 * per-strike flags and records the gap to the enemy, and Update stops horizontal motion on
 * landing. TransitTo returns to Standing as soon as the animation ends or the fighter touches
 * ground, so landing cuts the kick short. Hit detection and damage go through
 * BasePunch.ProcessHit, using JumpKickDamage.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using System;

namespace Fighter.FighterState
{
    public class BaseJumpKick : BasePunch
    {
        /// <summary>
        /// Horizontal gap between the two fighters when the kick starts, set in Run.
        /// </summary>
        protected int startDistance;

        public BaseJumpKick(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.JumpKick;
            }
        }

        public override bool IsLongAttack
        {
            get
            {
                return true;
            }
        }

        public override bool IsContinuous
        {
            get
            {
                return false;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.HeadBlock;
            }
        }

        protected override string GetAnimation()
        {
            return "jump_kick";
        }

        public override void Run()
        {
            wooshPlayed = false;
            soundPlayed = false;
            hitApplied = false;
            hitSuccess = false;
            // XSpeed is left as it is here, unlike other punches, so the kick keeps the jump's
            // sideways momentum.
            owner.TransitionToAnimation(GetAnimation(), 0.001f);
            // Abs makes the gap the same whichever side the enemy stands on, e.g. positions 120
            // and 340 give 220.
            startDistance = (int)Math.Abs(owner.Position.X - owner.Enemy.Position.X);
        }

        public override void Update(GameTime gt)
        {
            // base.Update (BasePunch) does nothing, so the landing check below is the only
            // per-frame work.
            base.Update(gt);
            if (owner.IsOnGround())
            {
                // Zeroing speed on landing also narrows IsAttackFrame to the single keyframe 27.
                owner.XSpeed = 0.0f;
                owner.XAcc = 0.0f;
            }
        }

        /// <summary>
        /// While moving sideways any keyframe from FirstAttackFrame to LastAttackFrame can land the
        /// kick; once stopped only FirstAttackFrame counts. The applied flag still limits it to one hit.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            // Example: still moving at keyframe 31, which is inside 27..38, so contact is tested;
            // once XSpeed is 0, only keyframe 27 would count.
            if (owner.XSpeed != 0.0)
                return owner.CurrentKeyframe >= FirstAttackFrame && owner.CurrentKeyframe <= LastAttackFrame;
            return owner.CurrentKeyframe == FirstAttackFrame;
        }

        /// <summary>
        /// First and last keyframe of the window in which a moving kick can land.
        /// </summary>
        protected virtual int FirstAttackFrame
        {
            get
            {
                return 27;
            }
        }

        protected virtual int LastAttackFrame
        {
            get
            {
                return 38;
            }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // attackPart is passed to both checks, so CreateEfect later places the dots at the
            // leg's collision box.
            attackPart = "right_low_leg";
            if (Collision.Intersects(owner, attackPart, owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            if (Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // Unlike BasePunch, this does not wait for AnimationComplete: touching the ground ends
            // the kick at once.
            if (this.IsFinished || owner.IsOnGround())
                return CharacterState.Standing;
            return CharacterState.None;
        }
    }
}
