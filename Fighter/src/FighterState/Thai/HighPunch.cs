using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai high punch: a right-foot round kick that can connect on any keyframe from 28 to 36.
    /// </summary>
    public class HighPunch : BaseHighPunch
    {
        public HighPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The last live keyframe, so the enemy's block check covers the whole window.
        /// </summary>
        public override int AttackFrame
        {
            get { return 36; }
        }

        /// <summary>
        /// Inclusive range from 28 to 36; the applied flag keeps it to one hit.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe >= 28 && owner.CurrentKeyframe <= AttackFrame;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
