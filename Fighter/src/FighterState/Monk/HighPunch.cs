/*
 * The monk's high attack strikes at keyframe 15 with the left foot. The foot is tested against the
 * enemy's head first and its upper torso second, so attackPart always stays the left foot and only
 * hitPart varies.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The high punch state.
  /// </summary>
  public class HighPunch : BaseHighPunch
  {
    public HighPunch(BasicCharacter f) : base(f) { }

    /// <summary>
    /// The monk high punch hits in the 15 frame.
    /// </summary>
    public override int AttackFrame
    {
      get { return 15;  }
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
