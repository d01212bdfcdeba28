using Fighter.Characters;
using Fighter.FighterState;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The character back at standing stand.
  /// </summary>
  public class Stand : FighterState.Stand
  {
    public Stand(BasicFighter f) : base(f) { }

    /// <summary>
    /// If the character is moving or was blocking low, then it switches
    /// instantly to the standing stance. Otherwise, unless already standing,
    /// transits from the previous stance to standing one.
    /// </summary>
    public override void Run()
    {
      // A sliding fighter, or one leaving a low block, snaps to standing and stops. Coming from
      // another stance, it blends in over 0.05. If it was already standing, nothing is done.
      if (owner.XSpeed != 0 || owner.PrevState == CharacterState.LowBlock)
      {
        owner.ForceAnimationSwitch(GetAnimation());
        owner.XSpeed = 0;
      }
      else if (owner.PrevState != CharacterState.Standing)
      {
        owner.TransitionToAnimation(GetAnimation(), 0.05f);
      }
    }
  }
}
