using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai low punch: a knee to the body with the right lower leg on keyframe 24, stopped by a
    /// torso block. The knee suits the close band that starts at 20.
    /// </summary>
    public class LowPunch : BaseLowPunch
    {
        public LowPunch(BasicCharacter f) : base(f) { }

        public override CharacterState PrimaryBlock
        {
            get { return CharacterState.TorsoBlock; }
        }

        public override int AttackFrame
        {
            get { return 24; }
        }

        /// <summary>
        /// Only the upper torso is tested, so a head-only overlap counts as a miss.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_low_leg";
            if (Framework.Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }
            return false;
        }
    }
}
