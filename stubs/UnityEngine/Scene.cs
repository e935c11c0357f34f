// Stand-in for the Unity engine, not Unity itself: a tiny scene of named GameObjects (active flag,
// parent and children, components, transform.position), blank placeholder assets from Resources,
// and the frame loop that calls each script's Start once and Update every frame. It holds only the
// members the game calls, plus SceneRunner, which the start program uses to run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for a destroyed object, as Unity's bool test is.</summary>
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>Copies a prefab into the scene as "NAME(Clone)", with copies of its scripts.</summary>
        public static Object Instantiate(Object original)
        {
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name + "(Clone)") { instanceNo = ++SceneRunner.instances };
            foreach (var c in prefab.components)
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            return copy;
        }

        /// <summary>Destroys at once; a GameObject goes with its children.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.parent != null) go.parent.children.Remove(go);
                else SceneRunner.roots.Remove(go);
                go.MarkDestroyed();
            }
            else if (obj != null) obj.destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal GameObject parent;
        internal readonly List<GameObject> children = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        /// <summary>Above 0 for an object made by Instantiate: the order it was made in.</summary>
        internal int instanceNo;
        public readonly Transform transform;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (inScene) SceneRunner.roots.Add(this);
        }

        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>A Renderer or TextMesh that the object lacks is added blank; other types only where added.</summary>
        public Component GetComponent(Type type)
        {
            var found = components.FirstOrDefault(type.IsInstanceOfType);
            if (found != null || (type != typeof(Renderer) && type != typeof(TextMesh))) return found;
            var blank = (Component)Activator.CreateInstance(type);
            blank.gameObject = this;
            components.Add(blank);
            return blank;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        /// <summary>
        /// A live, active object of that name, or null. A name that no live object holds is a part of
        /// a prefab whose layout is not written: it is made as a blank child of the newest live
        /// instance, unless it is a "(Clone)" name, which only Instantiate makes.
        /// </summary>
        public static GameObject Find(string name)
        {
            var named = SceneRunner.Live().Where(g => g.name == name).ToList();
            if (named.Count > 0) return named.FirstOrDefault(g => g.activeInHierarchy);
            var owner = SceneRunner.Live().Where(g => g.instanceNo > 0).OrderBy(g => g.instanceNo).LastOrDefault();
            if (owner == null || name.EndsWith("(Clone)")) return null;
            var child = new GameObject(name, false) { parent = owner };
            owner.children.Add(child);
            return child;
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            foreach (var child in children) child.MarkDestroyed();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public static class Resources
    {
        /// <summary>No assets ship: the kind is read from the folder the game keeps it in.</summary>
        public static Object Load(string path) =>
            Load(path, path.StartsWith("Textures/") ? typeof(Texture2D)
                     : path.StartsWith("Audio/") ? typeof(AudioClip) : typeof(GameObject));

        /// <summary>A blank texture or clip named by its path, or the one prefab object kept for that path.</summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(Texture2D)) return new Texture2D { name = path };
            if (type == typeof(AudioClip)) return new AudioClip { name = path };
            if (!SceneRunner.prefabs.TryGetValue(path, out var prefab))
                SceneRunner.prefabs[path] = prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
            return prefab;
        }

        /// <summary>Blank placeholders hold nothing to free.</summary>
        public static void UnloadUnusedAssets() { }
    }

    /// <summary>Not part of Unity: what the start program (the player's part) calls to run the scene.</summary>
    public static class SceneRunner
    {
        /// <summary>Game time of one frame: 1/32 s, exact in float, so time gates never drift.</summary>
        public const float FrameTime = 1f / 32;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static int instances;
        /// <summary>What Debug.Log wrote; the start program prints and clears it.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>An empty scene at time 0, with no input held and the prefs read again from their file.</summary>
        public static void Reset()
        {
            roots.Clear();
            prefabs.Clear();
            instances = 0;
            Log.Clear();
            Time.time = 0;
            Input.Clear();
            PlayerPrefs.Reload();
            Application.hasQuit = false;
        }

        /// <summary>Start for scripts not yet started, then Update, on every active object; then the clock moves on.</summary>
        public static void Frame()
        {
            var scripts = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            foreach (var s in scripts.Where(s => s && s.gameObject.activeInHierarchy)) Call(s, "Update");
            Input.EndFrame();
            Time.time += FrameTime;
        }

        static void Call(MonoBehaviour script, string method)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null) ((Action)Delegate.CreateDelegate(typeof(Action), script, m))();
        }

        internal static IEnumerable<GameObject> Live() => roots.ToList().SelectMany(Tree);

        static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.children.ToList().SelectMany(Tree));

        /// <summary>What the screen shows: each active object, indented under its parent, with its text and texture.</summary>
        public static IEnumerable<string> Screen() => roots.Where(g => g.active).SelectMany(g => Lines(g, 0));

        static IEnumerable<string> Lines(GameObject g, int depth)
        {
            var text = g.components.OfType<TextMesh>().FirstOrDefault()?.text;
            var texture = g.components.OfType<Renderer>().FirstOrDefault()?.material.mainTexture;
            var line = new string(' ', depth * 2) + g.name
                + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"")
                + (texture == null ? "" : " [" + texture.name + "]");
            return new[] { line }.Concat(g.children.Where(c => c.active).SelectMany(c => Lines(c, depth + 1)));
        }
    }
}
