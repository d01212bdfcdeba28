using System;
using Microsoft.Xna.Framework;

namespace Fighter.Framework
{
    /// <summary>
    /// An axis-aligned box turned about its centre, used for hit testing between body parts. The
    /// rotation sense is the one of Collision.RotateVector2: turning (1,0) by pi/2 gives (0,1).
    /// </summary>
    public class RotatedRectangle
    {
        private Rectangle box;

        /// <summary>
        /// The four turned corners in order around the box, so corners i and i+1 share an edge.
        /// </summary>
        private Vector2[] corners;

        public RotatedRectangle(Rectangle box, float rotation)
        {
            this.box = box;

            Vector2 centre = new Vector2(box.X + box.Width / 2f, box.Y + box.Height / 2f);
            float cos = (float)Math.Cos(rotation);
            float sin = (float)Math.Sin(rotation);
            // The box's own x and y directions after turning, scaled to half its width and height.
            Vector2 halfX = new Vector2(cos, sin) * (box.Width / 2f);
            Vector2 halfY = new Vector2(-sin, cos) * (box.Height / 2f);

            corners = new Vector2[]
            {
                centre - halfX - halfY,
                centre + halfX - halfY,
                centre + halfX + halfY,
                centre - halfX + halfY
            };
        }

        /// <summary>
        /// Left of the unturned box, not of the turned corners.
        /// </summary>
        public int X
        {
            get
            {
                return box.X;
            }
        }

        /// <summary>
        /// Top of the unturned box, not of the turned corners.
        /// </summary>
        public int Y
        {
            get
            {
                return box.Y;
            }
        }

        /// <summary>
        /// Separating axis test on the edge normals of both boxes. The boxes overlap unless the
        /// corners of one lie wholly on one side of some axis; boxes that only share an edge do
        /// not count, as with Rectangle.Intersects.
        /// </summary>
        public bool Intersects(RotatedRectangle other)
        {
            return !IsSeparatedOnEdgeNormals(this, other) && !IsSeparatedOnEdgeNormals(other, this);
        }

        /// <summary>
        /// Opposite edges are parallel, so two edges of the first box give all of its normals.
        /// </summary>
        private static bool IsSeparatedOnEdgeNormals(RotatedRectangle a, RotatedRectangle b)
        {
            for (int i = 0; i < 2; i++)
            {
                Vector2 edge = a.corners[i + 1] - a.corners[i];
                Vector2 axis = new Vector2(-edge.Y, edge.X);

                float minA, maxA, minB, maxB;
                a.Project(axis, out minA, out maxA);
                b.Project(axis, out minB, out maxB);

                if (maxA <= minB || maxB <= minA)
                {
                    return true;
                }
            }
            return false;
        }

        private void Project(Vector2 axis, out float min, out float max)
        {
            min = Vector2.Dot(corners[0], axis);
            max = min;
            for (int i = 1; i < corners.Length; i++)
            {
                float p = Vector2.Dot(corners[i], axis);
                min = Math.Min(min, p);
                max = Math.Max(max, p);
            }
        }
    }
}
