/*
 * A two-strike punch aimed only at the head: the left fist at keyframe 16 and the right fist at
 * keyframe 27, guarded by a head block. Each strike has its own applied flag and sound flag, and
 * Run clears them after the base setup. IsApplied and IsSoundPlayed become true only once both
 * keyframes have set their flags. AttackFrame reports 27.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.MixFight
{
  /// <summary>
  /// The punch state.
  /// </summary>
  public class Punch : BasePunch
  {
    private bool rightApplied;
    private bool leftApplied;
    public bool firstSound;
    public bool secondSound;

    public Punch(BasicCharacter f)
      : base(f)
    {
    }

    public override int AttackFrame
    {
      get
      {
        return 27;
      }
    }
    public override CharacterState PrimaryBlock
    {
      get
      {
        return CharacterState.HeadBlock;
      }
    }
    public override bool IsApplied
    {
      get
      {
        return rightApplied && leftApplied;
      }
    }


    public override void Run()
    {
      base.Run();
      rightApplied = false;
      leftApplied = false;
      firstSound = false;
      secondSound = false;
    }
    protected override void SetApplied()
    {
      if (owner.CurrentKeyframe == 16)
      {
        leftApplied = true;
      }
      if (owner.CurrentKeyframe == 27)
      {
        rightApplied = true;
      }
    }
    protected override bool IsSoundPlayed()
    {
      return firstSound && secondSound;
    }
    protected override void SetSoundPlayed()
    {
      if (owner.CurrentKeyframe == 16)
      {
        firstSound = true;
      }
      if (owner.CurrentKeyframe == 27)
      {
        secondSound = true;
      }
    }
    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 16 || owner.CurrentKeyframe == 27;
    }
    /// <summary>
    /// A strike counts only on its own keyframe, only while it is unapplied and only against the
    /// enemy's head, so a fist touching just the upper torso scores nothing. At keyframe 16 the
    /// right fist is never tested.
    /// </summary>
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_fist";

      if (owner.CurrentKeyframe == 16 && !leftApplied && Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "head"))
      {
        hitPart = "head";
        return true;
      }
      else if (owner.CurrentKeyframe == 27 && !rightApplied && Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "head"))
      {
        hitPart = "head";
        return true;
      }

      return false;
    }
  }
}
