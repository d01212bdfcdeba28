/*
 * A variant of PlayButton that starts a match in easy mode. It draws its own texture and hit-tests
 * a touch against that texture's bounds. On a hit it sets the global easy flag, then runs the
 * state change shared with PlayButton.
 */
using Android.Content.Res;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    class EasyButton : PlayButton
    {
        /// <summary>
        /// The base receives a null texture; the field is filled from content by IsInRange, and
        /// Draw loads the texture itself.
        /// </summary>
        public EasyButton (Vector2 p) : base(null, p)
        {
            enabled = true;
        }
        
        public override void Draw(SpriteBatch spriteBatch) {
            spriteBatch.Draw(BaseScreen.Content.Load<Texture2D>("Controls/easy"), position, null, Color.White,
                0.0f, Vector2.Zero, 1f, SpriteEffects.None, 0.0f);
        }
        
        /// <summary>
        /// The hit area is the texture-sized rectangle at position, inclusive at the left and top
        /// and exclusive at the right and bottom. For example, at position (100,50) with a 200-wide
        /// texture, X 299 hits and X 300 misses.
        /// </summary>
        protected override bool IsInRange(TouchLocation gesture) {
            texture = BaseScreen.Content.Load<Texture2D>("Controls/easy");
            if(texture != null) {
                return gesture.Position.X - position.X < texture.Width 
                        && gesture.Position.X >= position.X
                        && gesture.Position.Y - position.Y < texture.Height 
                        && gesture.Position.Y >= position.Y; 
            }
            return false;
        }
            
        public override bool OnEvent(TouchLocation gesture) {
            if(IsInRange(gesture))
            {
                // This is the only difference from PlayButton's handler, which clears the same
                // flag before calling ChangeState.
                BasicFighter.easyMode = true;
                ChangeState();
                return true;
            }
            return false;
        }
    }
}
