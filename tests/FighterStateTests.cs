using System.Collections.Generic;
using System.Linq;
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Tests
{
    [Collection("Game")]
    public class FighterStateTests
    {
        private readonly GameFixture fixture;

        public FighterStateTests(GameFixture f)
        {
            fixture = f;
        }

        /// <summary>
        /// Sends the command every frame until the fighter reaches the state, or gives up after
        /// two seconds of game time. The practice bag only ever stands.
        /// </summary>
        private static void Drive(BasicCharacter f, CharacterCommand command, CharacterState expected)
        {
            if (f is Bag)
            {
                expected = CharacterState.Standing;
            }
            int i = 0;
            do
            {
                f.SetCommand(command);
                f.Update(GameFixture.Frame);
            }
            while (f.CurrentState != expected && ++i < 120);
            Assert.Equal(expected, f.CurrentState);
        }

        private static void Place(BasicCharacter f, float x, bool turnedLeft)
        {
            f.Position = new Vector2(x, 200 - f.GetYAdjustment());
            f.TurnedLeft = turnedLeft;
            f.XSpeed = 0;
            f.YSpeed = 0;
        }

        [Fact]
        public void EveryFighterWalksPunchesIsHitAndGoesDownOnCommand()
        {
            fixture.Run(() =>
            {
                GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter opponent = MainGame.GetInstance().GetPlayer1();
                var fighters = Enumerable.Range(1, Level.LevelsCount).Select(n => Level.GetLevel(n).Enemy).ToList();
                fighters.Add(BasicCharacter.CreateByType(CharacterType.Karate));
                fighters.Add(new Bag(MainGame.GetInstance().GetContent(), true));
                foreach (BasicCharacter f in fighters)
                {
                    f.SetEnemy(opponent);
                    opponent.SetEnemy(f);
                    f.Reset();
                    Place(f, 300, false);
                    Place(opponent, 600, true);
                    StateController.SetState(GameState.Play);

                    Drive(f, CharacterCommand.WalkingRight, CharacterState.WalkingRight);
                    Drive(f, CharacterCommand.Stand, CharacterState.Standing);
                    Drive(f, CharacterCommand.Punch, CharacterState.Punch);
                    Drive(f, CharacterCommand.Stand, CharacterState.Standing);
                    Drive(f, CharacterCommand.Hit, CharacterState.Hit);
                    Drive(f, CharacterCommand.Out, CharacterState.Out);
                }
            });
        }

        [Fact]
        public void WalkingMovesAtDefaultSpeedTowardTheCommandAndBackAwayFromTheEnemy()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter p = MainGame.GetInstance().GetPlayer1();
                float step = p.DefaultXSpeed * (float)GameFixture.Frame.ElapsedGameTime.TotalMilliseconds;

                Place(level.Enemy, 700, true);
                Place(p, 300, false);
                p.WalkLeft();
                Drive(p, CharacterCommand.WalkingLeft, CharacterState.WalkingLeft);
                Assert.True(p.TurnedLeft);
                float x = p.Position.X;
                p.WalkLeft();
                p.Update(GameFixture.Frame);
                Assert.Equal(x - step, p.Position.X, 3);

                Drive(p, CharacterCommand.WalkingRight, CharacterState.WalkingRight);
                Assert.False(p.TurnedLeft);
                x = p.Position.X;
                p.WalkRight();
                p.Update(GameFixture.Frame);
                Assert.Equal(x + step, p.Position.X, 3);

                // Close to the enemy on the right, walking left steps back and keeps the guard up.
                Place(level.Enemy, p.Position.X + 100, true);
                for (int i = 0; i < 10; i++)
                {
                    p.WalkLeft();
                    p.Update(GameFixture.Frame);
                }
                Assert.Equal(CharacterState.WalkBack, p.CurrentState);
                Assert.False(p.TurnedLeft);
                x = p.Position.X;
                p.WalkLeft();
                p.Update(GameFixture.Frame);
                Assert.Equal(x - step, p.Position.X, 3);

                p.SetCommand(CharacterCommand.Hit);
                p.Update(GameFixture.Frame);
                Assert.Equal(CharacterState.Hit, p.CurrentState);
            });
        }
    }
}
