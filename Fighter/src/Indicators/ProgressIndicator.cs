/*
 * Draws a loading panel with a 300-pixel bar that fills as count approaches limit, using one
 * shared instance. UpdateCount and Draw pass a flag back and forth through iterationRendered:
 * UpdateCount clears it and the next Draw sets it. This lets a caller such as
 * TrainingScreen.LoadPlayersStep do at most one load step per drawn frame. SetLimit restarts the
 * count, so it must be called before each new loading run.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Indicators
{
    class ProgressIndicator
    {
        /// <summary>
        /// Number of completed steps; UpdateCount keeps it within 0..limit.
        /// </summary>
        private int count;
        /// <summary>
        /// Starts at 1, so a bar drawn before SetLimit divides by a non-zero value and shows empty.
        /// </summary>
        private int limit = 1;

        private Vector2 pos = new Vector2(230, 200);
        private Vector2 barPos = new Vector2(250, 215);

        /// <summary>
        /// Static, and reassigned whenever a new instance is built after ResetInstance.
        /// </summary>
        private static Texture2D texture;
        private static Texture2D progressTexture;
        private static ProgressIndicator instance = null;

        /// <summary>
        /// Starts true, so the first load step does not wait for a Draw.
        /// </summary>
        private bool iterationRendered = true;

        private ProgressIndicator()
        {
            progressTexture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/energy");
            texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/progress");
        }

        public bool IsIterationRendered
        {
            get
            {
                return iterationRendered;
            }
        }
        
        public static ProgressIndicator GetInstance()
        {
            if (instance == null)
            {
                instance = new ProgressIndicator();
            }
            return instance;
        }

        public static void ResetInstance()
        {
            instance = null;
        }

        public void SetLimit(int l)
        {
            count = 0;
            limit = l;
        }

        /// <summary>
        /// Stops at limit, so extra steps leave the bar full instead of running past its end.
        /// </summary>
        public void UpdateCount()
        {
            if (count < limit)
            {
                count++;
            }
            iterationRendered = false;
        }

        public void Draw(SpriteBatch sp)
        {
            iterationRendered = true;
            sp.Draw(texture, pos, Color.White);

            // Full-width track drawn in black; the white fill is drawn over it next.
            Rectangle rect = new Rectangle((int) barPos.X, (int) barPos.Y,300, 5);

            sp.Draw(progressTexture, rect, Color.Black);

            // Fill width is count / limit of 300 pixels, worked out in float math. With limit 15
            // and count 5 this gives 100 pixels.
            rect = new Rectangle((int)barPos.X, (int)barPos.Y, (int) ((float)count / limit * 300), 5);

            sp.Draw(progressTexture, rect, Color.White);
        }
    }
}
