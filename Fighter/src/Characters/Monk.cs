/*
 * Configures the Monk fighter on BasicCharacter. The constructor installs eight Monk states: the
 * six attacks plus the standing and low block states. The overrides set a block chance, distance
 * bounds, knockback for three attacks, seat punch damage, the run-and-kick bands and recover and
 * block intervals. Its seat punch band sits further out than any of its other attack bands.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Monk : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each of the eight writes replaces the base entry
        /// under its key. Standing and LowBlock are swapped here as well as the attacks.
        /// </summary>
        public Monk(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.SeatPunch] = new FighterState.Monk.SeatPunch(this);
            states[CharacterState.LowBlock] = new FighterState.Monk.LowBlock(this);
            states[CharacterState.Standing] = new FighterState.Monk.Stand(this);
            states[CharacterState.Punch] = new FighterState.Monk.Punch(this);
            states[CharacterState.HighPunch] = new FighterState.Monk.HighPunch(this);
            states[CharacterState.ForwardPunch] = new FighterState.Monk.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.Monk.LowPunch(this);
            states[CharacterState.JumpKick] = new FighterState.Monk.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region Distance
        /// <summary>
        /// Only the Max of the forward punch pair is set, so its Min stays at the BasicCharacter
        /// value.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 110;
            }
        }
        /// <summary>
        /// High punch spans 50 to 70, the closest band. Punch covers 80 to 100 and low punch 100 to
        /// 140, so those two meet at 100.
        /// </summary>
        public override int MaxHighPunchDistance {
            get {
                return 70;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 50;
            }
        }
        public override int MinPunchDistance {
            get {
                return 80;
            }
        }
        public override int MaxPunchDistance {
            get {
                return 100;
            }
        }
        public override int MaxLowPunchDistance {
            get {
                return 140;
            }
        }
        public override int MinLowPunchDistance {
            get {
                return 100;
            }
        }
        /// <summary>
        /// Seat punch band runs from 160 to 180.
        /// </summary>
        public override int MaxSeatPunchDistance {
            get {
                return 180;
            }
        }
        public override int MinSeatPunchDistance {
            get {
                return 160;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Punch knockback of 0.25 is the smallest of the three impacts set for this fighter, and
        /// seat punch at 1.6 is the largest.
        /// </summary>
        public override float PunchImpact {
            get {
                return 0.25f;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Forward punch knockback is 1.2 and seat punch knockback is 1.6.
        /// </summary>
        public override float ForwardPunchImpact {
            get {
                return 1.2f;
            }
        }
        public override float SeatPunchImpact {
            get {
                return 1.6f;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// Seat punch deals 5; all other damage values are inherited.
        /// </summary>
        public override int SeatPunchDamage {
            get {
                return 5;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Monk";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 230 to 290, lies above the jump kick band, 160 to 200, with a 30
        /// gap.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 290;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 230;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 200;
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
        /// Recover is 200 and block is 500; the attack delay is not overridden.
        /// </summary>
        public override int GetRecoverInterval() {
            return 200;
        }
        public override int GetBlockInterval() {
            return 500;
        }
        #endregion

        public override Texture2D GetName() {
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/monk");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Monk;
        }
    }
}
