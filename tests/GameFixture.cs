using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using AndroidDemina;
using Fighter.Characters;
using Fighter.Framework;
using Fighter.Screens.Buttons;
using KungFuLegend;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tests
{
    /// <summary>
    /// One game for the whole run, built as Activity1.OnCreate builds it (preferences, assets and
    /// activity handed over first, the ad listener before the loop), stepped on a thread of its own
    /// because the graphics device belongs to the thread that made it.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public Activity1 Activity { get; private set; }
        public Game1 Game { get; private set; }
        public string PrefsFolder { get; } = Path.Combine(Path.GetTempPath(), "kungfu-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The state the game came up in, after its first frame.
        /// </summary>
        public GameState StartState { get; private set; }

        public GameFixture()
        {
            Environment.SetEnvironmentVariable("KUNGFU_PREFS_DIR", PrefsFolder);
            new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
            Run(() =>
            {
                Activity = new Activity1();
                PersistedState.SetPreferences(Activity.GetSharedPreferences("kungfu", 0));
                AnimationLoader.SetAssets(Activity.Assets);
                MainGame.SetActivity(Activity);
                Microsoft.Xna.Framework.Game.Activity = Activity;
                ActivityManager.SetActivity(Activity);
                Game = new Game1();
                StateController.SetListener(new AdListener(Activity));
                Game.RunOneFrame();
                StartState = StateController.GetState();
            });
        }

        /// <summary>
        /// Runs the action on the game's thread and rethrows what it threw.
        /// </summary>
        public void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Runs the action with standard output captured and returns what it wrote.
        /// </summary>
        public string Output(Action action)
        {
            TextWriter console = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { Run(action); }
            finally { Console.SetOut(console); }
            return writer.ToString();
        }

        /// <summary>
        /// One update of a 60 Hz game.
        /// </summary>
        public static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromTicks(166667));

        /// <summary>
        /// A finger pressed at (x, y) this frame, in the 800x480 layout.
        /// </summary>
        public static void Touch(float x, float y)
        {
            MainGame.GetInstance().Manager.Gestures.Clear();
            MainGame.GetInstance().Manager.Gestures.Add(new TouchLocation(1, TouchLocationState.Pressed, new Vector2(x, y)));
        }

        /// <summary>
        /// Draws one frame through Painter into a render target and returns its pixels.
        /// </summary>
        public static Color[] Draw()
        {
            GraphicsDevice device = Painter.GetInstance().GraphicsDevice;
            using (var target = new RenderTarget2D(device, 800, 480))
            {
                device.SetRenderTarget(target);
                Painter.GetInstance().Draw(Frame);
                device.SetRenderTarget(null);
                var pixels = new Color[800 * 480];
                target.GetData(pixels);
                return pixels;
            }
        }

        /// <summary>
        /// Starts a level against the player, as the play button and the loading steps do, and
        /// lets the fight begin.
        /// </summary>
        public static Level Fight(CharacterType player, int level)
        {
            MainGame.GetInstance().SetPlayer1(BasicCharacter.CreateByType(player));
            Level l = Level.GetLevel(level);
            MainGame.GetInstance().SetCurrentLevel(l);
            l.Start();
            StateController.SetState(GameState.Play);
            return l;
        }

        public void Dispose()
        {
            Run(() => Game.Dispose());
            work.CompleteAdding();
            if (Directory.Exists(PrefsFolder))
            {
                Directory.Delete(PrefsFolder, true);
            }
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
