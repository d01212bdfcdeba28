/*
 * This forward attack is a short dash followed by a kick. At keyframe 32 of its own animation the
 * owner moves at six times its jump speed, and every other update sets horizontal speed to zero.
 * Only keyframe 33 can strike, with the right foot tested against head then upper torso.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.RedBelt
{
  /// <summary>
  /// The character attempts a forward attack.
  /// </summary>
  class ForwardPunch : BaseForwardPunch
  {
    public ForwardPunch(BasicCharacter f) : base(f) { }

    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 33;
    }

    public override void Update(GameTime gt)
    {
      if ((owner.CurrentAnimation == GetAnimation()) && (owner.CurrentKeyframe == 32))
      {        
        if (!owner.TurnedLeft)
        {
          owner.XSpeed = owner.JumpXSpeed * 6;
        }
        else
        {
          owner.XSpeed = -1 * owner.JumpXSpeed * 6;
        }
      }
      else
      {
        // Zeroing here ends the dash as soon as keyframe 32 passes, and it also runs while another
        // animation is current.
        owner.XSpeed = 0;
      }
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_foot";

      if (owner.CurrentKeyframe == 33)
      {
        if (Collision.Intersects(this.owner, "right_foot", this.owner.Enemy, "head"))
        {
          hitPart = "head";
          return true;
        }
        else if (Collision.Intersects(this.owner, "right_foot", this.owner.Enemy, "up_torso"))
        {
          hitPart = "up_torso";
          return true;
        }
      }

      return false;
    }
  }
}
