/*
 * Base for touch controls that draw a single texture at a position and hit-test touches against a
 * circle around the texture's centre. Size comes from the subclass's GetTexture. The content
 * manager and graphics device are static and shared by every subclass, so Init must run before any
 * subclass loads a texture or reads the viewport.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace Fighter.Controls
{
    abstract class BaseControl
    {
        public int Width
        {
            get
            {
                // With no texture the width is 0, which shrinks the hit circle below to radius 0.
                return GetTexture() != null ? GetTexture().Width : 0;
            }
        }

        public int Height
        {
            get
            {
                return GetTexture() != null ? GetTexture().Height : 0;
            }
        }
        protected Vector2 origin = new Vector2(0, 0);
        public Vector2 position = new Vector2();

        protected static ContentManager contentManager;
        protected static GraphicsDevice graphicsDevice;

        protected abstract string GetText();

        public abstract Texture2D GetTexture();

        protected BaseControl()
        {

        }

        /// <summary>
        /// Stores the shared content manager and graphics device for every subclass; call it once
        /// before any control is created or drawn.
        /// </summary>
        public static void Init(ContentManager c, GraphicsDevice g)
        {
            contentManager = c;
            graphicsDevice = g;
        }

        /// <summary>
        /// The centre uses integer halves: a width of 91 gives 45. The radius is Width/1.5, so a
        /// 90-wide texture accepts touches within 60 of the centre. The second test checks
        /// Position2, the second finger of a gesture, so either point can hit.
        /// </summary>
        protected bool IsInRange(GestureSample gesture)
        {
            return GetDistance(gesture.Position.X, gesture.Position.Y,
                position.X + (this.Width / 2),
                 position.Y + (this.Height / 2)) <= Width / 1.5f ||
                 GetDistance(gesture.Position2.X, gesture.Position2.Y,
                position.X + (this.Width / 2),
                 position.Y + (this.Height / 2)) <= Width / 1.5f;

        }

        protected virtual bool IsInRange(TouchLocation gesture)
        {
            return GetDistance(gesture.Position.X, gesture.Position.Y,
           position.X + (this.Width / 2),
            position.Y + (this.Height / 2)) <= Width / 1.5f;
        }

        /// <summary>
        /// Draws with the top-left corner at position, scale 1, no rotation, and the tint from
        /// GetDrawColor. Nothing is drawn when the texture is null.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (GetTexture() != null)
                spriteBatch.Draw(GetTexture(), position, null, GetDrawColor(), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
        }

        protected virtual Color GetDrawColor()
        {
            return Color.White;
        }

        protected static float GetDistance(float x1, float y1, float x2, float y2)
        {
            return (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }
}
