/*
 * Configures the Ninja fighter on BasicCharacter. The constructor installs the six Ninja attack
 * states plus its own Seating state. The overrides set a block chance, distance bounds, knockback
 * and damage for forward and low punches, three jump movement values, the run-and-kick bands and
 * recover and block intervals. The low punch distances are not overridden, so both come from
 * BasicCharacter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Ninja : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each write, including the Seating state, replaces
        /// the base entry under its key.
        /// </summary>
        public Ninja(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.Ninja.Punch(this);
            states[CharacterState.ForwardPunch] = new FighterState.Ninja.ForwardPunch(this);
            states[CharacterState.HighPunch] = new FighterState.Ninja.HighPunch(this);
            states[CharacterState.LowPunch] = new FighterState.Ninja.LowPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.Ninja.SeatPunch(this);
            states[CharacterState.Seating] = new FighterState.Ninja.Seat(this);
            states[CharacterState.JumpKick] = new FighterState.Ninja.JumpKick(this);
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
        public override int MaxPunchDistance {
            get {
                return 100;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 80;
            }
        }
        /// <summary>
        /// Forward punch spans 100 to 180 and seat punch 150 to 200, the two furthest bands for
        /// this fighter.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 180;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 100;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 40;
            }
        }
        public override int MinSeatPunchDistance {
            get {
                return 150;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 200;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Forward punch knockback is 1.2 and low punch knockback is 0.9; both attacks also get
        /// overridden damage below.
        /// </summary>
        public override float ForwardPunchImpact {
            get {
                return 1.2f;
            }
        }
        public override float LowPunchImpact {
            get {
                return 0.9f;
            }
        }
        #endregion

        #region Damage
        public override int ForwardPunchDamage {
            get {
                return 6;
            }
        }
        public override int LowPunchDamage {
            get {
                return 5;
            }
        }
        #endregion

        #region Movement
        /// <summary>
        /// Among these fighters, only this class overrides the jump values, except JumpXSpeed,
        /// which Master also sets to the same 0.4.
        /// </summary>
        public override float JumpYSpeed {
            get {
                return -0.5f;
            }
        }
        public override float JumpXSpeed {
            get {
                return 0.4f;
            }
        }
        public override int JumpDistance {
            get {
                return 170;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Ninja";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 265 to 295, lies above the jump kick band, 175 to 200, with a 65
        /// gap.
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
                return 200;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 175;
            }
        }
        #endregion

        #region Timing
        /// <summary>
        /// Recover is 300 and block is 500. No attack delay is set, so the base value applies.
        /// </summary>
        public override int GetRecoverInterval() {
            return 300;
        }
        public override int GetBlockInterval() {
            return 500;
        }
        #endregion

        public override Texture2D GetName() {
            // Loads Names/ninja through the MainGame singleton's content.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/ninja");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Ninja;
        }
    }
}
