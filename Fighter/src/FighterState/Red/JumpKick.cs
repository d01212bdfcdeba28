/*
 * Red's flying kick: the hit window depends on sideways speed, and the right foot is tested
 * against the enemy's head before the upper torso, reporting the first region that overlaps.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Red
{
	/// <summary>
	/// The character attempts a flying kick.
	/// </summary>
	public class JumpKick : BaseJumpKick
	{
    public JumpKick(BasicFighter f): base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }

    /// <summary>
    /// While moving, keyframes 29 to 45 inclusive can land. Standing still, only keyframe 29
    /// counts.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      // Any nonzero XSpeed, in either direction, opens the wide window; for example, keyframe 40
      // counts while moving but not when XSpeed is 0.
      if ((owner.XSpeed != 0))
      {
        return ((owner.CurrentKeyframe >= 29) && (!(owner.CurrentKeyframe > 45)));
      }

      return owner.CurrentKeyframe == 29;
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_foot";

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
