/*
 * Defines the Shadow fighter on top of BasicCharacter by returning fixed tuning numbers and
 * putting its own attack states into the inherited states table. The constructor runs after the
 * base constructor and sets six entries, Punch, HighPunch, JumpKick, SeatPunch, ForwardPunch and
 * LowPunch, to classes from Fighter.FighterState.Shadow, each given this character as owner. The
 * remaining members report distances, damages, an impact factor, jump and block chances,
 * intervals, the character type, an asset folder name and a name texture.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.FighterState.Shadow;
using Fighter.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    class Shadow : BasicCharacter
    {
        public Shadow(ContentManager content, bool r )
        : base(content,r)
        {            
            // These lines follow base(content, r), so they take precedence over anything the base
            // constructor stored under the same keys.
            states[CharacterState.Punch] = new Punch(this);
            states[CharacterState.HighPunch] = new HighPunch(this);
            states[CharacterState.JumpKick] = new JumpKick(this);
            states[CharacterState.SeatPunch] = new SeatPunch(this);
            states[CharacterState.ForwardPunch] = new ForwardPunch(this);
            states[CharacterState.LowPunch] = new LowPunch(this);
        }


        /// <summary>
        /// The seat punch range runs from 110 to 530, while the forward punch tops out at 120.
        /// </summary>
        public override int MinSeatPunchDistance
        {
            get
            {
                return 110;
            }
        }
                
        public override int MaxSeatPunchDistance
        {
            get
            {
                return 530;
            }
        }

        public override int MaxForwardPunchDistance
        {
            get
            {
                return 120;
            }
        }

        /// <summary>
        /// The forward punch deals the most damage at 15 and the seat punch 12, while punch, low
        /// punch and high punch deal 10 each.
        /// </summary>
        public override int PunchDamage
        {
            get
            {
                return 10;
            }
        }

        public override int ForwardPunchDamage
        {
            get
            {
                return 15;
            }
        }

        public override float ForwardPunchImpact
        {
            get
            {
                return 0.8f;
            }
        }

        public override int LowPunchDamage
        {
            get
            {
                return 10;
            }
        }

        public override int HighPunchDamage
        {
            get
            {
                return 10;
            }
        }

        public override int SeatPunchDamage
        {
            get
            {
                return 12;
            }
        }
        /// <summary>
        /// Jump and block chances, each tested against a roll of 0 to 9.
        /// </summary>
        public override int JumpProbability
        {
            get
            {
                return 7;
            }
        }
        public override float JumpYSpeed
        {
            get
            {
                return -0.7f;
            }
        }
        public override int BlockProbability
        {
            get
            {
                return 8;
            }
        }        
        /// <summary>
        /// Recover and block intervals in milliseconds.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return 50;
        }
        public override int GetBlockInterval()
        {
            return 100;
        }
        /// <summary>
        /// Returns Shadow, numeric value 19.
        /// </summary>
        public override CharacterType GetCharacterType()
        {
            return CharacterType.Shadow;
        }
        protected override string FolderName
        {
            get { return "Shadow"; }
        }
        /// <summary>
        /// Loads through MainGame's ContentManager rather than the one given to the constructor.
        /// ContentManager caches by asset name, so repeat calls return the same texture.
        /// </summary>
        public override Microsoft.Xna.Framework.Graphics.Texture2D GetName()
        {
            return MainGame.GetInstance().GetContent().Load<Texture2D>("Names/shadow");
        }
    }

}
