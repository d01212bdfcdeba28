/*
 * Configures the Karate fighter on top of BasicCharacter. The constructor replaces six attack
 * entries in the inherited states table with Karate state objects. The overrides return fixed
 * distance bounds, a folder name, a name texture and the CharacterType tag. RedBelt derives from
 * this class, so every value here that RedBelt does not override also holds for RedBelt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.Characters {

    class Karate : BasicCharacter {
        /// <summary>
        /// The base constructor has already run, so these assignments replace anything it stored
        /// under the same keys. r goes to the base unchanged.
        /// </summary>
        public Karate(ContentManager content, bool r) : base(content, r) {
            this.states[CharacterState.Punch] = new FighterState.Karate.Punch(this);
            this.states[CharacterState.HighPunch] = new FighterState.Karate.HighPunch(this);
            this.states[CharacterState.ForwardPunch] = new FighterState.Karate.ForwardPunch(this);
            this.states[CharacterState.LowPunch] = new FighterState.Karate.LowPunch(this);
            this.states[CharacterState.SeatPunch] = new FighterState.Karate.SeatPunch(this);
            this.states[CharacterState.JumpKick] = new FighterState.Karate.JumpKick(this);
        }

        #region Distance
        public override int MaxLowPunchDistance {
            get {
                return 100;
            }
        }
        /// <summary>
        /// RedBelt overrides only the Max of this pair, to 120, so its low punch band runs from
        /// this 70 to 120.
        /// </summary>
        public override int MinLowPunchDistance {
            get {
                return 70;
            }
        }
        public override int MaxForwardPunchDistance {
            get {
                return 150;
            }
        }
        public override int MinForwardPunchDistance {
            get {
                return 30;
            }
        }
        public override int MinHighPunchDistance {
            get {
                return 70;
            }
        }
        public override int MaxHighPunchDistance {
            get {
                return 110;
            }
        }
        public override int MaxSeatPunchDistance {
            get {
                return 90;
            }
        }
        public override int MinSeatPunchDistance {
            get {
                return 50;
            }
        }
        public override int MaxPunchDistance {
            get {
                return 90;
            }
        }
        /// <summary>
        /// The Punch pair, 10 to 90, and the SeatPunch pair, 50 to 90, reach RedBelt unchanged,
        /// since RedBelt overrides neither.
        /// </summary>
        public override int MinPunchDistance {
            get {
                return 10;
            }
        }
        protected override string FolderName {
            get {
                return "Karate";
            }
        }
        #endregion

        public override Texture2D GetName() {
            // Loads through the MainGame singleton's content rather than the constructor's content
            // argument. The asset is Names/beginner, which does not follow the class name.
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/beginner");
        }

        public override CharacterType GetCharacterType() {
            return CharacterType.Karate;
        }
    }
}
