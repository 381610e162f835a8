// A stand-in for the Unity engine's PlayerPrefs: kept in memory and written to a file in
// Application.persistentDataPath by Save, as the engine does when the app quits; a launch reads
// what the last one saved.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static store prefs;

        static string file
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        static store data
        {
            get
            {
                if (prefs == null)
                {
                    prefs = File.Exists(file) ? JsonSerializer.Deserialize<store>(File.ReadAllText(file)) : new store();
                }
                return prefs;
            }
        }

        // Forgets what is in memory, so the next read loads the file.
        internal static void reload()
        {
            prefs = null;
        }

        public static void SetInt(string key, int value)
        {
            DeleteKey(key);
            data.ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            DeleteKey(key);
            data.floats[key] = value;
        }

        public static void SetString(string key, string value)
        {
            DeleteKey(key);
            data.strings[key] = value ?? "";
        }

        public static int GetInt(string key)
        {
            return data.ints.TryGetValue(key, out int v) ? v : 0;
        }

        public static float GetFloat(string key)
        {
            return data.floats.TryGetValue(key, out float v) ? v : 0;
        }

        public static string GetString(string key)
        {
            return data.strings.TryGetValue(key, out string v) ? v : "";
        }

        public static bool HasKey(string key)
        {
            return data.ints.ContainsKey(key) || data.floats.ContainsKey(key) || data.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            data.ints.Remove(key);
            data.floats.Remove(key);
            data.strings.Remove(key);
        }

        public static void DeleteAll()
        {
            prefs = new store();
        }

        /// <summary>
        /// Unity also writes its prefs by itself when the app quits; in this stub nothing reaches
        /// the file unless Save is called.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(file, JsonSerializer.Serialize(data));
        }
    }
}
