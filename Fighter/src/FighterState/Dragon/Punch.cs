/*
 * Keeps the base punch and changes only two things: when the strike is checked, and which body
 * part is tested for contact.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Dragon
{
    /// <summary>
    /// Dragon punch: a quick sword cut on keyframe 20.
    /// </summary>
    public class Punch : BasePunch
    {
        public Punch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 20; }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            // The sword part is tested in place of the base right fist.
            return IsHit("sword", out hitPart, out attackPart);
        }
    }
}
