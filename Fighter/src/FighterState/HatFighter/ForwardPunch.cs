using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.HatFighter
{
    /// <summary>
    /// Hat forward punch: a left-fist strike on keyframe 20 made in place. Its band of 30 to 80 is
    /// short, so the base lunge is not used.
    /// </summary>
    public class ForwardPunch : BaseForwardPunch
    {
        public ForwardPunch(BasicCharacter f) : base(f) { }

        public override int AttackFrame
        {
            get { return 20; }
        }

        /// <summary>
        /// Replaces the base lunge with nothing; Run has already stopped the fighter.
        /// </summary>
        public override void Update(GameTime gt)
        {
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            return IsHit("left_fist", out hitPart, out attackPart);
        }
    }
}
