using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Indicators
{
    /// <summary>
    /// Row of MaxEnergy stars just below the fighter's name, one per life. Stars for lives left
    /// are filled and lost lives show empty stars.
    /// </summary>
    public class EnergyIndicator
    {
        private const int Top = 95;
        private const int Margin = 5;
        private const int Step = 16;
        private const int ScreenWidth = 800;

        private static Texture2D starTxt;
        private static Texture2D emptyStarTxt;

        private BasicCharacter owner;
        private bool right;

        /// <summary>
        /// r is true for the level's opponent, whose row is right-aligned at x 795.
        /// </summary>
        public EnergyIndicator(BasicCharacter owner, bool r)
        {
            this.owner = owner;
            this.right = r;
        }

        /// <summary>
        /// Clearing the cached textures makes the next Draw load them again from content.
        /// </summary>
        public static void ResetTexture()
        {
            starTxt = null;
            emptyStarTxt = null;
        }

        /// <summary>
        /// Draws into a batch that is already begun. The first star sits at the screen edge on
        /// either side, so lives are lost from the inside out.
        /// </summary>
        public void Draw(SpriteBatch sp)
        {
            if (starTxt == null || emptyStarTxt == null)
            {
                starTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/star");
                emptyStarTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/bstar");
            }

            for (int i = 0; i < BasicFighter.MaxEnergy; i++)
            {
                Texture2D star = i < owner.Energy ? starTxt : emptyStarTxt;
                // Stars sit 16 apart. On the right the 14-pixel star at index 0 starts at x 781.
                int x = right ? ScreenWidth - Margin - star.Width - i * Step : Margin + i * Step;
                sp.Draw(star, new Vector2(x, Top), Color.White);
            }
        }
    }
}
