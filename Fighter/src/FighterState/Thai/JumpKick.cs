using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Thai
{
    /// <summary>
    /// Thai jump kick: a flying knee. The base kick already strikes with the right lower leg on its
    /// usual keyframes, which suits the short 80 to 100 band, so nothing is changed.
    /// </summary>
    public class JumpKick : BaseJumpKick
    {
        public JumpKick(BasicFighter f) : base(f) { }
    }
}
