/*
 * A two-strike crouching kick with the right foot at keyframes 24 and 47, guarded by a torso
 * block. Each keyframe has a public applied flag and a public sound flag, and Run clears all four
 * after the base setup. IsApplied and IsSoundPlayed report true only when both keyframes are set.
 * AttackFrame gives 47, the later strike.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The punch state.
  /// </summary>
  class SeatPunch : BaseSeatPunch
  {
    public bool firstApplied;
    public bool secondApplied;
    public bool firstSound;
    public bool secondSound;

    public SeatPunch(BasicCharacter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }
    public override int AttackFrame
    {
      get
      {
        return 47;
      }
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


    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 24 || owner.CurrentKeyframe == 47;
    }
    /// <summary>
    /// The same right-foot, upper-torso test is used for both keyframes. IsAttackFrame decides
    /// which keyframes reach it, and a kick already applied is skipped.
    /// </summary>
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "right_foot";

      // Any keyframe other than 24 is judged by secondApplied. Once the first kick has been
      // applied, a keyframe 24 test fails before any collision check runs.
      if ((owner.CurrentKeyframe == 24 ? !firstApplied : !secondApplied) &&
          Collision.Intersects(this.owner, "right_foot", this.owner.Enemy, "up_torso"))
      {
        hitPart = "up_torso";
        return true;
      }

      return false;
    }
    /// <summary>
    /// Keyframes other than 24 and 47 set no flag, so a kick counts as applied only on its own
    /// keyframe.
    /// </summary>
    protected override void SetApplied()
    {
      if (owner.CurrentKeyframe == 24)
      {
        firstApplied = true;
      }
      if (owner.CurrentKeyframe == 47)
      {
        secondApplied = true;
      }
    }
    protected override bool IsSoundPlayed()
    {
      return firstSound && secondSound;
    }
    protected override void SetSoundPlayed()
    {
      if (owner.CurrentKeyframe == 24)
      {
        firstSound = true;
      }
      if (owner.CurrentKeyframe == 47)
      {
        secondSound = true;
      }
    }
  }
}
