/*
 * Two-kick high attack using the right foot on keyframes 31 and 42, each tested against the head,
 * then the upper torso. Update pushes the fighter forward at keyframe 37, between the kicks, and
 * sets XSpeed to zero otherwise. AttackFrame reports the second kick. Run clears the per-kick
 * applied and sound flags after base.Run, so a repeat performance can hit again.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Legend
{
    public class HighPunch : BaseHighPunch
    {
        private bool secondApplied = false;
        private bool firstApplied = false;
        public bool firstSound = false, secondSound = false;
        /// <summary>
        /// Keyframes of the two kicks; SetApplied, SetSoundPlayed, IsAttackFrame and IsTargetHit
        /// all key off these values.
        /// </summary>
        private const int firstFrame = 31;
        private const int secondFrame = 42;

        public HighPunch(BasicCharacter f) : base(f)
        {
        }

		public override CharacterState PrimaryBlock
		{
            get { return CharacterState.TorsoBlock; }
		}

        /// <summary>
        /// Reports keyframe 42, the second kick, not the first.
        /// </summary>
        public override int AttackFrame
        {
            get { return secondFrame; }
        }

        public override bool IsApplied
        {
            // True only after both kicks have registered; after the first kick alone it is false.
            get { return secondApplied && firstApplied; }
        }

        public override void Run()
        {
            base.Run();
            secondApplied = firstApplied = false;
            firstSound = secondSound = false;
        }

        public override void Update(GameTime gt)
        {
            // The lunge keyframe, 37, falls between the two kicks. With JumpXSpeed 2 and facing
            // left, XSpeed becomes -6 on that keyframe and 0 on any other.
            if (owner.CurrentAnimation == GetAnimation() && owner.CurrentKeyframe == 37)
            {
                if (!owner.TurnedLeft)
                    owner.XSpeed = owner.JumpXSpeed * 3;
                else
                    owner.XSpeed = -1.0f * owner.JumpXSpeed * 3;
            }
            else
            {
                // stop and go to normal
                owner.XSpeed = 0;
            }
        }

        /// <summary>
        /// Only the current keyframe's flag is set, so keyframes 31 and 42 register independently.
        /// </summary>
        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == firstFrame)
                firstApplied = true;
            if (owner.CurrentKeyframe == secondFrame)
                secondApplied = true;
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

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // Each kick is tested only on its own keyframe and only while its flag is clear. Both
            // kicks prefer the head over the upper torso.
            if (owner.CurrentKeyframe == firstFrame && !firstApplied)
            {
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            if (owner.CurrentKeyframe == secondFrame && !secondApplied)
            {               
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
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
