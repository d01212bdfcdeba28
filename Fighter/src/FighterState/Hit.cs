/*
 * Hit reaction: Run knocks the fighter back with a force taken from the attacker's stats for the
 * strike that landed. Update then sends Stand or Out once the fighter has stopped on the ground,
 * depending on OutLevel. TransitTo keeps the state until the fighter is still, grounded and
 * LastDelay milliseconds have passed since Run. Out derives from this class and reuses startTime.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using System;

namespace Fighter.FighterState
{
    public class Hit : State
    {
        /// <summary>
        /// Wall-clock time when Run started; TransitTo measures LastDelay from it.
        /// </summary>
        protected DateTime startTime;

        public Hit(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Hit;
            }
        }

        protected override string GetAnimation()
        {
            return "hit";
        }

        public override void Run()
        {
            this.startTime = DateTime.Now;
            this.owner.TransitionToAnimation(this.GetAnimation(), 0.01f);
            // The plain punch values are the defaults, used for Punch and any strike type the
            // switch does not list.
            float xFactor = owner.Enemy.PunchImpact;
            float yFactor = owner.Enemy.PunchImpactY;
            switch (owner.Enemy.LastSuccessStrike)
            {
                case CharacterState.HighPunch:
                    xFactor = owner.Enemy.HighPunchImpact;
                    yFactor = 0.0f;
                    break;
                case CharacterState.ForwardPunch:
                    xFactor = owner.Enemy.ForwardPunchImpact;
                    yFactor = owner.Enemy.ForwardPunchImpactY;
                    break;
                case CharacterState.LowPunch:
                    xFactor = owner.Enemy.LowPunchImpact;
                    yFactor = 0.0f;
                    break;
                case CharacterState.SeatPunch:
                    xFactor = owner.Enemy.SeatPunchImpact;
                    yFactor = owner.Enemy.SeatPunchImpactY;
                    break;
                // The jump kick sets only the horizontal force, so its lift is the enemy's
                // PunchImpactY.
                case CharacterState.JumpKick:
                    xFactor = owner.Enemy.JumpKickImpact;
                    break;
            }
            // Direction comes from the attacker's facing, stored at the hit, with a slowing
            // acceleration of 0.01.
            ApplyHitSpeed(xFactor, 0.01f);
            // High and low punches set yFactor to 0 here, so they push the fighter back without
            // lifting it.
            if (yFactor <= 0.0)
                return;
            ApplyYSpeed(-1f * yFactor, 0.002f);
        }

        public override void Update(GameTime gt)
        {
            if (owner.XSpeed == 0.0 && owner.IsOnGround())
            {
                // These commands are only requests; TransitTo still waits for LastDelay before
                // Standing, and Out is taken at once.
                if (owner.OutLevel > 0.0)
                    owner.SetCommand(CharacterCommand.Stand);
                else
                    owner.SetCommand(CharacterCommand.Out);
            }
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            // Example: with LastDelay 300, a fighter that stops after 120 ms stays in Hit until
            // 300 ms have passed since Run.
            if (owner.XSpeed == 0.0 && owner.IsOnGround() && System.DateTime.Now.Subtract(this.startTime).TotalMilliseconds > owner.LastDelay)
                return CharacterState.Standing;
            return CharacterState.None;
        }
    }
}
