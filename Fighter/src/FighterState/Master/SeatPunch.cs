/*
 * Seated attack that strikes on keyframe 31. It tests the right fist against the enemy's head,
 * then the upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Master
{
    class SeatPunch: BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f): base(f) {}

        public override int AttackFrame
        {
            get { return 31; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_fist";
            // The head wins when both parts overlap. With neither, the method returns false and
            // hitPart stays empty.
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
            return false;
        }
        
    }

}
