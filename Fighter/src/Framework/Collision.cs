/*
 * Builds rotated collision boxes for named body parts of fighters and tests two of them for
 * overlap. Intersects asks GetCollisionBox for each part. The public overload moves the part's
 * bone into world space and settles its angle. The private overload sizes and places the
 * rectangle, using RotateVector2 to turn the head and torso centre about the bone.
 */
using System;
using Fighter.Characters;
using Microsoft.Xna.Framework;
using Demina;

namespace Fighter.Framework
{
    public class Collision
    {
        /// <summary>
        /// Returns false when either part has no texture entry, because GetCollisionBox then
        /// returns null.
        /// </summary>
        public static bool Intersects(BasicFighter f1, String name1, BasicFighter f2, String name2)
        {
            RotatedRectangle collBox1 = GetCollisionBox(f1, name1);
            RotatedRectangle collBox2 = GetCollisionBox(f2, name2);

            if (collBox1 != null && collBox2 != null)
            {
                return collBox1.Intersects(collBox2);
            }

            return false;
        }


        public static Framework.RotatedRectangle GetCollisionBox(BasicFighter f1, String name1)
        {
            BoneTransformation bt = f1.GetBoneTransformation(name1);
            TextureEntry t1 = f1.GetTextureEntry(name1);
            if (t1 != null)
            {
                // The bone position is local to the fighter; the fighter matrix carries it into
                // the coordinates the box is built in.
                Vector2 origin = Vector2.Transform(bt.Position, f1.GetMatrix());
                float rot = bt.Rotation;

                // If exactly one of facing left and a flipped keyframe holds, the drawing is
                // mirrored, so the angle is negated; when both hold they cancel out.
                if (f1.TurnedLeft ^ f1.Animations[f1.CurrentAnimation].Keyframes[f1.CurrentKeyframeIndex].FlipHorizontally)
                {
                    rot = -1 * rot;
                }

                Rectangle box = GetCollisionBox(name1, t1, ref origin, rot);
                // The same angle offsets the head and torso centre and orients the returned box.
                RotatedRectangle rr = new RotatedRectangle(box, rot);

                return rr;
            }

            return null;

        }

        private static Rectangle GetCollisionBox(string name, TextureEntry t1, ref Vector2 p1, float rotation)
        {
            // Default case: a box the size of the texture, centred on the bone.
            Vector2 pt1 = new Vector2(p1.X - t1.TextureBounds.Location.Width / 2, p1.Y - t1.TextureBounds.Location.Height / 2);
            int height = t1.TextureBounds.Location.Height;
            int width = t1.TextureBounds.Location.Width;

            switch (name)
            {
                // Head and torso keep only the upper half of the texture. Example: a 40 by 80
                // texture at bone (100, 200) with rotation 0 gives centre (100, 180), top-left
                // (80, 160) and a 40 by 40 box.
                case "torso":
                case "head":
                    height = t1.TextureBounds.Location.Height / 2;
                    pt1 = new Vector2(p1.X, p1.Y - t1.TextureBounds.Location.Height / 4);

                    pt1 = RotateVector2(pt1, rotation, p1);
                    pt1 = new Vector2(pt1.X - width / 2, pt1.Y - height / 2);
                    break;
            }


            // Coordinates are truncated to int, and the width is always the full texture width.
            Rectangle rectangle = new Rectangle(
                (int)pt1.X,
                (int)pt1.Y,
                t1.TextureBounds.Location.Width,
                height);

            return rectangle;
        }

        /// <summary>
        /// Turns point about pivot by the standard 2D rotation; (1, 0) about the origin by pi/2
        /// gives about (0, 1).
        /// </summary>
        public static Vector2 RotateVector2(Vector2 point, float radians, Vector2 pivot)
        {
            float cosRadians = (float)Math.Cos(radians);
            float sinRadians = (float)Math.Sin(radians);

            Vector2 translatedPoint;
            translatedPoint.X = point.X - pivot.X;
            translatedPoint.Y = point.Y - pivot.Y;

            Vector2 rotatedPoint = new Vector2
            {
                X = translatedPoint.X * cosRadians - translatedPoint.Y * sinRadians + pivot.X,
                Y = translatedPoint.X * sinRadians + translatedPoint.Y * cosRadians + pivot.Y
            };

            return rotatedPoint;
        }
    }
}
