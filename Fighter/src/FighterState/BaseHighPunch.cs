/*
 * High punch: the striking part is the fighter's own head, checked against the enemy's head first
 * and then the upper torso at keyframe 25. All other steps of the strike (flags, blocking, damage,
 * sound) come from BasePunch.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    public class BaseHighPunch : BasePunch
    {
        public BaseHighPunch(BasicFighter f)
            : base(f)
        {
        }

        public override int AttackFrame
        {
            get
            {
                return 25;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.HeadBlock;
            }
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.HighPunch;
            }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // The head is both the attacking part and the first target; if it meets both head and
            // upper torso, head wins.
            attackPart = "head";
            if (Collision.Intersects(owner, "head", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            if (Collision.Intersects(owner, "head", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }

        protected override string GetAnimation()
        {
            return "high_punch";
        }
    }
}
