/*
 * Low attack that expects a torso block and strikes on keyframe 23 with the right upper leg. It
 * tests the enemy's head and then the upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KungFu
{
    public class LowPunch: BaseLowPunch
    {
        public LowPunch(BasicFighter f): base(f) {}

        public override int AttackFrame
        {
            get { return 23; }
        }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_up_leg";
            // The first overlap found is reported, head before upper torso. Otherwise the method
            // returns false with hitPart empty.
            if (Framework.Collision.Intersects(owner, "right_up_leg", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            if (Framework.Collision.Intersects(owner, "right_up_leg", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }
}
