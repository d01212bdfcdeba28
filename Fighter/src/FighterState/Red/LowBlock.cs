using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.FighterState;

namespace Fighter.FighterState.Red
{
  /// <summary>
  /// The character is blocking low kicks.
  /// </summary>
  class LowBlock : FighterState.LowBlock
  {
    public LowBlock(BasicFighter f) : base(f) { }

    /// <summary>
    /// The base behaviour runs first. Backwards motion from keyframes 19 to 39 then overrides any
    /// sideways speed it set.
    /// </summary>
    public override void Update(GameTime gt)
    {
      base.Update(gt);

      // Stop moving at the end.
      if (owner.CurrentKeyframe >= 40)
      {
        owner.XSpeed = 0;
      }
      // If the second block transition, the character moves back.
      else if (owner.CurrentKeyframe >= 19)
      {
        if (owner.TurnedLeft)
        {
          owner.XSpeed = 0.3f;
        }
        else
        {
          owner.XSpeed = -0.3f;
        }
      }
    }
  }
}
