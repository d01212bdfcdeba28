/*
 * Keeps a rolling window of the last four hits, each with its damage value and time, and turns
 * quick sequences into bonus values. Each combo getter checks the newest hit and marks it used
 * when it pays out. Once any getter claims a hit, the others return 0 until Add records another,
 * so the order in which callers query them decides which combo wins.
 */
using System;
using System.Collections.Generic;

namespace Fighter.Characters
{
    class Damage
    {
        public Damage(int v, DateTime t)
        {
            val = v;
            time = t;
        }

        public int val;
        public DateTime time;
        /// <summary>
        /// Set when a combo pays out on this hit, so the hit is not counted twice.
        /// </summary>
        public bool used = false;
    
    
    }
    
    public class ComboCounter
    {
        List<Damage> strikes = new List<Damage>();

        public ComboCounter()
        {
        }

        public void Add(int v)
        {
            strikes.Add(new Damage(v, DateTime.Now));
            // Drops the oldest hit once a fifth one arrives, so the count never exceeds four.
            if (strikes.Count > 4) strikes.RemoveAt(0);

        
        }

        public void Clear()
        {
            strikes.Clear();
        }

        /// <summary>
        /// Two-hit combo: the last two hits must be less than 800 ms apart. The bonus is
        /// their sum divided by 4, so hits of 5 and 6 give 2.75.
        /// </summary>
        public float GetCombo2()
        {
            // These checks compare the newest hits, so the combo that the last hit closes counts.
            int n = strikes.Count;
            if (n >= 2)
            {
                if ((strikes[n - 1].time.Subtract(strikes[n - 2].time)).TotalMilliseconds < 800 && !strikes[n - 1].used)
                {
                    strikes[n - 1].used = true;
                    return ((strikes[n - 1].val + strikes[n - 2].val) / 4f);
                }
                

            }

                return (0f);
        }

        /// <summary>
        /// Three hits within 1500 ms, from oldest to newest, pay their average; for example, 5, 6
        /// and 4 give 5.
        /// </summary>
        public float GetCombo3()
        {
            int n = strikes.Count;
            if (n >= 3)
            {

                if ((strikes[n - 1].time.Subtract(strikes[n - 3].time)).TotalMilliseconds < 1500 && !strikes[n - 1].used)
                {
                    strikes[n - 1].used = true;
                    return ((strikes[n - 1].val + strikes[n - 2].val + strikes[n - 3].val) / 3f);
                }
            }

            return (0f);
        }

        /// <summary>
        /// The window is capped at four, so index 3 is the newest hit and index 0 the oldest. Four
        /// hits within 2000 ms pay half their sum; for example, 5 + 6 + 4 + 5 = 20 gives 10.
        /// </summary>
        public float GetCombo4()
        {
            if (strikes.Count >= 4)
            {
                if ((strikes[3].time.Subtract(strikes[0].time)).TotalMilliseconds < 2000 && !strikes[3].used)
                {
                    strikes[3].used = true;
                    return ((strikes[3].val + strikes[2].val + strikes[1].val + strikes[0].val) / 2f);
                }
            }

            return (0f);
        }

    }
}
