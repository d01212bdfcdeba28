using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate punch: a right-fist strike on keyframe 14. The hit test is the base one, head before
    /// upper torso. RedBelt uses this punch too.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 14; }
        }
    }
}
