/*
 * Samurai jump kick, which expects a head block. Its sword is tested against the head first and
 * then the upper torso.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	public class JumpKick : BaseJumpKick
	{
		public JumpKick(BasicFighter f) : base(f)
		{
		}
		
		public override CharacterState PrimaryBlock{
			get { return CharacterState.HeadBlock; }
		}
		
		protected override bool IsAttackFrame()
		{
			// While moving horizontally, the hit window spans keyframes 22–39 (18 frames); without
			// horizontal speed, only keyframe 22 counts.
			if (owner.XSpeed != 0)
			{
				return owner.CurrentKeyframe >= 22 && owner.CurrentKeyframe <= 39;
			}
			
			return owner.CurrentKeyframe == 22;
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
