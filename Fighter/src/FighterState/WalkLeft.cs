using Fighter.Characters;

namespace Fighter.FighterState
{
    /// <summary>
    /// Walks left at the fighter's default speed and turns it to face left; holding the command
    /// keeps it walking.
    /// </summary>
    public class WalkLeft : State
    {
        public WalkLeft(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.WalkingLeft;
            }
        }

        protected override string GetAnimation()
        {
            return "walk";
        }

        public override void Run()
        {
            // Walking is the only thing that turns the player; the AI turns the enemy itself.
            owner.TurnedLeft = true;
            owner.XAcc = 0.0f;
            owner.XSpeed = -1f * owner.DefaultXSpeed;
            owner.TransitionToAnimation(GetAnimation(), 0.05f);
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            if (command == CharacterCommand.WalkingLeft)
                return CharacterState.None;
            // A seat punch while walking crouches first, as from standing.
            if (command == CharacterCommand.SeatPunch)
                return CharacterState.Seating;
            return State.CommandToState(command);
        }
    }
}
