using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai punch: the base right-fist strike, on keyframe 18.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 18; }
        }
    }
}
