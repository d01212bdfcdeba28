/*
 * Drives the menu and select screens on the shared game's thread by putting touches in the screen
 * manager's gesture list and calling a screen's input or update step directly, then checks the
 * state StateController reports. All tests share one game, so each sets the state it needs and
 * restores unlock progress afterwards; store, share and ad tests check the activity's captured
 * output.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Fighter.Framework;
using Fighter.Screens;
using Fighter.Screens.Buttons;
using KungFuLegend;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tests
{
    /// <summary>
    /// The menu's buttons, touched as MainGame hands them the frame's touches.
    /// </summary>
    [Collection("Game")]
    public class MenuTests
    {
        private readonly GameFixture fixture;

        public MenuTests(GameFixture f)
        {
            fixture = f;
        }

        /// <summary>
        /// Puts one pressed touch into this frame's gesture list and lets the menu read it at once,
        /// without running a whole game frame.
        /// </summary>
        private static void TouchMenu(float x, float y)
        {
            GameFixture.Touch(x, y);
            Menu.GetInstance().UpdateInput();
        }

        private void Activate()
        {
            // Calls Game1's non-public OnActivated through reflection, as when the player comes
            // back to the app; the store test expects this to take Dialog back to Menu.
            typeof(Game1).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(fixture.Game, new object[] { this, EventArgs.Empty });
        }

        [Fact]
        public void UnlockedLevelButtonOpensSelectWithThatLevelAndALockedOneDoesNothing()
        {
            fixture.Run(() =>
            {
                // With three levels unlocked, the touch at x 635 is expected to hit a locked level
                // button and stay in Menu, while x 545 opens Select with level 3 queued next.
                PersistedState.SetLastUnlocked(3);
                StateController.SetState(GameState.Menu);
                TouchMenu(635, 10);
                Assert.Equal(GameState.Menu, StateController.GetState());
                TouchMenu(545, 10);
                Assert.Equal(GameState.Select, StateController.GetState());
                Assert.Equal(3, Level.GetNextLevel());
                // Resets progress and the next level so later tests on the shared game start from
                // level 1.
                PersistedState.SetLastUnlocked(1);
                Level.SelectNextLevel(1);
            });
        }

        [Fact]
        public void StartOpensSelectAtTheLastUnlockedLevelAndPlayFightsIt()
        {
            fixture.Run(() =>
            {
                PersistedState.SetLastUnlocked(2);
                StateController.SetState(GameState.Menu);
                // The start button at (700, 420) is expected to make the last unlocked level, here
                // 2, current before Select opens.
                TouchMenu(700, 420);
                Assert.Equal(GameState.Select, StateController.GetState());
                Assert.Same(Level.GetLevel(2), MainGame.GetInstance().GetCurrentLevel());
                // Lets 300 ms of wall-clock time pass before the select screen is touched; no
                // frame runs in between.
                Thread.Sleep(300);
                GameFixture.Touch(600, 420);
                SelectPlayerScreen.GetInstance().UpdateInput();
                Assert.Equal(GameState.PreparingStart, StateController.GetState());
                Assert.Same(Level.GetLevel(2), MainGame.GetInstance().GetCurrentLevel());
                PersistedState.SetLastUnlocked(1);
                Level.SelectNextLevel(1);
                StateController.SetState(GameState.Menu);
            });
        }

        [Fact]
        public void AFlickOnTheFighterRowKeepsItScrollingAfterTheFingerLifts()
        {
            fixture.Run(() =>
            {
                StateController.SetState(GameState.Menu);
                TouchMenu(700, 420);
                Thread.Sleep(300);
                var touches = MainGame.GetInstance().Manager.Gestures;
                touches.Clear();
                // Every step reuses touch id 5 so the three updates read as one finger: pressed at
                // x 400, moved to 390, then released.
                touches.Add(new TouchLocation(5, TouchLocationState.Pressed, new Vector2(400, 60)));
                SelectPlayerScreen.GetInstance().Update(GameFixture.Frame);
                touches[0] = new TouchLocation(5, TouchLocationState.Moved, new Vector2(390, 60), TouchLocationState.Pressed, new Vector2(400, 60));
                SelectPlayerScreen.GetInstance().Update(GameFixture.Frame);
                touches[0] = new TouchLocation(5, TouchLocationState.Released, new Vector2(390, 60));
                SelectPlayerScreen.GetInstance().Update(GameFixture.Frame);
                touches.Clear();
                // The first fighter button's offset just after the lift; one more update with no
                // touches must lower it, showing the row kept moving.
                float lifted = PlayerButton.all[0].Offset;
                SelectPlayerScreen.GetInstance().Update(GameFixture.Frame);
                Assert.True(PlayerButton.all[0].Offset < lifted);
                StateController.SetState(GameState.Menu);
            });
        }

        [Fact]
        public void PracticeOpensTrainingOnlyAfterItsOneSecondGuard()
        {
            fixture.Run(() =>
            {
                // Entering Menu from another state starts the menu afresh; the touch straight
                // after must be ignored and the same touch 1000 ms later must open Training.
                StateController.SetState(GameState.Select);
                StateController.SetState(GameState.Menu);
                TouchMenu(500, 420);
                Assert.Equal(GameState.Menu, StateController.GetState());
                Thread.Sleep(1000);
                TouchMenu(500, 420);
                Assert.Equal(GameState.Training, StateController.GetState());
            });
        }

        [Theory]
        [InlineData(50, 130, "market://details?id=com.evritro.kungfu")]
        [InlineData(40, 40, "market://details?id=com.selterex.submarine")]
        public void BuyAndMoreOpenTheStoreFromDialogAndComingBackReturnsToTheMenu(float x, float y, string address)
        {
            // The buy or more button must open Dialog, and the captured output must hold a view
            // intent for that row's store address.
            string output = fixture.Output(() =>
            {
                StateController.SetState(GameState.Menu);
                TouchMenu(x, y);
                Assert.Equal(GameState.Dialog, StateController.GetState());
                Activate();
                Assert.Equal(GameState.Menu, StateController.GetState());
            });
            Assert.Contains("StartActivity action=android.intent.action.VIEW data=" + address, output);
        }

        [Fact]
        public void ShareSendsPlainText()
        {
            string output = fixture.Output(() =>
            {
                StateController.SetState(GameState.Menu);
                TouchMenu(130, 40);
            });
            Assert.Contains("action=android.intent.action.SEND data= type=text/plain extras={android.intent.extra.TEXT=Great game at:", output);
        }

        [Fact]
        public void LostLevelShowsOneAdAndNoneAgainWithinFourMinutes()
        {
            string output = fixture.Output(() =>
            {
                StateController.SetListener(new AdListener(fixture.Activity));
                StateController.SetState(GameState.Menu);
            });
            Assert.Equal("Wraper.InitAdBudiz YOUR_ADBUDDIZ_PUBLISHER_KEY", output.Trim());

            output = fixture.Output(() =>
            {
                StateController.SetState(GameState.LevelFailed);
                StateController.SetState(GameState.Menu);
                StateController.SetState(GameState.LevelFailed);
                StateController.SetState(GameState.Menu);
            });
            // Trimmed non-empty lines are compared as a whole, so two failures writing a second ad
            // line fail the test as a wrong line would.
            Assert.Equal(new[] { "Wraper.InitAdd1 YOUR_AD_UNIT_ID_FIRST" }, output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
        }
    }
}
