/*
 * Two-strike low attack: the left fist lands on keyframe 16 and the right fist on keyframe 27.
 * Separate applied and sound flags let each strike register and play once. The move counts as
 * applied, or as sounded, only when both strikes are. Run clears all four flags after base.Run, so
 * each performance starts fresh.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KickBoxer
{
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// Set on keyframe 27 by SetApplied; once true, IsTargetHit skips the right strike.
        /// </summary>
        private bool rightApplied = false;
        /// <summary>
        /// Set on keyframe 16; guards the left strike the same way.
        /// </summary>
        private bool leftApplied = false;
        /// <summary>
        /// Public sound flags for keyframes 16 and 27 in that order, read together by
        /// IsSoundPlayed.
        /// </summary>
        public bool firstSound = false, secondSound = false;

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 27; }
        }

        public override bool IsApplied
        {
            // Requires both strikes, so after only the left strike on keyframe 16 this is still
            // false.
            get { return rightApplied && leftApplied; }
        }

        public override void Run()
        {
            base.Run();
            // Reset after base.Run so that flags left over from a previous performance cannot
            // cause IsTargetHit to skip new strikes.
            rightApplied = leftApplied = false;
            firstSound = secondSound = false;
        }

        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == 16)
                leftApplied = true;
            if (owner.CurrentKeyframe == 27)
                rightApplied = true;
        }

        protected override bool IsSoundPlayed()
        {
            return firstSound && secondSound;
        }

        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == 16)
                firstSound = true;
            if (owner.CurrentKeyframe == 27)
                secondSound = true;
        }

        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe == 16 || owner.CurrentKeyframe == 27;
        }

        /// <summary>
        /// attackPart names the fist that strikes: the left on keyframe 16, the right on 27.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "left_fist";
            // The left strike is tested only on keyframe 16 and only while it is not yet applied;
            // the head is preferred over the upper torso.
            if (owner.CurrentKeyframe == 16 && !leftApplied)
            {               
                if (Framework.Collision.Intersects(owner, "left_fist", owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
                if (Framework.Collision.Intersects(owner, "left_fist", owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            if (owner.CurrentKeyframe == 27 && !rightApplied)
            {
                attackPart = "right_fist";
                if (Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
                if (Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            return false;
        }
     
    }

}
