using Fighter.Characters;

namespace Fighter.FighterState
{
    /// <summary>
    /// Walks right at the fighter's default speed and turns it to face right; holding the command
    /// keeps it walking.
    /// </summary>
    public class WalkRight : State
    {
        public WalkRight(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.WalkingRight;
            }
        }

        protected override string GetAnimation()
        {
            return "walk";
        }

        public override void Run()
        {
            // Walking is the only thing that turns the player; the AI turns the enemy itself.
            owner.TurnedLeft = false;
            owner.XAcc = 0.0f;
            owner.XSpeed = owner.DefaultXSpeed;
            owner.TransitionToAnimation(GetAnimation(), 0.05f);
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            if (command == CharacterCommand.WalkingRight)
                return CharacterState.None;
            // A seat punch while walking crouches first, as from standing.
            if (command == CharacterCommand.SeatPunch)
                return CharacterState.Seating;
            return State.CommandToState(command);
        }
    }
}
