/*
 * Low punch: uses BasePunch's right-fist hit test on keyframe 10, and only changes the animation,
 * the state type (which selects LowPunchDamage, LowPunchDelay and, on the victim's side,
 * LowPunchImpact) and the primary block, which is LowBlock.
 */
using Fighter.Characters;

namespace Fighter.FighterState
{
    public class BaseLowPunch : BasePunch
    {
        public BaseLowPunch(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.LowPunch;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.LowBlock;
            }
        }

        protected override string GetAnimation()
        {
            return "low_punch";
        }
    }
}
