/*
 * Checks the fight screen's indicators by reading pixels of a drawn frame after damage is dealt
 * directly. It looks at each fighter's health bar on its own side, the yellow combo marks on the
 * player's side and the star row that shows lives lost. Frames from GameFixture.Draw are read as a
 * flat array 800 pixels wide, indexed as row times 800 plus column.
 */
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tests
{
    [Collection("Game")]
    public class FightIndicatorTests
    {
        private readonly GameFixture fixture;

        public FightIndicatorTests(GameFixture f)
        {
            fixture = f;
        }

        private static Color TextureColour(string name)
        {
            var c = new Color[1];
            // Reads the one pixel at (5, 5) of a loaded texture, so that a drawn pixel can be
            // matched to the texture it came from.
            MainGame.GetInstance().GetContent().Load<Texture2D>(name).GetData(0, new Rectangle(5, 5, 1, 1), c, 0, 1);
            return c[0];
        }

        [Fact]
        public void FightFrameShowsHealthLivesAndComboOnEachFightersSide()
        {
            fixture.Run(() =>
            {
                Level level = GameFixture.Fight(CharacterType.Karate, 1);
                BasicCharacter player = MainGame.GetInstance().GetPlayer1();
                BasicCharacter enemy = level.Enemy;

                // Two quick hits of 2 make a combo of two: 20 - 2 - 2 - (2 + 2) / 4 = 15.
                player.Damage(2, 0);
                player.Damage(2, 0);
                enemy.Damage(10, 0);
                Color[] frame = GameFixture.Draw();
                Assert.Equal(15, player.OutLevel);
                // Row 50 checks where each bar ends. Counting right from x 5, the player's bar
                // must be white 140 pixels in and black 160 pixels in. Counting left from x 795,
                // the enemy's bar must be white 90 pixels in and black 110 pixels in.
                Assert.Equal(Color.White, frame[50 * 800 + 5 + 140]);
                Assert.Equal(Color.Black, frame[50 * 800 + 5 + 160]);
                Assert.Equal(Color.White, frame[50 * 800 + 795 - 90]);
                Assert.Equal(Color.Black, frame[50 * 800 + 795 - 110]);
                // Row 119 must be yellow at x 10 and x 24 but not at x 38, which shows the combo
                // of two.
                Assert.Equal(Color.Yellow, frame[119 * 800 + 10]);
                Assert.Equal(Color.Yellow, frame[119 * 800 + 24]);
                Assert.NotEqual(Color.Yellow, frame[119 * 800 + 38]);

                // A knock-down costs the enemy one of its three lives.
                enemy.SetCommand(CharacterCommand.Out);
                // One update lets the Out command take effect before the next frame is drawn.
                enemy.Update(GameFixture.Frame);
                frame = GameFixture.Draw();
                Assert.Equal(2, enemy.Energy);
                // On the enemy's side, the slot 16 pixels left of x 788 must show the star texture
                // and the slot 32 pixels left must show bstar. On the player's side, the slot 32
                // pixels right of x 12 must show a star.
                Assert.Equal(TextureColour("Controls/star"), frame[100 * 800 + 781 + 7 - 16]);
                Assert.Equal(TextureColour("Controls/bstar"), frame[100 * 800 + 781 + 7 - 32]);
                Assert.Equal(TextureColour("Controls/star"), frame[100 * 800 + 5 + 7 + 32]);
            });
        }
    }
}
