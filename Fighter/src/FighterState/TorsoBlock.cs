/*
 * Torso block: the fighter stops, plays the torso block animation and records the block time. The
 * block is kept while TorsoBlock is held or until the animation ends. From it the fighter can jump
 * sideways at once, and while it is active BasePunch.IsBlocked stops strikes aimed at the upper
 * torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    public class TorsoBlock : State
    {
        public TorsoBlock(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.TorsoBlock;
            }
        }

        protected override string GetAnimation()
        {
            return "torso_block";
        }

        public override void Run()
        {
            owner.XSpeed = 0.0f;
            owner.TransitionToAnimation(GetAnimation(), 0.1f);
            // Records when the block began; the reader of this time is on the fighter.
            owner.SetLastBlockTime();
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // Only sideways jumps leave the block early; there is no punch exit as in HeadBlock.
            if (command == CharacterCommand.JumpRight || command == CharacterCommand.JumpLeft)
                return CharacterState.Jumping;
            // Holding TorsoBlock keeps the block even after the animation completes; releasing it
            // returns to Standing once the animation ends.
            if (command == CharacterCommand.TorsoBlock || !owner.AnimationComplete)
                return CharacterState.None;
            return CharacterState.Standing;
        }
    }
}
