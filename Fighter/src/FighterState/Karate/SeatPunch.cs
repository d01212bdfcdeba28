using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate sitting punch: the base crouched right-fist uppercut on keyframe 19 fits the 50 to 90
    /// band, so nothing is changed. RedBelt and BlackKarate use it too.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }
    }
}
