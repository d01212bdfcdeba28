/*
 * Configures the kung fu fighter on BasicCharacter. The constructor installs six attack states
 * from the FighterState.KungFu namespace. The overrides set a block chance, distance bounds for
 * every attack, two knockback values, forward punch damage, the run-and-kick bands and three
 * timing values. Both the folder name and the CharacterType value use KungFu rather than the class
 * name KungFuFighter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class KungFuFighter : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each assignment replaces the base entry under that
        /// CharacterState key. r passes to the base unchanged.
        /// </summary>
        public KungFuFighter(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.KungFu.Punch(this);
            states[CharacterState.HighPunch] = new FighterState.KungFu.HighPunch(this);
            states[CharacterState.ForwardPunch] = new FighterState.KungFu.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.KungFu.LowPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.KungFu.SeatPunch(this);
            states[CharacterState.JumpKick] = new FighterState.KungFu.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region Distance
        public override int MinPunchDistance {
            get {
                return 40;
            }
        }
        /// <summary>
        /// The punch band is 40 to 90, and the forward punch band, 90 to 135, starts where it ends.
        /// </summary>
        public override int MaxPunchDistance {
            get {
                return 90;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 90;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 85;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 50;
            }
        }
        public override int MaxForwardPunchDistance {
            get {
                return 135;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 90;
            }
        }
        /// <summary>
        /// Low punch spans 30 to 90, which covers the whole punch band of 40 to 90.
        /// </summary>
        public override int MaxLowPunchDistance {
            get {
                return 90;
            }
        }
        public override int MinLowPunchDistance {
            get {
                return 30;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Only the high and forward punch knockbacks are changed. The forward punch's 1.2 is 1.5
        /// times the high punch's 0.8.
        /// </summary>
        public override float HighPunchImpact {
            get {
                return 0.8f;
            }
        }
        public override float ForwardPunchImpact {
            get {
                return 1.2f;
            }
        }
        #endregion

        #region Damage
        public override int ForwardPunchDamage {
            get {
                return 6;
            }
        }
        #endregion

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 200 to 270, overlaps the jump kick band, 150 to 215, between 200
        /// and 215.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 270;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 200;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 215;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 150;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "KungFu";
            }
        }

        public override Texture2D GetName() {
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/kungfu");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.KungFu;
        }

        /// <summary>
        /// The timing values here are recover 300, block 500 and attack delay 400, so the block
        /// interval exceeds the recover interval by 200.
        /// </summary>
        public override int GetRecoverInterval() {
            return 300;
        }
        public override int GetBlockInterval() {
            return 500;
        }

        public override int GetAttackDelay() {
            return 400;
        }
    }
}
