// Stand-in for Unity's PlayerPrefs: kept in a file in Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();
        private static string loadedFrom;

        private static string PrefsFile
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        private static void Load()
        {
            if (loadedFrom == PrefsFile)
                return;
            loadedFrom = PrefsFile;
            ints = File.Exists(PrefsFile)
                ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(PrefsFile))
                : new Dictionary<string, int>();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            Load();
            return ints.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Load();
            ints[key] = value;
        }

        public static void Save()
        {
            Load();
            // Only this call writes the file, while Unity also saves its prefs when the
            // application quits.
            File.WriteAllText(PrefsFile, JsonSerializer.Serialize(ints));
        }
    }
}
