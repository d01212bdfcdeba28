using Fighter.Characters;
using Fighter.FighterState;

namespace Fighter.FighterState.HatFighter
{
    /// <summary>
    /// The hat fighter's standing state. Nothing about standing differs for this fighter, so it
    /// keeps the base behaviour.
    /// </summary>
    public class HatStand : Stand
    {
        public HatStand(BasicFighter f) : base(f) { }
    }
}
