/*
 * Low block: the fighter stops, plays the low block animation and records the block time. The
 * block is kept while LowBlock is held or until the animation ends, and only Hit or Out can
 * interrupt it.
 */
using Fighter.Characters;

namespace Fighter.FighterState
{
    public class LowBlock : State
    {
        public LowBlock(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.LowBlock;
            }
        }

        protected override string GetAnimation()
        {
            return "low_block";
        }

        public override void Run()
        {
            owner.XSpeed = 0.0f;
            owner.TransitionToAnimation(GetAnimation(), 0.05f);
            // Records when the block began; the reader of this time is on the fighter.
            owner.SetLastBlockTime();
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // Releasing LowBlock ends the block only after its animation completes.
            if (command == CharacterCommand.LowBlock || !owner.AnimationComplete)
                return CharacterState.None;
            return CharacterState.Standing;
        }
    }
}
