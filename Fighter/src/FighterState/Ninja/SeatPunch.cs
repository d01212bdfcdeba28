/*
 * Ninja crouching punch: the fighter creeps forward while the keyframe is below 41, then holds
 * still, and only keyframe 51 can land, with the right fist tested against the enemy's upper torso
 * before the head.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Ninja
{
  /// <summary>
  /// The punch state.
  /// </summary>
  class SeatPunch : BaseSeatPunch
  {
    public SeatPunch(BasicCharacter f) : base(f) { }

    public override int AttackFrame
    {
      get { return 51; }
    }


    protected override bool IsAttackFrame()
    {
      // An exact match on 51 only, so if the animation never shows that keyframe the punch cannot
      // land.
      return owner.CurrentKeyframe == AttackFrame;
    }
    /// <summary>
    /// The ninja moves 0.3 toward the facing direction until keyframe 41, then stops before the
    /// strike.
    /// </summary>
    public override void Update(GameTime gt)
    {
      if (owner.CurrentKeyframe < 41)
      {
        if (!owner.TurnedLeft)
        {
          owner.XSpeed = 0.3f;
        }
        else
        {
          owner.XSpeed = -0.3f;
        }
      }
      else
      {
        owner.XSpeed = 0f;
      }
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_fist";

      // When the fist overlaps both regions, up_torso is reported because it is tested first.
      if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }
      else if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "head"))
      {
        hitPart = "head";
        return true;
      }

      return false;
    }
  }
}
