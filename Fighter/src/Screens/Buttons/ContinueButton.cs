/*
 * Button that loads its own texture and, when tapped inside its bounds, moves the game to the
 * Select state.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Linq;

namespace Fighter.Screens.Buttons
{
    class ContinueButton: BaseButton
    {
        public ContinueButton(Vector2 p)
            : base(MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/contBtn"), null, p, null, null)
        {
            // Enabled so the loaded texture is drawn, since the disabled one is null.
            this.enabled = true;
        }

        public override bool OnEvent(TouchLocation gesture)
        {
            if (IsInRange(gesture))
            {
                StateController.SetState(GameState.Select);
                return true;
            }
            return false;
        }
    }
}
