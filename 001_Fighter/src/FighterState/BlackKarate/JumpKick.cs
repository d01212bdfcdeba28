using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.BlackKarate
{
    /// <summary>
    /// Black belt jump kick: the active window depends on whether the fighter is still moving
    /// sideways.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        /// <summary>
        /// While XSpeed is non-zero the kick is live on keyframes 25 to 38. Once XSpeed is zero,
        /// only keyframe 25 counts.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            if (owner.XSpeed != 0)
                return owner.CurrentKeyframe >= 25 && owner.CurrentKeyframe <= 38;
            else
                return owner.CurrentKeyframe == 25;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
