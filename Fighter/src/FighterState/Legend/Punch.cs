/*
 * Basic punch that expects a torso block. It strikes on keyframe 15 with the right fist, against
 * the enemy's upper torso only.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Legend
{
    class Punch: BasePunch
    {
        public Punch(BasicCharacter f): base(f) {}

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 15; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_fist";
            // Head contact does not count here. Without upper-torso overlap, the method returns
            // false with hitPart empty.
            if (Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }

}
