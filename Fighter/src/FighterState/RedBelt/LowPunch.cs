using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.RedBelt
{
  /// <summary>
  /// The low punch state: a right-foot kick that can land on keyframes 22 to 30.
  /// </summary>
  class LowPunch : BaseLowPunch
  {
    public LowPunch(BasicCharacter f) : base(f) { }

    /// <summary>
    /// The kick lands on head or upper torso, which a low block never stops.
    /// </summary>
    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }

    /// <summary>
    /// The last live keyframe, so the enemy's block check covers the whole window.
    /// </summary>
    public override int AttackFrame
    {
      get { return 30; }
    }

    /// <summary>
    /// Keyframes 22 to 30 inclusive can land.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      return ((owner.CurrentKeyframe >= 22) && (!(owner.CurrentKeyframe > AttackFrame)));
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      return IsHit("right_foot", out hitPart, out attackPart);
    }
  }
}
