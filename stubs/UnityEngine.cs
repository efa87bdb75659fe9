// Stand-in for the Unity engine: not Unity, only the members the game's scripts and the start call,
// with a plain player loop, scene loader and a text renderer (Engine) doing the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;
        internal IEnumerator coroutine;

        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform target)
        {
            parent = target;
            target.children.Add(this);
            Engine.roots.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was) Engine.Enable(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (!Engine.loading && activeInHierarchy) Engine.Wake(component);
            return component;
        }
    }

    public class Sprite : Object { }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        internal bool ready;
        internal string scene;
    }

    public static class Time { public static float timeScale = 1; }

    public static class AudioListener { public static bool pause; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Mathf { public static int RoundToInt(float f) => (int)Math.Round(f); }

    public enum KeyCode { Z }

    public static class Input { public static bool GetKeyDown(KeyCode key) => false; }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        public static void Quit()
        {
            Console.WriteLine("Application quit");
            Engine.quit = true;
        }
    }

    /// <summary>The engine's part: scenes, the player loop and the renderer.</summary>
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quit;
        internal static List<GameObject> roots = new List<GameObject>();
        internal static string scene;
        internal static bool loading;
        public static AsyncOperation pending;

        public static IEnumerable<Component> All() => roots.ToList().SelectMany(Tree);

        private static IEnumerable<Component> Tree(GameObject g) =>
            g.components.Concat(g.transform.children.SelectMany(t => Tree(t.gameObject)));

        internal static void Load(string name)
        {
            // A destroyed component has no GameObject left, as in Unity.
            foreach (Component c in roots.Where(g => !g.kept).SelectMany(Tree).ToList())
            {
                if (c.awoken) Call(c, "OnDestroy");
                c.gameObject = null;
            }
            roots.RemoveAll(g => !g.kept);
            int first = roots.Count;
            scene = name;
            loading = true;
            scenes[name]();
            loading = false;
            foreach (GameObject g in roots.Skip(first).ToList()) Enable(g);
        }

        internal static void Enable(GameObject g)
        {
            if (loading || !g.activeInHierarchy) return;
            foreach (Component c in g.components.ToList()) Wake(c);
            foreach (Transform child in g.transform.children.ToList()) Enable(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            Call(c, "OnEnable");
        }

        /// <summary>Calls a message method the way Unity finds it: by name, the most derived, private included.</summary>
        private static object Call(Component c, string method)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return m.Invoke(c, null);
            }
            return null;
        }

        private static void Step(Component c)
        {
            if (!c.coroutine.MoveNext()) c.coroutine = null;
        }

        public static void Frame()
        {
            if (pending != null && pending.ready)
            {
                AsyncOperation done = pending;
                pending = null;
                Load(done.scene);
                done.isDone = true;
            }
            List<Component> fresh;
            while ((fresh = All().Where(c => !c.started && c.gameObject.activeInHierarchy).ToList()).Count > 0)
                foreach (Component c in fresh.Where(c => c.gameObject.activeInHierarchy))
                {
                    c.started = true;
                    if (Call(c, "Start") is IEnumerator routine)
                    {
                        c.coroutine = routine;
                        Step(c);
                    }
                }
            List<Component> live = All().Where(c => c.gameObject.activeInHierarchy).ToList();
            foreach (Component c in live) Call(c, "Update");
            foreach (Component c in live)
                if (c.coroutine != null && !(c.coroutine.Current is AsyncOperation op && !op.isDone)) Step(c);
            if (pending == null) return;
            pending.ready = pending.progress >= 0.9f;
            pending.progress = Math.Min(0.9f, pending.progress + 0.3f);
        }

        /// <summary>The renderer: the screen, then each active Text and Image under it, as text.</summary>
        public static string Render(string screen, GameObject root, bool music) =>
            $"[{screen}] music {(music ? "on" : "off")}, listener {(AudioListener.pause ? "paused" : "on")}\n" + Print(root, root.name);

        private static string Print(GameObject g, string path) =>
            string.Concat(g.components.Select(c => c is UI.Text t ? $"  {path}: \"{t.text}\"\n"
                : c is UI.Image i ? $"  {path}: " + (i.sprite != null ? "sprite " + i.sprite.name : "fill " + i.fillAmount) + "\n" : ""))
            + string.Concat(g.transform.children.Where(k => k.gameObject.activeSelf).Select(k => Print(k.gameObject, path + "/" + k.gameObject.name)));
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1;
        public Sprite sprite;
    }

    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.pending = new AsyncOperation { scene = sceneName };

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}

// Unity Ads: GameOver names its namespace and uses nothing in it.
namespace UnityEngine.Advertisements { }
