using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Dragon
{
    /// <summary>
    /// Dragon sitting punch: a rising sword cut from the crouch on the base keyframe 19.
    /// </summary>
    public class SeatPunch : BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
