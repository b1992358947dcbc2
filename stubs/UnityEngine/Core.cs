/*
 * Stand-in for the engine's static services: Time, Input (touches and axes set by the host), Screen,
 * PlayerPrefs (kept in a file), Debug (to the console), Application, SceneManager and the
 * inspector attributes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }

        public static float time { get; private set; }

        public static float timeScale = 1;

        internal static void Advance(float step)
        {
            deltaTime = step * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            deltaTime = 0;
            time = 0;
            timeScale = 1;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }

        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        /// <summary>Host: the touches of the coming frames.</summary>
        public static void SetTouches(params Touch[] current)
        {
            touches = current;
        }

        /// <summary>Host: an axis value in -1 to 1, such as "Horizontal".</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void ClearAxes()
        {
            axes.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed, writable portrait sizes; in Unity Screen.width and height are read-only
        /// and follow the device.
        /// </summary>
        public static int width = 1080;

        public static int height = 1920;
    }

    /// <summary>
    /// Saved values, kept in a text file (one "key, type, value" line each). Save writes the file;
    /// the host calls it where the engine saves on quit. FilePath has a default in the user's
    /// application-data folder; setting it loads that file.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string path = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity-standin", "PlayerPrefs.txt");

        public static string FilePath
        {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(path))
                    {
                        foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                        {
                            values[f[0]] = f[1] == "int" ? (object)int.Parse(f[2], CultureInfo.InvariantCulture) : float.Parse(f[2], CultureInfo.InvariantCulture);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
            File.WriteAllLines(path, Values.Select(kv => kv.Key + "\t" + (kv.Value is int
                ? "int\t" + ((int)kv.Value).ToString(CultureInfo.InvariantCulture)
                : "float\t" + ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture))));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Only the flag is set: Step still runs frames and OnApplicationQuit is never sent,
            // whereas Unity ends the player.
            Engine.QuitRequested = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// min and max are dropped here; Unity's attribute keeps them as fields.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad is destroyed.</summary>
        public static void LoadScene(string sceneName)
        {
            // No scene content is loaded: the objects not kept are destroyed and only the name
            // changes, unlike Unity, which builds the named scene's objects.
            Engine.LoadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.ActiveScene };
        }
    }
}
