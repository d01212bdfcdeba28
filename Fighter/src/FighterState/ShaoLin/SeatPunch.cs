using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.ShaoLin
{
    /// <summary>
    /// ShaoLin sitting punch: a crouched slide toward the enemy, then the base right-fist uppercut
    /// on keyframe 24. The slide gives the far 120 to 150 band.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 24; }
        }

        /// <summary>
        /// The fighter slides 0.3 toward the facing direction on keyframes 10 to 19, then stops
        /// before the strike.
        /// </summary>
        public override void Update(GameTime gt)
        {
            if (owner.CurrentKeyframe >= 10 && owner.CurrentKeyframe < 20)
            {
                if (!owner.TurnedLeft)
                    owner.XSpeed = 0.3f;
                else
                    owner.XSpeed = -0.3f;
            }
            else
            {
                owner.XSpeed = 0f;
            }
        }
    }
}
