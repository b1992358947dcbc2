// Builds scenes in code the way the editor wires them, and runs frames on the engine stand-in.
// The engine's state is static, so tests run one at a time, each on a fresh scene and a fresh
// PlayerPrefs file.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        Engine.Reset("play");
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        Engine.Reset();
        File.Delete(PlayerPrefs.FilePath);
    }

    protected static readonly string[] Numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen" };

    protected static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    /// <summary>An object with a collider box of the given size at pos.</summary>
    protected static GameObject Box(string name, string tag, Vector3 pos, float size = 1)
    {
        GameObject go = Make(name, tag);
        go.transform.position = pos;
        go.transform.localScale = new Vector3(size, size, size);
        go.AddComponent<Collider>();
        return go;
    }

    /// <summary>Adds the script and wires every field the scene would fill in the editor and the test left empty:
    /// objects (hidden), transforms, texts, and the rigidbody of the script's own object.</summary>
    protected static T Script<T>(GameObject go = null) where T : Component
    {
        T script = (go ?? Make(typeof(T).Name)).AddComponent<T>();
        return Wire(script);
    }

    /// <summary>The game's script of that name, added and wired as Script&lt;T&gt; does.</summary>
    protected static MonoBehaviour Script(string typeName, GameObject go = null)
    {
        Type type = typeof(gameOpenFirstTIme).Assembly.GetType(typeName, true);
        return (MonoBehaviour)Wire((go ?? Make(typeName)).AddComponent(type));
    }

    /// <summary>The ball tagged Player, with its music source, collider box and rigidbody.</summary>
    protected static GameObject PlayerBall(Vector3 at)
    {
        GameObject ball = Make("ball", "Player");
        ball.transform.position = at;
        ball.AddComponent<AudioSource>();
        ball.AddComponent<Collider>();
        ball.AddComponent<Rigidbody>();
        return ball;
    }

    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(script) != null)
            {
                continue;
            }
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(script, Make(f.Name, active: false));
            }
            else if (f.FieldType == typeof(Transform))
            {
                f.SetValue(script, Make(f.Name).transform);
            }
            else if (f.FieldType == typeof(TextMeshProUGUI))
            {
                f.SetValue(script, Make(f.Name).AddComponent<TextMeshProUGUI>());
            }
            else if (f.FieldType == typeof(Text))
            {
                f.SetValue(script, Make(f.Name).AddComponent<Text>());
            }
            else if (f.FieldType == typeof(Rigidbody))
            {
                f.SetValue(script, script.GetComponent<Rigidbody>() ?? script.gameObject.AddComponent<Rigidbody>());
            }
        }
        return script;
    }

    protected static TField Field<TField>(object script, string name)
    {
        return (TField)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(script);
    }

    protected static void Set(object script, string name, object value)
    {
        script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    protected static GameObject[] Frames(int count)
    {
        return Enumerable.Range(0, count).Select(i => Make("frame" + i, active: false)).ToArray();
    }

    /// <summary>The AudioManager with the sounds the scripts play.</summary>
    protected static AudioManager Audio()
    {
        AudioManager manager = Make("AudioManager").AddComponent<AudioManager>();
        manager.sounds = new[] { "crystalss", "playerOutSound", "tadaFOrWIn" }
            .Select(n => new Sound { name = n, clip = new AudioClip(), volume = 1, pitch = 1 }).ToArray();
        return manager;
    }

    protected static bool Played(AudioManager manager, string sound)
    {
        return manager.sounds.First(s => s.name == sound).source.isPlaying;
    }

    protected static Touch Moved(float dx)
    {
        return new Touch { phase = TouchPhase.Moved, position = new Vector2(540, 960), deltaPosition = new Vector2(dx, 0) };
    }

    protected static void Frame()
    {
        Engine.Step(0.02f);
    }

    /// <summary>Runs frames until the condition holds; fails after a minute of game time.</summary>
    protected static void Until(Func<bool> condition)
    {
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < 3000, "condition not reached");
            Frame();
        }
    }

    protected static void Run(float seconds)
    {
        Engine.Run(seconds);
    }

    protected static string Scene
    {
        get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
    }

    protected static void NoScriptErrors()
    {
        Assert.Empty(Engine.Errors);
    }
}
