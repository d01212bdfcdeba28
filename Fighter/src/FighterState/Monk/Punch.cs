/*
 * The monk's double punch uses the right fist at keyframes 19 and 28 and is guarded by a head
 * block. Each keyframe has its own applied flag and sound flag, and Run clears all four after the
 * base setup. IsApplied turns true only once both keyframes have been applied. AttackFrame reports
 * 28, the second strike.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The monk punch state.
  /// </summary>
  class Punch : BasePunch
  {
    private bool firstApplied;
    private bool secondApplied;
    public bool firstSound;
    public bool secondSound;

    public Punch(BasicCharacter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.HeadBlock; }
    }
    public override int AttackFrame
    {
      get
      { return 28; }
    }
    public override bool IsApplied
    {
      get
      {
        return firstApplied && secondApplied;
      }
    }


    public override void Run()
    {
      base.Run();
      firstApplied = false;
      secondApplied = false;
      firstSound = false;
      secondSound = false;
    }
    /// <summary>
    /// Only the exact keyframes 19 and 28 count, so the keyframes between them cannot strike.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 19 || owner.CurrentKeyframe == 28;
    }
    /// <summary>
    /// A keyframe other than 19 or 28 sets neither flag.
    /// </summary>
    protected override void SetApplied()
    {
      if (owner.CurrentKeyframe == 19)
      {
        firstApplied = true;
      }
      if (owner.CurrentKeyframe == 28)
      {
        secondApplied = true;
      }
    }
    protected override bool IsSoundPlayed()
    {
      return secondApplied && firstApplied;
    }
    protected override void SetSoundPlayed()
    {
      if (owner.CurrentKeyframe == 19)
      {
        firstSound = true;
      }
      if (owner.CurrentKeyframe == 28)
      {
        secondSound = true;
      }
    }
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_fist";

      // Both keyframes use the same right-fist test against the head. A strike already applied
      // is skipped, so a keyframe held over several updates cannot hit twice.
      if (owner.CurrentKeyframe == 19 && !firstApplied || owner.CurrentKeyframe == 28 && !secondApplied)
      {
        if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "head"))
        {
          hitPart = "head";
          return true;
        }
      }

      return false;
    }
  }
}
