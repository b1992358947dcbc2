// Plays the endless run on the engine stand-in: builds the play scene in code the way the editor
// wires it, runs frames at a fixed step with a steering touch until the out panel shows, then prints
// the score, the best score, the crystals saved and the scene. PlayerPrefs are saved on exit, so a
// second start shows the best score and the crystals kept from the first.
// Arguments: how far along z the block stands (default 120), how many crystals lie before it (3).
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;

static class Program
{
    static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    static TextMeshProUGUI Text(string name)
    {
        return Make(name).AddComponent<TextMeshProUGUI>();
    }

    static GameObject Box(string name, string tag, Vector3 position)
    {
        GameObject go = Make(name, tag);
        go.transform.position = position;
        go.AddComponent<Collider>();
        return go;
    }

    // Every ball slot of a follower points at the one ball of this scene, whichever BallStatus is saved.
    static void FollowBall(MonoBehaviour script, Transform ball)
    {
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Transform)))
        {
            field.SetValue(script, ball);
        }
    }

    static int Main(string[] args)
    {
        float blockZ = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 120;
        int crystals = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 3;

        Engine.Reset("play");
        Make("gameOpenFirstTIme").AddComponent<gameOpenFirstTIme>();
        AudioManager audio = Make("AudioManager").AddComponent<AudioManager>();
        audio.sounds = new[] { "crystalss", "playerOutSound" }
            .Select(n => new Sound { name = n, clip = new AudioClip { name = n }, volume = 1, pitch = 1 }).ToArray();

        GameObject ball = Make("ball", "Player");
        AudioSource music = ball.AddComponent<AudioSource>();
        ball.AddComponent<Collider>();
        ballMovingfordesktop run = ball.AddComponent<ballMovingfordesktop>();
        run.rb = ball.AddComponent<Rigidbody>();
        run.effectobjecta = Make("effect", active: false);
        run.trailssa = Make("trail");
        run.playerOutPanel = Make("playerOutPanel", active: false);
        run.playerOutPanel2 = Make("playerOutPanel2", active: false);
        run.pausePanel = Make("pausePanel", active: false);
        run.maincanvas = Make("maincanvas");
        run.textmespr = Make("textmespr", active: false);
        run.MovingIntroAnimationObject = Make("intro", active: false);
        run.CountForResumeAfterPauseAnimationObject = Make("resumeCount", active: false);
        run.audioManagerdisactive = audio.gameObject;
        run.normalscoretext = Make("normalscoretext");
        run.crystallcontainer = Make("crystallcontainer");
        run.scoreText = Text("score");
        run.scoreText2 = Text("outPanelScore");
        run.crystallscore = Text("crystals");
        run.highScore = Text("highScore");

        TIleManager track = Make("TIleManager").AddComponent<TIleManager>();
        track.tileprefabs = new[] { Make("tile", active: false) };
        FollowBall(track, ball.transform);

        GameObject cam = Make("Main Camera", "MainCamera");
        cam.transform.position = new Vector3(0, 2, -2.413f);
        cam.AddComponent<Camera>();
        cam.AddComponent<Collider>();
        FollowBall(cam.AddComponent<cameracolor>(), ball.transform);
        FollowBall(Make("airtrail").AddComponent<airtrailfolow>(), ball.transform);

        highscorescript best = Make("highscore").AddComponent<highscorescript>();
        best.highscoresee = Text("highscoresee");
        crystalseescript kept = Make("crystalsee").AddComponent<crystalseescript>();
        kept.crystalscoresee = Text("crystalscoresee");

        for (int i = 1; i <= crystals; i++)
        {
            Box("crystal" + i, "crystalss", new Vector3(0, 0, blockZ * i / (crystals + 1)));
        }
        Box("block", "playerout", new Vector3(0, 0, blockZ));

        const float step = 0.02f;
        Engine.Step(step);
        music.Play();
        Console.WriteLine("best score so far: " + best.highscoresee.text + ", crystals so far: " + kept.crystalscoresee.text);

        int frame = 0;
        while (!run.playerOutPanel.activeSelf && frame < 100000)
        {
            // A finger sliding a little right, then left, every half second.
            float dx = frame / 25 % 2 == 0 ? 5 : -5;
            Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(540, 300), deltaPosition = new Vector2(dx, 0) });
            Engine.Step(step);
            frame++;
        }
        Input.SetTouches();
        PlayerPrefs.Save();

        Console.WriteLine("score: " + run.scoreText.text);
        Console.WriteLine("best score: " + best.highscoresee.text);
        Console.WriteLine("crystals saved: " + kept.crystalscoresee.text);
        Console.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        return run.playerOutPanel.activeSelf ? 0 : 1;
    }
}
