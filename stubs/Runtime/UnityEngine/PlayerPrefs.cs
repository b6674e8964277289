// Stand-in for Unity's engine (not served by any registry): PlayerPrefs kept in memory for the process.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static string GetString(string key, string defaultValue = "") => _values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        public static void SetString(string key, string value) => _values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => _values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => _values[key] = value;
        public static void DeleteAll() => _values.Clear();
    }
}
