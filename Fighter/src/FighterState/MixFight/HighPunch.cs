/*
 * Two-strike jumping attack that expects a torso block. Update launches a jump at keyframe 24, and
 * the strikes land on keyframes 26 and 51, both against the enemy's upper torso. Per-strike
 * applied and sound flags keep each strike from registering twice; Run clears them after base.Run.
 * IsApplied needs both strikes.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.MixFight
{
    public class HighPunch : BaseHighPunch
    {
        private bool rightApplied = false;
        private bool leftApplied = false;
        public bool firstSound = false, secondSound = false;
        public HighPunch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override bool IsApplied
        {
            get { return rightApplied && leftApplied; }
        }

        /// <summary>
        /// Reports keyframe 51, the second strike.
        /// </summary>
        public override int AttackFrame
        {
            get { return 51; }
        }

        public override void Run()
        {
            base.Run();
            // Reset after base.Run so that a repeated attack can land both strikes.
            rightApplied = leftApplied = false;
            firstSound = secondSound = false;
        }

        public override void Update(GameTime gt)
        {
            if (owner.CurrentAnimation == GetAnimation() && owner.CurrentKeyframe == 24)
            {
                // Jump start: vertical speed is JumpYSpeed with YAcc set to 0.01, and horizontal
                // speed is JumpXSpeed toward the side the fighter faces.
                owner.YSpeed = owner.JumpYSpeed;
                owner.YAcc = 0.01f;
                if (!owner.TurnedLeft)
                    owner.XSpeed = owner.JumpXSpeed;
                else
                    owner.XSpeed = -1.0f * owner.JumpXSpeed;
            }
            // Horizontal motion stops once the fighter is grounded at keyframe 26 or later; while
            // airborne, XSpeed keeps its jump value.
            if (owner.IsOnGround() && owner.CurrentKeyframe >= 26)
            {
                owner.XSpeed = 0;
            }
        }

        protected override bool IsAttackFrame()
        {
            // Keyframe 26 is the leg strike and 51 the fist strike; the frames between them are
            // inactive.
            return owner.CurrentKeyframe == 26 || owner.CurrentKeyframe == 51;
        }

        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == 26)
                leftApplied = true;
            if (owner.CurrentKeyframe == 51)
                rightApplied = true;
        }

        protected override bool IsSoundPlayed()
        {
            return firstSound && secondSound;
        }

        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == 26)
                firstSound = true;
            if (owner.CurrentKeyframe == 51)
                secondSound = true;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "left_up_leg";
            // Keyframe 26 tests the left upper leg and keyframe 51 the right fist, each only while
            // its own flag is clear.
            if (owner.CurrentKeyframe == 26 && !leftApplied &&
                Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            if (owner.CurrentKeyframe == 51 && !rightApplied &&
                Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }
}
