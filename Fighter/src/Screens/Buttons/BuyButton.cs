/*
 * Menu button that, when tapped while the game is in the Menu state, switches to the Dialog state.
 * It then asks Android to open a store page through a view intent started on the main activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Linq;

namespace Fighter.Screens.Buttons
{
    class BuyButton: BaseButton
    {
        public BuyButton(Texture2D t, Vector2 p)
            : base(t, null, p, null, null)
        {
            // No disabled texture is given, so the button must stay enabled to be drawn.
            enabled = true;
        }

        public override bool OnEvent(TouchLocation gesture)
        {
            // Returns true for any hit, even when PromptBuy does nothing because the state is not
            // Menu.
            if (IsInRange(gesture))
            {
                PromptBuy();
                return true;
            }
            return false;
        }

        private void PromptBuy() {
            if (StateController.GetState() == GameState.Menu)
            {
                try
                {
                    // Touches are released and the state moved to Dialog before the activity
                    // starts. Menu.UpdateInput ignores input outside the Menu state.
                    TouchPanel.ReleaseAllTouches();
                    StateController.SetState(GameState.Dialog);

                    Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=com.evritro.kungfu"));
                        
                        MainGame.GetActivity().StartActivity(intent);
                }
                catch (Exception)
                {

                }
            }
        }
        
    }
}
