// A plain stand-in for the Unity engine, not the engine: objects, components and the frame loop that
// the scripts in src/ run on. Engine is the host's side: the start and the tests bring objects into the
// scene, feed input and run frames through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name, unlike Unity, which names it with "(Clone)"
            // appended.
            var copy = (GameObject)original.MemberwiseClone();
            copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Only GameObjects are accepted here. Unity's Destroy also takes a component and
            // removes just that component, while this cast throws for one.
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool active = true;
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here, unlike Unity, which wakes a script added to an active
            // object at once; here scripts wake only in Engine.Add.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.Time + time));
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(i => i.target == this);
        }
    }

    public static class Engine
    {
        const double Step = 0.02;
        static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        internal static bool click;
        static int frames;

        internal static double Time => frames * Step;
        public static bool Quitting { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Brings an object into the running scene and wakes its scripts.</summary>
        public static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
                Call(script, "Awake");
        }

        public static void Click() => click = true;

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Hold(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }

        public static void Frame()
        {
            frames++;
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            // Each frame runs exactly one FixedUpdate and one Update, 0.02 s apart, unlike Unity,
            // where FixedUpdate may run zero or more times per rendered frame.
            foreach (var script in Scripts().Where(s => s.started))
                Call(script, "FixedUpdate");
            foreach (var body in objects.Where(o => o.active).SelectMany(o => o.components.OfType<Rigidbody2D>()))
                body.transform.position = body.transform.position + body.velocity * (float)Step;
            foreach (var script in Scripts().Where(s => s.started))
                Call(script, "Update");
            // A small margin keeps float delays such as 0.1f on the frame they name.
            var due = invokes.Where(i => i.due <= Time + 1e-5).OrderBy(i => i.due).ToList();
            foreach (var invoke in due)
                if (invokes.Remove(invoke))
                    Call(invoke.target, invoke.method);
            objects.RemoveAll(destroyed.Contains);
            invokes.RemoveAll(i => destroyed.Contains(i.target.gameObject));
            destroyed.Clear();
            click = false;
            pressed.Clear();
        }

        /// <summary>Empties the scene and resets the scripts' statics, as a new run of the game.</summary>
        public static void Clear()
        {
            objects.Clear();
            destroyed.Clear();
            invokes.Clear();
            pressed.Clear();
            held.Clear();
            click = Quitting = false;
            frames = 0;
            PlayerPrefs.values = null;
            foreach (var type in typeof(Engine).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    field.SetValue(null, Activator.CreateInstance(field.FieldType));
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
        }
    }
}
