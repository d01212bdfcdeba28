/*
 * Keeps each level's best star rating in PersistedState, keyed by level number. Unset or
 * non-positive values read as 0, and a new rating is written only when it is higher.
 */
namespace Fighter.Framework
{
    class LevelStats
    {
        public LevelStats()
        {
        }

        public static int GetStars(int levelNumber)
        {
            int stars = PersistedState.GetKey("levelstats" + levelNumber);

            if (stars > 0)
            {
                return stars;
            }
            return 0;
        }

        public static void Update(int levelNumber, int stars)
        {
            if (GetStars(levelNumber) < stars)
            {
                PersistedState.SaveKey("levelstats" + levelNumber, stars);
            }

        }
    }
}
