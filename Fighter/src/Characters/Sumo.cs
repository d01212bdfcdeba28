/*
 * Defines the Sumo fighter by overriding BasicCharacter getters with fixed damage, impact,
 * distance band, jump and timing values. The punch and low punch distances, plain punch damage and
 * impact, high punch damage and jump probability keep the base values. The constructor runs after
 * the base has filled its state table and replaces seven entries with Sumo state objects built
 * around this instance. GetCharacterType and GetName tell the rest of the game which style and
 * name texture to use.
 */
using Fighter.FighterState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    /// <summary>
    /// Sumo style: impact overrides of 1.1 to 1.3 on most punches. It also replaces the Out state.
    /// </summary>
    class Sumo : BasicCharacter
    {

        public override int BlockProbability
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Forward and seat punches share the top impact of 1.3, with high at 1.2 and low at 1.1,
        /// while the plain punch keeps the base impact.
        /// </summary>
        public override float ForwardPunchImpact
        {
            get
            {
                return 1.3f;
            }
        }

        public override int ForwardPunchDamage
        {
            get
            {
                return 10;
            }
        }

        public override float HighPunchImpact
        {
            get
            {
                return 1.2f;
            }
        }

        public override float LowPunchImpact
        {
            get
            {
                return 1.1f;
            }
        }

        public override int LowPunchDamage
        {
            get
            {
                return 6;
            }
        }


        /// <summary>
        /// The seat punch has 8 damage and 1.3 impact.
        /// </summary>
        public override float SeatPunchImpact
        {
            get
            {
                return 1.3f;
            }
        }

        public override int SeatPunchDamage
        {
            get
            {
                return 8;
            }
        }


        /// <summary>
        /// The high punch band 50–100 lies wholly inside the forward punch band of 40–200.
        /// </summary>
        public override int MaxHighPunchDistance
        {
            get
            {
                return 100;
            }
        }

        public override int MinHighPunchDistance
        {
            get
            {
                return 50;
            }
        }


        /// <summary>
        /// The seat punch band 100–120 is 20 wide. It also lies inside the forward punch band and
        /// meets the high punch band at 100.
        /// </summary>
        public override int MaxSeatPunchDistance
        {
            get
            {
                return 120;
            }
        }

        public override int MinSeatPunchDistance
        {
            get
            {
                return 100;
            }
        }

        public override int MaxForwardPunchDistance
        {
            get
            {
                return 200;
            }
        }


        /// <summary>
        /// The forward punch band of 40–200 is 160 wide, against 50 for Samurai's 200–250.
        /// </summary>
        public override int MinForwardPunchDistance
        {
            get
            {
                return 40;
            }
        }

        /// <summary>
        /// At -0.3 this is a lower jump than the default -0.6.
        /// </summary>
        public override float JumpYSpeed
        {
            get
            {
                return -0.3F;
            }
        }

        protected override string FolderName
        {
            get { return "Sumo"; }
        }


        /// <summary>
        /// Each line runs after the base constructor and replaces the base entry for its key. Seven
        /// keys are swapped here, against six in each of the other styles.
        /// </summary>
        public Sumo(ContentManager content, bool r)
            : base(content, r)
        {
            states[FighterState.CharacterState.Punch] = new FighterState.Sumo.Punch(this);
            states[FighterState.CharacterState.HighPunch] = new FighterState.Sumo.HighPunch(this);
            states[FighterState.CharacterState.ForwardPunch] = new FighterState.Sumo.ForwardPunch(this);
            states[FighterState.CharacterState.LowPunch] = new FighterState.Sumo.LowPunch(this);
            states[FighterState.CharacterState.SeatPunch] = new FighterState.Sumo.SeatPunch(this);
            // Only Sumo replaces Out; the other styles keep whatever the base stored.
            states[FighterState.CharacterState.Out] = new FighterState.Sumo.Out(this);
            states[FighterState.CharacterState.JumpKick] = new FighterState.Sumo.JumpKick(this);
        }


        /// <summary>
        /// Narrow jump bands: jump-for-kick covers 148–165 (17 wide) and jump-kick covers 105–130.
        /// </summary>
        public override int JumpForKickMaxDistance
        {
            get
            {
                return 165;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return 148;
            }
        }

        /// <summary>
        /// Both jump bands, 105–130 and 148–165, fall inside the 40–200 forward punch band, with a
        /// gap from 130 to 148 between them.
        /// </summary>
        public override int JumpKickMaxDistance
        {
            get
            {
                return 130;
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return 105;
            }
        }


        /// <summary>
        /// Recover 250 and block 500 are the longest intervals among the four styles, against 200
        /// and 400 for Thai.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return 250;
        }

        /// <summary>
        /// Recover 250 and block 500 milliseconds.
        /// </summary>
        public override int GetBlockInterval()
        {
            return 500;
        }

        /// <summary>
        /// An attack delay of 200 matches ShaoLin, while Samurai keeps the base value and Thai uses
        /// 700.
        /// </summary>
        public override int GetAttackDelay()
        {
            return 200;
        }


        public override CharacterType GetCharacterType()
        {
            return CharacterType.Sumo;
        }

        /// <summary>
        /// Uses MainGame's ContentManager rather than the content given to the constructor, so the
        /// name texture comes from the shared loader.
        /// </summary>
        public override Texture2D GetName()
        {
            return Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/sumo");
        }
    }
}
