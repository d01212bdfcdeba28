/*
 * The monk's flying kick, guarded by a head block. The owner's head part, not a limb, is tested
 * against the enemy's head first and then its upper torso.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Monk
{
	/// <summary>
	/// The monk attempts a flying kick.
	/// </summary>
	public class JumpKick : BaseJumpKick
	{
    public JumpKick(BasicFighter f): base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }

    /// <summary>
    /// With nonzero XSpeed, keyframes 25 to 39 inclusive can strike. At rest only keyframe 25 can,
    /// so a standing kick has one keyframe to connect.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      if ((owner.XSpeed != 0))
      {
        return ((owner.CurrentKeyframe >= 25) && (!(owner.CurrentKeyframe > 39)));
      }

      return owner.CurrentKeyframe == 25;
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "head";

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
