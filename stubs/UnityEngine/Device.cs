// Stand-in for the Unity engine: the device side (time, screen, camera, input, sound, saved preferences,
// application, Android bridge), with only the members that the game scripts call. What a device would
// show (a sound, a URL, an Android call) is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return (Camera)Object.FindObjectOfType(typeof(Camera)); } }

        /// Screen pixels (origin bottom left) to world units, the screen's centre at 0,0.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static bool mouse_down;
        internal static bool mouse_up;
        internal static List<KeyCode> keys_down = new List<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouse_down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouse_up;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys_down.Contains(key);
        }
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Console.WriteLine("sound: " + gameObject.name);
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; }
    }

    public class Sprite : Object
    {
    }

    /// Strings kept in a plain file (key=value lines), so that a restart finds them. PLAYERPREFS_FILE
    /// points at another file.
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> prefs;

        private static string FilePath()
        {
            return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
        }

        private static Dictionary<string, string> Load()
        {
            if (prefs == null)
            {
                prefs = new Dictionary<string, string>();
                if (File.Exists(FilePath()))
                    foreach (string line in File.ReadAllLines(FilePath()).Where(l => l.Contains('=')))
                        prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
            return prefs;
        }

        /// Forgets what is in memory, as a restart does; the next call reads the file again.
        internal static void Unload()
        {
            prefs = null;
        }

        public static string GetString(string key, string default_value)
        {
            return Load().TryGetValue(key, out string value) ? value : default_value;
        }

        public static void SetString(string key, string value)
        {
            Load()[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath(), Load().Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// Calls OnApplicationQuit on the active components and ends the run.
        public static void Quit()
        {
            foreach (MonoBehaviour b in Host.Behaviours()) b.SendMessage("OnApplicationQuit");
            Host.is_quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open url: " + url);
        }
    }

    /// A Java object on the Android side; calls on it are printed with their string arguments.
    public class AndroidJavaObject : IDisposable
    {
        private string class_name;

        public AndroidJavaObject(string class_name)
        {
            this.class_name = class_name;
        }

        public void Call(string method, params object[] args)
        {
            Console.WriteLine("android: " + class_name + "." + method + " " + string.Join(" ", args.OfType<string>()));
        }

        public T Call<T>(string method, params object[] args)
        {
            Call(method, args);
            return default(T);
        }

        public void CallStatic(string method, params object[] args)
        {
            Call(method, args);
        }

        public T CallStatic<T>(string method, params object[] args)
        {
            Call(method, args);
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    /// com.unity3d.player.UnityPlayer: its static field currentActivity stands for the Android activity.
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string class_name) : base(class_name)
        {
        }

        public T GetStatic<T>(string field)
        {
            return (T)(object)new AndroidJavaObject(field);
        }
    }
}
