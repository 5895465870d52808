// Stand-in for the engine's built-in components, its UI and its scene loading: plain data that
// the scripts set and read, with only the members that the scripts and the start (host/) call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>Every bool set so far, for the start to show.</summary>
        public IReadOnlyDictionary<string, bool> Bools => bools;

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Progress rises by 0.3 a frame to 0.9; the frame after, the scene loads.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var load = new AsyncOperation { sceneName = sceneName };
            Engine.loads.Add(load);
            return load;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float current;

        public float value
        {
            get => current;
            set => current = Mathf.Clamp01(value);
        }
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
