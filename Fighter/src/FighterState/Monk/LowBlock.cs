/*
 * The monk's low block drives a short hop. At keyframe 5 it sets a horizontal speed whose sign is
 * the reverse of the forward speed the jump attacks use, and at keyframe 45 it stops horizontal
 * motion. Update replaces the base update instead of extending it.
 */
using Microsoft.Xna.Framework;
using Fighter.Characters;
using Fighter.FighterState;

namespace Fighter.FighterState.Monk
{
  /// <summary>
  /// The monk is blocking low kicks.
  /// </summary>
  public class LowBlock : FighterState.LowBlock
  {
    public LowBlock(BasicFighter f) : base(f) { }

    public override CharacterState StateType
    {
      get { return CharacterState.LowBlock; }
    }

    public override void Update(GameTime gt)
    {
      if (owner.CurrentKeyframe == 5)
      {
        if (owner.TurnedLeft)
        {
          owner.XSpeed = 0.4f;
        }
        else
        {
          owner.XSpeed = -0.4f;
        }

        // A negative YSpeed with a positive YAcc makes a hop whose vertical speed climbs back
        // through zero.
        owner.YSpeed = -0.3f;
        owner.YAcc = 0.002f;
      }
      if (owner.CurrentKeyframe == 45) 
      {
        owner.XSpeed = 0;
      }
    }


    /// <summary>
    /// Out is checked before Hit. A held low block keeps the state until the animation finishes,
    /// and any other command returns to standing.
    /// </summary>
    public override CharacterState TransitTo(CharacterCommand command)
    {
      if (command == CharacterCommand.Out) 
      {
        return CharacterState.Out;
      }
      else if (command == CharacterCommand.Hit)
      {
        return CharacterState.Hit;
      }
      else if (command == CharacterCommand.LowBlock && !IsFinished) 
      {
        return CharacterState.None;
      }
      else
      {
        return CharacterState.Standing;
      }
    }
  }
}
