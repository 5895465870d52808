// Stand-in for the engine, not the engine: objects, components and the frame loop, with only
// the members that the scripts and the start (host/) call. Scripts' message methods (Awake,
// OnEnable, Start, Update, OnTriggerEnter) are found by name, as the engine finds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
            {
                foreach (var script in Engine.Scripts(this))
                {
                    script.Call("OnEnable");
                }
            }
            else if (was && !activeInHierarchy)
            {
                // Going inactive only drops the coroutines; no OnDisable is called, unlike Unity,
                // which calls OnDisable on the object's enabled scripts.
                Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                // Awake runs here even when the object is inactive in the hierarchy, unlike Unity,
                // which holds Awake back until the object first becomes active.
                script.Call("Awake");
                if (activeInHierarchy) script.Call("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>().ToList();

        /// <summary>Calls the method on each script of this object, as a button click or a trigger hit.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (var script in Scripts)
            {
                received |= script.Call(methodName, value);
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        /// <summary>
        /// position is a plain stored value that ignores the parent, unlike Unity, where a child's
        /// world position moves with its parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            if (parent == null) Engine.roots.Remove(gameObject); else parent.children.Remove(this);
            parent = newParent;
            if (parent == null) Engine.roots.Add(gameObject); else parent.children.Add(this);
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public void StartCoroutine(IEnumerator routine)
        {
            // Only MoveNext is called and the yielded value is ignored, so every yield waits
            // exactly one frame; Unity honours yielded values such as WaitForSeconds.
            if (Engine.Step(routine)) Engine.coroutines.Add((this, routine));
        }

        /// <summary>Calls this script's method of that name, if it has one; an exception is logged, as the engine does.</summary>
        internal bool Call(string name, object value = null)
        {
            var type = GetType();
            if (!methods.TryGetValue((type, name), out var found))
            {
                found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).ToArray();
                methods[(type, name)] = found;
            }
            var method = found.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 0 : 1)) ?? found.FirstOrDefault();
            if (method == null) return false;
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (Exception e)
            {
                Debug.LogError(e.InnerException ?? e);
            }
            return true;
        }
    }

    /// <summary>
    /// The frame loop: the start (host/) builds a scene, then runs frames; a finished scene load
    /// clears the scene and asks <see cref="sceneLoaded"/> to build the new one.
    /// </summary>
    public static class Engine
    {
        public const int FramesPerSecond = 60;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static double now;

        public static IReadOnlyList<GameObject> Roots => roots;
        /// <summary>The name of the scene loaded last.</summary>
        public static string LoadedScene { get; private set; }
        /// <summary>Called with a scene's name once its load has finished and the old scene is gone.</summary>
        public static event Action<string> sceneLoaded;

        public static void Clear()
        {
            roots.Clear();
            invokes.Clear();
            coroutines.Clear();
            loads.Clear();
        }

        /// <summary>Runs that many seconds of frames, then saves PlayerPrefs.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * FramesPerSecond); i > 0; i--)
            {
                Frame();
            }
            PlayerPrefs.Save();
        }

        public static void Frame()
        {
            // deltaTime is fixed at timeScale/60 on every frame, unlike Unity, which measures it
            // from the real frame time.
            Time.deltaTime = Time.timeScale / FramesPerSecond;
            now += Time.deltaTime;
            var scripts = roots.ToList().SelectMany(Scripts).ToList();
            foreach (var script in scripts.Where(s => !s.started && Live(s)))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts.Where(s => s.started && Live(s)))
            {
                script.Call("Update");
            }
            foreach (var due in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                due.owner.Call(due.method);
            }
            foreach (var load in loads.ToList())
            {
                if (load.progress < 0.9f)
                {
                    load.progress = Math.Min(0.9f, load.progress + 0.3f);
                    continue;
                }
                load.isDone = true;
                Clear();
                LoadedScene = load.sceneName;
                sceneLoaded?.Invoke(load.sceneName);
                return;
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutines.Contains(coroutine)) continue;
                if (!coroutine.owner.gameObject.activeInHierarchy || !Step(coroutine.routine)) coroutines.Remove(coroutine);
            }
        }

        static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

        /// <summary>The enabled scripts under this object that are active in the hierarchy.</summary>
        internal static IEnumerable<MonoBehaviour> Scripts(GameObject root)
        {
            if (!root.activeInHierarchy) return Enumerable.Empty<MonoBehaviour>();
            var below = Enumerable.Range(0, root.transform.childCount).Select(i => root.transform.GetChild(i).gameObject);
            return root.Scripts.Where(s => s.enabled).Concat(below.ToList().SelectMany(Scripts));
        }

        internal static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }
}
