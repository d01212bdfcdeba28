/*
 * Shadow's low attack lands two sword strikes in one animation, at keyframes 29 and 78, much
 * further apart than the high punch's 29 and 44. Each strike has its own applied flag and sound
 * flag. SetApplied and SetSoundPlayed set only the flag whose keyframe is current, and IsApplied
 * or IsSoundPlayed report true only once both flags of the pair are set. Run resets all four after
 * base.Run, and AttackFrame reports the later strike.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    public class LowPunch : BaseLowPunch
    {
        bool secondApplied = false;
        bool firstApplied = false;
        public bool firstSound = false;
        public bool secondSound = false;

        const int firstFrame = 29;
        const int secondFrame = 78;

        public LowPunch( BasicCharacter f )
        : base(f)
        {
        }
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.LowBlock; }
        }

        /// <summary>
        /// Returns 78, the second strike, although the first lands at 29.
        /// </summary>
        public override int AttackFrame
        {
            get
            {
                return secondFrame;
            }
        }

        /// <summary>
        /// Example: a hit at keyframe 29 sets only firstApplied, so this stays false until keyframe
        /// 78, when secondApplied can also be set.
        /// </summary>
        public override bool IsApplied
        {
            get { return secondApplied && firstApplied; }
        }

        /// <summary>
        /// The flags are cleared after base.Run, so each Run starts with both strikes unapplied and
        /// unsounded.
        /// </summary>
        public override void Run()
        {
            base.Run();
            this.secondApplied = false;
            this.firstApplied = false;
            this.firstSound = false;
            this.secondSound = false;
        }

        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == firstFrame)
            {
                firstApplied = true;
            }
            if (owner.CurrentKeyframe == secondFrame)
            {
                secondApplied = true;
            }
        }

        /// <summary>
        /// True only when the sounds for keyframes 29 and 78 have both been marked.
        /// </summary>
        protected override bool IsSoundPlayed()
        {
            return (firstSound && secondSound);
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



        /// <summary>
        /// Only exact matches count, so keyframes 28 or 30 are never attack frames.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return (owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame);            
        }
        /// <summary>
        /// The enemy's up_torso region is checked first, then torso, and hitPart names the region
        /// struck.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // Stays sword whether or not a region is hit.
            attackPart = "sword";
            // The firstApplied flag limits the first strike to one hit.
            if (owner.CurrentKeyframe == firstFrame && !firstApplied )
            {
                if (Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
                else if (Collision.Intersects(owner, attackPart, owner.Enemy, "torso"))
                {
                    hitPart = "torso";
                    return true;
                }
            }
            // The secondApplied flag limits the second strike to one hit.
            if (owner.CurrentKeyframe == secondFrame && !secondApplied )
            {
                if (Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
                {
                    hitPart = "up_torso";
                    return true;
                }
                else if (Collision.Intersects(owner, attackPart, owner.Enemy, "torso"))
                {
                    hitPart = "torso";
                    return true;
                }
            }
            return false;        
        }
    }
}
