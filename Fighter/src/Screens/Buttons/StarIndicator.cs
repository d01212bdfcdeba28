/*
 * Draws five stars under a level button, filled for each star the level has earned according to
 * LevelStats and empty for the rest. The stars start at the button's position, 66 units below it,
 * and are spaced 16 units apart.
 */
using Android.Content.Res;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    internal class StarIndicator
    {
        private LevelButton levelButton;
        
        public StarIndicator(LevelButton btn) {
            levelButton = btn;
        }
        
        public void Draw(SpriteBatch spriteBatch) {            
            for(int i = 0; i < 5; i ++) {
                // Both textures are fetched from content on every draw. For example, a level with
                // 3 stars gets filled stars at i 0 to 2 and empty ones at 3 and 4.
                Texture2D star =  BaseScreen.Content.Load<Texture2D>("Controls/bstar");
                if(i < LevelStats.GetStars(levelButton.GetNumber())) {
                    star = BaseScreen.Content.Load<Texture2D>("Controls/star"); 
                }
                if (BaseScreen.Content != null) {
                    spriteBatch.Draw(star, new Vector2(levelButton.Position.X + i*16, levelButton.Position.Y  + 66), null, Color.White,  
                                    0.0f ,Vector2.Zero, 1f, SpriteEffects.None, 0.0f);
                }
            }
        }
    }
}
