/*
 * Head block: the fighter stops, plays the head block animation and records the block time. It
 * stays while HeadBlock is held or the animation runs, but can switch at once into a high punch or
 * a sideways jump. BasePunch.IsBlocked stops strikes aimed at the head while this state is active.
 */
using Fighter.Characters;

namespace Fighter.FighterState
{
    public class HeadBlock : State
    {
        public HeadBlock(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.HeadBlock;
            }
        }

        protected override string GetAnimation()
        {
            return "head_block";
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
            // A high punch can be launched straight from the block without passing through
            // Standing.
            if (command == CharacterCommand.HighPunch)
                return CharacterState.HighPunch;
            if (command == CharacterCommand.JumpRight || command == CharacterCommand.JumpLeft)
                return CharacterState.Jumping;
            // Holding HeadBlock keeps the block even after the animation completes; releasing it
            // returns to Standing once the animation ends.
            if (command == CharacterCommand.HeadBlock || !owner.AnimationComplete)
                return CharacterState.None;
            return CharacterState.Standing;
        }
    }
}
