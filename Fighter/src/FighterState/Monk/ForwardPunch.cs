/*
 * The monk's flying punch, which reports keyframe 26 as its attack frame. Both fists can score:
 * the right fist is tested against head then upper torso, then the left fist the same way. The
 * right fist wins whenever both fists touch, and attackPart names whichever fist scored.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The monk attempts a flying punch.
  /// </summary>
  public class ForwardPunch : BaseForwardPunch
  {
    public ForwardPunch(BasicCharacter f) : base(f) { }

    public override int AttackFrame
    {
      get { return 26; }
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_fist";

      if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "head"))
      {
        hitPart = "head";
        return true;
      }
      else if(Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }
      else if(Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "head"))
      {
        attackPart = "left_fist";
        hitPart = "head";
        return true;
      }
      else if (Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "up_torso"))
      {
        attackPart = "left_fist";
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
  }
}
