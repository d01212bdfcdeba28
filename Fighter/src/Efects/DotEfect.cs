/*
 * Spawns and animates short bursts of small dot sprites at a point. Each burst starts with 3 to 6
 * dots thrown sideways and upward, which then fall under a constant pull while their brightness
 * fades. All bursts live in one static list: Add appends to it, UpdateAll moves each burst and
 * drops it once every dot has passed y = 300, and DrawAll draws the list in one scaled SpriteBatch
 * pass. The dot texture is loaded on the first Draw and cached in a static field until
 * ResetTexture clears it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Fighter.Characters;
using Fighter.Framework;

namespace Fighter.Efects
{
    class DotEfect
    {
        /// <summary>
        /// One generator shared by every burst, so bursts created in the same frame still get
        /// different patterns.
        /// </summary>
        static Random r = new Random();
        public static void ResetTexture()
        {
            // Draw reloads the texture when this is null, so clearing it here forces a fresh load
            // on the next draw.
            dotTxt = null;
        }
        static Texture2D dotTxt;        
        /// <summary>
        /// Every live burst; UpdateAll removes bursts from this list and DrawAll reads it.
        /// </summary>
        static List<DotEfect> all = new List<DotEfect>();
        /// <summary>
        /// How many dots of this burst have passed y = 300; the burst is finished when this reaches
        /// dots.Count.
        /// </summary>
        private int doneCount = 0;
        List<Dot> dots = new List<Dot>();
        public DotEfect(int x, int y)
        {
            // r.Next(4) yields 0 to 3, so a burst has 3 to 6 dots.
            int count = 3 + r.Next(4);
            for (int i = 0; i < count; i++)
            {
                // Horizontal speed is 0.03 times 0..9, so 0 to 0.27 pixels per ms; r.Next(10) > 5
                // holds for 6..9, which flips it to the left 4 times in 10.
                float xfactor = 0.03f * (r.Next(10));
                if (r.Next(10) > 5)
                    xfactor = -1 * xfactor;
                // Vertical speed is 0 to -0.4 in steps of 0.08; negative values move the dot up
                // the screen at first.
                float yfactor = -0.08f * (r.Next(6));
                Dot dot = new Dot(x, y, xfactor, yfactor);
                dots.Add(dot);
            }
        }

        public static void Add(int x, int y)
        {
            all.Add(new DotEfect(x, y));
        }

        public static void UpdateAll(GameTime gt)
        {
            int i = 0;
            // Index-based loop so bursts can be removed mid-pass; i advances only when nothing was
            // removed at that index.
            while(i < all.Count)
            {
                DotEfect b = all[i];
                b.Update(gt);
                if (b.doneCount >= b.dots.Count)
                    all.RemoveAt(i);
                else i++;
            }
        }
        public static void DrawAll(SpriteBatch sp)
        {
            // The sixth null leaves the default blend state, and the last argument applies the
            // game's scale matrix to every dot.
            sp.Begin(SpriteSortMode.Deferred, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);
            foreach (DotEfect dot in all)
                dot.Draw(sp);
            sp.End();
        }
        public void Update(GameTime gt)
        {
            foreach (Dot d in dots)
            {
                d.x += (float)(d.xSpeed * gt.ElapsedGameTime.TotalMilliseconds);
                d.y += (float)(d.ySpeed * gt.ElapsedGameTime.TotalMilliseconds);
                // Speed is integrated before gravity is added, so a dot thrown at -0.4 first rises
                // and then falls back, as ySpeed grows by 0.001 per elapsed ms.
                d.ySpeed += (float)(0.001 * gt.ElapsedGameTime.TotalMilliseconds);
                // The done flag makes each dot count once toward doneCount, even though it keeps
                // moving after it passes 300.
                if (d.y > 300 && !d.done)
                {
                    doneCount++;
                    d.done = true;
                }
                if (d.alpha > 0)
                    d.alpha = d.alpha - System.DateTime.Now.Subtract(d.time).Milliseconds / 10;
                if (d.alpha < 0)
                    d.alpha = 0;
                
            }
        }

        public void Draw(SpriteBatch sp)
        {
            if(dotTxt == null)
                dotTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Efects/Dot");
            foreach (Dot d in dots)
            {
                Color c = Color.White;
                // Setting R, G and B equal to A darkens the dot as it fades, which matches
                // premultiplied-alpha blending.
                c.A = (byte)(d.alpha);
                c.R = c.A;
                c.G = c.A;
                c.B = c.A;
                sp.Draw(dotTxt, new Vector2(d.x, d.y), c);
            }
        }
    }
}
