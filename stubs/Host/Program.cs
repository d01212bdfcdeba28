// Stands in for Android, which these machines lack: finds the app's MainLauncher activity,
// creates it and calls OnCreate; while the game runs it turns the mouse on the game window into
// touches (one finger), and calls OnPause when the window loses focus, as Android does when
// another app comes to the front.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Host
{
    public static class Program
    {
        public static void Main()
        {
            Type type = typeof(KungFuLegend.Game1).Assembly.GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>() != null && t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
            var activity = (AndroidGameActivity)Activator.CreateInstance(type);
            AndroidGameActivity.ViewAttached = Attach;
            Call(activity, "OnCreate", null);
        }

        private static void Call(object target, string method, object argument)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { argument });
        }

        private static void Attach(AndroidGameActivity activity, GameWindow window)
        {
            var game = (Game)typeof(Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // As on Android, the back buffer is the screen's size; the game scales its 800x480 layout to it.
            var graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            game.Components.Add(new MouseTouches(game));
            game.Deactivated += (sender, args) => Call(activity, "OnPause", null);
        }
    }

    /// <summary>
    /// Feeds the left mouse button to the touch panel on the game thread, as one finger.
    /// </summary>
    internal class MouseTouches : GameComponent
    {
        private static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static,
            new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

        private bool down;
        private Vector2 last;

        public MouseTouches(Game game) : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            MouseState mouse = Mouse.GetState();
            var position = new Vector2(mouse.X, mouse.Y);
            bool pressed = mouse.LeftButton == ButtonState.Pressed;
            if (pressed && !down)
            {
                Touch(TouchLocationState.Pressed, position);
            }
            else if (pressed && position != last)
            {
                Touch(TouchLocationState.Moved, position);
            }
            else if (!pressed && down)
            {
                Touch(TouchLocationState.Released, position);
            }
            down = pressed;
            last = position;
        }

        private static void Touch(TouchLocationState state, Vector2 position)
        {
            addEvent.Invoke(null, new object[] { 1, state, position });
        }
    }
}
