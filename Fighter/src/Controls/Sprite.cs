/*
 * Pairs a texture with the origin used to draw it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Fighter.Controls
{
    public struct Sprite
    {
        public Vector2 Origin ;
        public Microsoft.Xna.Framework.Graphics.Texture2D Texture;
     
        public Sprite(Microsoft.Xna.Framework.Graphics.Texture2D texture, Vector2 origin)
        {
            Texture = texture;
            Origin = origin;
        }

        /// <summary>
        /// Centres the origin: a 64×32 texture gives (32, 16). A null texture throws here when
        /// Width is read.
        /// </summary>
        public Sprite(Microsoft.Xna.Framework.Graphics.Texture2D sprite)
        {
            Texture = sprite;
            Origin = new Vector2(sprite.Width / 2f, sprite.Height / 2f);
        }
    }
}
