/*
 * A singleton touch control that uses BaseControl's circular hit test. Its position is fixed from
 * the title-safe area on the first GetInstance call, and its texture is loaded once into a static
 * field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Fighter.Controls
{
    class KickButton : BaseControl
    {
        static Texture2D img;

        private static KickButton instance;

        private KickButton() { }

        public static KickButton GetInstance()
        {
            if (instance == null)
            {
                instance = new KickButton();
                // Needs Init first, because Width loads the texture through contentManager. With a
                // safe width of 800 and a 100-wide texture, x is 800 − 300 = 500. The bottom edge
                // sits at 1.2 heights above the safe area's bottom.
                instance.position = new Vector2(graphicsDevice.Viewport.TitleSafeArea.Width - instance.Width * 3, graphicsDevice.Viewport.TitleSafeArea.Y + graphicsDevice.Viewport.TitleSafeArea.Height - instance.Height * 1.2f);
            }
            return instance;
        }

        protected override string GetText()
        {
            return null;
        }

        public override Texture2D GetTexture()
        {
            
            if (img == null)
            {
                
                // Reuses the punch image.
                img = contentManager.Load<Texture2D>("Controls/punch");
            }
            return img;
        }

        public void OnEvent(TouchLocation gesture)
        {
            if (gesture.State == TouchLocationState.Pressed && IsInRange(gesture))
            {
            }
        }

    }
}
