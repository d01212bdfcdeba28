/*
 * Sets the Boxer's fighting numbers on top of BasicCharacter. It has short punch and high punch
 * bands, a mid-range forward punch and seat punch, a low block chance and a long block interval.
 * No state is replaced, so every move runs the inherited state objects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Fighter.Framework;
using Fighter.FighterState;

namespace Fighter.Characters
{
    /// <summary>
    /// This is the fallback type for CreateByType, and its assets live in the "Fighter" folder. It
    /// has no GetCharacterType override, so it reports the base value, Boxer.
    /// </summary>
    class Boxer : BasicCharacter
    {
        public Boxer(ContentManager content, bool r)
            : base(content, r)
		{
		}

        /// <summary>
        /// Block chance of 2, the lowest among the characters here.
        /// </summary>
        public override int BlockProbability
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The forward punch has an impact of 0.2 on X and 0.4 on Y.
        /// </summary>
        public override float ForwardPunchImpact
        {
            get
            {
                return 0.2f;
            }
        }

        public override float ForwardPunchImpactY
        {
            get
            {
                return 0.4f;
            }
        }

        public override int ForwardPunchDamage
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Forward punch band 90–120; GetAttackDistance aims at 105.
        /// </summary>
        public override int MaxForwardPunchDistance
        {
            get
            {
                return 120;
            }
        }

        public override int MinForwardPunchDistance
        {
            get
            {
                return (90);
            }
        }

        public override int HighPunchDamage
        {
            get
            {
                return 6;
            }
        }

        public override float HighPunchImpact
        {
            get
            {
                return (0.7f);
            }
        }

        /// <summary>
        /// The high punch band of 30–50 starts at the same 30 as MinPunchDistance.
        /// </summary>
        public override int MaxHighPunchDistance
        {
            get
            {
                return (50);
            }
        }

        public override int MinHighPunchDistance
        {
            get
            {
                return (30);
            }
        }

        /// <summary>
        /// Only the maximum is set; the low punch minimum is inherited.
        /// </summary>
        public override int MaxLowPunchDistance
        {
            get
            {
                return (90);
            }
        }

        /// <summary>
        /// Seat punch band 70–100, with its midpoint at 85.
        /// </summary>
        public override int MinSeatPunchDistance
        {
            get
            {
                return (70);
            }
        }

        public override int MaxSeatPunchDistance
        {
            get
            {
                return (100);
            }
        }

        public override int MinPunchDistance
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// The approach jump band is 110 to 150 and the jump kick band is 105 to 125.
        /// </summary>
        public override int JumpForKickMaxDistance
        {
            get
            {
                return 150;
            }
        }

        public override int JumpForKickMinDistance
        {
            get
            {
                return (110);
            }
        }

        public override int JumpKickMinDistance
        {
            get
            {
                return (105);
            }
        }

        public override int JumpKickMaxDistance
        {
            get
            {
                return 125;
            }
        }

        protected override string FolderName
        {
            get
            {
                return "Fighter";
            }
        }


        public override Texture2D GetName()
        {
            return (Fighter.Framework.MainGame.GetInstance().GetContent().Load<Texture2D>("Names/boxer"));
        }

        /// <summary>
        /// Block interval of 2000, twenty times Dragon's 100.
        /// </summary>
        public override int GetBlockInterval()
        {
            return 2000;
        }

        /// <summary>
        /// Attack delay of 500, against the base default of 200.
        /// </summary>
        public override int GetAttackDelay()
        {
            return 500;
        }
    }
}
