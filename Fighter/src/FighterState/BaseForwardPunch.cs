/*
 * Forward punch: a left-fist strike that only scores on the enemy's head and lunges the fighter
 * toward the facing side partway through the animation. Run clears the per-strike flags and stops
 * the fighter. Update pushes it forward at keyframe 26, and BasePunch.ProcessHit checks for
 * contact at keyframe 29, three frames later.
 */
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    public class BaseForwardPunch : BasePunch
    {
        public BaseForwardPunch(BasicFighter f)
            : base(f)
        {
        }

        public override CharacterState StateType
        {
            get
            {
                return CharacterState.ForwardPunch;
            }
        }

        public override CharacterState PrimaryBlock
        {
            get
            {
                return CharacterState.HeadBlock;
            }
        }

        public override bool IsContinuous
        {
            get
            {
                return false;
            }
        }

        public override int AttackFrame
        {
            get
            {
                // The hit is tested only on this keyframe (BasePunch.IsAttackFrame), after the
                // lunge set at keyframe 26.
                return 29;
            }
        }

        protected override string GetAnimation()
        {
            return "forward_punch";
        }

        public override void Run()
        {
            wooshPlayed = false;
            soundPlayed = false;
            hitApplied = false;
            hitSuccess = false;
            // The fighter starts from rest; Update then supplies the only horizontal motion of
            // this strike.
            owner.XSpeed = 0;
            owner.TransitionToAnimation(GetAnimation(), 0.01f);
        }

        public override void Update(GameTime gt)
        {
            if (owner.CurrentKeyframe == 26)
            {
                // Speed 0.8 toward the facing side with an opposing acceleration of 0.01, so the
                // lunge slows down by itself.
                ApplyForwardSpeed(0.8f, 0.01f);
            }
        }

        protected override bool IsTargetHit(out string hitPart, out string attackPart)
        {
            hitPart = string.Empty;
            // Only the head is tested, so a left fist that reaches the upper torso counts as a
            // miss and plays the woosh.
            attackPart = "left_fist";
            if (Collision.Intersects(owner, "left_fist", owner.Enemy, "head"))
            {
                hitPart = "head";
                return true;
            }
            return false;
        }
    }
}
