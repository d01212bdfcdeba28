/*
 * Sets the Samurai's fight values on top of BasicCharacter by overriding its damage, impact, block
 * and distance properties, and the four interval and identity methods. The constructor first runs
 * the BasicCharacter constructor, which gets the same content manager and flag. It then writes
 * Samurai-specific objects into the inherited states table for six attacks: punch, forward punch,
 * low punch, high punch, seat punch and jump kick. Each attack object gets this instance, so the
 * overridden values here are the ones the whole class hierarchy reads.
 */
using Fighter.FighterState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    /// <summary>
    /// Samurai style. Only the values below are overridden; every other stat comes from
    /// BasicCharacter. Its forward punch band is 200–250.
    /// </summary>
    class Samurai : BasicCharacter
    {

        public override int BlockProbability
        {
            get
            {
                return 8;
            }
        }

        public override int PunchDamage
        {
            get
            {
                return 6;
            }
        }

        public override int HighPunchDamage
        {
            get
            {
                return 7;
            }
        }

        public override int ForwardPunchDamage
        {
            get
            {
                return 10;
            }
        }

        public override float ForwardPunchImpact
        {
            get
            {
                return 1;
            }
        }

        public override float LowPunchImpact
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The jump kick band is 230–310, and the jump-for-kick band below is 250–320, so the two
        /// overlap from 250 to 310.
        /// </summary>
        public override int JumpKickMinDistance
        {
            get
            {
                return 230;
            }
        }

        public override int JumpKickMaxDistance
        {
            get
            {
                return 310;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return 250;
            }
        }

        public override int JumpForKickMaxDistance
        {
            get
            {
                return 320;
            }
        }

        /// <summary>
        /// The punch band is 130–170. The high punch band further down is 130–160, so any distance
        /// from 130 to 160 lies in both bands.
        /// </summary>
        public override int MinPunchDistance
        {
            get
            {
                return 130;
            }

        }

        public override int MaxPunchDistance
        {
            get
            {
                return 170;
            }
        }

        public override int MinHighPunchDistance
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
                return 160;
            }
        }

        public override int MinForwardPunchDistance
        {
            get
            {
                return 200;
            }
        }

        public override int MaxForwardPunchDistance
        {
            get
            {
                return 250;
            }
        }

        /// <summary>
        /// BasicCharacter reads this name to pick the Samurai's content folder.
        /// </summary>
        protected override string FolderName
        {
            get { return "Samurai"; }
        }


        /// <summary>
        /// The r flag is passed on to the base constructor unchanged. The base constructor runs
        /// before this body, so the states table it sets up already exists when the entries below
        /// are overwritten.
        /// </summary>
        public Samurai(ContentManager content, bool r)
            : base(content, r)
        {
            // Each state object gets this character, so the attack code can read the Samurai
            // overrides.
            states[FighterState.CharacterState.Punch] = new FighterState.Samurai.Punch(this);
            states[FighterState.CharacterState.ForwardPunch] = new FighterState.Samurai.ForwardPunch(this);
            states[FighterState.CharacterState.LowPunch] = new FighterState.Samurai.LowPunch(this);
            states[FighterState.CharacterState.HighPunch] = new FighterState.Samurai.HighPunch(this);
            states[FighterState.CharacterState.SeatPunch] = new FighterState.Samurai.SeatPunch(this);
            states[FighterState.CharacterState.JumpKick] = new FighterState.Samurai.JumpKick(this);
        }


        /// <summary>
        /// Recover 50 and block 100 milliseconds. No attack delay is overridden, so the base value
        /// applies.
        /// </summary>
        public override int GetRecoverInterval()
        {
            return 50;
        }

        public override int GetBlockInterval()
        {
            return 100;
        }

        public override CharacterType GetCharacterType()
        {
            return CharacterType.Samurai;
        }

        /// <summary>
        /// Loads through the MainGame singleton's content manager, not the one passed to the
        /// constructor. ContentManager caches assets by name, so repeated calls return the same
        /// texture.
        /// </summary>
        public override Texture2D GetName()
        {
            return Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/samurai");
        }
    }
}
