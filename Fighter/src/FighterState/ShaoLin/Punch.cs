using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.ShaoLin
{
    /// <summary>
    /// ShaoLin punch: the base right-fist strike, on keyframe 24.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 24; }
        }
    }
}
