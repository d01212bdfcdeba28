/*
 * Forward attack that expects a head block. Update lunges the fighter at keyframe 38, and the
 * strike on keyframe 43 tests only the right foot against the enemy's head.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Master
{
    public class ForwardPunch : BaseForwardPunch
    {
        
        public ForwardPunch(BasicCharacter f) : base(f)
        {
        }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.HeadBlock; }
        }

        public override int AttackFrame
        {
            get { return 43; }
        }

        public override void Update(GameTime gt)
        {
            // Example: facing right with JumpXSpeed 2, keyframe 38 sets XSpeed to 4. Every other
            // keyframe or animation resets it to 0, so the lunge lasts only while keyframe 38 is
            // current.
            if (owner.CurrentAnimation == GetAnimation() && owner.CurrentKeyframe == 38)
            {
                if (!owner.TurnedLeft)
                    owner.XSpeed = owner.JumpXSpeed*2;
                else
                    owner.XSpeed = -1.0f * owner.JumpXSpeed * 2;
            }
            else
            {
                // stop and go to normal
                owner.XSpeed = 0;
            }
        }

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
