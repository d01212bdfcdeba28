/*
 * The ninja's forward attack is a jump. At keyframe 21 of its own animation it launches with the
 * owner's jump speeds, and once grounded at keyframe 60 or later it stops. The left foot can
 * strike at keyframes 33 to 39, head before upper torso. TransitTo holds the state until a hit or
 * the landing and then defers to the base transition.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Ninja
{
  /// <summary>
  /// The ninja attempts a flying punch.
  /// </summary>
  class ForwardPunch : BaseForwardPunch
  {
    public ForwardPunch(BasicCharacter f) : base(f) { }

    protected override bool IsAttackFrame()
    {
      return ((owner.CurrentKeyframe >= 33) && (!(owner.CurrentKeyframe > 39)));
    }

    public override void Update(GameTime gt)
    {
      // Checking the current animation keeps keyframe 21 of any other animation from launching the
      // jump.
      if ((owner.CurrentAnimation == GetAnimation()) && (owner.CurrentKeyframe == 21))
      {
        owner.YSpeed = owner.JumpYSpeed;
        owner.YAcc = 0.002f;
        
        if (!owner.TurnedLeft)
        {
          owner.XSpeed = owner.JumpXSpeed;
        }
        else
        {
          owner.XSpeed = -1 * owner.JumpXSpeed;
        }
      }

      if (owner.IsOnGround() && owner.CurrentKeyframe >= 60)
      {
        owner.XSpeed = 0;
      }
    }

    public override CharacterState TransitTo(CharacterCommand command)
    {
      // At exactly keyframe 60 the speed is already zeroed but the state still holds, because
      // leaving needs keyframe 61 or later.
      if (command == CharacterCommand.Hit || (owner.IsOnGround() && owner.CurrentKeyframe > 60))
      {
        return base.TransitTo(command);
      }

      return CharacterState.None;
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_foot";

      if (Collision.Intersects(this.owner, "left_foot", this.owner.Enemy, "head"))
      {
        hitPart = "head";
        return true;
      }
      else if (Collision.Intersects(this.owner, "left_foot", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
  }
}
