/*
 * Base strike state that other attacks specialise. Run resets the per-strike flags and starts the
 * animation, then ProcessHit is called each frame: on the attack keyframe it tests the striking
 * part against the enemy and plays a woosh on a miss. A block only plays a block sound, while a
 * hit applies damage, switches the enemy to Hit or Out, spawns a dot burst and plays a hit sound.
 * The hitApplied and soundPlayed flags, inherited from State, keep each of these to once per
 * strike. Subclasses override the keyframe, body parts and animation, and damage and delay are
 * looked up from the owner's stats by StateType.
 */
using Fighter.Characters;
using Fighter.Efects;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    public class BasePunch : State
    {
        /// <summary>
        /// Set by PlayWoosh so a miss makes its sound only once per strike; Run clears it.
        /// </summary>
        protected bool wooshPlayed;

        public BasePunch(BasicFighter f)
            : base(f)
        {
        }

        public virtual bool IsLongAttack
        {
            get
            {
                return false;
            }
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.Punch;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.TorsoBlock;
            }
        }

        public override bool IsContinuous
        {
            get
            {
                return false;
            }
        }

        public virtual int AttackFrame
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Virtual so subclasses can track applied hits their own way; ProcessHit and ApplyHit both
        /// read this.
        /// </summary>
        public virtual bool IsApplied
        {
            get
            {
                return hitApplied;
            }
        }

        protected override string GetAnimation()
        {
            return "punch";
        }

        public override void Run()
        {
            wooshPlayed = false;
            soundPlayed = false;
            hitApplied = false;
            hitSuccess = false;
            owner.XSpeed = 0.0f;
            // Uses the fighter's own TransitTime, where the subclasses shown pass fixed blend
            // times.
            owner.TransitionToAnimation(GetAnimation(), owner.TransitTime);
        }

        public override void Update(GameTime gt)
        {
        }

        protected virtual void PlayWoosh()
        {
            if (wooshPlayed)
                return;
            wooshPlayed = true;
            Sound.PlayWoosh();
        }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
            {
                return CharacterState.Hit;
            }
            // Hit and Out can interrupt the strike; any other command waits for the animation to
            // end, then goes to Standing.
            if (!owner.AnimationComplete)
                return CharacterState.None;
            return CharacterState.Standing;
        }

        protected virtual bool IsAttackFrame()
        {
            // Exact match, so a frame skip past AttackFrame means no hit test for this strike.
            return owner.CurrentKeyframe == AttackFrame;
        }

        protected virtual bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // Default strike tests the right fist, head first, so a fist touching both head and
            // torso reports "head".
            attackPart = "right_fist";
            if (Collision.Intersects(owner, "right_fist", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            if (Collision.Intersects(owner, "right_fist", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }

        /// <summary>
        /// The given part strikes the enemy's head or, failing that, its upper torso.
        /// </summary>
        protected bool IsHit(string part, out string hitPart, out string attackPart)
        {
            attackPart = part;
            hitPart = string.Empty;
            if (Collision.Intersects(owner, part, owner.Enemy, "head"))
                hitPart = "head";
            else if (Collision.Intersects(owner, part, owner.Enemy, "up_torso"))
                hitPart = "up_torso";
            return hitPart != string.Empty;
        }

        protected virtual bool IsBlocked(string hitPart)
        {
            // A block counts only while the defender faces the attacker and the block state
            // matches the part struck; only the HeadBlock/head and TorsoBlock/up_torso pairs are
            // checked here.
            if (owner.Enemy.IsTurnedToEnemy)
            {
                if (owner.Enemy.CurrentState == CharacterState.HeadBlock && hitPart == "head")
                    return true;
                if (owner.Enemy.CurrentState == CharacterState.TorsoBlock && hitPart == "up_torso")
                    return true;
            }
            return false;
        }

        public override void ProcessHit()
        {
            // Only on the attack frame, and only until a hit or block has been applied, so one
            // strike resolves at most once.
            if (IsAttackFrame() && !IsApplied)
            {
                string attackedPart;
                string attackPart;
                if (IsTargetHit(out attackedPart, out attackPart))
                {
                    // A blocked strike sets hitApplied but leaves hitSuccess false, so it is later
                    // recorded as a failed strike.
                    if (IsBlocked(attackedPart))
                    {
                        ApplyBlockHit(attackPart);
                    }
                    else
                    {
                        ApplyHit();
                        CreateEfect(attackPart, attackedPart);
                        // Called after ApplyHit, so the sound choice sees the enemy's OutLevel
                        // after this damage.
                        PlayPunchSound();
                    }
                }
                else
                {
                    PlayWoosh();
                }
            }
            // Runs on every call once the animation ends, so LastFailedStrike is rewritten each
            // frame while the strike stays finished.
            if (this.IsFinished && !this.IsSuccess)
            {
                owner.LastFailedStrike = this.StateType;
            }
        }

        public void CreateEfect(string attackPart, string hitPart)
        {
            if (string.IsNullOrEmpty(attackPart))
                return;
            if (hitPart == "head" || hitPart == "up_torso")
            {
                // The burst starts at the X and Y of the attacking part's collision box, not at
                // the part that was struck.
                RotatedRectangle box = Collision.GetCollisionBox(owner, attackPart);
                DotEfect.Add(box.X, box.Y);
            }
        }

        protected void ApplyBlockHit(string attackPart)
        {
            if (hitApplied)
                return;
            // A landed block clears the defender's Counter, and the applied flag stops this strike
            // from being tested again.
            owner.Enemy.Counter.Clear();
            hitApplied = true;
            PlayPunchBlockedSound(attackPart);
        }

        protected virtual void ApplyHit()
        {
            if (IsApplied)
                return;
            owner.LastSuccessStrike = StateType;
            // Stores the attacker's facing on the victim; State.ApplyHitSpeed reads it to push the
            // victim in that direction.
            owner.Enemy.LastStrikeEnemyOrientation = owner.TurnedLeft;
            // Damage is applied before OutLevel is read, so the choice below reflects this hit; a
            // hit that drops OutLevel to 0 or below sends Out.
            owner.Enemy.Damage(GetDamage(), GetDelay());
            if (owner.Enemy.OutLevel > 0.0)
                owner.Enemy.SetCommand(CharacterCommand.Hit);
            else
                owner.Enemy.SetCommand(CharacterCommand.Out);
            hitSuccess = true;
            SetApplied();
        }

        protected virtual void SetApplied()
        {
            hitApplied = true;
        }

        protected virtual void PlayPunchSound()
        {
            if (IsSoundPlayed())
                return;
            SetSoundPlayed();
            // OutLevel 0 or below plays the knockout sound instead of a normal punch.
            if (owner.Enemy.OutLevel <= 0.0)
                Sound.PlayOut();
            else
                Sound.PlayPunch();
        }

        protected virtual bool IsSoundPlayed()
        {
            return soundPlayed;
        }

        protected virtual void SetSoundPlayed()
        {
            soundPlayed = true;
        }

        protected void PlayPunchBlockedSound(string attackPart)
        {
            if (soundPlayed)
                return;
            soundPlayed = true;
            // The sword block sound needs both a sword part on the attacker and a defender of one
            // of the three listed weapon classes; otherwise the plain blocked sound plays.
            if (IsWeapon(attackPart) && HasWeapon(owner.Enemy))
            {
                Sound.PlaySwordBlockSound();
            }
            else
            {
                Sound.PlayBlockedPunch();
            }
        }

        private static bool IsWeapon(string attackPart)
        {
            return attackPart == "sword" || attackPart == "sword2";
        }

        private static bool HasWeapon(BasicFighter b)
        {
            return b is Characters.Katana || b is Characters.Dragon || b is Characters.Samurai;
        }

        /// <summary>
        /// Chooses the owner's damage stat by strike type; types with no case, such as a plain
        /// State subclass, fall back to PunchDamage.
        /// </summary>
        protected virtual int GetDamage()
        {
            switch (StateType)
            {
                case CharacterState.Punch:
                    return owner.PunchDamage;
                case CharacterState.HighPunch:
                    return owner.HighPunchDamage;
                case CharacterState.LowPunch:
                    return owner.LowPunchDamage;
                case CharacterState.ForwardPunch:
                    return owner.ForwardPunchDamage;
                case CharacterState.JumpKick:
                    return owner.JumpKickDamage;
                case CharacterState.SeatPunch:
                    return owner.SeatPunchDamage;
                default:
                    return owner.PunchDamage;
            }
        }

        /// <summary>
        /// JumpKick has no case here, so a jump kick uses PunchDelay.
        /// </summary>
        protected virtual int GetDelay()
        {
            switch (StateType)
            {
                case CharacterState.Punch:
                    return owner.PunchDelay;
                case CharacterState.HighPunch:
                    return owner.HighPunchDelay;
                case CharacterState.LowPunch:
                    return owner.LowPunchDelay;
                case CharacterState.ForwardPunch:
                    return owner.ForwardPunchDelay;
                case CharacterState.SeatPunch:
                    return owner.SeatPunchDelay;
                default:
                    return owner.PunchDelay;
            }
        }
    }
}
