using Fighter.Characters;

namespace Fighter.FighterState.Bag
{
    /// <summary>
    /// The practice bag only stands: it leaves this state for no command, not even Hit or Out,
    /// since the bag loads no animation but stand.
    /// </summary>
    public class Stand : FighterState.Stand
    {
        public Stand(BasicFighter f) : base(f) { }

        public override CharacterState TransitTo(CharacterCommand command)
        {
            return CharacterState.None;
        }
    }
}
