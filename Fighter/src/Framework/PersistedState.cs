/*
 * Keeps game progress in static fields: the highest unlocked level, the chosen character and a
 * finished flag. These are mirrored into Android shared preferences. SetPreferences must be called
 * before any saving or restoring. Without it, SaveState, RestoreState and SaveKey do nothing,
 * GetKey returns 0, and values live only in memory. UnlockNext and SetCharacter save immediately.
 * SetLastUnlocked and SetGameFinished change memory only until the next SaveState.
 */
using Fighter.Characters;
using Android.Content;

namespace Fighter.Framework
{
    public class PersistedState
    {
       
        private static int gameFinished = 0;
        /// <summary>
        /// Starts at 1. SetLastUnlocked lifts any value below 1 up to 1, so 0 or -3 both become 1.
        /// </summary>
        private static int lastUnlocked = 1;
        private static CharacterType currentCharacter = CharacterType.Karate;
        /// <summary>
        /// The cap UnlockNext enforces. SetLastUnlocked has no upper bound.
        /// </summary>
        public const int MAX_LEVEL = 19;
        public PersistedState()
        {
            
        }

        private static ISharedPreferences mPrefs;

        public static void SetPreferences(ISharedPreferences p)
        {
            PersistedState.mPrefs = p;
        }
        public static int GetLastUnlocked()
        {
            return PersistedState.lastUnlocked;
        }

        public static void SetLastUnlocked(int v)
        {
            if (v < 1)
            {
                v = 1;
            }
            PersistedState.lastUnlocked = v;
        }

        public static void SetGameFinished()
        {
            gameFinished = 1;
        }
        public static bool IsGameFinished()
        {
            return gameFinished > 0;
        }

        /// <summary>
        /// For example, 18 becomes 19 and 19 stays 19. A value above 19 set through SetLastUnlocked
        /// is brought down to 19.
        /// </summary>
        public static void UnlockNext()
        {
            if (lastUnlocked < PersistedState.MAX_LEVEL)
            {
                lastUnlocked++;
            }
            else
            {
                lastUnlocked = PersistedState.MAX_LEVEL;
            }

            SaveState();
        }

        /// <summary>
        /// The int is cast to CharacterType without a range check.
        /// </summary>
        public static void SetCharacter(int ct)
        {
            PersistedState.currentCharacter = (CharacterType)ct;
            SaveState();
        }
        public static CharacterType GetCharacter()
        {
            return PersistedState.currentCharacter;
        }
        /// <summary>
        /// All three values are written in a single commit.
        /// </summary>
        public static void SaveState()
        {
            if (mPrefs != null)
            {
                ISharedPreferencesEditor editor = mPrefs.Edit();
               
                editor.PutInt(LevelKey(), lastUnlocked);
                editor.PutInt(CharacterKey(), (int)currentCharacter);                
                editor.PutInt(FinishedKey(), gameFinished);
            
                editor.Commit();
            }
        }

        /// <summary>
        /// Missing keys fall back to level 1, (CharacterType)1 and not finished.
        /// </summary>
        public static void RestoreState()
        {
            if (mPrefs != null)
            {
                lastUnlocked = mPrefs.GetInt(LevelKey(), 1);
                currentCharacter = (CharacterType)mPrefs.GetInt(CharacterKey(), 1);
                gameFinished = mPrefs.GetInt(FinishedKey(), 0);
            }
        }

        /// <summary>
        /// Uses the same preferences store under a caller-chosen key. GetKey returns 0 for a
        /// missing key.
        /// </summary>
        public static void SaveKey(string key, int val)
        {
            if (mPrefs != null)
            {
                var editor = mPrefs.Edit();
                editor.PutInt(key, val);
                editor.Commit();
            }
        }

        public static int GetKey(string key)
        {
            if (mPrefs != null)
            {
                return mPrefs.GetInt(key, 0);
            }
            return 0;
        }

        private static string FinishedKey()
        {
            return "gameFinished";
        }
        private static string CharacterKey()
        {
            return "character";
        }

        private static string LevelKey()
        {
            return "level";
        }
}
}
