/*
 * Samurai crouching strike that lands two blows in one animation: the handle at keyframe 26 and
 * the blade at keyframe 65. Each blow has its own applied flag and sound flag, so IsApplied and
 * IsSoundPlayed become true only after both frames have been handled. Run clears all four flags
 * after the base setup.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Indicators;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	internal class SeatPunch : BaseSeatPunch
	{
		private bool secondApplied;
		private bool firstApplied;
		public bool firstSound;
		public bool secondSound;
		private const int firstFrame = 26;
		private const int secondFrame = 65;
		
		public SeatPunch(BasicCharacter f) : base(f)
		{
		}
		
		public override bool IsApplied {
			get {
				return this.firstApplied && this.secondApplied;
			}
		}
		
		public override void Run() {
			base.Run();
			secondApplied = false;
			firstApplied = false;
			firstSound = false;
			secondSound = false;
		}
		
		/// <summary>
		/// Marks only the blow whose frame is current; at any other keyframe nothing changes.
		/// </summary>
		protected override void SetApplied() {
			if (owner.CurrentKeyframe == firstFrame) {
				firstApplied = true;
			}
			
			if (owner.CurrentKeyframe == secondFrame) {
				secondApplied = true;
			}
		}
		
		protected override bool IsSoundPlayed()
		{
			return this.firstSound && this.secondSound;
		}
		
		protected override void SetSoundPlayed()
		{
			if (owner.CurrentKeyframe == firstFrame) {
				firstSound = true;
			}
			
			if (owner.CurrentKeyframe == secondFrame) {
				secondSound = true;
			}
		}
		
		protected override bool IsAttackFrame()
		{
			return owner.CurrentKeyframe == firstFrame || owner.CurrentKeyframe == secondFrame;
		}
		
		protected override bool IsTargetHit(out string hitPart, out string attackPart)
		{
			hitPart = string.Empty;
			
			// The first frame strikes with the handle. Any other frame, including the second,
			// strikes with the sword.
			if (owner.CurrentKeyframe == firstFrame) {
				attackPart = "handle";
			} else {
				attackPart = "sword";
			}
			
			// A strike already applied is skipped, so a keyframe held over several updates cannot
			// hit twice.
			if (owner.CurrentKeyframe == firstFrame ? firstApplied : secondApplied) {
				return false;
			}
			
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
