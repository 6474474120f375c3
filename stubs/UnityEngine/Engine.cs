// A stand-in for the Unity engine, which can't be had here: only the members the game's scripts call,
// and the engine's own part that the example drives: the frame loop, contacts and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { W, A, S, D, Q }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x}, {y})";
    }

    public class Object
    {
        public virtual string name { get; set; }

        // The object leaves the scene at the end of the frame.
        public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var part in original.components) copy.components.Add(part.CopyTo(copy));
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name) { this.name = name; scene.Add(this); }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Transform : Component { }
    public class Renderer : Component { public bool enabled = true; }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    /// <summary>
    /// No physics runs here, so velocity never moves anything, unlike Unity.
    /// </summary>
    public class Rigidbody2D : Component { public Vector2 velocity; }
    /// <summary>
    /// SetFloat ignores its arguments here, while Unity sets the Animator parameter.
    /// </summary>
    public class Animator : Behaviour { public void SetFloat(string name, float value) { } }
    public class TextMesh : Component { public string text; }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.released == key;
    }

    // What the engine does on its own, driven by the example.
    public static class Engine
    {
        // The setup of each scene that SceneManager.LoadScene can load, by the scene's name.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static KeyCode? released;
        internal static string loading;
        static readonly List<(GameObject, GameObject)> contacts = new List<(GameObject, GameObject)>();

        // The two objects meet in the next frame.
        public static void Contact(GameObject a, GameObject b) => contacts.Add((a, b));

        // One frame, in which the key, if any, is released.
        public static void Frame(KeyCode? key = null)
        {
            released = key;
            List<MonoBehaviour> waiting;
            while ((waiting = Scripts(s => s.enabled && !s.started)).Count > 0)
                foreach (var script in waiting)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var (a, b) in contacts)
            {
                foreach (var script in a.components.OfType<MonoBehaviour>().ToList()) Call(script, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
                foreach (var script in b.components.OfType<MonoBehaviour>().ToList()) Call(script, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
            }
            contacts.Clear();
            foreach (var script in Scripts(s => s.enabled && s.started)) Call(script, "Update");
            GameObject.scene.RemoveAll(o => o.destroyed);
            released = null;
            if (loading == null) return;
            var name = loading;
            loading = null;
            GameObject.scene.Clear();
            Scenes[name]();
        }

        static List<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> which) =>
            GameObject.scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList();

        // Start, Update and OnTriggerEnter2D are private in the scripts; what one throws goes to the console and the frame goes on.
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            try
            {
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{script.GetType().Name}.{method}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene loads at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.loading = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Dropdown : Component
    {
        /// <summary>
        /// Setting value raises no onValueChanged here, unlike Unity's Dropdown.
        /// </summary>
        public int value;
        public List<string> options = new List<string>();

        public void AddOptions(List<string> options) => this.options.AddRange(options);
    }
}
