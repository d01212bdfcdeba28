/*
 * This high attack reports keyframe 28 as its attack frame and strikes with the left foot. The
 * foot is tested against the enemy's head before its upper torso, so attackPart stays the left
 * foot and only hitPart changes.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The high punch state.
  /// </summary>
  class HighPunch : BaseHighPunch
  {
    public HighPunch(BasicCharacter f) : base(f) { }

    /// <summary>
    /// The high punch hits in the 28 frame.
    /// </summary>
    public override int AttackFrame
    {
      get { return 28;  }
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_foot";

      if (Collision.Intersects(this.owner, attackPart, this.owner.Enemy, "head")) 
      {
        hitPart = "head";
        return true;
      }
      else if (Collision.Intersects(this.owner, attackPart, this.owner.Enemy, "up_torso")) 
      {
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
  }
}
