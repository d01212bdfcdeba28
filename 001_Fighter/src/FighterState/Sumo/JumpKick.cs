using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo jump kick: with a jump speed of only -0.3 the sumo is airborne for about 300 ms, and
    /// the kick can start only while rising, so its window comes early.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        /// <summary>
        /// While XSpeed is non-zero the kick is live on keyframes 10 to 16. Once XSpeed is zero,
        /// only keyframe 10 counts.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            if (owner.XSpeed != 0)
                return owner.CurrentKeyframe >= 10 && owner.CurrentKeyframe <= 16;
            else
                return owner.CurrentKeyframe == 10;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
