using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo low punch: the base right-fist strike, on keyframe 30 and stopped by a torso block.
    /// </summary>
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The base hit test lands on head or upper torso, which a low block never stops, so the
        /// torso block is the one to use.
        /// </summary>
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 30; }
        }
    }
}
