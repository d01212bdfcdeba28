using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo sitting punch: a charge out of the crouch. The sumo lunges on keyframe 16 and the base
    /// right-fist uppercut is live on keyframes 18 to 26, reaching the 100 to 120 band.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The last live keyframe, so the enemy's block check covers the whole window.
        /// </summary>
        public override int AttackFrame
        {
            get { return 26; }
        }

        /// <summary>
        /// Keyframes 18 to 26 inclusive can land; the applied flag keeps it to one hit.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe >= 18 && owner.CurrentKeyframe <= AttackFrame;
        }

        /// <summary>
        /// On keyframe 16 the sumo pushes forward at 0.8 with a 0.01 slowdown, so it stops by
        /// itself shortly after the strike.
        /// </summary>
        public override void Update(GameTime gt)
        {
            if (owner.CurrentKeyframe == 16)
            {
                ApplyForwardSpeed(0.8f, 0.01f);
            }
        }
    }
}
