// Stand-in for the Unity engine's device side (namespace UnityEngine), not the engine itself: time, input,
// screen, application, the iPhone calls, saved settings, resources and the debug log, in the plain way that
// shared/DESIGN.md sets out. Only what the game's scripts and the player call is here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, timeScale = 1;
        public static int frameCount;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>Set by the player (or a test) before each frame. The first touch also moves and presses the mouse.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static DeviceOrientation deviceOrientation;
        static bool mouseHeld, mouseDown;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static int touchCount => touches.Length;
        public static bool anyKey => mouseHeld || keys.Count > 0;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        public static void SetTouch(TouchPhase phase, float x, float y)
        {
            touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
            SetMouse(x, y, phase != TouchPhase.Ended && phase != TouchPhase.Canceled);
        }

        public static void SetMouse(float x, float y, bool held)
        {
            mousePosition = new Vector3(x, y, 0);
            mouseDown = held && !mouseHeld;
            mouseHeld = held;
        }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held) keys.Add(key); else keys.Remove(key);
        }

        public static void Release()
        {
            touches = new Touch[0];
            mouseHeld = mouseDown = false;
        }

        internal static void Reset()
        {
            Release();
            keys.Clear();
            mousePosition = Vector3.zero;
            deviceOrientation = DeviceOrientation.Unknown;
        }
    }

    public static class Screen
    {
        public static int width = 960, height = 640;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        /// <summary>The level is built at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void Quit()
        {
            if (!Engine.quit) Engine.Print("quit");
            Engine.quit = true;
        }
    }

    /// <summary>The iPhone calls only record what they are told.</summary>
    public static class iPhone
    {
        public static readonly List<string> noBackupFlags = new List<string>();
        public static void SetNoBackupFlag(string path) => noBackupFlags.Add(path);
    }

    public static class iPhoneSettings
    {
        public static iPhoneGeneration generation;
    }

    public static class iPhoneKeyboard
    {
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
    }

    /// <summary>Saved settings in a plain text file of key=value lines.</summary>
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        public static int GetInt(string key) =>
            Read().TryGetValue(key, out var value) && int.TryParse(value, out var i) ? i : 0;

        public static void SetInt(string key, int value)
        {
            var all = Read();
            all[key] = value.ToString();
            File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, string> Read() =>
            File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1])
                              : new Dictionary<string, string>();
    }

    /// <summary>
    /// Reads Resources/ beside the program. A .prefab file lists, a line each, "tag NAME", "component TYPE..."
    /// and "child PATH [TYPE...]"; a .anim file holds the clip's length in seconds; a sound or texture is empty.
    /// </summary>
    public static class Resources
    {
        public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string name, Type type)
        {
            var asset = Load(name);
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        public static Object Load(string name)
        {
            if (loaded.TryGetValue(name, out var asset)) return asset;
            var dir = Path.Combine(folder, Path.GetDirectoryName(name));
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(name) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            var shortName = Path.GetFileName(name);
            switch (Path.GetExtension(file))
            {
                case ".prefab": asset = Prefab(shortName, File.ReadAllLines(file)); break;
                case ".anim": asset = new AnimationClip { name = shortName, length = float.Parse(File.ReadAllText(file).Trim(), System.Globalization.CultureInfo.InvariantCulture) }; break;
                case ".png": asset = new Texture { name = shortName }; break;
                default: asset = new AudioClip { name = shortName }; break;
            }
            return loaded[name] = asset;
        }

        static GameObject Prefab(string name, string[] lines)
        {
            var root = Engine.Prefab(name);
            foreach (var words in lines.Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 1))
            {
                var target = root;
                var types = words.Skip(1);
                if (words[0] == "tag") { root.tag = words[1]; continue; }
                if (words[0] == "child")
                {
                    foreach (var part in words[1].Split('/'))
                    {
                        var child = target.transform.Find(part);
                        if (child == null) { child = Engine.Prefab(part).transform; child.parent = target.transform; }
                        target = child.gameObject;
                    }
                    types = words.Skip(2);
                }
                foreach (var type in types)
                    target.AddComponent(AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.Name == type && typeof(Component).IsAssignableFrom(t)));
            }
            return root;
        }

        public static void UnloadUnusedAssets() { }
    }

    /// <summary>The engine's console: standard error, apart from what the player prints.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
