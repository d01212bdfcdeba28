using Fighter.Characters;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo punch: a right-fist thrust on keyframe 20.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 20; }
        }
    }
}
