/*
 * A singleton left button, created on the first GetInstance call at the fixed pixel position (20,
 * 350). The Controller uses it to walk or jump left, or to choose a forward punch or block
 * depending on facing. It loads its normal and pressed images when first drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class ButtonLeft : ControlButton
    {
        private static ButtonLeft instance;

        private ButtonLeft(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/left");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/left_p");
        }

        public static ButtonLeft GetInstance()
        {
            if (instance == null)
            {
                instance = new ButtonLeft(new Vector2(20, 350));
            }
            return instance;
        }

    }
}
