using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    /// <summary>
    /// Katana forward punch: a sword thrust, live from keyframe 24 through 29 around the base lunge
    /// on keyframe 26.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// Both ends are inclusive, giving 6 keyframes in which the thrust can land. The window
        /// ends on the base AttackFrame, 29.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe >= 24 && owner.CurrentKeyframe <= 29;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
