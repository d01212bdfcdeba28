// Stand-in for MonoGame's Android flavour, which DesktopGL lacks: the game activity, the static
// Game.Activity and TouchPanel.ReleaseAllTouches.
using System;
using System.Reflection;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Android.App.Activity
    {
        /// <summary>
        /// Set by the host program: Android delivers touches and focus changes to the content view.
        /// </summary>
        public static Action<AndroidGameActivity, GameWindow> ViewAttached;

        public void SetContentView(GameWindow view)
        {
            if (ViewAttached != null)
            {
                ViewAttached(this, view);
            }
        }
    }

    public static class AndroidGameExtensions
    {
        private static AndroidGameActivity activity;

        extension(Game)
        {
            public static AndroidGameActivity Activity
            {
                get { return activity; }
                set { activity = value; }
            }
        }
    }
}

namespace Microsoft.Xna.Framework.Input.Touch
{
    public static class AndroidTouchPanelExtensions
    {
        extension(TouchPanel)
        {
            /// <summary>
            /// Releases every touch held on the game window (MonoGame keeps this internal on DesktopGL).
            /// </summary>
            public static void ReleaseAllTouches()
            {
                var window = (GameWindow)typeof(TouchPanel).GetField("PrimaryWindow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                if (window != null)
                {
                    TouchPanelState state = TouchPanel.GetState(window);
                    typeof(TouchPanelState).GetMethod("ReleaseAllTouches", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(state, null);
                }
            }
        }
    }
}
