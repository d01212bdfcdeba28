using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Dragon
{
    /// <summary>
    /// Dragon jump kick: a sword cut in the air; the active window depends on whether the fighter
    /// is still moving sideways.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }

        protected override int FirstAttackFrame
        {
            get { return 22; }
        }

        protected override int LastAttackFrame
        {
            get { return 39; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
