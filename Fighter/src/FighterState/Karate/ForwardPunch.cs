using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate forward punch: the base lunge on keyframe 26 carries a left-fist strike on keyframe
    /// 29 across the wide 30 to 150 band.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("left_fist", out hitPart, out attackPart);
        }
    }
}
