/*
 * Three-kick aerial attack. Update launches a jump at keyframe 13, the kicks land on keyframes 25,
 * 37 and 44, and sideways motion stops once the fighter is on the ground at keyframe 60 or later.
 * Each kick has its own applied and sound flag, cleared by Run after base.Run, and IsApplied and
 * IsSoundPlayed need all three. TransitTo refuses every command except Hit until late in the
 * landing.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Master
{
    class HighPunch: BaseHighPunch
    {
        public bool firstApplied = false, secondApplied = false, thirdApplied = false;
        public bool firstSound = false, secondSound = false, thirdSound = false;
        public HighPunch(BasicCharacter f): base(f) {}

        public override bool IsApplied
        {
            get
            {
                return firstApplied && secondApplied && thirdApplied;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        public override void Run()
        {
            base.Run();
            firstApplied = secondApplied = thirdApplied = false;
            firstSound = secondSound = thirdSound = false;
        }

        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe == 25 || owner.CurrentKeyframe == 37 || owner.CurrentKeyframe == 44;
        }

        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == 25)
                firstApplied = true;
            if (owner.CurrentKeyframe == 37)
                secondApplied = true;
            if (owner.CurrentKeyframe == 44)
                thirdApplied = true;
        }

        protected override bool IsSoundPlayed()
        {
            return firstSound && secondSound && thirdSound;
        }

        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == 25)
                firstSound = true;
            if (owner.CurrentKeyframe == 37)
                secondSound = true;
            if (owner.CurrentKeyframe == 44)
                thirdSound = true;
        }

        public override void Update(GameTime gt)
        {
            if (owner.CurrentAnimation == GetAnimation() && owner.CurrentKeyframe == 13)
            {
				// Jump start: vertical speed comes from JumpYSpeed with YAcc set to 0.002.
				// Horizontal speed is JumpXSpeed, negated when facing left.
				owner.YSpeed = owner.JumpYSpeed;
                owner.YAcc = 0.002f;
                if (!owner.TurnedLeft)
                    owner.XSpeed = owner.JumpXSpeed;
                else
                    owner.XSpeed = -1.0f * owner.JumpXSpeed;
            }
            // XSpeed keeps its jump value through the air and is cleared only when the fighter is
            // on the ground at keyframe 60 or later.
            if (owner.IsOnGround() && owner.CurrentKeyframe >= 60)
            {
                owner.XSpeed = 0;
            }
		}

        public override CharacterState TransitTo(CharacterCommand command)
        {
            // Hit is always forwarded to base.TransitTo, whatever the position or keyframe.
            if (command == CharacterCommand.Hit)
                return base.TransitTo(CharacterCommand.Hit);
            // Any other command is forwarded only when Position.Y is at least 190 and the keyframe
            // is past 60; otherwise None is returned. For example, at keyframe 60 exactly the
            // command is refused.
            if (owner.Position.Y >= 190 && owner.CurrentKeyframe > 60)
                return base.TransitTo(command);
            return CharacterState.None;
        }

        /// <summary>
        /// The right foot kicks on keyframes 25 and 44 and the left foot on 37. Only the head can
        /// be hit, and a kick already applied is skipped.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "left_foot";
            if (owner.CurrentKeyframe == 25 || owner.CurrentKeyframe == 44)
                attackPart = "right_foot";
            // Keyframe 25 reads firstApplied and 37 reads secondApplied; any other keyframe, 44
            // included, reads thirdApplied.
            bool applied = owner.CurrentKeyframe == 25 ? firstApplied : owner.CurrentKeyframe == 37 ? secondApplied : thirdApplied;
            if (!applied && Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            return false;
        }
    }

}
