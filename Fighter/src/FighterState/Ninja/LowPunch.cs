/*
 * The ninja's low punch is guarded by a torso block and strikes at keyframe 18 with the right
 * fist. It tests the enemy's head first and its upper torso second, so a fist touching both
 * reports a head hit.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Ninja
{
	/// <summary>
	/// The ninja low punch.
	/// </summary>
	public class LowPunch : BaseLowPunch
	{
    public LowPunch(BasicFighter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }

    public override int AttackFrame
    {
      get { return 18; }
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

      return false;
    }
	}
}
