// Stand-in for UnityEngine.PlayerPrefs: ints and strings kept in one JSON file under
// persistentDataPath, written on each change and read on first use (again after Host.Reset or
// when persistentDataPath changes).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, whose prefs also hold floats and are written at quit or by PlayerPrefs.Save,
    /// here only ints and strings exist, there is no public Save, and each set or DeleteAll
    /// rewrites the whole file.
    /// </summary>
    public sealed class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Prefs
        {
            get
            {
                string path = FilePath;
                if (prefs != null && loadedFrom == path)
                {
                    return prefs;
                }
                prefs = new Dictionary<string, object>();
                loadedFrom = path;
                if (File.Exists(path))
                {
                    foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)))
                    {
                        prefs[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? (object)pair.Value.GetInt32() : pair.Value.GetString();
                    }
                }
                return prefs;
            }
        }

        internal static void Unload() { prefs = null; }

        static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

        public static int GetInt(string key)
        {
            object value;
            return Prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return Prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
            Save();
        }
        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Save();
        }
        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }
    }
}
