using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.BlackKarate
{
    /// <summary>
    /// Black belt jump kick: the active window depends on whether the fighter is still moving
    /// sideways.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        protected override int FirstAttackFrame
        {
            get { return 25; }
        }

        protected override int LastAttackFrame
        {
            get { return 38; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
