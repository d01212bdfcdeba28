/*
 * Configures RedBelt as a variant of Karate rather than of BasicCharacter directly. The Karate
 * constructor runs first and installs its six attack states, then this constructor replaces four
 * of them, leaving Karate's Punch and SeatPunch states in place. Overrides here supersede Karate's
 * values. Everything RedBelt leaves alone still applies, such as Karate's punch and seat punch
 * distances and MinLowPunchDistance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class RedBelt : Karate {
        /// <summary>
        /// Punch and SeatPunch are not reassigned, so they stay the Karate state objects that
        /// Karate's constructor built with this instance.
        /// </summary>
        public RedBelt(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.HighPunch] = new FighterState.RedBelt.HighPunch(this);
            states[CharacterState.ForwardPunch] = new FighterState.RedBelt.ForwardPunch(this);
            states[CharacterState.LowPunch] = new FighterState.RedBelt.LowPunch(this);
            states[CharacterState.JumpKick] = new FighterState.RedBelt.JumpKick(this);
        }

        #region Important
        /// <summary>
        /// Block chance is 3, below the default 6.
        /// </summary>
        public override int BlockProbability {
            get {
                return 3;
            }
        }
        #endregion

        #region Distance
        public override int MaxHighPunchDistance {
            get {
                return 130;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 100;
            }
        }
        public override int MaxForwardPunchDistance {
            get {
                return 150;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 130;
            }
        }
        /// <summary>
        /// Combined with Karate's MinLowPunchDistance of 70, the low punch band becomes 70 to 120.
        /// </summary>
        public override int MaxLowPunchDistance {
            get {
                return 120;
            }
        }
        #endregion

        #region RunAndKick
        /// <summary>
        /// Jump kick spans 116 to 178 and jump-for-kick spans 125 to 180, so the two bands overlap
        /// from 125 to 178.
        /// </summary>
        public override int JumpKickMaxDistance {
            get {
                return 178;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 116;
            }
        }
        public override int JumpForKickMaxDistance {
            get {
                return 180;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 125;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// Forward and high punch both deal 5; the rest of the damage values are inherited.
        /// </summary>
        public override int ForwardPunchDamage {
            get {
                return 5;
            }
        }
        public override int HighPunchDamage {
            get {
                return 5;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// Forward punch knockback is 1; the other impact values are inherited.
        /// </summary>
        public override float ForwardPunchImpact {
            get {
                return 1f;
            }
        }
        #endregion

        protected override string FolderName {
            // Replaces Karate's folder name with this class's own.
            get {
                return "RedBelt";
            }
        }

        #region Timing
        /// <summary>
        /// Recover is 300, block is 1000 and attack delay is 800 milliseconds.
        /// </summary>
        public override int GetRecoverInterval() {
            return 300;
        }
        public override int GetBlockInterval() {
            return 1000;
        }
        public override int GetAttackDelay() {
            return 800;
        }
        #endregion

        public override Texture2D GetName() {
            // Replaces Karate's Names/beginner texture with Names/red_belt.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/red_belt");
        }

        public override CharacterType GetCharacterType() {
            // Overrides Karate's tag, so this fighter reports RedBelt rather than Karate.
            return CharacterType.RedBelt;
        }
    }
}
