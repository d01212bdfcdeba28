using Fighter.Characters;
using Fighter.FighterState;
using Microsoft.Xna.Framework;

namespace Fighter.HatFighter
{
    /// <summary>
    /// Hat punch: the base right-fist strike, on keyframe 16. The upward push it gives comes from
    /// the fighter's punch impact values, not from this state.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 16; }
        }
    }
}
