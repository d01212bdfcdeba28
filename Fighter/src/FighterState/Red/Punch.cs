/*
 * This punch is guarded by a head block and reports keyframe 21 as its attack frame. It scores
 * only when the right fist touches the enemy's head, so contact with the torso alone does not
 * count.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The punch state.
  /// </summary>
  public class Punch : BasePunch
  {
    public Punch(BasicCharacter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }
    public override int AttackFrame
    {
      get { return 21; }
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

      return false;
    }
  }
}
