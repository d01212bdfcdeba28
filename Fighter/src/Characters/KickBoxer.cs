/*
 * Configures the KickBoxer fighter on BasicCharacter. The constructor installs six KickBoxer
 * attack states. The overrides give a block chance, distance bounds for each attack, one damage
 * value, the two run-and-kick distance bands and three timing values. Values not overridden keep
 * the BasicCharacter defaults, including every impact and all damage figures except the forward
 * punch's.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class KickBoxer : BasicCharacter {
        /// <summary>
        /// The base constructor runs first, so these six assignments replace its entries under the
        /// same keys. r is passed to it unchanged.
        /// </summary>
        public KickBoxer(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.KickBoxer.Punch(this);
            states[CharacterState.ForwardPunch] = new FighterState.KickBoxer.ForwardPunch(this);
            states[CharacterState.HighPunch] = new FighterState.KickBoxer.HighPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.KickBoxer.SeatPunch(this);
            states[CharacterState.LowPunch] = new FighterState.KickBoxer.LowPunch(this);
            states[CharacterState.JumpKick] = new FighterState.KickBoxer.JumpKick(this);
        }

        #region Difficulty
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region Distance
        /// <summary>
        /// Each Min/Max pair set here keeps Min below Max; the punch band, for example, is 40 to
        /// 90, 50 wide.
        /// </summary>
        public override int MaxPunchDistance {
            get {
                return 90;
            }
        }
        public override int MinPunchDistance {
            get {
                return 40;
            }
        }
        public override int MaxLowPunchDistance {
            get {
                return 100;
            }
        }
        public override int MinLowPunchDistance {
            get {
                return 30;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 120;
            }
        }
        public override int MinSeatPunchDistance {
            get {
                return 100;
            }
        }
        /// <summary>
        /// Only the Max of the forward punch pair is set here, so the Min comes from
        /// BasicCharacter.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 95;
            }
        }
        /// <summary>
        /// This is a damage value placed among the distances: the forward punch deals 5.
        /// </summary>
        public override int ForwardPunchDamage {
            get {
                return 5;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 100;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 50;
            }
        }
        protected override string FolderName {
            get {
                return "KickBoxer";
            }
        }
        #endregion

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 265 to 295, lies wholly above the jump kick band, 205 to 225,
        /// leaving a 40 gap between 225 and 265.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 295;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 265;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 225;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 205;
            }
        }
        #endregion

        #region Timing
        /// <summary>
        /// Timings in milliseconds: recover is 150, block is 300 and attack delay is 200.
        /// </summary>
        public override int GetRecoverInterval() {
            return 150;
        }
        /// <summary>
        /// The block interval, 300, is twice the recover interval.
        /// </summary>
        public override int GetBlockInterval() {
            return 300;
        }
        /// <summary>
        /// KickBoxer, KungFuFighter, Red and RedBelt override the attack delay; the other fighters
        /// here keep the base value.
        /// </summary>
        public override int GetAttackDelay() {
            return 200;
        }
        #endregion

        public override Texture2D GetName() {
            // Loads the asset through the MainGame singleton's content rather than the
            // constructor's content argument.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/kickboxer");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.KickBoxer;
        }
    }
}
