/*
 * A singleton punch button, created on the first GetInstance call at the fixed pixel position
 * (660, 360). The Controller tests it first for every touch, and a hit sends the frame to
 * ProcessPunch instead of ProcessMove. It loads its normal and pressed images when first drawn.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CoreFighterLibrary.Controls.Button
{
    class PunchButton : ControlButton
    {
        private static PunchButton instance;

        private PunchButton(Vector2 v)
            : base(v)
        {


        }

        override public void LoadTexture()
        {
            this.texture = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/punch");
            this.texturePressed = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/punch_p");
        }

        public static PunchButton GetInstance()
        {
            if (instance == null)
            {
                instance = new PunchButton(new Vector2(660, 360));
            }
            return instance;
        }

    }
}
