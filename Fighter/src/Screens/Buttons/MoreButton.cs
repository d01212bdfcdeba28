/*
 * A button that, when touched in the Menu state, opens an external store page through an Android
 * view intent started from the game's activity. A touch on the button counts as handled whatever
 * the current state is.
 */
using Android.Content.Res;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Net;
using Android.Content.PM;
namespace Fighter.Screens.Buttons
{
    internal class MoreButton : BaseButton
    {
        public MoreButton(Texture2D t, Vector2 p)
            : base(t, null, p, null, null) {
            enabled = true;
        }

        public override bool OnEvent(TouchLocation gesture) {
            if (IsInRange(gesture)) {
                PromptMore();
                return true;
            }
            return false;
        }

        private void PromptMore() {
            // Only acts in Menu, so a touch on another screen is consumed but does nothing.
            if (StateController.GetState() == GameState.Menu) {
                // Any exception is swallowed, such as when no installed app can handle the intent.
                // By then the state may already have been set to Dialog.
                try {
                    // Pending touches are released and the state moves to Dialog before the
                    // external activity starts.
                    TouchPanel.ReleaseAllTouches();
                    StateController.SetState(Framework.GameState.Dialog);
                    Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=com.selterex.submarine"));
                    MainGame.GetActivity().StartActivity(intent);
                }
                catch(Exception) {                    
                }
            }
        }
	}
}
