using System;

namespace Fighter.Efects
{
    /// <summary>
    /// One particle. Speeds are passed x first, then y; alpha starts at 255, and time is stamped
    /// from local DateTime.Now at construction.
    /// </summary>
    class Dot
    {
        public float x, y;
        public float ySpeed, xSpeed;
        public bool done = false;
        public DateTime time;
        public int alpha = 255;

        public Dot(float x, float y, float sx, float sy)
        {
            this.x = x;
            this.y = y;
            this.ySpeed = sy;
            this.xSpeed = sx;
            time = DateTime.Now;
        }
    }
}
