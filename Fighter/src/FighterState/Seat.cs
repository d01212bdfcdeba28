/*
 * Crouch: the fighter stops and blends into the seat animation over TransitSeatTime. Once the
 * animation has finished, Punch or SeatPunch starts a seated punch, holding Seat keeps the crouch
 * and any other command stands up. A hit taken while crouched leads to SeatHit rather than Hit.
 */
using Fighter.Characters;

namespace Fighter.FighterState
{
    public class Seat : State
    {
        public Seat(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Seating;
            }
        }

        protected override string GetAnimation()
        {
            return "seat";
        }

        public override void Run()
        {
            owner.XSpeed = 0.0f;
            owner.TransitionToAnimation(GetAnimation(), owner.TransitSeatTime);
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            // Crouched fighters get their own hit reaction state.
            if (command == CharacterCommand.Hit)
                return CharacterState.SeatHit;
            // Before the crouch animation ends, every command except Out and Hit is ignored.
            if (IsFinished)
            {
                // Punch and SeatPunch both lead to the seated punch while crouched.
                if (command == CharacterCommand.Punch)
                    return CharacterState.SeatPunch;
                if (command == CharacterCommand.SeatPunch)
                    return CharacterState.SeatPunch;
                if (command == CharacterCommand.Seat)
                    return CharacterState.None;
                return CharacterState.Standing;
            }
            return CharacterState.None;
        }
    }
}
