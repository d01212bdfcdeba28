/*
 * Defines the ShaoLin fighter as a BasicCharacter whose getters return fixed numbers in place of
 * the base stats: damage and impact per attack, the Min and Max of each attack's distance band,
 * jump and block probabilities, and timing intervals. The constructor lets the base build its
 * state table first, then swaps six attack entries for ShaoLin versions, each given this instance.
 * GetCharacterType and GetName identify the style to the rest of the game, and GetName loads its
 * name texture through the shared MainGame content manager.
 */
using Fighter.FighterState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    /// <summary>
    /// ShaoLin style: short reach and a JumpYSpeed of -0.7, a higher jump than the default -0.6.
    /// </summary>
    class ShaoLin : BasicCharacter
    {

        /// <summary>
        /// BlockProbability 6 sits one below this style's JumpProbability of 7.
        /// </summary>
        public override int BlockProbability
        {
            get
            {
                return 6;
            }
        }

        public override int JumpProbability
        {
            get
            {
                return 7;
            }
        }

        public override int PunchDamage
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// The plain punch lands at 0.8 impact, below the 1 that Samurai gives its forward and low
        /// punches.
        /// </summary>
        public override float PunchImpact
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// The punch band 90–120 is 30 wide. A distance of 100 lies in the punch band, the forward
        /// punch band (60–120), the low punch band (60–130) and the high punch band (70–110), so
        /// several attacks share the same reach.
        /// </summary>
        public override int MinPunchDistance
        {
            get
            {
                return 90;
            }

        }

        public override int MaxPunchDistance
        {
            get
            {
                return 120;
            }
        }

        /// <summary>
        /// The forward punch tops out at 120, the same as the basic punch maximum.
        /// </summary>
        public override int MaxForwardPunchDistance
        {
            get
            {
                return 120;
            }
        }

        /// <summary>
        /// With Min 60, the forward punch band 60–120 is twice as wide as the plain punch band and
        /// wholly contains it.
        /// </summary>
        public override int MinForwardPunchDistance
        {
            get
            {
                return 60;
            }
        }

        public override int LowPunchDamage
        {
            get
            {
                return 6;
            }
        }

        public override float LowPunchImpact
        {
            get
            {
                return 0.5f;
            }
        }

        /// <summary>
        /// The low punch band 60–130 reaches 10 past the 120 maximum of the plain and forward
        /// punches.
        /// </summary>
        public override int MaxLowPunchDistance
        {
            get
            {
                return 130;
            }
        }

        public override int MinLowPunchDistance
        {
            get
            {
                return 60;
            }
        }

        /// <summary>
        /// A high punch deals 1 damage, against 5 for the basic punch.
        /// </summary>
        public override int HighPunchDamage
        {
            get
            {
                return 1;
            }
        }

        public override int MaxHighPunchDistance
        {
            get
            {
                return 110;
            }
        }

        public override int MinHighPunchDistance
        {
            get
            {
                return 70;
            }
        }

        /// <summary>
        /// The seat punch band 120–150 starts where the punch and forward punch bands end, and it
        /// is the only punch band here that reaches beyond the low punch's 130.
        /// </summary>
        public override int MinSeatPunchDistance
        {
            get
            {
                return 120;
            }
        }

        public override int MaxSeatPunchDistance
        {
            get
            {
                return 150;
            }
        }

        public override int SeatPunchDamage
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// The seat punch keeps 6 damage but only 0.1 impact.
        /// </summary>
        public override float SeatPunchImpact
        {
            get
            {
                return 0.1f;
            }
        }

        public override float JumpYSpeed
        {
            get
            {
                return -0.7F;
            }
        }

        protected override string FolderName
        {
            get { return "ShaoLin"; }
        }


        /// <summary>
        /// Keys not assigned in this constructor, including Out, keep the states the base
        /// constructor stored, and each replacement receives this ShaoLin instance.
        /// </summary>
        public ShaoLin(ContentManager content, bool r)
            : base(content, r)
        {
            // Assigned after the base constructor, so these replace its entries for the same keys.
            states[FighterState.CharacterState.Punch] = new FighterState.ShaoLin.Punch(this);
            states[FighterState.CharacterState.ForwardPunch] = new FighterState.ShaoLin.ForwardPunch(this);
            states[FighterState.CharacterState.HighPunch] = new FighterState.ShaoLin.HighPunch(this);
            states[FighterState.CharacterState.LowPunch] = new FighterState.ShaoLin.LowPunch(this);
            states[FighterState.CharacterState.SeatPunch] = new FighterState.ShaoLin.SeatPunch(this);
            states[FighterState.CharacterState.JumpKick] = new FighterState.ShaoLin.JumpKick(this);
        }

        /// <summary>
        /// Recover 200 and block 300 milliseconds are four and three times the Samurai values of 50
        /// and 100.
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
        /// Overrides the attack delay, which Samurai leaves at the base value.
        /// </summary>
        public override int GetAttackDelay()
        {
            return 200;
        }


        /// <summary>
        /// The jump-kick band (150–195) lies wholly below the jump-for-kick band (230–315), leaving
        /// a gap from 195 to 230. Samurai's two bands overlap instead.
        /// </summary>
        public override int JumpForKickMaxDistance
        {
            get
            {
                return 315;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return 230;
            }
        }

        public override int JumpKickMaxDistance
        {
            get
            {
                return 195;
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return 150;
            }
        }


        public override CharacterType GetCharacterType()
        {
            return CharacterType.ShaoLin;
        }

        /// <summary>
        /// Loads "Names/shaolin" through MainGame's ContentManager, not the content passed to the
        /// constructor.
        /// </summary>
        public override Texture2D GetName()
        {
            return Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/shaolin");
        }
    }
}
