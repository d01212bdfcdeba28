using Fighter.Characters;

namespace Fighter.FighterState
{
    /// <summary>
    /// Steps away from the way the fighter faces at its default speed, keeping the facing; holding
    /// the command keeps it stepping back.
    /// </summary>
    public class WalkBack : State
    {
        public WalkBack(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.WalkBack;
            }
        }

        protected override string GetAnimation()
        {
            return "walk_back";
        }

        public override void Run()
        {
            // Facing left moves right and facing right moves left; the facing is not changed.
            owner.XAcc = 0.0f;
            if (owner.TurnedLeft)
                owner.XSpeed = owner.DefaultXSpeed;
            else
                owner.XSpeed = -1f * owner.DefaultXSpeed;
            owner.TransitionToAnimation(GetAnimation(), 0.05f);
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            if (command == CharacterCommand.WalkBack)
                return CharacterState.None;
            // A seat punch while walking crouches first, as from standing.
            if (command == CharacterCommand.SeatPunch)
                return CharacterState.Seating;
            return State.CommandToState(command);
        }
    }
}
