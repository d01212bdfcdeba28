/*
 * High attack whose hit test stays open across a range of keyframes instead of a single frame. It
 * checks the right foot against the head, then the upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KickBoxer
{
    public class HighPunch : BaseHighPunch
    {
        public HighPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// The window is inclusive: every keyframe from 31 through 40 counts, ten frames in all, so
        /// contact on any of them can register.
        /// </summary>
        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe >= 31 && owner.CurrentKeyframe <= 40;
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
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
