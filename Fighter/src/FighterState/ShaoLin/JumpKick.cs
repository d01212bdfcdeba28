using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.ShaoLin
{
    /// <summary>
    /// ShaoLin jump kick: the high -0.7 jump keeps the fighter in the air longer, so the kick stays
    /// live later than other fighters' kicks.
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
            get { return 45; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("right_foot", out hitPart, out attackPart);
        }
    }
}
