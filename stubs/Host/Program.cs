// Stands in for Android, which these machines lack: finds the app's MainLauncher activity,
// creates it and calls OnCreate; while the game runs it turns the mouse on the game window into
// touches (the left button a finger that follows the mouse, the right button a second one pinned
// where it was pressed), presses Android's Back key on a virtual SDL game controller when Escape
// goes down, and calls OnPause when the window loses focus, as Android does when another app
// comes to the front.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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
    /// Feeds the mouse to the touch panel on the game thread: the left button as finger 1, the
    /// right button as finger 2, held where it went down. Escape presses Back for one update.
    /// </summary>
    internal class MouseTouches : GameComponent
    {
        private const string Sdl = "libSDL2-2.0.so.0";
        private const int BackButton = 4;

        private static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static,
            new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

        private bool down;
        private Vector2 last;
        private bool secondDown;
        private Vector2 pinned;
        private readonly IntPtr joystick;
        private bool escapeDown;
        private bool backPressed;

        [DllImport(Sdl)]
        private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        private static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        private static extern void SDL_JoystickUpdate();

        public MouseTouches(Game game) : base(game)
        {
            // A game controller (type 1) with a standard layout, which MonoGame reads as player one.
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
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

            bool second = mouse.RightButton == ButtonState.Pressed;
            if (second && !secondDown)
            {
                pinned = position;
                Touch(TouchLocationState.Pressed, pinned, 2);
            }
            else if (!second && secondDown)
            {
                Touch(TouchLocationState.Released, pinned, 2);
            }
            secondDown = second;

            bool escape = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (backPressed || (escape && !escapeDown))
            {
                backPressed = !backPressed;
                SDL_JoystickSetVirtualButton(joystick, BackButton, (byte)(backPressed ? 1 : 0));
                // Applied now, so the next update sees the press and the one after sees it let go.
                SDL_JoystickUpdate();
            }
            escapeDown = escape;
        }

        private static void Touch(TouchLocationState state, Vector2 position, int id = 1)
        {
            addEvent.Invoke(null, new object[] { id, state, position });
        }
    }
}
