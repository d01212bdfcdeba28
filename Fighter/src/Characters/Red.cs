/*
 * Configures the Red fighter on BasicCharacter. The constructor installs eight Red states: the six
 * attacks plus the standing and low block states. The overrides set a block chance of 5, distance
 * bounds, high punch damage and knockback, the run-and-kick bands and recover, block and attack
 * delay timings. Its name texture asset is Names/acrobat, which does not follow the class name.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Red : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each of these writes, including Standing and
        /// LowBlock, replaces the base entry under the same key.
        /// </summary>
        public Red(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.Red.Punch(this);
            states[CharacterState.HighPunch] = new FighterState.Red.HighPunch(this);
            states[CharacterState.ForwardPunch] = new FighterState.Red.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.Red.LowPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.Red.SeatPunch(this);
            states[CharacterState.LowBlock] = new FighterState.Red.LowBlock(this);
            states[CharacterState.Standing] = new FighterState.Red.Stand(this);
            states[CharacterState.JumpKick] = new FighterState.Red.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 5;
            }
        }
        #endregion

        #region Distance
        /// <summary>
        /// The punch band is 70 to 130, and the high punch band, 160 to 180, lies beyond it with a
        /// 30 gap.
        /// </summary>
        public override int MaxPunchDistance {
            get {
                return 130;
            }
        }
        public override int MinPunchDistance {
            get {
                return 70;
            }
        }
        /// <summary>
        /// Only the Max of the forward punch pair is set, so its Min stays at the BasicCharacter
        /// value.
        /// </summary>
        public override int MaxForwardPunchDistance {
            get {
                return 120;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 180;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 160;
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
        public override int MaxLowPunchDistance {
            get {
                return 130;
            }
        }
        public override int MinLowPunchDistance {
            get {
                return 80;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// High punch deals 10 with knockback 1; every other damage and impact value is inherited.
        /// </summary>
        public override int HighPunchDamage {
            get {
                return 10;
            }
        }
        #endregion

        #region Impact
        public override float HighPunchImpact {
            get {
                return 1f;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "Red";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 250 to 270, lies above the jump kick band, 180 to 220, with a 30
        /// gap.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 270;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 250;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 220;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 180;
            }
        }
        #endregion

        #region Timing
        public override int GetRecoverInterval() {
            return 200;
        }
        public override int GetBlockInterval() {
            return 300;
        }

        /// <summary>
        /// An attack delay of 600, three times KickBoxer's 200 and below RedBelt's 800.
        /// </summary>
        public override int GetAttackDelay() {
            return 600;
        }
        #endregion

        public override Texture2D GetName() {
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/acrobat");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Red;
        }
    }
}
