/*
 * Samurai forward punch, which expects a torso block. During keyframes 30–35 of its own animation
 * it drives the owner forward at three times JumpXSpeed in the facing direction, and otherwise
 * holds horizontal speed at zero. It hits on keyframe 35 when the sword meets the head or upper
 * torso; the head is checked first.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	public class ForwardPunch : BaseForwardPunch
	{
		public ForwardPunch(BasicCharacter f) : base(f)
		{
		}
		
		public override CharacterState PrimaryBlock{
			get { return CharacterState.TorsoBlock; }
		}
		
		bool warriorSoundPlayed;
		
		public override void Run ()
		{
			// Cleared on every Run so each punch starts fresh.
			warriorSoundPlayed = false;
			base.Run ();
		}
		
		public override void Update(GameTime gt)
		{
			if (!this.warriorSoundPlayed && owner.CurrentKeyframe == 30) {
				this.warriorSoundPlayed = true;
			}
			
			if (owner.CurrentAnimation == this.GetAnimation() &&
			    owner.CurrentKeyframe >= 30 && owner.CurrentKeyframe <= 35) {
				// With the default JumpXSpeed of 0.3, this is 0.9 to the right or -0.9 to the
				// left.
				if (!owner.TurnedLeft) {
					owner.XSpeed = owner.JumpXSpeed * 3;
				} else {
					owner.XSpeed = (-1) * owner.JumpXSpeed * 3;
				}
			}
			else {
				// Also zeroes speed whenever a different animation is showing.
				owner.XSpeed = 0;
			}
		}
		
		protected override bool IsAttackFrame()
		{
			return owner.CurrentKeyframe == 35;
		}
		
		protected override bool IsTargetHit(out string hitPart, out string attackPart)
		{
			hitPart = string.Empty;
			attackPart = "sword";
			
			if (Collision.Intersects(owner, "sword", owner.Enemy, "head"))
			{
				hitPart = "head";
				return true;
			}
			
			if (Collision.Intersects(owner, "sword", owner.Enemy, "up_torso"))
			{
				hitPart = "up_torso";
				return true;
			}
			return false;
		}
	}
}
