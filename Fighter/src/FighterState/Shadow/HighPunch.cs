/*
 * Shadow's high attack lands two right-foot strikes in one animation, at keyframes 29 and 44, each
 * tested against the enemy's head and then the upper torso. Each strike has its own applied flag
 * and sound flag, so it registers and sounds once. The move counts as applied, or its sound as
 * played, only when both flags of a pair are set. Run clears all four flags after base.Run
 * returns, and AttackFrame reports the later strike.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    public class HighPunch : BaseHighPunch
    {
        /// <summary>
        /// Once SetApplied sets one of these, IsTargetHit skips that strike; Run clears both.
        /// </summary>
        bool secondApplied = false;
        bool firstApplied = false;
        public bool firstSound = false;
        public bool secondSound = false;

        const int firstFrame = 29;
        const int secondFrame = 44;

        public HighPunch( BasicCharacter f )
        : base(f)
        {
        }
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }
        public override int AttackFrame
        {
            get
            {
                return secondFrame;
            }
        }
        /// <summary>
        /// Example: after the keyframe 29 strike registers, only firstApplied is true, so this
        /// stays false until keyframe 44 registers too.
        /// </summary>
        public override bool IsApplied
        {
            get { return secondApplied && firstApplied; }
        }

        public override void Run()
        {
            base.Run();
            this.secondApplied = false;
            this.firstApplied = false;
            this.firstSound = false;
            this.secondSound = false ;
        }

        /// <summary>
        /// Sets only the flag that matches the current keyframe; at any other keyframe, say 30,
        /// nothing changes.
        /// </summary>
        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == firstFrame)
            {
                firstApplied = true;
            }
            if (owner.CurrentKeyframe == secondFrame )
            {
                secondApplied = true;
            }
        }

        protected override bool IsSoundPlayed()
        {
            return (this.firstSound && this.secondSound);
        }
        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == firstFrame)
            {
                firstSound = true;
            }
            if (owner.CurrentKeyframe == secondFrame)
            {
                secondSound = true;
            }
        }


        protected override bool IsAttackFrame()
        {
            return (owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame);
        }
        /// <summary>
        /// Only one block can run per call, since the keyframe can't be 29 and 44 at once. A strike
        /// that has already been applied falls through to false.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            if (owner.CurrentKeyframe == firstFrame && !firstApplied)
            {
                if (Collision.Intersects(owner, "right_foot", owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
                else if (Collision.Intersects(owner, "right_foot", owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            if (owner.CurrentKeyframe == secondFrame && !secondApplied)
            {
                if (Collision.Intersects(owner, "right_foot", owner.Enemy, "head"))
                {
                    hitPart = "head";
                    return true;
                }
                else if (Collision.Intersects(owner, "right_foot", owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
            }
            return false;   
        }
    }
}
