// Stand-in for part of the Unity engine, not Unity itself (see Object.cs and README.md).
// Engine is the stand-in's own: the host and the tests run frames and reset through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines =
            new List<(MonoBehaviour owner, IEnumerator routine)>();

        internal static List<Component> Live()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).ToList();
        }

        /// <summary>
        /// Runs one frame of the given length: Start once for each new active script, then Update,
        /// FixedUpdate, and one step of each coroutine. Time.deltaTime is the length times the
        /// time scale.
        /// </summary>
        public static void RunFrame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            List<MonoBehaviour> scripts = Live().OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && Running(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour script in scripts.Where(s => s.started && Running(s)))
                {
                    Call(script, message);
                }
            }
            var steps = coroutines.ToList();
            coroutines.Clear();
            foreach (var step in steps.Where(c => Running(c.owner) && c.routine.MoveNext()))
            {
                coroutines.Add(step);
            }
        }

        /// <summary>
        /// Destroys every object and resets the clock, the input and the scenes.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList())
            {
                go.DestroyAll();
            }
            coroutines.Clear();
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Input.axes.Clear();
            SceneManager.Reset();
        }

        private static bool Running(MonoBehaviour script)
        {
            return script != null && script.gameObject.activeInHierarchy;
        }

        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (script != null && !script.awake)
                {
                    script.awake = true;
                    Call(script, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                Awaken(child.gameObject);
            }
        }

        /// <summary>
        /// Calls a script's method by name, private ones too; the value goes to a method that
        /// takes it, and a method without a parameter is called without it.
        /// </summary>
        internal static void Call(MonoBehaviour script, string methodName, object value = null)
        {
            for (Type type = script.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public |
                             BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    bool takesValue = parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value);
                    if (method.Name != methodName || (parameters.Length != 0 && !takesValue))
                    {
                        continue;
                    }
                    try
                    {
                        method.Invoke(script, takesValue ? new[] { value } : null);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;

        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        /// <summary>
        /// Stand-in only: the host sets what an axis reads, as a device would.
        /// </summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder that the UNITY_PERSISTENT_DATA_PATH setting names, else one under the user's
        /// home; made when missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".unity-standin-saves");
                }
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class RectTransformUtility
    {
        // The canvas is a screen overlay, so a point's screen position is its x and y.
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return new Vector2(worldPoint.x, worldPoint.y);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
