// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events), which is not on
// this machine and is not rebuilt. It holds only the members that the game's scripts and the
// example's start call, and a player loop (PlayerLoop) that does the engine's part for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class DefaultExecutionOrder : Attribute
    {
        public int order;

        public DefaultExecutionOrder(int order)
        {
            this.order = order;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// The int overload: max is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.txt in the working folder, a "key=value" a line, so that what Save wrote
    /// is there at the next launch, as on a device.
    /// </summary>
    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invoke(this, methodName, time);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.cancelInvoke(this, methodName);
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        /// <summary>
        /// A RectTransform takes the place of the Transform, as in Unity.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform newTransform)
            {
                newTransform.parent = transform?.parent;
                components.Remove(transform);
                transform = newTransform;
            }
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
    }

    public class Transform : Component
    {
        public Transform parent;

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent = parent;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }

        public bool GetBool(string name)
        {
            return flags.TryGetValue(name, out bool value) && value;
        }

        /// <summary>
        /// Stand-in only: the names of the flags that are set, for the example's screen.
        /// </summary>
        public IEnumerable<string> trueFlags
        {
            get { return flags.Where(flag => flag.Value).Select(flag => flag.Key); }
        }
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class Sprite
    {
        public string name;
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
    }

    /// <summary>
    /// Stand-in only: the engine's part. LoadScene starts an empty scene that the MonoBehaviours
    /// added after it belong to; Start puts them in DefaultExecutionOrder, else in the order they were
    /// added, and runs Awake on each, then Start on each; Run plays frames of 1/64 s: each frame Update
    /// on each, then the Invoke calls whose time has come. Frame time follows Time.timeScale. Methods
    /// are found by name, private ones too.
    /// </summary>
    public static class PlayerLoop
    {
        public const float frameTime = 1f / 64;
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<(float time, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
        static float time;

        public static void LoadScene()
        {
            behaviours.Clear();
            invokes.Clear();
            time = 0;
        }

        internal static void add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static void invoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add((time + delay, target, method));
        }

        internal static void cancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(call => call.target == target && call.method == method);
        }

        public static void Start()
        {
            behaviours = behaviours.OrderBy(behaviour => behaviour.GetType().GetCustomAttribute<DefaultExecutionOrder>()?.order ?? 0).ToList();
            callAll("Awake");
            callAll("Start");
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / frameTime);
            for (int i = 0; i < frames; i++)
            {
                Time.deltaTime = frameTime * Time.timeScale;
                time += Time.deltaTime;
                callAll("Update");
                foreach (var due in invokes.Where(call => call.time <= time).OrderBy(call => call.time).ToList())
                {
                    invokes.Remove(due);
                    call(due.target, due.method);
                }
            }
        }

        static void callAll(string method)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                call(behaviour, method);
            }
        }

        static void call(MonoBehaviour target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.Events
{
    /// <summary>
    /// Only here so that the namespace exists for the scripts' using.
    /// </summary>
    public class UnityEvent
    {
    }
}
