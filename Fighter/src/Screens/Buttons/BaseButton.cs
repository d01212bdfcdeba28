/*
 * Base for touch buttons. It holds an enabled and a disabled texture, an optional caption drawn 5
 * pixels in from the corner, and a hit test against the enabled texture's bounds. Subclasses
 * override OnEvent and return true when they act on a touch, so callers can stop passing it on.
 * The base OnEvent ignores every touch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using Microsoft.Xna.Framework.Input;

namespace Fighter.Screens.Buttons
{
    abstract class BaseButton
    {
        protected Texture2D texture;
        /// <summary>
        /// Drawn when enabled is false. Subclasses that pass null here set enabled to true.
        /// </summary>
        protected Texture2D texture2;
        protected Vector2 position;
        protected bool enabled;
        protected String txt;
        protected SpriteFont font;
        protected Vector2 textPosition;

        #pragma warning disable 0628

        public BaseButton(Texture2D t, Texture2D t2, Vector2 p, SpriteFont f, String text)
        {
            this.txt = text;
            this.font = f;
            this.texture = t;
            this.texture2 = t2;
            position = p;
            this.textPosition = new Vector2(p.X + 5, p.Y + 5);
        }

        #pragma warning restore 0628


        public Vector2 Position
        {
            get
            {
                return position;
            }
        }

        public bool Enabled
        {
            set
            {
                this.enabled = value;
            }
        }


        /// <summary>
        /// When enabled, texture is drawn; otherwise texture2 is drawn. The caption goes over
        /// either one.
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch)
        {

            if (enabled)
            {
                spriteBatch.Draw(texture, position, null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
            }
            else
            {
                spriteBatch.Draw(texture2, position, null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
            }

            DrawText(spriteBatch);
        }

        public virtual void DrawText(SpriteBatch spriteBatch)
        {
            // Lets buttons built without text or font skip DrawString.
            if (!String.IsNullOrEmpty(txt))
            {
                spriteBatch.DrawString(font, txt, textPosition, Color.White);
            }
        }

        public virtual bool OnEvent(TouchLocation gesture)
        {
            return false;
        }

        /// <summary>
        /// Bounds come from the enabled texture even while texture2 is drawn, and form a half-open
        /// box. At (620, 390) with a 100-pixel-wide texture, X from 620 up to but not including 720
        /// hits. With no texture, no touch hits.
        /// </summary>
        protected virtual bool IsInRange(TouchLocation gesture)
        {
            if (this.texture != null)
            {
                return gesture.Position.X - position.X < texture.Width && gesture.Position.X >= position.X && (gesture.Position.Y - position.Y < texture.Height && gesture.Position.Y >= position.Y);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Euclidean distance between two points.
        /// </summary>
        protected static float GetDistance(float x1, float y1, float x2, float y2)
        {
            return (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }
}
