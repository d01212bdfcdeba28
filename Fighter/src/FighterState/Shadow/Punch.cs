/*
 * Shadow's basic punch tests the owner's left_fist only against the enemy's head. It overrides
 * AttackFrame with 26 but not IsAttackFrame, so the choice of which keyframes count as attacking
 * is left to BasePunch.
 */
using Fighter.FighterState;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.FighterState.Shadow
{
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f )
        : base(f)
        {
        }
        public override int AttackFrame
        {
            get
            {
                return 26;
            }
        }
        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }
        protected override bool IsTargetHit(out string hitPart, out string attackPart )
        {
            hitPart = string.Empty;
            attackPart = "left_fist";
            // A fist that reaches only the torso misses, since no other region is tested.
            if (Collision.Intersects(owner, attackPart, owner.Enemy, "head" ))
            {
                hitPart = "head";
                return true;
            }
            return false;   
        }
    }
}
