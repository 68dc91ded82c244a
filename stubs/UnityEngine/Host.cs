// Stand-in for the Unity engine: the host's part. It runs frames (Awake, Start before the first Update,
// Update), delivers taps, button clicks and keys, and drops the loaded objects for a fresh scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> loaded = new List<GameObject>();
        internal static bool is_quit;
        private static List<Button> clicks = new List<Button>();

        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            return loaded.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        /// Runs one frame: the clicks, then Start for new components, then Update; the input lasts one frame.
        public static void Frame(float delta_time)
        {
            Time.deltaTime = delta_time;
            foreach (Button button in clicks)
            {
                Vector3 p = ScreenPosition(button.gameObject);
                bool on_screen = p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
                if (button.gameObject.activeInHierarchy && button.enabled && on_screen) button.onClick.Invoke();
            }
            clicks.Clear();
            List<MonoBehaviour> behaviours = Behaviours().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.is_started))
            {
                if (!b.gameObject.activeInHierarchy || b.gameObject.is_destroyed) continue;
                b.is_started = true;
                b.SendMessage("Start");
            }
            foreach (MonoBehaviour b in behaviours)
                if (b.is_started && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.is_destroyed) b.SendMessage("Update");
            Input.mouse_down = false;
            Input.mouse_up = false;
            Input.keys_down.Clear();
        }

        /// A finger down (press) or up (release) at a screen point, seen by the next frame.
        public static void Touch(float x, float y, bool press)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            if (press) Input.mouse_down = true;
            else Input.mouse_up = true;
        }

        /// Screen pixels (origin bottom left) of an object, the screen's centre being world 0,0.
        public static Vector3 ScreenPosition(GameObject go)
        {
            return go.transform.position + new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        }

        /// A tap on the button in the next frame, before the Updates; only while it is active, enabled and on the screen.
        public static void Click(Button button)
        {
            clicks.Add(button);
        }

        /// A key press seen by the next frame.
        public static void PressKey(KeyCode key)
        {
            Input.keys_down.Add(key);
        }

        public static bool IsQuit()
        {
            return is_quit;
        }

        /// Drops the loaded objects and what PlayerPrefs holds in memory, as a restart does.
        public static void Reset()
        {
            loaded.Clear();
            clicks.Clear();
            is_quit = false;
            PlayerPrefs.Unload();
        }
    }
}
