/*
 * Standing idle state. Run picks how to switch into the stand animation: immediately during round
 * starts or preparation, more slowly coming out of a crouch, and otherwise with a short blend.
 * Update keeps a grounded fighter from sliding. TransitTo hands a command to State.CommandToState
 * only once the stand animation is showing and the fighter is grounded with no vertical speed. A
 * SeatPunch command from here goes through Seating first.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    /// <summary>
    /// Idle state; apart from Hit and Out, commands are only accepted once the stand animation is
    /// showing and the fighter is grounded and still.
    /// </summary>
    public class Stand : State
    {
        public Stand(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Standing;
            }
        }

        protected override string GetAnimation()
        {
            return "stand";
        }

        public override void Run()
        {
            // Arriving while still moving: switch the animation at once, but keep horizontal speed
            // while airborne so a landing keeps its momentum.
            if (owner.XSpeed != 0.0)
            {
                owner.ForceAnimationSwitch(GetAnimation());
                if (!owner.IsOnGround())
                    return;
                owner.XSpeed = 0.0f;
                owner.XAcc = 0.0f;
            }
            else if (owner.PrevState != CharacterState.Standing)
            {
                // Round starts and preparation snap to stand with no blend.
                if (StateController.GetState() == GameState.RoundStart1 || StateController.GetState() == GameState.RoundStart2 || 
                    StateController.GetState() == GameState.RoundStart3 || StateController.GetState() == GameState.PreparingStart)
                    owner.ForceAnimationSwitch(GetAnimation());
                else if (owner.PrevState == CharacterState.Seating)
                    owner.TransitionToAnimation(GetAnimation(), 0.1f);
                else
                    owner.TransitionToAnimation(GetAnimation(), 0.05f);
            }
        }

        public override void Update(GameTime gt)
        {
            // base.Update (State) does nothing.
            base.Update(gt);
            // In the air the speeds are left alone; they are cleared only on the ground.
            if (!owner.IsOnGround())
                return;
            owner.XSpeed = 0.0f;
            owner.XAcc = 0.0f;
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // Blocks every other command until the transition into stand has finished.
            if (!(owner.CurrentAnimation == "stand"))
                return CharacterState.None;
            // A repeated Stand command neither restarts nor leaves the state.
            if (command == CharacterCommand.Stand)
                return CharacterState.None;
            if (!owner.IsOnGround() || !(owner.YSpeed == 0.0))
                return CharacterState.None;
            // From standing, a seated punch must crouch first; Seat then turns the held SeatPunch
            // into the punch.
            if (command == CharacterCommand.SeatPunch)
                return CharacterState.Seating;
            return State.CommandToState(command);
        }
    }
}
