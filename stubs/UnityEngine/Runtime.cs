// Stand-in for Unity's Time, Screen, Input, KeyCode, PlayerPrefs, Application and Debug (a plain
// stand-in, not a rebuild of the engine). Input reads what the host set for this frame; PlayerPrefs
// are kept in memory and in PlayerPrefs.txt in the working folder; there is no browser, so OpenURL
// prints the address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width
        {
            // A fixed size in this stub, unlike Unity, which reports the current screen or window
            // size.
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only five keys, numbered from zero in this stub; Unity's KeyCode has many more keys,
        /// with other numeric values.
        /// </summary>
        A,
        D,
        H,
        Escape,
        LeftShift
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseDown;
        internal static bool mouseHeld;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            // An axis name with no value set gives 0 in this stub, unlike Unity, which throws for
            // an axis that is not set up in the input settings.
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (string[] pair in File.ReadAllLines(FileName).Select(line => line.Split('=')).Where(pair => pair.Length == 2))
                        {
                            values[pair[0]] = int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// Ends the host's run after the current frame.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Quit");
            EngineHost.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
