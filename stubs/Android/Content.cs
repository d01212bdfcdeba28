// Stand-in for Android's Android.Content: intents, preferences kept in a file, the assets folder
// and the activity attribute's enums.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Content
{
    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraText = "android.intent.extra.TEXT";

        private string action;
        private Android.Net.Uri data;
        private string type;
        private readonly SortedDictionary<string, string> extras = new SortedDictionary<string, string>();

        public Intent()
        {
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            this.action = action;
            data = uri;
        }

        public Intent SetAction(string a)
        {
            action = a;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent SetType(string t)
        {
            type = t;
            return this;
        }

        public override string ToString()
        {
            // Android's Intent writes "Intent { act=... }"; this stub lists action, data, type and
            // all extras in key order.
            return "action=" + action + " data=" + data + " type=" + type + " extras={" +
                string.Join(", ", extras.Select(e => e.Key + "=" + e.Value)) + "}";
        }
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    /// <summary>
    /// Integer preferences read from a file of "key=value" lines; Commit writes them back.
    /// </summary>
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string file;
        private readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public SharedPreferences(string f)
        {
            file = f;
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] kv = line.Split('=');
                    int v;
                    if (kv.Length == 2 && int.TryParse(kv[1], out v))
                    {
                        values[kv[0]] = v;
                    }
                }
            }
        }

        public int GetInt(string key, int defValue)
        {
            int v;
            return values.TryGetValue(key, out v) ? v : defValue;
        }

        /// <summary>
        /// Android's edit gives a separate editor whose changes reach GetInt only on commit; this
        /// stub returns itself, so PutInt shows at once.
        /// </summary>
        public ISharedPreferencesEditor Edit()
        {
            return this;
        }

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            values[key] = value;
            return this;
        }

        /// <summary>
        /// Android's commit gives false when writing fails; here a failed write throws instead.
        /// </summary>
        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(e => e.Key + "=" + e.Value));
            return true;
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Opens files below the app's Assets folder.
    /// </summary>
    public class AssetManager
    {
        private readonly string root;

        public AssetManager(string r)
        {
            root = r;
        }

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(root, fileName));
        }
    }
}

namespace Android.Content.PM
{
    [System.Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128
    }

    public enum LaunchMode
    {
        SingleInstance = 3
    }

    public enum ScreenOrientation
    {
        Landscape = 0
    }
}
