using Fighter.Characters;

namespace Fighter.FighterState.BlackKarate
{
    /// <summary>
    /// Black belt punch: a right-fist strike on keyframe 12, for the short punch band of 10 to 50.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 12; }
        }
    }
}
