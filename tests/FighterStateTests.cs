/*
 * Checks the fighter state machine through commands and updates alone. Place fixes a fighter at a
 * spot on one ground line with no speed, and Drive repeats a command until the fighter reaches a
 * state. Victim and Blows set up a Karate in front of player one and count the updates in which it
 * loses health while a move plays in half-frame steps. The cases cover every level's enemy, a
 * Karate and a practice bag going through walk, punch, hit and out, and blows that land or are
 * blocked. They also cover the record of a missed jump kick, a hit during the blend into stand,
 * and walking speed and direction.
 */
using System;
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
            // A bag is still sent the command and gets the same updates, but it is expected to
            // stay standing.
            if (f is Bag)
            {
                expected = CharacterState.Standing;
            }
            int i = 0;
            // The do-while sends the command at least once, even when the fighter is already in
            // the state. The check ++i < 120 caps the loop at 120 updates, and the assertion then
            // fails if the state was never reached.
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
            // Y is 200 less the fighter's own adjustment, so fighters with different adjustments
            // stand on the same line. Clearing both speeds stops any motion left over from earlier
            // updates.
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
                // One enemy for each level from 1 to LevelsCount, then a fresh Karate and a bag.
                // Player one is the opponent of each in turn.
                var fighters = Enumerable.Range(1, Level.LevelsCount).Select(n => Level.GetLevel(n).Enemy).ToList();
                fighters.Add(BasicCharacter.CreateByType(CharacterType.Karate));
                fighters.Add(new Bag(MainGame.GetInstance().GetContent(), true));
                foreach (BasicCharacter f in fighters)
                {
                    // The two are linked both ways before Reset and placing, so each fighter
                    // starts fresh, 300 to the left of player one, and the two face each other.
                    f.SetEnemy(opponent);
                    opponent.SetEnemy(f);
                    f.Reset();
                    Place(f, 300, false);
                    Place(opponent, 600, true);
                    StateController.SetState(GameState.Play);

                    Drive(f, CharacterCommand.WalkingRight, CharacterState.WalkingRight);
                    // Returning to Standing between commands makes each next command start from a
                    // standing fighter.
                    Drive(f, CharacterCommand.Stand, CharacterState.Standing);
                    Drive(f, CharacterCommand.Punch, CharacterState.Punch);
                    Drive(f, CharacterCommand.Stand, CharacterState.Standing);
                    Drive(f, CharacterCommand.Hit, CharacterState.Hit);
                    Drive(f, CharacterCommand.Out, CharacterState.Out);
                }
            });
        }

        /// <summary>
        /// Starts a fight with the attacker as player one at x 300, facing a fresh Karate as its
        /// enemy, and returns the Karate.
        /// </summary>
        private static BasicCharacter Victim(CharacterType attacker)
        {
            GameFixture.Fight(attacker, 1);
            BasicCharacter p = MainGame.GetInstance().GetPlayer1();
            BasicCharacter victim = BasicCharacter.CreateByType(CharacterType.Karate);
            victim.SetEnemy(p);
            p.SetEnemy(victim);
            victim.Reset();
            // Only the attacker is placed here; each caller places the victim.
            Place(p, 300, false);
            return victim;
        }

        /// <summary>
        /// The Karate holds the guard command the given distance in front of the attacker, who
        /// plays the move with updates of half a frame, so each keyframe is held for two updates.
        /// Returns the number of blows that cost the Karate health.
        /// </summary>
        private static int Blows(CharacterType attacker, CharacterCommand move, CharacterCommand guard, float distance)
        {
            BasicCharacter victim = Victim(attacker);
            BasicCharacter p = MainGame.GetInstance().GetPlayer1();
            // The victim stands the given distance to the right, turned left to face the attacker.
            Place(victim, 300 + distance, true);
            for (int i = 0; i < 20; i++)
            {
                victim.SetCommand(guard);
                victim.Update(GameFixture.Frame);
                // For SeatPunch the attacker waits in Seat; for any other move it waits in Stand.
                p.SetCommand(move == CharacterCommand.SeatPunch ? CharacterCommand.Seat : CharacterCommand.Stand);
                p.Update(GameFixture.Frame);
            }
            p.SetCommand(move);
            // 83333 ticks is about 8.33 ms, so 200 such updates cover about 1.67 seconds of game
            // time.
            var half = new GameTime(TimeSpan.Zero, TimeSpan.FromTicks(83333));
            int blows = 0;
            for (int i = 0; i < 200; i++)
            {
                victim.SetCommand(guard);
                // Health is read before both updates and compared after the attacker's, so a blow
                // landed in this step is counted in this step. A blow that costs health on two
                // updates counts twice.
                float health = victim.OutLevel;
                victim.Update(half);
                p.Update(half);
                if (victim.OutLevel < health)
                {
                    blows++;
                }
            }
            return blows;
        }

        /// <summary>
        /// Each row gives the attacker, the move, the Karate's guard, the distance and the expected
        /// blows. Only Shadow's low punch against a torso block expects none.
        /// </summary>
        [Theory]
        [InlineData(CharacterType.MixFight, CharacterCommand.LowPunch, CharacterCommand.Stand, 50, 1)]
        [InlineData(CharacterType.Samurai, CharacterCommand.SeatPunch, CharacterCommand.Stand, 60, 1)]
        [InlineData(CharacterType.KickBoxer, CharacterCommand.SeatPunch, CharacterCommand.Stand, 80, 1)]
        [InlineData(CharacterType.Monk, CharacterCommand.Punch, CharacterCommand.Seat, 80, 1)]
        [InlineData(CharacterType.Shadow, CharacterCommand.LowPunch, CharacterCommand.TorsoBlock, 80, 0)]
        public void EachBlowOfAMoveLandsOnceWithTheLimbThatThrowsItUnlessTheMatchingBlockStopsIt(CharacterType attacker, CharacterCommand move, CharacterCommand guard, float distance, int blows)
        {
            fixture.Run(() => Assert.Equal(blows, Blows(attacker, move, guard, distance)));
        }

        [Fact]
        public void AJumpKickThatMissesAfterOneThatLandedIsRecordedAsTheLastFailedStrike()
        {
            fixture.Run(() =>
            {
                BasicCharacter victim = Victim(CharacterType.Karate);
                BasicCharacter p = MainGame.GetInstance().GetPlayer1();
                // The kick at 90 comes first and the one at 400 second, so the miss follows a
                // landed kick.
                foreach (float distance in new[] { 90f, 400f })
                {
                    Place(victim, 300 + distance, true);
                    Drive(p, CharacterCommand.Stand, CharacterState.Standing);
                    float health = victim.OutLevel;
                    Drive(p, CharacterCommand.Jump, CharacterState.Jumping);
                    // Punch is sent only while the fighter is still Jumping, so the strike is
                    // thrown in the air. Updating continues for 120 frames in all.
                    for (int i = 0; i < 120; i++)
                    {
                        if (p.CurrentState == CharacterState.Jumping)
                        {
                            p.Punch();
                        }
                        p.Update(GameFixture.Frame);
                    }
                    // Only the kick at 90 costs health. After it LastFailedStrike is None; after
                    // the kick at 400 it is JumpKick.
                    Assert.Equal(distance < 100, victim.OutLevel < health);
                    Assert.Equal(distance < 100 ? CharacterState.None : CharacterState.JumpKick, p.LastFailedStrike);
                }
            });
        }

        [Fact]
        public void AHitTakesEffectWhileTheFighterStillBlendsIntoStand()
        {
            fixture.Run(() =>
            {
                GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter p = MainGame.GetInstance().GetPlayer1();
                // Twenty frames sitting, then one update of Stand, leave the state already
                // Standing while the animation is not yet stand. That blend is what the Hit
                // command must cut into.
                for (int i = 0; i < 20; i++)
                {
                    p.Seat();
                    p.Update(GameFixture.Frame);
                }
                p.Stand();
                p.Update(GameFixture.Frame);
                Assert.Equal(CharacterState.Standing, p.CurrentState);
                Assert.NotEqual("stand", p.CurrentAnimation);
                p.SetCommand(CharacterCommand.Hit);
                p.Update(GameFixture.Frame);
                Assert.Equal(CharacterState.Hit, p.CurrentState);
            });
        }

        [Fact]
        public void WalkingMovesAtDefaultSpeedTowardTheCommandAndBackAwayFromTheEnemy()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter p = MainGame.GetInstance().GetPlayer1();
                // The expected step treats DefaultXSpeed as distance per millisecond: one frame
                // moves a walker by that speed times the frame's milliseconds.
                float step = p.DefaultXSpeed * (float)GameFixture.Frame.ElapsedGameTime.TotalMilliseconds;

                // The enemy is placed far to the right at 700, so walking left turns the player to
                // face left rather than backing away.
                Place(level.Enemy, 700, true);
                Place(p, 300, false);
                p.WalkLeft();
                Drive(p, CharacterCommand.WalkingLeft, CharacterState.WalkingLeft);
                Assert.True(p.TurnedLeft);
                float x = p.Position.X;
                p.WalkLeft();
                p.Update(GameFixture.Frame);
                // Compared to three decimals to allow for float rounding.
                Assert.Equal(x - step, p.Position.X, 3);

                Drive(p, CharacterCommand.WalkingRight, CharacterState.WalkingRight);
                Assert.False(p.TurnedLeft);
                x = p.Position.X;
                p.WalkRight();
                p.Update(GameFixture.Frame);
                Assert.Equal(x + step, p.Position.X, 3);

                // Close to the enemy on the right, walking left steps back and keeps the guard up.
                Place(level.Enemy, p.Position.X + 100, true);
                // Ten frames of WalkLeft close to the enemy let the state settle into WalkBack.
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
                // Backing away moves the same step as walking, while the player still faces right.
                Assert.Equal(x - step, p.Position.X, 3);

                // A hit interrupts walking back on the next update.
                p.SetCommand(CharacterCommand.Hit);
                p.Update(GameFixture.Frame);
                Assert.Equal(CharacterState.Hit, p.CurrentState);
            });
        }
    }
}
