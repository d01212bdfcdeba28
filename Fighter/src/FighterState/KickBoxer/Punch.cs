/*
 * Basic punch that expects a head block. It strikes on keyframe 14 with the right fist and can hit
 * only the enemy's head.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KickBoxer
{
    public class Punch: BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        public override int AttackFrame
        {
            get { return 14; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_fist";            
            // A miss, or right-fist contact with any other part, returns false with hitPart empty.
            if (Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            return false;
        }
        
    }

}
