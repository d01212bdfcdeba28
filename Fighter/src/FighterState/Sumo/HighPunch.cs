using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo high punch: a raised right-foot stamp kick on keyframe 30, stopped by a head block.
    /// </summary>
    public class HighPunch : BaseHighPunch
    {
        public HighPunch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 30; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
