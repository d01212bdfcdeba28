/*
 * Shadow's jump kick tests the owner's right_foot against the enemy's head and then the upper
 * torso. Its attack window depends on whether the owner is moving sideways.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    public class JumpKick : BaseJumpKick
    {
        public JumpKick( BasicFighter f )
        : base(f)
        {
        }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        /// <summary>
        /// With a nonzero XSpeed the window is keyframes 19 to 25, which is seven frames. With
        /// XSpeed 0 the kick hits only on keyframe 19.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            if (owner.XSpeed != 0f)
                return (owner.CurrentKeyframe >= 19 && owner.CurrentKeyframe <= 25);
            else
                return (owner.CurrentKeyframe == 19);
        }
        protected override bool IsTargetHit(out string hitPart, out string attackPart )
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // Head wins when both regions overlap the foot.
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
