using Fighter.Characters;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo forward punch: the base lunge and left-fist strike, on keyframe 30.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 30; }
        }
    }
}
