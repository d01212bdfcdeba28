/*
 * Forward attack that strikes on keyframe 29 and expects a head block. Its hit test checks only
 * the right foot against the enemy's head.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KickBoxer
{
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        public override int AttackFrame
        {
            get { return 29; }
        }

        /// <summary>
        /// Only one pair of parts is checked, so right-foot contact with the torso or any other
        /// part returns false with hitPart left empty.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";            
            if (Framework.Collision.Intersects(owner, "right_foot", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }          
            return false;
        }

    }
}
