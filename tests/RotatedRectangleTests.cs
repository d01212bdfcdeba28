using Fighter.Framework;
using Microsoft.Xna.Framework;

namespace Tests
{
    /// <summary>
    /// Overlap rule of turned boxes. Each case also states whether the unturned boxes overlap, so
    /// the last two show that the turn decides the result.
    /// </summary>
    public class RotatedRectangleTests
    {
        [Theory]
        // Turned squares whose centres are closer than the sum of their inner radii.
        [InlineData(0, 0, 40, 40, 0.3f, 30, 10, 40, 40, 1.0f, true, true)]
        // Turned squares far apart.
        [InlineData(0, 0, 40, 40, 0.8f, 100, 0, 40, 40, 0.4f, false, false)]
        // Thin bars crossing at their corners; tilted in parallel, their ends move apart.
        [InlineData(0, 0, 100, 10, 0.5f, 95, 5, 100, 10, 0.5f, true, false)]
        // Squares 5 px apart; turned by 45 degrees, their corners reach into each other.
        [InlineData(0, 0, 40, 40, 0.7853982f, 45, 0, 40, 40, 0.7853982f, false, true)]
        public void IntersectsOnlyWhenTurnedBoxesOverlap(int x1, int y1, int w1, int h1, float r1,
            int x2, int y2, int w2, int h2, float r2, bool unturned, bool turned)
        {
            Rectangle box1 = new Rectangle(x1, y1, w1, h1);
            Rectangle box2 = new Rectangle(x2, y2, w2, h2);
            RotatedRectangle a = new RotatedRectangle(box1, r1);
            RotatedRectangle b = new RotatedRectangle(box2, r2);

            Assert.Equal(unturned, box1.Intersects(box2));
            Assert.Equal(unturned, new RotatedRectangle(box1, 0).Intersects(new RotatedRectangle(box2, 0)));
            Assert.Equal(turned, a.Intersects(b));
            Assert.Equal(turned, b.Intersects(a));
        }
    }
}
