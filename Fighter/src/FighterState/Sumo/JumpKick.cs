using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo jump kick: with a jump speed of only -0.3 the sumo is airborne for about 300 ms, and
    /// the kick can start only while rising, so its window comes early.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        protected override int FirstAttackFrame
        {
            get { return 10; }
        }

        protected override int LastAttackFrame
        {
            get { return 16; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
