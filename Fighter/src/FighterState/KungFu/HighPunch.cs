/*
 * High attack that expects a head block and strikes on keyframe 23. It tests only the right foot
 * against the enemy's head.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KungFu
{
    public class HighPunch: BaseHighPunch
    {
        public HighPunch(BasicCharacter f): base(f) {}

        public override int AttackFrame
        {
            get { return 23; }
        }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // Contact with the torso does not count; only a head overlap returns true.
            if (Framework.Collision.Intersects(owner, "right_foot", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            return false;
        }
    }
}
