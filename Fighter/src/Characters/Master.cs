/*
 * Configures the Master fighter on BasicCharacter. The constructor installs six Master attack
 * states. The overrides set a block chance, a horizontal jump speed, long attack distances,
 * knockback and damage for three attacks, the run-and-kick bands, recover and block intervals and
 * a vertical adjustment. The Min distances for punch and seat punch are not overridden here, so
 * they keep the BasicCharacter values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Master : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so these writes replace the base entries under the same
        /// CharacterState keys.
        /// </summary>
        public Master(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.HighPunch] = new FighterState.Master.HighPunch(this);
            states[CharacterState.Punch] = new FighterState.Master.Punch(this);
            states[CharacterState.ForwardPunch] = new FighterState.Master.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.Master.LowPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.Master.SeatPunch(this);
            states[CharacterState.JumpKick] = new FighterState.Master.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region RunAndKick
        /// <summary>
        /// Horizontal jump speed of 0.4, the same value Ninja uses.
        /// </summary>
        public override float JumpXSpeed {
            get {
                return 0.4f;
            }
        }
        #endregion

        #region Distance
        /// <summary>
        /// Forward punch spans 140 to 190, whose Max is the largest forward punch Max among these
        /// fighters. High punch spans 120 to 160.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 190;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 140;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 160;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 120;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 120;
            }
        }
        public override int MaxPunchDistance {
            get {
                return 90;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Forward and seat punch knockback are both 1, and high punch knockback is 0.7.
        /// </summary>
        public override float ForwardPunchImpact {
            get {
                return 1f;
            }
        }
        public override float HighPunchImpact {
            get {
                return 0.7f;
            }
        }
        public override float SeatPunchImpact {
            get {
                return 1f;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// Forward punch deals 6 and seat punch deals 8; the other damage values are inherited.
        /// </summary>
        public override int ForwardPunchDamage {
            get {
                return 6;
            }
        }
        public override int SeatPunchDamage {
            get {
                return 8;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Master";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 256 to 300, sits wholly above the jump kick band, 160 to 210,
        /// leaving a 46 gap.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 300;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 256;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 210;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 160;
            }
        }
        #endregion

        #region Timing
        /// <summary>
        /// Recover is 200 and block is 500. No attack delay is set, so the base value applies.
        /// </summary>
        public override int GetRecoverInterval() {
            return 200;
        }
        public override int GetBlockInterval() {
            return 500;
        }
        #endregion

        public override Texture2D GetName() {
            // Loads Names/master through the MainGame singleton's content.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/master");
        }

        /// <summary>
        /// Vertical adjustment of 5 for this fighter, subtracted from the ground line.
        /// </summary>
        public override int GetYAdjustment() {
            return 5;
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Master;
        }
    }
}
