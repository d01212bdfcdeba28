/*
 * This high attack is a low jump kick. At keyframe 10 of its own animation the owner takes off
 * forward, and keyframes 17 through 25 can strike with the right foot. From keyframe 43 on, once
 * on the ground, it stops and may leave the state; until then TransitTo holds the state unless a
 * hit arrives.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.RedBelt
{
	/// <summary>
	/// The high punch state.
	/// </summary>
	class HighPunch : BaseHighPunch
	{
    public HighPunch(BasicCharacter f) : base(f) { }

    protected override bool IsAttackFrame()
    {
      return ((owner.CurrentKeyframe >= 17) && (!(owner.CurrentKeyframe > 25)));
    }
    

    public override void Update(GameTime gt)
    {
      if ((owner.CurrentAnimation == GetAnimation()) && (owner.CurrentKeyframe == 10))
      {
        // Dividing by 1.3 gives a lower jump than the full jump speed: a jump speed of 1.3 becomes
        // 1.0, with the same sign.
        owner.YSpeed = owner.JumpYSpeed / 1.3f;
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

      if (owner.IsOnGround() && owner.CurrentKeyframe >= 43)
      {
        owner.XSpeed = 0;
      }
    }

    public override CharacterState TransitTo(CharacterCommand command)
    {
      if (command == CharacterCommand.Hit || (owner.IsOnGround() && owner.CurrentKeyframe >= 43))
      {
        return base.TransitTo(command);
      }

      return CharacterState.None;
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_foot";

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

      return false;
    }
	}
}
