/*
 * Forward attack that expects a low block. It strikes on keyframe 38 with the right foot, against
 * the enemy's upper torso only.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.MixFight
{
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.LowBlock; }
        }

        public override int AttackFrame
        {
            get { return 38; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            // No other enemy part is tested, so a head overlap returns false with hitPart empty.
            if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
        
    }
}
