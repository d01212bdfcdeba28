/*
 * A singleton up button, created on the first GetInstance call at the fixed pixel position (130,
 * 300). The Controller reads it for high block, and for high punch when punch is also pressed. It
 * loads its normal and pressed images when first drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class ButtonUp : ControlButton
    {
        private static ButtonUp instance;

        private ButtonUp(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/up");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/up_p");
        }

        public static ButtonUp GetInstance()
        {
            if (instance == null)
            {
                instance = new ButtonUp(new Vector2(130, 300));
            }
            return instance;
        }
    }
}
