// Stand-in for Unity's UnityEngine.PlayerPrefs (the engine can't be had here): the player's saved
// floats, kept in a small file of key=value lines.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, float> prefs = new Dictionary<string, float>();
        static string file;

        /// <summary>
        /// Reads the saved floats from path, where Save writes them. The stand-in's own, for the host.
        /// </summary>
        public static void Open(string path)
        {
            file = path;
            prefs = File.Exists(path)
                ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
                : new Dictionary<string, float>();
        }

        public static float GetFloat(string key) => prefs.TryGetValue(key, out var value) ? value : 0;

        public static void SetFloat(string key, float value) => prefs[key] = value;

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
            }
        }
    }
}
