/*
 * An Android button that, on a touch inside its bounds, starts a plain-text send intent through an
 * Activity held in a static field. ActivityManager.SetActivity passes the Activity on to that
 * field. Until it is set, a touch is consumed but nothing is shared.
 */
using System;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Android.App;
using Android.Content;

namespace Fighter.Screens.Buttons
{
    class ShareButton : BaseButton
    {
        private static Activity activity;
        public ShareButton(Texture2D t, Vector2 p)
            : base(t, null, p, null, null)
        {
            enabled = true;
        }
        public static void SetActivity(Activity act)
        {
            ShareButton.activity = act;
        }
        /// <summary>
        /// Returns true for any touch in range, whether or not the share actually started.
        /// </summary>
        public override bool OnEvent(TouchLocation gesture)
        {
            if (IsInRange(gesture))
            {
                PromptShare();
                return true;
            }
            return false;
        }
        private void PromptShare()
        {
            // Any exception from building or starting the intent is swallowed, so OnEvent still
            // returns true.
            try
            {

                if (activity != null)
                {
                    Intent shareIntent = new Intent();
                    shareIntent.SetAction(Intent.ActionSend);
                    shareIntent.PutExtra(Intent.ExtraText, "Great game at: http://www.amazon.com/gp/product/B00BO3RAXM");
                    shareIntent.SetType("text/plain");
                    activity.StartActivity(shareIntent);
                }
            }
            catch (Exception)
            {
            }
        }
    }
    public class ActivityManager{
        public ActivityManager()
        {

        }
        public static void SetActivity(Activity act)
        {
            ShareButton.SetActivity(act);
        }
    }
}
