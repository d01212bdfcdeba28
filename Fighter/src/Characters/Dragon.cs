/*
 * Configures Dragon with its own state objects for every attack, including the seat punch and jump
 * kick. It has longer maximum reaches than the inherited defaults, while the minimums stay
 * inherited. Its block interval is shorter than that of any other character here, and its recover
 * interval is the shortest set here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AndroidDemina;
using Fighter.Framework;
using Fighter.FighterState;
using Fighter.FighterState.Dragon;

namespace Fighter.Characters
{
    class Dragon : BasicCharacter
    {
        /// <summary>
        /// Runs after the base constructor and replaces six attack entries in the states table.
        /// </summary>
        public Dragon(ContentManager content, bool r)
            : base(content, r)
		{
            states[CharacterState.Punch] = new Fighter.FighterState.Dragon.Punch(this);
            states[CharacterState.ForwardPunch] = new Fighter.FighterState.Dragon.ForwardPunch(this);
            states[CharacterState.LowPunch] = new Fighter.FighterState.Dragon.LowPunch(this);
            states[CharacterState.HighPunch] = new Fighter.FighterState.Dragon.HighPunch(this);
            states[CharacterState.SeatPunch] = new Fighter.FighterState.Dragon.SeatPunch(this);
            states[CharacterState.JumpKick] = new Fighter.FighterState.Dragon.JumpKick(this);

		}

        /// <summary>
        /// Block chance of 8, above the default 6.
        /// </summary>
        public override int BlockProbability
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Forward punch reach extends to 170; the minimum comes from the base.
        /// </summary>
        public override int MaxForwardPunchDistance
        {
            get
            {
                return 170;
            }
        }

        /// <summary>
        /// Seat punch reach extends to 130 and high punch reach to 120, each paired with the
        /// inherited minimum.
        /// </summary>
        public override int MaxSeatPunchDistance
        {
            get
            {
                return 130;
            }
        }

        public override int MaxHighPunchDistance
        {
            get
            {
                return 120;
            }
        }

        protected override string FolderName
        {
            get
            {
                return "Dragon";
            }
        }

        /// <summary>
        /// 50 ms to recover and 100 ms to block.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return (50);
        }
        public override int GetBlockInterval()
        {
            return (100);
        }


        public override CharacterType GetCharacterType()
        {
            return CharacterType.Dragon;
        }

        /// <summary>
        /// Loads the name texture through the game's shared ContentManager on each call.
        /// </summary>
        public override Texture2D GetName()
        {
            return (Fighter.Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/dragon"));
        }

    }
}
