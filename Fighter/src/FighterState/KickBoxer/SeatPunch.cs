/*
 * Seated attack with two right-fist strikes, on keyframes 26 and 37, each tracked by its own
 * applied flag and sound flag. IsApplied and IsSoundPlayed report true only after both strikes
 * have registered.
 */
using Fighter.Characters;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState.KickBoxer
{
    public class SeatPunch: BaseSeatPunch
    {
        public SeatPunch(BasicCharacter f) : base(f) { }

        /// <summary>
        /// Public per-strike flags: "first" is for keyframe 26 and "second" for keyframe 37.
        /// </summary>
        public bool firstApplied = false, secondApplied = false;
        public bool firstSound = false, secondSound = false;

        public override bool IsApplied
        {
            get
            {
                return firstApplied && secondApplied;
            }
        }

        public override void Run()
        {
            // The flags are cleared before base.Run, so whatever base.Run does already sees a
            // fresh attack.
            firstApplied = false;
            secondApplied = false;
            firstSound = false;
            secondSound = false;
            base.Run();
        }

        protected override bool IsAttackFrame()
        {
            return owner.CurrentKeyframe == 26 || owner.CurrentKeyframe == 37;
        }

        /// <summary>
        /// Only the flag for the current keyframe is set.
        /// </summary>
        protected override void SetApplied()
        {
            if (owner.CurrentKeyframe == 26)
                firstApplied = true;
            if (owner.CurrentKeyframe == 37)
                secondApplied = true;
        }

        protected override bool IsSoundPlayed()
        {
            return firstSound && secondSound;
        }

        protected override void SetSoundPlayed()
        {
            if (owner.CurrentKeyframe == 26)
                firstSound = true;
            if (owner.CurrentKeyframe == 37)
                secondSound = true;
        }

        /// <summary>
        /// Both strikes use the right fist and can only hit the upper torso. A strike already
        /// applied is skipped.
        /// </summary>
        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            attackPart = "right_fist";
            // On keyframe 26 the first flag gates the test; on any other keyframe the second flag
            // does. For example, at keyframe 37 with firstApplied true and secondApplied false,
            // the intersection is still checked.
            if ((owner.CurrentKeyframe == 26 ? !firstApplied : !secondApplied) &&
                Framework.Collision.Intersects(owner, "right_fist", owner.Enemy, "up_torso"))
            {
                hitPart = "up_torso";
                return true;
            }         
            return false;
        }
        
    }

}
