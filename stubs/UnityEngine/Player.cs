// Stand-in for the Unity engine: the player's frame loop, scenes, input, time, PlayerPrefs and
// Resources. The host registers the scenes and resources and reports clicks, touches and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        public static readonly List<Action> contacts = new List<Action>();
        public static Vector2? click;
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static int? level;
        static string sonHata;

        public static void Frame()
        {
            Phase("Awake", c => !c.awoken && (c.awoken = true));
            Phase("Start", c => Enabled(c) && !c.started && (c.started = true));
            // Runs once a frame here; Unity may run FixedUpdate zero or several times a frame, by
            // its fixed timestep.
            if (Time.timeScale > 0)
                Phase("FixedUpdate", Enabled);
            foreach (Action contact in contacts)
                contact();
            Phase("Update", Enabled);
            foreach (IEnumerator routine in coroutines.ToArray())
                if (!routine.MoveNext())
                    coroutines.Remove(routine);
            GUI.Reset();
            Phase("OnGUI", Enabled);
            contacts.Clear();
            click = null;
            Input.down.Clear();
            Input.up.Clear();
            if (level != null)
                Load(level.Value);
        }

        public static void Load(int index)
        {
            level = null;
            Phase("OnDestroy", c => c.awoken);
            objects.Clear();
            coroutines.Clear();
            sonHata = null;
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            Console.WriteLine("LoadLevel " + index + " " + scenes[index].Key);
            scenes[index].Value();
        }

        static bool Enabled(Component c)
        {
            return !(c is Behaviour) || ((Behaviour)c).enabled;
        }

        static void Phase(string method, Func<Component, bool> when)
        {
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (g.activeInHierarchy && when(c))
                        Call(c, method, null);
        }

        /// <summary>
        /// Skips disabled components, while Unity delivers trigger and collision messages to
        /// disabled scripts too.
        /// </summary>
        internal static bool Send(GameObject g, string method, object value)
        {
            bool alan = false;
            foreach (Component c in g.components.ToArray())
                if (g.activeInHierarchy && Enabled(c))
                    alan |= Call(c, method, value);
            return alan;
        }

        // An exception is printed, once while it repeats, and the frame goes on.
        static bool Call(Component c, string method, object value)
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                string hata = c.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message;
                if (hata != sonHata)
                    Console.WriteLine(sonHata = hata);
            }
            return true;
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;

        // The scene is replaced at the end of the frame.
        public static void LoadLevel(int index)
        {
            Player.level = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Player.scenes.FindIndex(s => s.Key == name));
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// A fixed 1/60 s scaled by timeScale; Unity measures the real frame time.
        /// </summary>
        public static float deltaTime { get { return timeScale / 60; } }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static readonly List<string> down = new List<string>();
        public static readonly List<string> up = new List<string>();

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetButtonDown(string buttonName)
        {
            return down.Contains(buttonName);
        }

        public static bool GetButtonUp(string buttonName)
        {
            return up.Contains(buttonName);
        }
    }

    // Kept in a file, a line a key, so that progress survives a restart.
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, int> Oku()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            if (File.Exists(path))
                foreach (string satir in File.ReadAllLines(path))
                    d[satir.Substring(0, satir.LastIndexOf('='))] = int.Parse(satir.Substring(satir.LastIndexOf('=') + 1));
            return d;
        }

        public static int GetInt(string key)
        {
            int value;
            Oku().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> d = Oku();
            d[key] = value;
            File.WriteAllLines(path, d.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            Object o;
            Player.resources.TryGetValue(path, out o);
            return o;
        }
    }
}
