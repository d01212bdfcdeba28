/*
 * A singleton down button that the Controller reads for seat and low punch. It is created on the
 * first GetInstance call at the fixed pixel position (130, 430), below the up button at (130,
 * 300). It loads its normal and pressed images when first drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class ButtonDown : ControlButton
    {
        private static ButtonDown instance;

        private ButtonDown(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/down");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/down_p");
        }

        public static ButtonDown GetInstance()
        {
            if (instance == null)
            {
                instance = new ButtonDown(new Vector2(130, 430));
            }
            return instance;
        }

    }
}
