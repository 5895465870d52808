// Stand-in for the engine's saved preferences: kept in PlayerPrefs.txt in the working directory,
// one "kind<TAB>key<TAB>value" line a key, so the next start continues the save.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps preferences in memory and writes them to a tab-separated text file, unlike Unity,
    /// which keeps them in the registry or a platform preferences file; setters only mark them
    /// dirty, and only Save or DeleteAll writes the file.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, object> values = Load();
        static bool dirty;

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            values.Clear();
            dirty = true;
            Save();
        }

        public static void Save()
        {
            if (!dirty) return;
            File.WriteAllLines(FileName, values.Select(v => v.Value switch
            {
                int i => "i\t" + v.Key + "\t" + i.ToString(CultureInfo.InvariantCulture),
                float f => "f\t" + v.Key + "\t" + f.ToString("R", CultureInfo.InvariantCulture),
                _ => "s\t" + v.Key + "\t" + v.Value
            }));
            dirty = false;
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            dirty = true;
        }

        static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            if (!File.Exists(FileName)) return loaded;
            foreach (var parts in File.ReadAllLines(FileName).Select(line => line.Split('\t', 3)).Where(p => p.Length == 3))
            {
                loaded[parts[1]] = parts[0] switch
                {
                    "i" => int.Parse(parts[2], CultureInfo.InvariantCulture),
                    "f" => float.Parse(parts[2], CultureInfo.InvariantCulture),
                    _ => parts[2]
                };
            }
            return loaded;
        }
    }
}
