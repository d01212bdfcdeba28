/*
 * This low punch is guarded by a torso block and reports keyframe 26 as its attack frame. It
 * scores only when the left fist touches the enemy's upper torso, and no head or foot test is
 * made.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The character low punch.
  /// </summary>
  public class LowPunch : BaseLowPunch
  {
    public LowPunch(BasicFighter f) : base(f) { }

    public override int AttackFrame
    {
      get { return 26; }
    }
    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_fist";

      if (Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
  }
}
