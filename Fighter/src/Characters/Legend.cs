/*
 * Configures the Legend fighter on BasicCharacter. The constructor installs six Legend attack
 * states. The overrides set a block chance, distance bounds, forward punch knockback, low damage
 * for punch and forward punch, the run-and-kick bands and recover and block intervals. Values not
 * overridden, among them MinLowPunchDistance and the attack delay, come from BasicCharacter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Legend : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each entry here replaces the base entry under that
        /// key. r goes to the base unchanged.
        /// </summary>
        public Legend(ContentManager content, bool r) : base(content, r) {
            this.states[CharacterState.ForwardPunch] = new FighterState.Legend.ForwardPunch(this);
            this.states[CharacterState.Punch] = new FighterState.Legend.Punch(this);
            this.states[CharacterState.HighPunch] = new FighterState.Legend.HighPunch(this);
            this.states[CharacterState.LowPunch] = new FighterState.Legend.LowPunch(this);
            this.states[CharacterState.SeatPunch] = new FighterState.Legend.SeatPunch(this);
            this.states[CharacterState.JumpKick] = new FighterState.Legend.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region Distance
        public override int MaxPunchDistance {
            get {
                return 100;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 130;
            }
        }
        public override int MinSeatPunchDistance {
            get {
                return 90;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 130;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 80;
            }
        }
        /// <summary>
        /// The forward punch band, 20 to 110, is 90 wide and contains the whole punch band of 30 to
        /// 100.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 110;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 20;
            }
        }
        public override int MinPunchDistance {
            get {
                return 30;
            }
        }
        /// <summary>
        /// Only the Max of the low punch pair is set, so the Min stays at the BasicCharacter value.
        /// </summary>
        public override int MaxLowPunchDistance {
            get {
                return 150;
            }
        }
        #endregion

        #region Impact
        public override float ForwardPunchImpact {
            get {
                return 0.7f;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// Punch and forward punch both deal 4; the other damage values are inherited.
        /// </summary>
        public override int ForwardPunchDamage {
            get {
                return 4;
            }
        }
        public override int PunchDamage {
            get {
                return 4;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Legend";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 230 to 300, overlaps the jump kick band, 190 to 235, between 230
        /// and 235.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 300;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 230;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 235;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 190;
            }
        }
        #endregion

        #region Timing
        /// <summary>
        /// The recover interval of 150 is under a third of the block interval of 500. No attack
        /// delay is set, so the base value applies.
        /// </summary>
        public override int GetRecoverInterval() {
            return 150;
        }
        public override int GetBlockInterval() {
            return 500;
        }
        #endregion

        public override Texture2D GetName() {
            // Loads Names/legend through the MainGame singleton's content instead of the
            // constructor's content argument.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/legend");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Legend;
        }
    }
}
