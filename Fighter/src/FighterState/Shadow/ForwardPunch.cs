/*
 * Shadow's forward attack. During keyframes 24 through 29 it tests the owner's sword region
 * against the enemy's head and then the upper torso, supplying these checks as overrides of
 * BaseForwardPunch.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    public class ForwardPunch : BaseForwardPunch
    {
        bool warriorSoundPlayed = false;

        public ForwardPunch( BasicCharacter f )
        : base(f)
        {
        }
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.LowBlock; }
        }
        public override void Run()
        {
            this.warriorSoundPlayed = false;
            base.Run();
        }

        /// <summary>
        /// Both ends are inclusive, giving a six-keyframe window.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return (owner.CurrentKeyframe >= 24 && owner.CurrentKeyframe <=29);
        }
        /// <summary>
        /// Head is tested first, so a sword that overlaps both regions reports head. attackPart is
        /// sword even when false is returned.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart )
        {
            hitPart = string.Empty;
            attackPart = "sword";
            if (Collision.Intersects(owner, "sword", owner.Enemy, "head" ))
            {
                hitPart = "head";
                return true;
            }
            else if (Collision.Intersects(owner, "sword", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }

    }
}
