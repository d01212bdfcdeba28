/*
 * Seated attack for this fighter: names keyframe 33 as its attack frame and tests the sword
 * against the enemy's head, then its upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    class SeatPunch: BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f): base(f) {}


        public override int AttackFrame
        {
            get { return 33; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "sword";
            // Head comes first, so a sword overlapping both parts reports the head; on a miss
            // hitPart stays empty.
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
