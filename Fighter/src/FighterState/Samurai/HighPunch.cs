/*
 * Samurai high punch, which can land on keyframe 42 or 45, two chances per swing. The sword is
 * tested against the head before the upper torso, so the head is reported when both overlap.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Indicators;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	public class HighPunch : BaseHighPunch
	{
		public HighPunch(BasicCharacter f) : base(f)
		{

		}
		
		protected override bool IsAttackFrame()
		{
			return this.owner.CurrentKeyframe == 42 || this.owner.CurrentKeyframe == 45;
		}
		
		protected override bool IsTargetHit(out string hitPart, out string attackPart)
		{
			hitPart = string.Empty;
			attackPart = "sword";
			
			if (Collision.Intersects(owner, attackPart, owner.Enemy, "head"))
			{
				hitPart = "head";
				return true;
			}
			
			if (Collision.Intersects(owner, attackPart, owner.Enemy, "up_torso"))
			{
				hitPart = "up_torso";
				return true;
			}
			
			return false;
		}
	}
}
