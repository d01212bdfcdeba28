using Fighter.Characters;
using Fighter.FighterState;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The monk back at standing stand.
  /// </summary>
  public class Stand : FighterState.Stand
  {
    public Stand(BasicFighter f) : base(f) { }

    /// <summary>
    /// If the character is moving or was blocking low, then it switches
    /// instantly to the standing stance. Otherwise runs the default
    /// stand transition.
    /// </summary>
    public override void Run()
    {
      // If the monk is sliding or coming out of a low block, it snaps straight to standing and
      // stops moving, instead of blending animations.
      if (owner.XSpeed != 0 || owner.PrevState == CharacterState.LowBlock)
      {
        owner.ForceAnimationSwitch(GetAnimation());
        owner.XSpeed = 0;
      }
      else
      {
        base.Run();
      }
    }
  }
}
