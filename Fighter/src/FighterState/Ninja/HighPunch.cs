/*
 * The ninja's high punch lands two torso strikes, the left fist at keyframe 10 and the right fist
 * at keyframe 13, and is guarded by a torso block. It overrides the hit step itself: it applies
 * damage, then tells the enemy Hit or Out according to its remaining OutLevel. hitApplied is set
 * only from keyframe 13 on, so the second strike can still land after the first.
 */
using Microsoft.Xna.Framework;
using Fighter.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Ninja
{
  /// <summary>
  /// The ninja high punch state.
  /// </summary>
  class HighPunch : BaseHighPunch
  {
    public HighPunch(BasicCharacter f) : base(f) { }

    public override CharacterState PrimaryBlock
    {
      get { return CharacterState.TorsoBlock; }
    }

    /// <summary>
    /// The ninja high punch hits in the 13 frame.
    /// </summary>
    public override int AttackFrame
    {
      get { return 13;  }
    }


    protected override void ApplyHit()
    {
      if (!hitApplied)
      {
        this.owner.Enemy.Damage(this.GetDamage(), this.GetDelay());
        
        // An OutLevel of 0 or below after the damage sends Out instead of Hit.
        if (this.owner.Enemy.OutLevel > 0)
        {
          this.owner.Enemy.SetCommand(CharacterCommand.Hit);
        }
        else
        {
          this.owner.Enemy.SetCommand(CharacterCommand.Out);
        }

        // A hit at keyframe 10 leaves hitApplied false, so the keyframe 13 strike can still apply.
        if (this.owner.CurrentKeyframe >= 13)
        {
          hitApplied = true;
        }

        hitSuccess = true;
      }
    }

    protected override void PlayPunchSound()
    {
      Sound.PlayPunch();
    }

    protected override bool IsAttackFrame()
    {
      return owner.CurrentKeyframe == 10 || owner.CurrentKeyframe == 13;
    }

    protected override bool IsTargetHit(out string hitPart, out string attackPart)
    {
      attackPart = string.Empty;
      hitPart = string.Empty;

      if (owner.CurrentKeyframe == 10 && IsLeftTarget(out hitPart, out attackPart))
      {
        return true;
      }
      else if (owner.CurrentKeyframe == 13 && IsRightTarget(out hitPart, out attackPart))
      {
        return true;
      }

      return false;
    }
    /// <summary>
    /// Both helpers fill the out values before testing, so hitPart and attackPart hold the tested
    /// pair even when the helper returns false.
    /// </summary>
    private bool IsLeftTarget(out string hitPart, out string attackPart)
    {
      attackPart = "left_fist";
      hitPart = "up_torso";

      if (Collision.Intersects(this.owner, "left_fist", this.owner.Enemy, hitPart))
      {
        return true;
      }

      return false;
    }
    private bool IsRightTarget(out string hitPart, out string attackPart)
    {
      attackPart = "right_fist";
      hitPart = "up_torso";

      if (Collision.Intersects(this.owner, "right_fist", this.owner.Enemy, hitPart))
      {
        return true;
      }

      return false;
    }
  }
}
