using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Karate
{
    /// <summary>
    /// Karate jump kick: the base timing, keyframes 27 to 38 while moving sideways, with the right
    /// foot as the striking part.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
