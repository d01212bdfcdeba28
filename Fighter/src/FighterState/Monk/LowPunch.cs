/*
 * The monk's low attack is a right-foot sweep guarded by a low block. It can only hit the enemy's
 * feet, and the enemy's right foot is tested before the left.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The monk low punch.
  /// </summary>
  public class LowPunch : BaseLowPunch
  {
    public LowPunch(BasicFighter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.LowBlock; }
    }


    /// <summary>
    /// Keyframes 28 through 32 inclusive can strike, and keyframes 27 and 33 cannot.
    /// </summary>
    protected override bool IsAttackFrame()
    { 
      return owner.CurrentKeyframe < 33 && !(owner.CurrentKeyframe < 28);
    }
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_foot";

      if (Collision.Intersects(this.owner, "right_foot", this.owner.Enemy, "right_foot"))
      {
        hitPart = "right_foot";
        return true;
      }
      else if (Collision.Intersects(this.owner, "right_foot", this.owner.Enemy, "left_foot"))
      {
        hitPart = "left_foot";
        return true;
      }

      return false;
    }
  }
}
