/*
 * Low attack that expects a torso block and strikes on keyframe 34 with the left fist. It tests
 * the enemy's head and then the upper torso.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Master
{
    public class LowPunch: BaseLowPunch
    {
        public LowPunch(BasicFighter f): base(f) {}

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 34; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "left_fist";
            // The first overlap found is reported, head before upper torso. A miss returns false
            // with hitPart empty.
            if (Framework.Collision.Intersects(owner, "left_fist", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            if (Framework.Collision.Intersects(owner, "left_fist", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }

}
