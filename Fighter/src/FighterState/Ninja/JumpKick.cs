/*
 * The ninja's flying kick is guarded by a head block and strikes with the left fist, which is
 * tested against the enemy's head before its upper torso.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Ninja
{
	/// <summary>
	/// Ninja attempts a flying kick.
	/// </summary>
	public class JumpKick : BaseJumpKick
	{
    public JumpKick(BasicFighter f): base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }

    /// <summary>
    /// While moving, keyframes 25 through 38 inclusive can strike, so keyframe 39 cannot. Standing
    /// still, only keyframe 25 can.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      if ((owner.XSpeed != 0))
      {
        return ((owner.CurrentKeyframe >= 25) && (!(owner.CurrentKeyframe > 38)));
      }

      return owner.CurrentKeyframe == 25;
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_fist";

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
