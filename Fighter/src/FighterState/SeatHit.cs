/*
 * Crouched variant of the hit reaction. The inherited Run applies the same knockback by the
 * enemy's last strike, and the inherited Update asks to stand or go out once stopped.
 */
using Fighter.Characters;
using System;

namespace Fighter.FighterState
{
    /// <summary>
    /// Hit reaction while crouched; same knockback and delay as Hit, returns to Seating.
    /// </summary>
    internal class SeatHit : Hit
    {
        public SeatHit(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.SeatHit;
            }
        }

        protected override string GetAnimation()
        {
            return "seat_hit";
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            // This waits for the fighter to stop, be on the ground and pass the last damage delay
            // measured from Run.
            if (owner.XSpeed == 0.0 && owner.IsOnGround() && System.DateTime.Now.Subtract(this.startTime).TotalMilliseconds > owner.LastDelay)
                return CharacterState.Seating;
            return CharacterState.None;
        }
    }
}
