/*
 * Crouched strike built on the shared punch pipeline. Run resets the per-strike flags and blends
 * into its animation, then the base ProcessHit tests the right fist on keyframe 19. Damage and
 * delay come from the owner's seat punch stats, chosen through StateType. The enemy's Hit reaction
 * also reads SeatPunch to pick the seat punch knockback.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    /// <summary>
    /// Crouched punch; when finished it returns to crouching rather than standing.
    /// </summary>
    public class BaseSeatPunch : BasePunch
    {
        public BaseSeatPunch(BasicFighter f)
            : base(f)
        {
        }

        /// <summary>
        /// Keyframe 19 replaces the base 10. The strike is tested only while this keyframe shows,
        /// and the applied flag keeps it to one hit.
        /// </summary>
        public override int AttackFrame
        {
            get
            {
                return 19;
            }
        }

        public override CharacterState StateType
        {
            get
            {
                // This value selects SeatPunchDamage and SeatPunchDelay in the base switches and,
                // through LastSuccessStrike, the enemy's seat punch impact.
                return CharacterState.SeatPunch;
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

        protected override string GetAnimation()
        {
            return "seat_punch";
        }

        public override void Run()
        {
            // All four flags are cleared so a repeated crouched punch can hit and sound again.
            wooshPlayed = false;
            soundPlayed = false;
            hitApplied = false;
            hitSuccess = false;
            // Unlike the base punch, horizontal speed is not zeroed here.
            owner.TransitionToAnimation(GetAnimation(), 0.01f);
        }

        /// <summary>
        /// Head is tried before the upper torso, so a fist overlapping both reports head, which
        /// only a head block stops.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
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
        /// Out and Hit interrupt; otherwise it waits for the last frame and goes back to Seating.
        /// </summary>
        public override CharacterState TransitTo(CharacterCommand command)
        {
            if (command == CharacterCommand.Out)
                return CharacterState.Out;
            if (command == CharacterCommand.Hit)
                return CharacterState.Hit;
            // IsFinished needs the last frame of seat_punch itself, so a frame still blending from
            // the crouch does not end the punch.
            if (IsFinished)
                return CharacterState.Seating;
            return CharacterState.None;
        }
    }
}
