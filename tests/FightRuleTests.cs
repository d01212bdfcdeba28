/*
 * Drives fights straight through character and level calls rather than player input, then checks
 * health, GameState and the saved level stats. Each case starts a fresh fight through
 * GameFixture.Fight. The round test also runs whole game frames, and at its end it resets the
 * saved unlock and star data, because the fixture and its save are shared by the Game collection.
 */
using System.Threading;
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Tests
{
    /// <summary>
    /// Rules a fight rests on: blocks, and a level decided by two rounds either way.
    /// </summary>
    [Collection("Game")]
    public class FightRuleTests
    {
        private readonly GameFixture fixture;

        public FightRuleTests(GameFixture f)
        {
            fixture = f;
        }

        [Fact]
        public void TorsoBlockStopsAPunchToTheTorsoAndHeadBlockDoesNot()
        {
            fixture.Run(() =>
            {
                // Each guard gets its own fight, so health lost in the first pass cannot carry
                // into the second.
                foreach (CharacterCommand block in new[] { CharacterCommand.TorsoBlock, CharacterCommand.HeadBlock })
                {
                    Level level = GameFixture.Fight(CharacterType.Karate, 1);
                    BasicCharacter player = MainGame.GetInstance().GetPlayer1();
                    BasicCharacter enemy = level.Enemy;
                    enemy.Position = new Vector2(player.Position.X + player.GetAttackDistance(CharacterCommand.Punch), enemy.Position.Y);
                    // Twenty frames, with the block set again before each update, let the enemy
                    // settle into its guard before the punch is thrown.
                    for (int i = 0; i < 20; i++)
                    {
                        enemy.SetCommand(block);
                        enemy.Update(GameFixture.Frame);
                    }

                    player.Punch();
                    // Both fighters keep updating for 30 frames while the enemy still holds its
                    // guard, so the punch plays out and any damage is taken.
                    for (int i = 0; i < 30; i++)
                    {
                        enemy.SetCommand(block);
                        enemy.Update(GameFixture.Frame);
                        player.Update(GameFixture.Frame);
                    }
                    // The torso block must keep full health, while the head block must let exactly
                    // one punch's damage through.
                    float expected = block == CharacterCommand.TorsoBlock ? BasicFighter.MaxOutLevel : BasicFighter.MaxOutLevel - player.PunchDamage;
                    Assert.Equal(expected, enemy.OutLevel);
                }
            });
        }

        [Fact]
        public void AComboCountsTheNewestQuickHitsAfterASlowOne()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                // Thread.Sleep waits 1.6 seconds of real time with no game update in between, so
                // the first hit falls outside the combo that the next two hits make.
                level.Enemy.Damage(2, 0);
                Thread.Sleep(1600);
                level.Enemy.Damage(2, 0);
                level.Enemy.Damage(2, 0);
                // 20 - 2 - 2 - 2, less the combo of the last two: (2 + 2) / 4.
                Assert.Equal(13, level.Enemy.OutLevel);
            });
        }

        [Fact]
        public void TwoLostRoundsFailTheLevelAndTwoWonCompleteItWithStarsAndTheNextLevelUnlocked()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                // One lost round only ends the round; a second lost round fails the level and
                // leaves level 1 with no stars.
                level.LoseRound();
                Assert.Equal(GameState.RoundOver, StateController.GetState());
                level.LoseRound();
                Assert.Equal(GameState.LevelFailed, StateController.GetState());
                Assert.Equal(0, LevelStats.GetStars(1));

                // Easy mode, a knockout against the player and a win, loss, win complete the level
                // for 2 stars. The same run unlocks level 2, which also becomes the next level.
                BasicFighter.easyMode = true;
                level = GameFixture.Fight(CharacterType.Karate, 1);
                level.AddPlayerKnockout();
                level.WinRound();
                level.LoseRound();
                level.WinRound();
                Assert.Equal(GameState.LevelComplete, StateController.GetState());
                Assert.Equal(2, LevelStats.GetStars(1));
                Assert.Equal(2, PersistedState.GetLastUnlocked());
                Assert.Equal(2, Level.GetNextLevel());

                // Play starts the level through PreparingStart: the earlier knockout is gone and
                // hard mode earns all five stars.
                BasicFighter.easyMode = false;
                StateController.SetState(GameState.PreparingStart);
                // Runs whole game frames until the state leaves PreparingStart, giving up after
                // 100, so a start that never finishes fails the test instead of hanging it.
                for (int i = 0; i < 100 && StateController.GetState() == GameState.PreparingStart; i++)
                {
                    fixture.Game.RunOneFrame();
                }
                level.WinRound();
                level.WinRound();
                Assert.Equal(5, LevelStats.GetStars(1));

                // Clears level 1's stars, sets the unlock back to level 1, saves and selects level
                // 1, so later tests that share this fixture start from that save.
                PersistedState.SaveKey("levelstats1", 0);
                PersistedState.SetLastUnlocked(1);
                PersistedState.SaveState();
                Level.SelectNextLevel(1);
            });
        }
    }
}
