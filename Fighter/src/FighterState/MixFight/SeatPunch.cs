/*
 * A two-strike crouching punch guarded by a torso block: the left fist strikes at keyframe 22 and
 * the right fist at keyframe 45. Run resets both applied flags and both sound flags after the base
 * setup. IsApplied and IsSoundPlayed report true only once both keyframes have set their flags.
 * AttackFrame gives 45, the later strike.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.MixFight
{
	/// <summary>
	/// The punch state.
	/// </summary>
	public class SeatPunch : BaseSeatPunch
	{

    private bool rightApplied;
    private bool leftApplied;
    public bool firstSound;
    public bool secondSound;

    public SeatPunch(BasicCharacter f): base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }
    public override int AttackFrame
    {
      get
      {
        return 45;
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
      if (owner.CurrentKeyframe == 22)
      {
        leftApplied = true;
      }
      if (owner.CurrentKeyframe == 45)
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
      if (owner.CurrentKeyframe == 22)
      {
        firstSound = true;
      }
      if (owner.CurrentKeyframe == 45)
      {
        secondSound = true;
      }
    }
    /// <summary>
    /// Only these two exact keyframes count, so keyframes 23 through 44 can never strike.
    /// </summary>
    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 22 || owner.CurrentKeyframe == 45;
    }
    /// <summary>
    /// At keyframe 22 the left fist is tested and at keyframe 45 the right fist, each against head
    /// then upper torso, and a strike already applied is skipped. attackPart names the right fist
    /// only when the keyframe 45 test is reached.
    /// </summary>
    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      hitPart = string.Empty;
      attackPart = "left_fist";

      if (owner.CurrentKeyframe == 22 && !leftApplied)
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
      if (owner.CurrentKeyframe == 45 && !rightApplied)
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
