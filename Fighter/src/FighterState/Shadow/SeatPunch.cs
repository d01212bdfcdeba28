/*
 * Shadow's seated attack tests the sword2 region against the enemy's head and then the upper
 * torso. It plays the star sound in place of the base woosh.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    class SeatPunch : BaseSeatPunch
    {
        public SeatPunch( BasicCharacter f )
        : base(f)
        {
        }
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }
        protected override void PlayWoosh()
        {
            // wooshPlayed is inherited. Setting it before playing means the star sound plays at
            // most once until that flag is cleared.
            if (!wooshPlayed)
            {
                wooshPlayed = true;
                Sound.PlayStar();
            }            
        }        
        protected override bool IsAttackFrame()
        {
            // There is no upper bound, so every keyframe from 19 to the end of the animation is an
            // attack frame.
            return (owner.CurrentKeyframe >= 19);
        }
        protected override bool IsTargetHit(out string hitPart, out string attackPart )
        {
            hitPart = string.Empty;
            attackPart = "sword2";
            if (Collision.Intersects(owner, attackPart, owner.Enemy, "head" ))
            {
                hitPart = "head";
                return true;
            }
            else if (Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;   
        }

    }
}
