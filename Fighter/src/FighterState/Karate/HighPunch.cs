using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate high punch: a right-foot high kick on the base keyframe 25, stopped by a head block.
    /// </summary>
    public class HighPunch : BaseHighPunch
    {
        public HighPunch(BasicCharacter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
