using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    /// <summary>
    /// Katana low punch: a sword cut on keyframe 29, stopped by a torso block.
    /// </summary>
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The cut lands on head or upper torso, which a low block never stops, so the torso block
        /// is the one to use.
        /// </summary>
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 29; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
