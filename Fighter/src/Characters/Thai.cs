/*
 * Defines the Thai fighter as a BasicCharacter with fixed overrides for block and jump
 * probability, high punch damage and impact, distance bands for every attack and jump, and timing
 * intervals. All of its bands sit at short range, and none reaches past 130. After the base
 * constructor builds the state table, this constructor replaces the six attack states with Thai
 * versions tied to this instance and keeps the base Out state.
 */
using Fighter.FighterState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    /// <summary>
    /// Thai style: BlockProbability 4, below the default 6, and an attack delay of 700.
    /// </summary>
    class Thai : BasicCharacter
    {

        public override int BlockProbability
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// The high punch does 4 damage at impact 1, while plain punch damage and impact stay at
        /// the base values.
        /// </summary>
        public override int HighPunchDamage
        {
            get
            {
                return 4;
            }
        }

        public override float HighPunchImpact
        {
            get
            {
                return 1;
            }
        }

        public override int JumpProbability
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// The high punch band 70–90 ends at 90, the same maximum as the plain and low punch bands.
        /// </summary>
        public override int MinHighPunchDistance
        {
            get
            {
                return 70;
            }
        }

        public override int MaxHighPunchDistance
        {
            get
            {
                return 90;
            }
        }

        /// <summary>
        /// The forward punch band 80–110 shares its lower part with the jump-kick band 80–100, so
        /// distances from 80 to 100 fall in both.
        /// </summary>
        public override int MinForwardPunchDistance
        {
            get
            {
                return 80;
            }
        }

        public override int MaxForwardPunchDistance
        {
            get
            {
                return 110;
            }
        }

        /// <summary>
        /// The low punch (20–90) and seat punch (20–130) reach down to 20.
        /// </summary>
        public override int MinLowPunchDistance
        {
            get
            {
                return 20;
            }
        }

        public override int MaxLowPunchDistance
        {
            get
            {
                return 90;
            }
        }

        /// <summary>
        /// Only the Max is overridden here. MinPunchDistance comes from BasicCharacter and must
        /// stay at or below 90 for the band to be non-empty.
        /// </summary>
        public override int MaxPunchDistance
        {
            get
            {
                return 90;
            }
        }

        /// <summary>
        /// The seat punch band 20–130 is 110 wide and contains the low, high and forward punch
        /// bands.
        /// </summary>
        public override int MaxSeatPunchDistance
        {
            get
            {
                return 130;
            }
        }

        public override int MinSeatPunchDistance
        {
            get
            {
                return 20;
            }
        }


        /// <summary>
        /// Jump-for-kick (110–120) sits just above jump-kick (80–100), leaving a gap from 100 to
        /// 110.
        /// </summary>
        public override int JumpForKickMaxDistance
        {
            get
            {
                return 120;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return 110;
            }
        }

        public override int JumpKickMaxDistance
        {
            get
            {
                return 100;
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return 80;
            }
        }

        protected override string FolderName
        {
            get { return "Thai"; }
        }


        /// <summary>
        /// Each assignment replaces the base constructor's entry for its key with a Thai state
        /// built around this instance.
        /// </summary>
        public Thai(ContentManager content, bool r)
            : base(content, r)
        {
            states[FighterState.CharacterState.Punch] = new FighterState.Thai.Punch(this);
            states[FighterState.CharacterState.HighPunch] = new FighterState.Thai.HighPunch(this);
            states[FighterState.CharacterState.LowPunch] = new FighterState.Thai.LowPunch(this);
            states[FighterState.CharacterState.ForwardPunch] = new FighterState.Thai.ForwardPunch(this);
            states[FighterState.CharacterState.SeatPunch] = new FighterState.Thai.SeatPunch(this);
            states[FighterState.CharacterState.JumpKick] = new FighterState.Thai.JumpKick(this);
        }


        /// <summary>
        /// Recover 200 matches ShaoLin. The block interval of 400 below sits between ShaoLin's 300
        /// and Sumo's 500.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return 200;
        }

        public override int GetBlockInterval()
        {
            return 400;
        }

        /// <summary>
        /// 700 is 3.5 times the 200 used by ShaoLin and Sumo.
        /// </summary>
        public override int GetAttackDelay()
        {
            return 700;
        }

        /// <summary>
        /// Loads "Names/thai" through the shared MainGame content manager, not the one passed to
        /// the constructor.
        /// </summary>
        public override Texture2D GetName()
        {
            return Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/thai");
        }

        public override CharacterType GetCharacterType()
        {
            return CharacterType.Thai;
        }
    }
}
