using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.BlackKarate
{
    /// <summary>
    /// Black belt low punch: a right-foot kick on keyframe 30, the longest reach of this fighter's
    /// standing strikes, stopped by a torso block.
    /// </summary>
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The kick lands on head or upper torso, which a low block never stops, so the torso block
        /// is the one to use.
        /// </summary>
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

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
