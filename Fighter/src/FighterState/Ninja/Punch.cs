/*
 * The ninja's punch strikes at keyframe 7 and is guarded by a torso block. Only the right fist
 * touching the enemy's upper torso counts, so contact with the head alone scores nothing.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Ninja
{
  /// <summary>
  /// The ninja punch state.
  /// </summary>
  class Punch : BasePunch
  {
    public Punch(BasicCharacter f) : base(f) { }

    public override int AttackFrame
    {
      get { return 7; }
    }
    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }


    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_fist";

      if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
  }
}
