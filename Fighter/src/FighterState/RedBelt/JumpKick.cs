/*
 * Supplies the values the base flying kick reads: first and last attack keyframes 25 and 39, and
 * the right foot as the part passed to the shared IsHit test.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.RedBelt
{
  /// <summary>
  /// The character attempts a flying kick.
  /// </summary>
  class JumpKick : BaseJumpKick
  {
    public JumpKick(BasicFighter f) : base(f) { }

    protected override int FirstAttackFrame
    {
      get { return 25; }
    }

    protected override int LastAttackFrame
    {
      get { return 39; }
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      return IsHit("right_foot", out hitPart, out attackPart);
    }
  }
}
