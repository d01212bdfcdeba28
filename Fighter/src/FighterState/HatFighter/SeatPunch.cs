using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.HatFighter
{
    /// <summary>
    /// Hat sitting punch: the base crouched right-fist uppercut on keyframe 19. Its upward push
    /// comes from the fighter's seat punch impact values, so nothing is changed here.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }
    }
}
