/*
 * Base for the image buttons. It holds a normal and a pressed texture and a top-left position, and
 * hit-tests touches against the texture's rectangle widened by a margin. Textures load on the
 * first Draw, so OnEvent reports no hit until the button has been drawn once. OnEvent sets a
 * pressed flag, and the next Draw shows the pressed image and clears the flag.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace CoreFighterLibrary.Controls.Button
{
    public class ControlButton
    {
        /// <summary>
        /// Shared by every button. For example, at (130, 430) with a 60×60 texture, a touch hits
        /// for x from 120 up to but not including 200, and y from 420 up to but not including 500.
        /// </summary>
        static int margin = 10;


        protected Texture2D texture;
        protected Texture2D texturePressed;
        protected Vector2 position;
        bool pressed;

        protected ControlButton(Vector2 p)
        {
            position = p;
        }

        virtual public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/punch");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/punch");
        }

        /// <summary>
        /// Only the normal texture is cleared, but the next Draw reloads both. Until then IsInRange
        /// returns false.
        /// </summary>
        public void ResetTexture()
        {
            texture = null;
        }

        /// <summary>
        /// The touch state is not checked, so a moved or released location counts as a press too.
        /// </summary>
        virtual public bool OnEvent(TouchLocation gesture)
        {
            if (IsInRange(gesture))
            {
                pressed = true;
                return true;
            }
            return false;
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            if (texture == null)
            {
                LoadTexture();
            }
            // The pressed image shows for one draw and the flag then resets; the Controller uses
            // OnEvent's return value, not this flag.
            if (!pressed)
                spriteBatch.Draw(texture, position, Color.White);
            else
            {
                spriteBatch.Draw(texturePressed, position, Color.White);
                pressed = false;
            }
        }

        protected virtual bool IsInRange(TouchLocation gesture)
        {
            if (texture != null)
                return gesture.Position.X - position.X < texture.Width + margin &&
                    gesture.Position.X >= position.X - margin &&
                    gesture.Position.Y - position.Y < texture.Height + margin &&
                    gesture.Position.Y >= position.Y - margin;
            else
                return false;
        }
    }
}
