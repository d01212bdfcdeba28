/*
 * A singleton right button, created on the first GetInstance call at the fixed pixel position
 * (200, 350), opposite the left button. The Controller uses it to walk or jump right, or to choose
 * a forward punch or block depending on facing. It loads its normal and pressed images when first
 * drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class ButtonRight : ControlButton
    {
        private static ButtonRight instance;

        private ButtonRight(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/right");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/right_p");
        }

        public static ButtonRight GetInstance()
        {
            if (instance == null)
            {
                instance = new ButtonRight(new Vector2(200, 350));
            }
            return instance;
        }

    }
}
