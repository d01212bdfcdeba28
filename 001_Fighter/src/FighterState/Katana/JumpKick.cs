using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    /// <summary>
    /// Katana jump kick: a sword cut in the air, timed like Samurai's. The active window depends on
    /// whether the fighter is still moving sideways.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        /// <summary>
        /// While XSpeed is non-zero the cut is live on keyframes 22 to 39. Once XSpeed is zero,
        /// only keyframe 22 counts.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            if (owner.XSpeed != 0)
                return owner.CurrentKeyframe >= 22 && owner.CurrentKeyframe <= 39;
            else
                return owner.CurrentKeyframe == 22;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
