/*
 * Defines a Karate variant that keeps everything Karate sets up and then swaps in its own five
 * attack states. It uses tighter striking bands, a longer jump kick reach and slower attack
 * pacing. Its assets come from the BlackKarate folder, and it reports CharacterType.BlackKarate,
 * which CreateByType maps back to this class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Fighter.FighterState;
using Fighter.FighterState.BlackKarate;
using Fighter.Framework ;
using AndroidDemina;

namespace Fighter.Characters
{
    class BlackKarate : Karate
    {
        /// <summary>
        /// Runs after Karate's constructor, so these assignments replace entries already in the
        /// states table. States not assigned here, SeatPunch among them, stay as inherited.
        /// </summary>
        public BlackKarate(ContentManager content, bool r)
            : base(content, r)
		{
            states[CharacterState.ForwardPunch] = new Fighter.FighterState.BlackKarate.ForwardPunch(this);
            states[CharacterState.HighPunch] = new Fighter.FighterState.BlackKarate.HighPunch(this);
            states[CharacterState.LowPunch] = new Fighter.FighterState.BlackKarate.LowPunch(this);
            states[CharacterState.Punch] = new Fighter.FighterState.BlackKarate.Punch(this);
            states[CharacterState.JumpKick] = new Fighter.FighterState.BlackKarate.JumpKick(this);

		}

        public override int BlockProbability
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Low punch band 90–105, so GetAttackDistance aims at 97 and IsCommandApplicable accepts
        /// gaps from 80 to 115.
        /// </summary>
        public override int MinLowPunchDistance
        {
            get
            {
                return 90;
            }
        }

        public override int MaxLowPunchDistance
        {
            get
            {
                return 105;
            }
        }

        /// <summary>
        /// The high punch band of 75–90 sits just below the low punch band and touches it only at
        /// 90.
        /// </summary>
        public override int MinHighPunchDistance
        {
            get
            {
                return 75;
            }
        }

        public override int MaxHighPunchDistance
        {
            get
            {
                return (90);
            }
        }

        public override int HighPunchDamage
        {
            get
            {
                return 5;
            }
        }

        public override float HighPunchImpact
        {
            get
            {
                return 0.9f;
            }
        }

        public override float ForwardPunchImpact
        {
            get
            {
                return 0.8f;
            }
        }
        

        /// <summary>
        /// Returns the inherited value unchanged.
        /// </summary>
        public override int MinSeatPunchDistance
        {
            get
            {
                return base.MinSeatPunchDistance;
            }
        }
        public override int MaxPunchDistance
        {
            get
            {
                return (50);
            }
        }

        /// <summary>
        /// Jump kick band 175–196; the approach jump band of 236–255 lies beyond it.
        /// </summary>
        public override int JumpKickMaxDistance
        {
            get
            {
                return 196;
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return 175;
            }
        }

        public override int JumpForKickMaxDistance
        {
            get
            {
                return (255);
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return (236);
            }
        }

        protected override string FolderName
        {
            get
            {
                return "BlackKarate";
            }
        }

        public override int GetRecoverInterval()
        {
            return 200;
        }

        public override int GetBlockInterval()
        {
            return 500;
        }

        /// <summary>
        /// Attack delay of 600, three times the base default of 200.
        /// </summary>
        public override int GetAttackDelay()
        {
            return (600);
        }
        public override Texture2D GetName()
        {
            return (Fighter.Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/black_belt"));
        }
        public override CharacterType GetCharacterType()
        {
            return CharacterType.BlackKarate;
        }

    }
}
