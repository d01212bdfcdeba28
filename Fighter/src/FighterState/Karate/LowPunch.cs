using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate low punch: a left-fist strike on keyframe 26, stopped by a torso block.
    /// </summary>
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The strike lands on head or upper torso, which a low block never stops, so the torso
        /// block is the one to use.
        /// </summary>
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 26; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("left_fist", out hitPart, out attackPart);
        }
    }
}
