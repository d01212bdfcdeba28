using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.ShaoLin
{
    /// <summary>
    /// ShaoLin jump kick: the high -0.7 jump keeps the fighter in the air longer, so the kick stays
    /// live later than other fighters' kicks.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        /// <summary>
        /// While XSpeed is non-zero the kick is live on keyframes 25 to 45. Once XSpeed is zero,
        /// only keyframe 25 counts.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            if (owner.XSpeed != 0)
                return owner.CurrentKeyframe >= 25 && owner.CurrentKeyframe <= 45;
            else
                return owner.CurrentKeyframe == 25;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
