using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Dragon
{
    /// <summary>
    /// Dragon high punch: a high sword cut on the base keyframe 25, stopped by a head block.
    /// </summary>
    public class HighPunch : BaseHighPunch
    {
        public HighPunch(BasicCharacter f) : base(f) { }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
