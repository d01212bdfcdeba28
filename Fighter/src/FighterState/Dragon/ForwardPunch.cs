using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Dragon
{
    /// <summary>
    /// Dragon forward punch: the base lunge on keyframe 26 carries a sword thrust on keyframe 29,
    /// which gives the long reach up to 170.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
