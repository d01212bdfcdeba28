/*
 * Jump kick that expects a head block. Its active window is wide while the fighter moves sideways,
 * and the right foot is tested against the head, then the upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Legend
{
    public class JumpKick: BaseJumpKick
    {

        public JumpKick(BasicFighter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        /// <summary>
        /// With XSpeed nonzero, any keyframe from 22 to 74 inclusive is active, 53 frames. With
        /// XSpeed zero only keyframe 22 is.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            // 'stop' means falldown
            if (owner.XSpeed != 0)
                return owner.CurrentKeyframe >= 22 && owner.CurrentKeyframe <= 74;
            else
                return owner.CurrentKeyframe == 22;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // Head first: overlap with both parts reports the head.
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
            return false;
        }
    }
}
