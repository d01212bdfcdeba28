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

    /// <summary>
    /// While moving sideways, keyframes 25 to 39 inclusive can land. Standing still, only keyframe
    /// 25 counts.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      if ((owner.XSpeed != 0))
      {
        return ((owner.CurrentKeyframe >= 25) && (!(owner.CurrentKeyframe > 39)));
      }

      return owner.CurrentKeyframe == 25;
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
        return IsHit("right_foot", out hitPart, out attackPart);
    }
  }
}
