// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform,
// with only the members that the game scripts call. Host.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Host.loaded.ToList())
            {
                if (!go.activeInHierarchy) continue;
                Component found = go.components.FirstOrDefault(c => type.IsInstanceOfType(c));
                if (found != null) return found;
            }
            return null;
        }

        /// Copies the GameObject with its components and children; the copy keeps the original's active state.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy((GameObject)original, null);
            copy.transform.position = position;
            copy.Activate();
            return copy;
        }

        private static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.active_self = original.active_self;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            ((RectTransform)copy.transform).rect = ((RectTransform)original.transform).rect;
            // Only public instance fields are copied here, while Unity also copies private fields
            // marked SerializeField.
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)Activator.CreateInstance(c.GetType());
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(clone, field.GetValue(c));
                copy.Attach(clone);
            }
            foreach (Transform child in original.transform.children.ToList())
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        /// <summary>
        /// Destruction takes effect at once in this stub, while Unity delays it until after the
        /// current frame's updates.
        /// </summary>
        public static void DestroyObject(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.transform.SetParent(null);
            foreach (GameObject each in go.Subtree().ToList())
            {
                each.is_destroyed = true;
                Host.loaded.Remove(each);
            }
        }

        /// <summary>
        /// Does nothing in this stub, while Unity keeps the object alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        internal bool active_self = true;
        internal bool is_destroyed;
        internal List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Attach(transform);
            Host.loaded.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components) AddComponent(type);
        }

        public bool activeSelf { get { return active_self; } }

        public bool activeInHierarchy
        {
            get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// Finds an active object by name; "A/B" finds B whose parent is A.
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            foreach (GameObject go in Host.loaded)
            {
                if (!go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = names.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == names[i])
                {
                    t = t.parent;
                    i--;
                }
                if (i < 0) return go;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (activeInHierarchy) component.Awake();
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public void SetActive(bool value)
        {
            active_self = value;
            Activate();
        }

        /// Runs Awake on the components that are active in the hierarchy for the first time.
        internal void Activate()
        {
            foreach (GameObject go in Subtree().Where(g => g.activeInHierarchy).ToList())
                foreach (Component c in go.components.ToList()) c.Awake();
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject go in child.gameObject.Subtree()) yield return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void Awake()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        private static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        private bool is_awake;
        internal bool is_started;

        public bool useGUILayout { get; set; }

        internal override void Awake()
        {
            if (is_awake) return;
            is_awake = true;
            SendMessage("Awake");
        }

        /// Calls the message method by name, private ones declared in a base class too.
        internal void SendMessage(string method)
        {
            string key = GetType().FullName + "." + method;
            if (!messages.TryGetValue(key, out MethodInfo info))
            {
                for (Type type = GetType(); info == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = info;
            }
            if (info != null) info.Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }

        /// The parent's position plus the local position (no rotation or scale).
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// The local position is kept, so the world position changes, unlike Unity's SetParent,
        /// which by default keeps the world position.
        /// </summary>
        public void SetParent(Transform new_parent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = new_parent;
            if (parent != null) parent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetSiblingIndex(int index)
        {
            parent.children.Remove(this);
            parent.children.Insert(Math.Min(Math.Max(index, 0), parent.children.Count), this);
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect { get; set; }
    }
}
