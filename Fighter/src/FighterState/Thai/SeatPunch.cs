using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai sitting punch: the base right-fist uppercut, live on keyframes 19 to 30 so it can meet
    /// an enemy anywhere in the wide 20 to 130 band.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The last live keyframe, so the enemy's block check covers the whole window.
        /// </summary>
        public override int AttackFrame
        {
            get { return 30; }
        }

        /// <summary>
        /// Keyframes 19 to 30 inclusive can land; the applied flag keeps it to one hit.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe >= 19 && owner.CurrentKeyframe <= AttackFrame;
        }
    }
}
