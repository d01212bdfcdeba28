using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.ShaoLin
{
    /// <summary>
    /// ShaoLin forward punch: a right-foot side kick on keyframe 32, after the base lunge on
    /// keyframe 26.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 32; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
