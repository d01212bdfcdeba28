using Microsoft.Xna.Framework;
using Fighter.Characters;

namespace Fighter.FighterState.Ninja
{
  /// <summary>
  /// The character seat state.
  /// </summary>
  public class Seat : FighterState.Seat
  {
    public Seat(BasicFighter f) : base(f) { }

    /// <summary>
    /// If the previous state was not seat punch, then it transits from prev
    /// state to seat. Otherwise switches instantly to seat state.
    /// </summary>
    public override void Run()
    {
      // Sideways motion always stops before crouching.
      owner.XSpeed = 0;

      // Returning from a crouching punch snaps straight to the crouch pose. Any other state blends
      // into it over TransitSeatTime.
      if (owner.PrevState != CharacterState.SeatPunch)
      {
        owner.TransitionToAnimation(GetAnimation(), owner.TransitSeatTime);
      }
      else
      {
        owner.ForceAnimationSwitch(GetAnimation());
      }
    }
  }
}
