/*
 * A flying kick guarded by a head block. The left foot is tested against the enemy's head before
 * its upper torso, so a foot touching both reports a head hit.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.MixFight
{
	/// <summary>
	/// The fighter attempts a flying kick.
	/// </summary>
	public class JumpKick : BaseJumpKick
	{
    public JumpKick(BasicFighter f): base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }

    /// <summary>
    /// While moving, keyframes 25 through 39 inclusive can strike. Standing still, only keyframe 25
    /// can, so keyframe 30 counts only while XSpeed is nonzero.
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
