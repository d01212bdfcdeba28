/*
 * Samurai low punch, which lands at keyframe 40 and expects a low block. The sword is tested
 * against the left lower leg and then the right, so the left is reported when both overlap.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Indicators;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	public class LowPunch : BaseLowPunch
	{
		public LowPunch(BasicFighter f) : base(f)
		{
			
		}
		
		public override int AttackFrame {
			get { return 40; }
		}
		
		public override CharacterState PrimaryBlock{
			get { return CharacterState.LowBlock; }
		}
		
		protected override bool IsTargetHit(out string hitPart, out string attackPart)
		{
			hitPart = string.Empty;
			attackPart = "sword";
			
			if (Collision.Intersects(owner, "sword", owner.Enemy, "left_low_leg"))
			{
				hitPart = "left_low_leg";
				return true;
			}
			
			if (Collision.Intersects(owner, "sword", owner.Enemy, "right_low_leg"))
			{
				hitPart = "right_low_leg";
				return true;
			}
			return false;
		}
	}
}
