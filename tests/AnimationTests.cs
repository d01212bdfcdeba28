/*
 * Checks animation playback and a landed punch with the game's own data. A loaded punch animation
 * is stepped to its end and then blended into stand. A Karate fight is set up so that the player's
 * punch reaches the enemy. Both bodies run through the shared fixture's Run, and the fight test
 * takes player one from MainGame after GameFixture.Fight starts level 1.
 */
using System.Collections.Generic;
using System.Linq;
using AndroidDemina;
using Demina;
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Tests
{
    [Collection("Game")]
    public class AnimationTests
    {
        private readonly GameFixture fixture;

        public AnimationTests(GameFixture f)
        {
            fixture = f;
        }

        [Fact]
        public void ShippedAnimationPlaysEveryFrameToItsEndThenBlendsIntoTheNext()
        {
            fixture.Run(() =>
            {
                var player = new AnimationPlayer();
                player.AddAnimation("punch", AnimationLoader.LoadAnimation("Karate", "punch"));
                player.AddAnimation("stand", AnimationLoader.LoadAnimation("Karate", "stand"));
                player.StartAnimation("punch");

                var frames = new List<int>();
                // Update returns true on the update that reaches the end of a non-looping
                // animation, so that update's frame is never recorded. The expected list 1 to 39
                // means each GameFixture.Frame moves the punch on by exactly one frame, with none
                // skipped or repeated.
                while (!player.Update(GameFixture.Frame))
                {
                    frames.Add(player.CurrentKeyframe);
                }
                Assert.Equal(Enumerable.Range(1, 39), frames);
                // After the loop the frame shown is at or past the animation's EndFrame, which is
                // what IsLastFrame reports.
                Assert.True(player.IsLastFrame);

                // With a 0.05 second blend, two updates must fall short of it and the third must
                // reach it. The current animation stays punch while the blend runs and becomes
                // stand only when the blend ends.
                player.TransitionToAnimation("stand", 0.05f);
                player.Update(GameFixture.Frame);
                player.Update(GameFixture.Frame);
                Assert.Equal("punch", player.CurrentAnimation);
                player.Update(GameFixture.Frame);
                Assert.Equal("stand", player.CurrentAnimation);
            });
        }

        [Fact]
        public void PlayersPunchLandsOnTheEnemyAtItsPunchDistance()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter player = MainGame.GetInstance().GetPlayer1();
                BasicCharacter enemy = level.Enemy;
                // Puts the enemy exactly the player's punch distance to the right, at its own
                // height.
                enemy.Position = new Vector2(player.Position.X + player.GetAttackDistance(CharacterCommand.Punch), enemy.Position.Y);

                player.Punch();
                // Stops as soon as the enemy loses any health, and gives up after 30 frames. Only
                // the first blow can land before the assertions.
                for (int i = 0; i < 30 && enemy.OutLevel == BasicFighter.MaxOutLevel; i++)
                {
                    player.Update(GameFixture.Frame);
                }
                // Exactly one punch's damage is lost, and the enemy is left in the Hit command.
                Assert.Equal(BasicFighter.MaxOutLevel - player.PunchDamage, enemy.OutLevel);
                Assert.Equal(CharacterCommand.Hit, enemy.GetCommand());
            });
        }
    }
}
