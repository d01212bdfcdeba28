using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    /// <summary>
    /// Katana high punch: a high sword cut checked on keyframes 29 and 44. It lands at most once,
    /// so the second check is a second chance rather than a second hit.
    /// </summary>
    public class HighPunch : BaseHighPunch
    {
        private const int firstFrame = 29;
        private const int secondFrame = 44;

        public HighPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The second check frame is reported as AttackFrame, so the enemy's block check covers
        /// both.
        /// </summary>
        public override int AttackFrame
        {
            get { return secondFrame; }
        }

        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
