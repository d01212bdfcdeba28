/*
 * Two-kick low attack that expects a low block and uses the right foot on keyframes 23 and 41. The
 * first kick is tested against the enemy's lower legs; the second against the head, then the upper
 * torso. Per-kick applied and sound flags stop repeats, and Run clears them after base.Run.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Legend
{
    public class LowPunch: BaseLowPunch
    {
        private bool secondApplied = false;
        private bool firstApplied = false;
        public bool firstSound = false, secondSound = false;
        /// <summary>
        /// Keyframes of the two kicks, shared by the flags, the attack-frame test and the hit test.
        /// </summary>
        private const int firstFrame = 23;
        private const int secondFrame = 41;

        public LowPunch(BasicCharacter f): base(f) {}

		public override CharacterState PrimaryBlock
		{
            get { return CharacterState.LowBlock; }
		}

        public override int AttackFrame
        {
            // Reports keyframe 41, the second kick.
            get { return secondFrame; }
        }

        public override bool IsApplied
        {
            // Both kicks must register; one alone leaves this false.
            get { return secondApplied && firstApplied; }
        }

        public override void Run()
        {
            // The flags are reset after base.Run so that a new performance can land both kicks
            // again.
            base.Run();
            secondApplied = firstApplied = false;
            firstSound = secondSound = false;
        }

        protected override void SetApplied()
        {
            // Sets only the current keyframe's flag; other frames change nothing.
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
            // Only the two kick keyframes are active, not the frames between them.
            return owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // First kick: tested only on keyframe 23 while its flag is clear, against the right
            // lower leg before the left.
            if (owner.CurrentKeyframe == firstFrame && !firstApplied)
            {
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "right_low_leg"))
                {
                    hitPart = "head";
                    return true;
                }
                if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "left_low_leg"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            // Second kick: tested on keyframe 41 while its flag is clear, against the head before
            // the upper torso.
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
