/*
 * Sets up a punch state that overrides only the attack keyframe and the hit test, leaving every
 * other behaviour to BasePunch.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Katana
{
    /// <summary>
    /// Katana punch: a sword cut on keyframe 26.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 26; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            // Both out values come straight from IsHit, which is given "sword" as the attacking
            // part.
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
