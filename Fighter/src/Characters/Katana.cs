/*
 * Configures the Katana fighter on BasicCharacter. The constructor installs six Katana attack
 * states. The overrides set a block chance, attack damage, forward punch knockback, a few distance
 * bounds and short recover and block intervals. Any distance, impact or timing value not
 * overridden here, such as the Punch distance pair or the attack delay, keeps the BasicCharacter
 * value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Katana : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each entry set here replaces the base entry under
        /// the same CharacterState key.
        /// </summary>
        public Katana(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.Katana.Punch(this);
            states[CharacterState.ForwardPunch] = new FighterState.Katana.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.Katana.LowPunch(this);
            states[CharacterState.HighPunch] = new FighterState.Katana.HighPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.Katana.SeatPunch(this);
            states[CharacterState.JumpKick] = new FighterState.Katana.JumpKick(this);
        }

        #region Important
        /// <summary>
        /// Block chance is tuned per fighter: 8 here, 6 for most fighters, 3 for RedBelt.
        /// </summary>
        public override int BlockProbability {
            get {
                return 8;
            }
        }
        #endregion

        #region Damage
        public override int PunchDamage {
            get {
                return 10;
            }
        }
        /// <summary>
        /// Forward punch deals 15, the largest of these five damage values. Punch, low punch and
        /// high punch deal 10, and seat punch deals 12.
        /// </summary>
        public override int ForwardPunchDamage {
            get {
                return 15;
            }
        }
        public override int LowPunchDamage {
            get {
                return 10;
            }
        }
        public override int HighPunchDamage {
            get {
                return 10;
            }
        }
        public override int SeatPunchDamage {
            get {
                return 12;
            }
        }
        #endregion

        #region Impact
        public override float ForwardPunchImpact {
            get {
                return 0.8f;
            }
        }
        #endregion

        #region Distance
        /// <summary>
        /// Only the Max side of the forward punch pair is overridden, so its Min stays at the base
        /// value.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 120;
            }
        }
        /// <summary>
        /// The seat punch band here spans 90 to 130.
        /// </summary>
        public override int MinSeatPunchDistance {
            get {
                return 90;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 130;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Katana";
            }
        }

        /// <summary>
        /// Recover interval is 50 ms and block interval is 100 ms.
        /// </summary>
        public override int GetRecoverInterval() {
            return 50;
        }
        public override int GetBlockInterval() {
            return 100;
        }

        public override Texture2D GetName() {
            // Loads the Names/katana texture through the MainGame singleton's content, not through
            // the constructor's content argument.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/katana");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Katana;
        }
    }
}
