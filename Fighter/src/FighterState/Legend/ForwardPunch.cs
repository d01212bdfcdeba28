/*
 * Two-strike forward attack: the left fist strikes on keyframe 11 and the right fist on keyframe
 * 25, both against the enemy's upper torso. Update lunges the fighter forward only on the second
 * strike's keyframe and holds XSpeed at zero on every other frame. Applied and sound flags are
 * tracked per strike and cleared by Run after base.Run.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Legend
{
    public class ForwardPunch : BaseForwardPunch
    {

        private bool rightApplied = false;
        private bool leftApplied = false;
        public bool firstSound = false, secondSound = false;
        /// <summary>
        /// firstFrame and secondFrame drive the flags, the attack frames, the hit test and the
        /// lunge, so changing one of them moves all of these together.
        /// </summary>
        private const int firstFrame = 11;
        private const int secondFrame = 25;

        public ForwardPunch(BasicCharacter f) : base(f)
        {
        }

		public override CharacterState PrimaryBlock
		{
            get { return CharacterState.TorsoBlock; }
		}

        public override bool IsApplied
        {
            get { return rightApplied && leftApplied; }
        }

        public override void Run()
        {
            base.Run();
            rightApplied = leftApplied = false;
            firstSound = secondSound = false;
        }

        /// <summary>
        /// Each strike's flag is set only on its own keyframe.
        /// </summary>
        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == firstFrame)
                leftApplied = true;
            if (owner.CurrentKeyframe == secondFrame)
                rightApplied = true;
        }

        protected override bool IsSoundPlayed()
        {
            return firstSound && secondSound;
        }

        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == firstFrame)
                firstSound = true;
            if (owner.CurrentKeyframe == secondFrame)
                secondSound = true;
        }

        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame;
        }

        public override void Update(GameTime gt)
        {
            // Example: with JumpXSpeed 2 and facing right, keyframe 25 sets XSpeed to 6; facing
            // left, it is -6. Any other keyframe, or a different current animation, sets it to
            // zero.
            if (owner.CurrentAnimation == GetAnimation() && owner.CurrentKeyframe == secondFrame)
            {
                if (!owner.TurnedLeft)
                    owner.XSpeed = owner.JumpXSpeed*3;
                else
                    owner.XSpeed = -1.0f*owner.JumpXSpeed*3;
            }
            else
            {
                // stop and go to normal
                owner.XSpeed = 0;
            }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // attackPart starts empty here and is set only when a strike's keyframe comes while
            // its flag is clear, so on other frames it comes back empty.
            attackPart = string.Empty;
            if (owner.CurrentKeyframe == firstFrame && !leftApplied)
            {
                attackPart = "left_fist";
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            if (owner.CurrentKeyframe == secondFrame && !rightApplied)
            {
                attackPart = "right_fist";
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            return false;
        }
    }
}
