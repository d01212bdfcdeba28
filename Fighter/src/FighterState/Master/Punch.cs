/*
 * Basic punch whose only override sets its attack frame to keyframe 30.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.Master
{
    class Punch: BasePunch
    {
        public Punch(BasicCharacter f): base(f) {}

        public override int AttackFrame
        {
            get { return 30; }
        }
    }

}
