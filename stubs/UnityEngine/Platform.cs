// Stand-in for the Unity engine, not Unity itself: input, clock, random numbers, PlayerPrefs (kept
// in a file), the log and the application and screen settings that the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static string pointedAt;
        static bool held, wasHeld;
        static KeyCode released;

        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
        public static bool GetKeyUp(KeyCode key) => key == released;

        /// <summary>Not part of Unity: the start program puts the pointer over an object and holds or lets go of the button.</summary>
        public static void Point(string objectName, bool pressed)
        {
            pointedAt = objectName;
            held = pressed;
        }

        /// <summary>Not part of Unity: a key is let go of during the next frame.</summary>
        public static void ReleaseKey(KeyCode key) => released = key;

        internal static void EndFrame()
        {
            wasHeld = held;
            released = KeyCode.None;
        }

        internal static void Clear()
        {
            pointedAt = null;
            held = wasHeld = false;
            released = KeyCode.None;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);

        public static void InitState(int seed) => source = new System.Random(seed);
    }

    public static class PlayerPrefs
    {
        /// <summary>Not part of Unity: the file the prefs are kept in, one "key TAB value" a line.</summary>
        public static string path = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = !File.Exists(path) ? new Dictionary<string, int>()
                        : File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]));
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + p.Value));

        internal static void Reload() => values = null;
    }

    public static class Debug
    {
        public static void Log(object message) => SceneRunner.Log.Add(message?.ToString());
    }

    public static class Application
    {
        public static string bundleIdentifier => "com.standin.s35";

        /// <summary>Chinese where the LANG environment variable starts with "zh", else English.</summary>
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("zh") ? SystemLanguage.Chinese : SystemLanguage.English;

        /// <summary>Not part of Unity: set by Quit; the start program ends when it sees it.</summary>
        public static bool hasQuit { get; internal set; }

        public static void Quit() => hasQuit = true;
    }

    public static class Screen
    {
        public static int sleepTimeout;
        public static bool autorotateToPortrait, autorotateToLandscapeRight, autorotateToPortraitUpsideDown;
        public static int width, height;
        public static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
