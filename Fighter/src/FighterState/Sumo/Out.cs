using Fighter.Characters;

namespace Fighter.FighterState.Sumo
{
    /// <summary>
    /// Sumo knockout; Sumo is the only style that registers its own Out state.
    /// </summary>
    public class Out : FighterState.Out
    {
        public Out(BasicFighter f) : base(f) { }
    }
}
