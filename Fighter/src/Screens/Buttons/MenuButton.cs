/*
 * A button that switches the game back to the Menu state when a touch lands within its bounds, and
 * reports that touch as handled. It relies entirely on the base texture and hit test.
 */
using Android.Content.Res;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
	internal class MenuButton : BaseButton
	{
        public MenuButton(Texture2D t, Vector2 p):base(t, null, p, null, null) 
        {
            enabled = true;
        }
        
        /// <summary>
        /// Unlike TrainingButton, no minimum time since the last state change is checked.
        /// </summary>
        public override bool OnEvent(TouchLocation gesture) {
            if(IsInRange(gesture))
            {
                StateController.SetState(GameState.Menu);
                return true;
            }
            return false;
        }   
    }
}
