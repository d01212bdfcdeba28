/*
 * Sets up the Hat fighter, which replaces seven states, including its standing state, and defines
 * its own bands, impacts and timings. Its punch and forward punch share much of the same short
 * range, and the high punch sits just beyond them. Its jump kick and approach jump reach farther
 * than Boxer's. Assets come from the Hat folder, and the name image is loaded from Names/assassin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Fighter.FighterState;
using Fighter.Framework ;
using AndroidDemina;


namespace Fighter.Characters
{
    class Hat : BasicCharacter
    {
        public Hat(ContentManager content, bool r)
            : base(content, r)
		{

            // Standing is replaced as well, so idle behaviour runs HatStand rather than the
            // inherited stand state.
            states[CharacterState.Punch] = new Fighter.HatFighter.Punch(this);
            states[CharacterState.Standing] = new Fighter.FighterState.HatFighter.HatStand(this);
            states[CharacterState.HighPunch] = new Fighter.FighterState.HatFighter.HighPunch(this);
            states[CharacterState.ForwardPunch] = new Fighter.FighterState.HatFighter.ForwardPunch(this);
            states[CharacterState.SeatPunch] = new Fighter.FighterState.HatFighter.SeatPunch(this);
            states[CharacterState.LowPunch] = new Fighter.FighterState.HatFighter.LowPunch(this);
            states[CharacterState.JumpKick] = new Fighter.FighterState.HatFighter.JumpKick(this);
            
        }

        public override int BlockProbability
        {
            get
            {
                return 5;
            }
        }


        /// <summary>
        /// Punch band 40–80 with its midpoint at 60; IsCommandApplicable accepts gaps from 30 to
        /// 90.
        /// </summary>
        public override int MaxPunchDistance
        {
            get
            {
                return 80;
            }
        }

        public override int MinPunchDistance
        {
            get
            {
                return 40;
            }
        }

        /// <summary>
        /// Punch impact of 0.2 on X and 0.4 on Y; the seat punch below uses 0.25 and 0.4.
        /// </summary>
        public override float PunchImpact
        {
            get
            {
                return 0.2f;
            }
        }

        public override float PunchImpactY
        {
            get
            {
                return 0.4f;
            }
        }

        public override float SeatPunchImpactY
        {
            get
            {
                return 0.4f;
            }
        }

        public override float SeatPunchImpact
        {
            get
            {
                return 0.25f;
            }
        }

        /// <summary>
        /// The forward punch band of 30–80 covers the whole punch band and more, so both attacks
        /// can be chosen at the same gap.
        /// </summary>
        public override int MaxForwardPunchDistance
        {
            get
            {
                return 80;
            }
        }

        public override int MinForwardPunchDistance
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// The high punch band of 80–95 begins where the punch band ends and touches it at 80.
        /// </summary>
        public override int MaxHighPunchDistance
        {
            get
            {
                return 95;
            }
        }

        public override int MinHighPunchDistance
        {
            get
            {
                return 80;
            }
        }

        public override int HighPunchDamage
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// High punch knockback of 1.1.
        /// </summary>
        public override float HighPunchImpact
        {
            get
            {
                return 1.1f;
            }
        }

        /// <summary>
        /// Low punch maximum of 110; its minimum is inherited.
        /// </summary>
        public override int MaxLowPunchDistance
        {
            get
            {
                return 110;
            }
        }

        protected override string FolderName
        {
            get
            {
                return "Hat";
            }
        }

        /// <summary>
        /// Approach jump band 250–280, which lies beyond the jump kick band of 180–220.
        /// </summary>
        public override int JumpForKickMaxDistance
        {
            get
            {
                return 280;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return (250);
            }
        }

        public override int JumpKickMaxDistance
        {
            get
            {
                return 220;
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return 180;
            }
        }
       
        /// <summary>
        /// Recover interval of 200, matching BlackKarate's.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return 200;
        }
        public override int GetBlockInterval()
        {
            return 300;
        }

        /// <summary>
        /// Attack delay of 500, against the base default of 200.
        /// </summary>
        public override int GetAttackDelay()
        {
            return (500);
        }



        public override Texture2D GetName()
        {
            return (Fighter.Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/assassin"));
        }
        public override CharacterType GetCharacterType()
        {
            return CharacterType.Hat;
        }
    }
}
