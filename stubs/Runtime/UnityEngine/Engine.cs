// Stand-in for Unity's engine (not served by any registry): Time, Debug and Resources, which the host sets up.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> _prefabs = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => _prefabs.TryGetValue(path, out Object prefab) ? prefab as T : null;

        // Host side: no asset is written, so the host registers the prefab that Load returns.
        public static void Register(string path, Object prefab) => _prefabs[path] = prefab;
    }
}
