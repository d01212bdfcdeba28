/*
 * This forward punch reports keyframe 20 as its attack frame. It scores only when the left fist
 * touches the enemy's upper torso, and no head test is made.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The character attempts a flying punch.
  /// </summary>
  class ForwardPunch : BaseForwardPunch
  {
    public ForwardPunch(BasicCharacter f) : base(f) { }

    public override int AttackFrame
    {
      get { return 20; }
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
