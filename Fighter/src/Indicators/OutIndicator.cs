using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Indicators
{
    /// <summary>
    /// Health bar for one fighter's out level in the current round, drawn 200x10 just above the
    /// name. The player's bar sits on the left; the opponent's is mirrored on the right and
    /// empties toward the screen edge.
    /// </summary>
    public class OutIndicator
    {
        private const int Width = 200;
        private const int Height = 10;
        private const int Top = 45;
        private const int Margin = 5;
        private const int ScreenWidth = 800;

        private static Texture2D texture;

        private BasicCharacter owner;
        private bool right;

        /// <summary>
        /// r is true for the level's opponent, whose bar is right-aligned at x 795.
        /// </summary>
        public OutIndicator(BasicCharacter owner, bool r)
        {
            this.owner = owner;
            this.right = r;
        }

        /// <summary>
        /// Clearing the cached texture makes the next Draw load it again from content.
        /// </summary>
        public static void ResetTexture()
        {
            texture = null;
        }

        /// <summary>
        /// Draws into a batch that is already begun. The out level is clamped to 0..MaxOutLevel,
        /// so a hit that takes it below zero shows an empty bar.
        /// </summary>
        public void Draw(SpriteBatch sp)
        {
            if (texture == null)
            {
                texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/energy");
            }

            int left = right ? ScreenWidth - Margin - Width : Margin;
            sp.Draw(texture, new Rectangle(left, Top, Width, Height), Color.Black);

            // The fill is OutLevel/MaxOutLevel of 200 pixels. An out level of 15 gives 150.
            float level = MathHelper.Clamp(owner.OutLevel, 0, BasicFighter.MaxOutLevel);
            int fill = (int)(level / BasicFighter.MaxOutLevel * Width);
            int fillLeft = right ? ScreenWidth - Margin - fill : Margin;
            sp.Draw(texture, new Rectangle(fillLeft, Top, fill, Height), Color.White);
        }
    }
}
