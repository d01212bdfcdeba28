/*
 * Checks the shared game's start-up: the state captured after its first frame, the level count,
 * the menu frame's pixels at the normal and a wider back buffer, and saving and restoring progress
 * through preferences reopened by name. Each check runs on the game's thread and resets what it
 * changed.
 */
using Android.Content;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tests
{
    [Collection("Game")]
    public class StartTests
    {
        private readonly GameFixture fixture;

        public StartTests(GameFixture f)
        {
            fixture = f;
        }

        [Fact]
        public void GameComesUpInTheMenuWithNineteenLevels()
        {
            Assert.Equal(GameState.Menu, fixture.StartState);
            fixture.Run(() => Assert.Equal(19, Level.LevelsCount));
        }

        [Fact]
        public void MenuFrameDrawsTheLoadedMenuBackground()
        {
            fixture.Run(() =>
            {
                StateController.SetState(GameState.Menu);
                var background = new Color[1];
                // Reads the texture's own pixel at (300, 470) so the drawn frame can be compared
                // at index 470 * 800 + 300.
                MainGame.GetInstance().GetContent().Load<Texture2D>("Background/menu").GetData(0, new Rectangle(300, 470, 1, 1), background, 0, 1);
                Color[] frame = GameFixture.Draw();
                Assert.Equal(background[0], frame[470 * 800 + 300]);

                // A wider screen keeps the layout's shape, with black bars at the sides, and
                // touches map back into the layout.
                var graphics = (GraphicsDeviceManager)fixture.Game.Services.GetService(typeof(IGraphicsDeviceManager));
                // At 1000 px wide the 800 px layout is expected to sit 100 px in, so the 800 px
                // render target shows a black bar at x 50 and layout pixel 300 at x 400.
                graphics.PreferredBackBufferWidth = 1000;
                try
                {
                    frame = GameFixture.Draw();
                    ScreenManager manager = MainGame.GetInstance().Manager;
                    Assert.Equal(Color.Black, frame[470 * 800 + 50]);
                    Assert.Equal(background[0], frame[470 * 800 + 100 + 300]);
                    manager.BeginDraw();
                    // After BeginDraw, screen x 400 minus the input translate maps back to layout
                    // x 300.
                    Assert.Equal(new Vector2(300, 470), Vector2.Transform(new Vector2(400, 470) - manager.InputTranslate, manager.InputScale));
                }
                finally
                {
                    graphics.PreferredBackBufferWidth = 800;
                }
            });
        }

        [Fact]
        public void SavedProgressIsReadBackFromNewPreferencesOfTheSameName()
        {
            fixture.Run(() =>
            {
                PersistedState.SetLastUnlocked(7);
                PersistedState.SetCharacter((int)CharacterType.Thai);
                PersistedState.SaveState();
                // Lowering the value in memory after saving means only a real read from the
                // reopened preferences can bring back 7.
                PersistedState.SetLastUnlocked(1);

                ISharedPreferences reopened = fixture.Activity.GetSharedPreferences("kungfu", 0);
                PersistedState.SetPreferences(reopened);
                PersistedState.RestoreState();
                Assert.Equal(7, PersistedState.GetLastUnlocked());
                Assert.Equal(CharacterType.Thai, PersistedState.GetCharacter());

                PersistedState.SetLastUnlocked(1);
                PersistedState.SetCharacter((int)CharacterType.Karate);
            });
        }
    }
}
