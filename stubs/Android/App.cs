// Stand-in for Android's Android.App, Android.OS, Android.Net and Android.Runtime: these machines
// have no Android, so the host program in stubs/Host plays its part.
using System;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.App
{
    /// <summary>
    /// An activity: its preferences persist in a file, its assets come from the Assets folder beside
    /// the program, and the activities it starts are written to standard output.
    /// </summary>
    public class Activity
    {
        /// <summary>
        /// Folder of the preference files; the environment variable KUNGFU_PREFS_DIR points elsewhere.
        /// </summary>
        private static string PreferencesFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("KUNGFU_PREFS_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "KungFuLegend");
                }
                return dir;
            }
        }

        public AssetManager Assets { get; } = new AssetManager(Path.Combine(AppContext.BaseDirectory, "Assets"));

        protected virtual void OnCreate(Android.OS.Bundle bundle)
        {
        }

        protected virtual void OnPause()
        {
        }

        public ISharedPreferences GetSharedPreferences(string name, int mode)
        {
            return new SharedPreferences(Path.Combine(PreferencesFolder, name + ".prefs"));
        }

        /// <summary>
        /// Nothing opens here: the intent is written as one line.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("StartActivity " + intent);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string text;

        private Uri(string s)
        {
            text = s;
        }

        public static Uri Parse(string s)
        {
            return new Uri(s);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Java.Lang
{
    public class Exception : System.Exception
    {
    }
}
