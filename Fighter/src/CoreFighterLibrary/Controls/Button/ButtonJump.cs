/*
 * A singleton jump button, created on the first GetInstance call at the fixed pixel position (520,
 * 360), left of the punch button. The Controller combines it with left or right to choose a side
 * jump. It loads its normal and pressed images when first drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class ButtonJump : ControlButton
    {
        private static ButtonJump instance;

        private ButtonJump(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/jump");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/jump_p");
        }

        public static ButtonJump GetInstance()
        {
            if (instance == null)
            {
                instance = new ButtonJump(new Vector2(520, 360));
            }
            return instance;
        }

    }
}
