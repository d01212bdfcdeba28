using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai forward punch: a right-foot push kick to the body on keyframe 29, after the base lunge,
    /// stopped by a torso block.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        /// <summary>
        /// Only the upper torso is tested, so a head-only overlap counts as a miss.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_foot";
            if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }
}
