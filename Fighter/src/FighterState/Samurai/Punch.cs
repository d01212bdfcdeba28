/*
 * Samurai punch, which lands at keyframe 33 and expects a torso block. The sword is tested against
 * the head and then the upper torso, so the head wins when both overlap.
 */
using Microsoft.Xna.Framework;
using AndroidDemina;
using Fighter.Indicators;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Samurai
{
	public class Punch : BasePunch
	{
		public Punch(BasicCharacter f) : base(f)
		{
		}
		
		public override CharacterState PrimaryBlock {
			get { return CharacterState.TorsoBlock; }
		}
		
		public override int AttackFrame {
			get {
				return 33;
			}
		}
	
		protected override bool IsTargetHit(out string hitPart, out string attackPart) {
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
