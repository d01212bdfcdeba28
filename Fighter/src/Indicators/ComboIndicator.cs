using System;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Indicators
{
    /// <summary>
    /// Shows the last combo a fighter took as 2, 3 or 4 bright marks below its lives, for
    /// ShowTime milliseconds after SetState.
    /// </summary>
    public class ComboIndicator
    {
        /// <summary>
        /// Milliseconds of wall-clock time a combo stays on screen.
        /// </summary>
        private const double ShowTime = 1500;
        private const int Top = 114;
        private const int Size = 10;
        private const int Step = 14;
        private const int Margin = 5;
        private const int ScreenWidth = 800;

        private static Texture2D texture;

        private bool right;
        private ComboState state = ComboState.None;
        private DateTime setTime;

        /// <summary>
        /// r is true for the level's opponent, whose marks are right-aligned at x 795. The owner
        /// is not kept, since BasicFighter.Damage pushes the combo in through SetState.
        /// </summary>
        public ComboIndicator(BasicCharacter owner, bool r)
        {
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
        /// Restarts the display time. None hides the marks at once.
        /// </summary>
        public void SetState(ComboState s)
        {
            state = s;
            setTime = DateTime.Now;
        }

        /// <summary>
        /// Draws into a batch that is already begun, and nothing once ShowTime has passed.
        /// </summary>
        public void Draw(SpriteBatch sp)
        {
            int count = GetMarks();
            if (count == 0 || DateTime.Now.Subtract(setTime).TotalMilliseconds > ShowTime)
            {
                return;
            }

            if (texture == null)
            {
                texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/energy");
            }

            for (int i = 0; i < count; i++)
            {
                int x = right ? ScreenWidth - Margin - Size - i * Step : Margin + i * Step;
                sp.Draw(texture, new Rectangle(x, Top, Size, Size), Color.Yellow);
            }
        }

        private int GetMarks()
        {
            switch (state)
            {
                case ComboState.Combo2:
                    return 2;
                case ComboState.Combo3:
                    return 3;
                case ComboState.Combo4:
                    return 4;
            }
            return 0;
        }
    }
}
