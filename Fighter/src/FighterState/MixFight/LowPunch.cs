/*
 * A two-strike low punch guarded by a torso block: the left fist lands at keyframe 27 and the
 * right fist at keyframe 46, and each strike has its own applied flag and sound flag. Run clears
 * all four flags after the base setup, so every new punch starts with both strikes pending.
 * IsApplied and IsSoundPlayed turn true only once both keyframes have set their flags. AttackFrame
 * reports 46, the second strike.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.FighterState.MixFight
{
	/// <summary>
	/// The low punch state.
	/// </summary>
	public class LowPunch : BaseLowPunch
	{
    private bool rightApplied;
    private bool leftApplied;
    public bool firstSound;
    public bool secondSound;

    public LowPunch(BasicCharacter f)
      : base(f)
    {
    }
    public override CharacterState PrimaryBlock
    {
      get
      {
        return CharacterState.TorsoBlock;
      }
    }
    public override int AttackFrame
    {
      get
      {
        return 46;
      }
    }
    /// <summary>
    /// After keyframe 27 alone this stays false; it needs both strikes.
    /// </summary>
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
      if (owner.CurrentKeyframe == 27)
      {
        leftApplied = true;
      }
      if (owner.CurrentKeyframe == 46)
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
      if (owner.CurrentKeyframe == 27)
      {
        firstSound = true;
      }
      if (owner.CurrentKeyframe == 46)
      {
        secondSound = true;
      }
    }
    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 27 || owner.CurrentKeyframe == 46;
    }
    /// <summary>
    /// Each fist is tested only on its own keyframe and only while its strike is unapplied, head
    /// before upper torso. attackPart switches to the right fist only for the keyframe 46 test, so
    /// a keyframe 27 hit reports the left fist.
    /// </summary>
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_fist";

      if (owner.CurrentKeyframe == 27 && !leftApplied)
      {
        if (Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "head"))
        {
          hitPart = "head";
          return true;
        }
        else if (Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, "up_torso"))
        {
          hitPart = "up_torso";
          return true;
        }
      }
      if (owner.CurrentKeyframe == 46 && !rightApplied)
      {
        attackPart = "right_fist";
        if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "head"))
        {
          hitPart = "head";
          return true;
        }
        else if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, "up_torso"))
        {
          hitPart = "up_torso";
          return true;
        }
      }


      return false;
    }
	}
}
