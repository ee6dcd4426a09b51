// Stand-in for Unity: the engine's static services (time, input, random, saved settings, log, quit).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum KeyCode { Backspace, P, UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Unlike Unity's float Range, which includes max, this stub never returns max, since
        /// NextDouble stays below 1.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key) => floats.TryGetValue(key, out float value) ? value : 0;
        public static void SetFloat(string key, float value) => floats[key] = value;
        public static bool HasKey(string key) => floats.ContainsKey(key);
        public static void DeleteAll() => floats.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitAsked;

        /// <summary>
        /// Unity's Quit closes the player; this stub only sets a flag that the tests read.
        /// </summary>
        public static void Quit() => quitAsked = true;
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeFieldAttribute : System.Attribute
    {
    }

    public class Sprite : Object
    {
    }
}
