/*
 * The monk's crouching punch. At keyframe 18 it lunges forward through ApplyForwardSpeed, and
 * keyframes 23 to 30 can strike with the right fist. When the animation completes, the state
 * clears horizontal speed and returns to the crouch. Update replaces the base update entirely.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The punch state.
  /// </summary>
  class SeatPunch : BaseSeatPunch
  {
    public SeatPunch(BasicCharacter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }


    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe >= 23 && !(owner.CurrentKeyframe > 30);
    }
    public override void Update(GameTime gt)
    {
      if (owner.CurrentKeyframe == 18)
      {
        ApplyForwardSpeed(1.8f, 0.02f);
      }
    }
    /// <summary>
    /// The upper torso is tested before the head, so a fist touching both reports up_torso.
    /// </summary>
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_fist";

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

    /// <summary>
    /// Out, then Hit, take priority. Otherwise the state holds with None until the animation
    /// completes.
    /// </summary>
    public override CharacterState TransitTo(CharacterCommand command)
    {
      if (command == CharacterCommand.Out)
      {
        return CharacterState.Out;
      }
      else if (command == CharacterCommand.Hit)
      {
        return CharacterState.Hit;
      }
      else if (owner.AnimationComplete)
      {
        owner.XSpeed = 0;
        return CharacterState.Seating;
      }

      return CharacterState.None;
    }
  }
}
