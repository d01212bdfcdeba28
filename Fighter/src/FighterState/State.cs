/*
 * Abstract base for every fighter state. Each state is bound to one fighter, names the animation
 * it plays and the CharacterState it stands for, and decides the next state from each command in
 * TransitTo, where None means stay. Run is called on entry, Update and ProcessHit on the frames
 * that follow, and Configure can pass the triggering command before they run. The protected flags
 * carry the result of a single strike. Helper methods set the fighter's speed and acceleration so
 * motion points the right way whichever side it faces.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;
using System;

namespace Fighter.FighterState
{
    public abstract class State
    {
        /// <summary>
        /// Per-strike flags on the state object; each strike's Run must clear them, or a new strike
        /// would see the old values.
        /// </summary>
        protected bool soundPlayed;
        protected bool hitApplied;
        protected bool hitSuccess;
        protected BasicFighter owner;

        public abstract CharacterState StateType { get; }

        protected abstract string GetAnimation();

        public State(BasicFighter f)
        {
            owner = f;
        }

        public bool IsSuccess
        {
            get
            {
                return this.hitSuccess;
            }
        }

        public bool IsTransitionComplete
        {
            get
            {
                // True once the fighter has left any blend and shows this state's animation.
                return this.owner.CurrentAnimation == this.GetAnimation();
            }
        }

        public virtual CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.None;
            }
        }

        /// <summary>
        /// Default true; the strike states override it to false.
        /// </summary>
        public virtual bool IsContinuous
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsFinished
        {
            get
            {
                // Needs both the last frame and this state's animation, so the last frame of a
                // previous animation mid-blend does not count.
                return this.owner.IsLastFrame && this.owner.CurrentAnimation == this.GetAnimation();
            }
        }

        public abstract void Run();

        protected void ApplyForwardSpeed(float xs, float xac)
        {
            // Example: facing right (TurnedLeft false) with xs 0.8 and xac 0.01 gives XSpeed 0.8
            // and XAcc -0.01; facing left gives -0.8 and 0.01, so the motion always slows down.
            if (!this.owner.TurnedLeft)
            {
                this.owner.XSpeed = xs;
                this.owner.XAcc = -1f * xac;
            }
            else
            {
                this.owner.XSpeed = -1f * xs;
                this.owner.XAcc = xac;
            }
        }

        protected void ApplyHitSpeed(float xs, float xac)
        {
            // Uses the attacker's facing stored on this fighter at the hit, so the push follows
            // the blow, not this fighter's own facing.
            if (!this.owner.LastStrikeEnemyOrientation)
            {
                this.owner.XSpeed = xs;
                this.owner.XAcc = -1f * xac;
            }
            else
            {
                this.owner.XSpeed = -1f * xs;
                this.owner.XAcc = xac;
            }
        }

        protected void ApplyYSpeed(float ys, float yac)
        {
            // Abs makes YSpeed negative for either sign of ys, and the acceleration is always set
            // to 0.002.
            this.owner.YSpeed = -1f * Math.Abs(ys);
            this.owner.YAcc = 0.002f;
        }

        public virtual CharacterState TransitTo(CharacterCommand command)
        {
            // Default leaves immediately for Standing on any command.
            return CharacterState.Standing;
        }

        public virtual void Configure(CharacterCommand command)
        {
        }

        public virtual void Update(GameTime gt)
        {
        }

        public virtual void ProcessHit()
        {
        }

        /// <summary>
        /// Plain command-to-state table; Jump, JumpLeft and JumpRight all map to Jumping, which
        /// tells them apart through Jump.Configure, and unlisted commands give None.
        /// </summary>
        public static CharacterState CommandToState(CharacterCommand command)
        {
            switch (command)
            {
                case CharacterCommand.Stand:
                    return CharacterState.Standing;
                case CharacterCommand.WalkingLeft:
                    return CharacterState.WalkingLeft;
                case CharacterCommand.WalkingRight:
                    return CharacterState.WalkingRight;
                case CharacterCommand.Seat:
                    return CharacterState.Seating;
                case CharacterCommand.Punch:
                    return CharacterState.Punch;
                case CharacterCommand.SeatPunch:
                    return CharacterState.SeatPunch;
                case CharacterCommand.HighPunch:
                    return CharacterState.HighPunch;
                case CharacterCommand.None:
                    return CharacterState.None;
                case CharacterCommand.ForwardPunch:
                    return CharacterState.ForwardPunch;
                case CharacterCommand.Jump:
                    return CharacterState.Jumping;
                case CharacterCommand.JumpLeft:
                    return CharacterState.Jumping;
                case CharacterCommand.JumpRight:
                    return CharacterState.Jumping;
                case CharacterCommand.Hit:
                    return CharacterState.Hit;
                case CharacterCommand.Out:
                    return CharacterState.Out;
                case CharacterCommand.HeadBlock:
                    return CharacterState.HeadBlock;
                case CharacterCommand.TorsoBlock:
                    return CharacterState.TorsoBlock;
                case CharacterCommand.LowBlock:
                    return CharacterState.LowBlock;
                case CharacterCommand.WalkBack:
                    return CharacterState.WalkBack;
                case CharacterCommand.LowPunch:
                    return CharacterState.LowPunch;
                default:
                    return CharacterState.None;
            }
        }
    }
}
