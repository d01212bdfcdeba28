/*
 * Knockout: Run throws the fighter back and up, plays the out animation and either ends the round
 * or switches the game to KnockOut. The fighter's energy after the fall is set by SetOutEnergy.
 * The fighter stays down whatever the commands are, until the game state returns to play or a
 * round start. startTime is inherited from Hit.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using System;

namespace Fighter.FighterState
{
    public class Out : Hit
    {
        public Out(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Out;
            }
        }

        protected override string GetAnimation()
        {
            return "out";
        }

        public override void Run()
        {
            this.startTime = DateTime.Now;
            // Fixed knockback of 0.3 with deceleration 0.0003, pointed by the attacker's stored
            // facing.
            this.ApplyHitSpeed(0.3f, 0.0003f);
            // Negative YSpeed with positive YAcc of 0.003 makes the fighter rise briefly and then
            // drop.
            this.owner.YSpeed = -0.3f;
            this.owner.YAcc = 0.003f;
            this.owner.TransitionToAnimation(this.GetAnimation(), 0.02f);
            // At energy 1 or less during play the round is decided: player 1 going out loses it,
            // the other fighter going out wins it for player 1.
            if (owner.Energy <= 1 && StateController.GetState() == GameState.Play)
            {
                if (this.owner == MainGame.GetInstance().GetPlayer1())
                    MainGame.GetInstance().GetCurrentLevel().LoseRound();
                else
                    MainGame.GetInstance().GetCurrentLevel().WinRound();
            }
            else
            {
                StateController.SetState(GameState.KnockOut);
            }
            // Runs after the round check, so the check above sees the energy before SetOutEnergy.
            this.owner.SetOutEnergy();
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            // Commands are ignored; the fighter gets up only when the game has left the knockout
            // state.
            if (StateController.GetState() == GameState.Play || StateController.GetState() == GameState.RoundStart1 || 
                StateController.GetState() == GameState.RoundStart2 || StateController.GetState() == GameState.RoundStart3)
                return CharacterState.Standing;
            return CharacterState.None;
        }
    }
}
