/*
 * Base for game screens. It gives each screen a no-op Draw, UpdateInput and Update to override,
 * and holds one ContentManager shared by all screens in a static field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens
{
    internal abstract class BaseScreen
    {
        protected static ContentManager content;
        public static ContentManager Content
        {
            get { return content; }
        }
        /// <summary>
        /// Menu and SelectPlayerScreen load textures from content when first built, so this must
        /// run before them.
        /// </summary>
        public static void SetContent(ContentManager cm)
        {
            content = cm;
        }
        public virtual void Draw(SpriteBatch sp) { }
        public virtual void UpdateInput() { }
        public virtual void Update(GameTime gt) { }
    }

};
