/*
 * Configures the MixFight fighter on BasicCharacter. The constructor installs six MixFight attack
 * states. The overrides set a block chance, a default horizontal speed, three distance bounds,
 * high and seat punch knockback and damage, the run-and-kick bands and recover and block
 * intervals. Only one side of each distance pair is overridden, so the other side of each comes
 * from BasicCharacter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class MixFight : BasicCharacter {
        /// <summary>
        /// Runs after the base constructor, so each entry replaces the base one under that key. r
        /// passes to the base unchanged.
        /// </summary>
        public MixFight(ContentManager content, bool r) : base(content, r) {
            states[CharacterState.Punch] = new FighterState.MixFight.Punch(this);
            states[CharacterState.ForwardPunch] = new FighterState.MixFight.ForwardPunch(this);
            states[CharacterState.HighPunch] = new FighterState.MixFight.HighPunch(this);
            states[CharacterState.LowPunch] = new FighterState.MixFight.LowPunch(this);
            states[CharacterState.SeatPunch] = new FighterState.MixFight.SeatPunch(this);
            states[CharacterState.JumpKick] = new FighterState.MixFight.JumpKick(this);
        }

        #region Important
        public override int BlockProbability {
            get {
                return 6;
            }
        }
        #endregion

        #region Movement
        /// <summary>
        /// Horizontal movement speed of 0.18, overridden only for this fighter among these classes.
        /// </summary>
        public override float DefaultXSpeed {
            get {
                return 0.18f;
            }
        }
        #endregion

        #region Distance
        public override int MinPunchDistance {
            get {
                return 30;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 140;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 60;
            }
        }
        #endregion

        #region Impact
        /// <summary>
        /// High punch knockback is 1 and seat punch knockback is 0.2.
        /// </summary>
        public override float HighPunchImpact {
            get {
                return 1f;
            }
        }
        public override float SeatPunchImpact {
            get {
                return 0.2f;
            }
        }
        #endregion

        #region Damage
        /// <summary>
        /// High punch deals 4 and seat punch deals 6; the remaining damage values are inherited.
        /// </summary>
        public override int HighPunchDamage {
            get {
                return 4;
            }
        }
        public override int SeatPunchDamage {
            get {
                return 6;
            }
        }
        #endregion

        protected override string FolderName {
            get {
                return "MixFight";
            }
        }

        #region RunAndKick
        /// <summary>
        /// The jump-for-kick band, 240 to 270, lies wholly above the jump kick band, 145 to 176,
        /// with a 64 gap.
        /// </summary>
        public override int JumpForKickMaxDistance {
            get {
                return 270;
            }
        }
        public override int JumpForKickMinDistance {
            get {
                return 240;
            }
        }
        public override int JumpKickMaxDistance {
            get {
                return 176;
            }
        }
        public override int JumpKickMinDistance {
            get {
                return 145;
            }
        }
        #endregion

        public override CharacterType GetCharacterType() {
            return CharacterType.MixFight;
        }

        /// <summary>
        /// The recover interval of 100 is a quarter of the block interval of 400.
        /// </summary>
        public override int GetRecoverInterval() {
            return 100;
        }

        public override int GetBlockInterval() {
            return 400;
        }

        public override Texture2D GetName() {
            // Loads Names/mix through the MainGame singleton's content, not the constructor's
            // content argument.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/mix");
        }
    }
}
