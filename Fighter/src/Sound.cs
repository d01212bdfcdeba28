/*
 * A static sound bank shared across the game: Init stores the ContentManager and loads every
 * effect, and the Play methods then pick and play them. Several players choose among effects at
 * random from one shared Random, using chained rolls that make the later choices rarer. The
 * single-effect players and the punch and woosh pickers skip any effect that is still null, so
 * calls made before Init play nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Fighter
{
    /// <summary>
    /// All members are static. The empty public constructor allows instances, but they hold no
    /// state.
    /// </summary>
    public class Sound
    {
        static ContentManager content;

        static SoundEffect punchSound;
        static SoundEffect punchSound2;
        static SoundEffect punchSound3;
        static SoundEffect punchSound4;
        static SoundEffect punchSound5;
        static SoundEffect punchBlockedSound;

        static SoundEffect wooshSound1;
        static SoundEffect wooshSound2;

        static SoundEffect gongHit;
        static SoundEffect outSound;
        static SoundEffect warriorSound;

        static SoundEffect swordSound;
        static SoundEffect swordSound2;
        static SoundEffect swordSound3;
        static SoundEffect swordSound4;
        static SoundEffect starSound;

        /// <summary>
        /// One generator serves every random pick below.
        /// </summary>
        static Random random = new Random(DateTime.Now.Second);

        public Sound()
        {
        }

        /// <summary>
        /// Must run before the Play methods can produce sound. Each Load reads an asset under
        /// Sound/, and calling Init again replaces every field with assets from the given manager.
        /// </summary>
        public static void Init(ContentManager cm)
        {
            Sound.content = cm;

            punchSound = content.Load<SoundEffect>("Sound/hollywood_punch_07");
            punchSound2 = content.Load<SoundEffect>("Sound/hollywood_punch_17");
            punchSound3 = content.Load<SoundEffect>("Sound/hollywood_punch_10");
            punchSound4 = content.Load<SoundEffect>("Sound/hollywood_punch_11");
            punchSound5 = content.Load<SoundEffect>("Sound/hollywood_punch_13");
            
            outSound = content.Load<SoundEffect>("Sound/kung_fu_style_body_punch_01");

            wooshSound1 = content.Load<SoundEffect>("Sound/punch_whoosh_01");
            wooshSound2 = content.Load<SoundEffect>("Sound/punch_whoosh_07");           

            punchBlockedSound = content.Load<SoundEffect>("Sound/body_punch_04");

            gongHit = content.Load<SoundEffect>("Sound/gong_hit_07");

            warriorSound = content.Load<SoundEffect>("Sound/warrior");
            starSound = content.Load<SoundEffect>("Sound/star_spin");
            swordSound = content.Load<SoundEffect>("Sound/sword_small_clang07");
            swordSound2 = content.Load<SoundEffect>("Sound/sword_small_clang09");
            swordSound3 = content.Load<SoundEffect>("Sound/sword_small_clang15");
            swordSound4 = content.Load<SoundEffect>("Sound/sword_strike_body_stab_03");
        }
        public static void PlayWarrior()
        {
            if (warriorSound != null)
            {
                warriorSound.Play();
            }
        }
        /// <summary>
        /// Next(4) yields 0 to 3, so each of the four sword effects has a 1 in 4 chance. There is
        /// no null check here, so this depends on Init having run.
        /// </summary>
        public static void PlaySwordBlockSound()
        {
            switch (random.Next(4))
            {
                case 0:
                    swordSound.Play();
                    break;
                case 1:
                    swordSound2.Play();
                    break;
                case 2:
                    swordSound3.Play();
                    break;
                case 3:
                    swordSound4.Play();
                    break;
                default:
                    swordSound.Play();
                    break;
            }
        }

        public static void PlayStar()
        {
            if (starSound != null)
            {
                starSound.Play();
            }
        }
        public static void PlayOut()
        {
            if (outSound != null)
            {
                outSound.Play();
            }
        }
        public static void PlayGong()
        {
            if (gongHit != null)
            {
                gongHit.Play();
            }
        }

        /// <summary>
        /// Two chained rolls. The first plays wooshSound1 with a chance of 6 in 10. Otherwise a
        /// second roll plays wooshSound2 with a chance of 6 in 10, which gives 0.4 × 0.6 = 24%
        /// overall. The remaining 16% of calls play nothing.
        /// </summary>
        public static void PlayWoosh()
        {
            if ( random.Next( 10 ) >= 4 )
            {
                if (wooshSound1 != null)
                {
                    wooshSound1.Play();
                }
            }
            else if (random.Next(10) >= 4)
            {
                if (wooshSound2 != null)
                {
                    wooshSound2.Play();
                }
            }
        }

        /// <summary>
        /// Each roll passes half the time, so punchSound5 plays with chance 1/2, punchSound4 1/4
        /// and punchSound3 1/8, while punchSound and punchSound2 get 1/16 each. Once loaded, every
        /// call plays exactly one of them.
        /// </summary>
        public static void PlayPunch()
        {
            if (random.Next(10) >= 5)
            {
                if (punchSound5 != null)
                {
                    punchSound5.Play();
                }
            }
            else if (random.Next(10) >= 5)
            {
                if (punchSound4 != null)
                {
                    punchSound4.Play();
                }
            }
            else if (random.Next(10) >= 5)
            {
                if (punchSound3 != null)
                {
                    punchSound3.Play();
                }
            }
            else if (random.Next(10) >= 5)
            {
                if (punchSound != null)
                {
                    punchSound.Play();
                }
            }
            else
            {
                if(punchSound2 != null)
                {
                    punchSound2.Play();
                }
            }
        }

        public static void PlayBlockedPunch()
        {
            if (punchBlockedSound != null)
            {
                punchBlockedSound.Play();
            }
        }       
    }
}
