// The endless run, the endless track, following the chosen ball.
using System;
using Object = UnityEngine.Object;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : SceneTest
{
    /// <summary>
    /// Built by the first Ball call and kept, so that Played can later ask the same manager's
    /// sources whether a sound is playing.
    /// </summary>
    AudioManager audio;

    /// <summary>
    /// Makes sure an AudioManager exists before the ball, so that sounds played during the run can
    /// be found. It then returns a Player-tagged ball at the given point, which is the origin by
    /// default.
    /// </summary>
    GameObject Ball(Vector3 at = default(Vector3))
    {
        audio = audio ?? Audio();
        return PlayerBall(at);
    }

    ballMovingfordesktop Runner()
    {
        ballMovingfordesktop run = Script<ballMovingfordesktop>(Ball());
        run.normalscoretext.SetActive(true);
        run.crystallcontainer.SetActive(true);
        return run;
    }

    [Fact]
    public void TheBallRunsAtSevenAndSteersWithAMovingTouchOnlyWhileNoPanelShows()
    {
        ballMovingfordesktop run = Runner();
        Run(1);
        // One second at a speed of 7 brings z to 7, checked to two decimals.
        Assert.Equal(7f, run.transform.position.z, 2);

        // A Moved touch with a 100 px delta shifts x to 0.23. The Stationary touch below, with the
        // same delta, must leave x there, so only a moving finger steers.
        Input.SetTouches(Moved(100));
        Frame();
        Assert.Equal(0.23f, run.transform.position.x, 4);
        Input.SetTouches(new Touch { phase = TouchPhase.Stationary, deltaPosition = new Vector2(100, 0) });
        Frame();
        Assert.Equal(0.23f, run.transform.position.x, 4);

        // Each panel is shown on its own and hidden again before the next one. While it shows, the
        // ball must not gain any z for half a second.
        foreach (GameObject panel in new[] { run.MovingIntroAnimationObject, run.CountForResumeAfterPauseAnimationObject, run.pausePanel })
        {
            panel.SetActive(true);
            float z = run.transform.position.z;
            Run(0.5f);
            Assert.Equal(z, run.transform.position.z);
            panel.SetActive(false);
        }
        NoScriptErrors();
    }

    [Fact]
    public void EveryThreeUnitsScoreAndLevelsRaiseTheSpeed()
    {
        ballMovingfordesktop run = Runner();
        // After the first frame the score already reads 1, so a point is counted at z 0.
        Frame();
        Assert.Equal("1", run.scoreText.text);
        Until(() => run.scoreText.text == "9");
        Assert.Equal("9", run.scoreText2.text);
        // Points at z 0, 3, …, 24 make nine, which matches the text reaching 9 at z 24.
        Assert.Equal(24f, run.transform.position.z, 0); // score 9 at z 24

        float[] speeds = { 9, 10, 11 };
        string[] levelScores = { "10", "20", "40" };
        // Until runs synchronously inside each pass, so the lambda reads the current i. At each
        // level score, one 0.02 s frame must cover speed × 0.02. For example, score 10 expects
        // speed 9, which is 0.18 units.
        for (int i = 0; i < 3; i++)
        {
            Until(() => run.scoreText.text == levelScores[i]);
            float z = run.transform.position.z;
            Frame();
            Assert.Equal(speeds[i] * 0.02f, run.transform.position.z - z, 4);
        }
    }

    [Fact]
    public void TheLevelStopsRisingAtFourteen()
    {
        ballMovingfordesktop run = Runner();
        // 41000 half-second steps give a point per step, enough for the level to climb to its cap.
        for (int i = 0; i < 41000; i++)
        {
            Engine.Step(0.5f); // 3.5 units or more a frame: one point a frame
        }
        // The level is private and is read by reflection through Field.
        Assert.Equal(14, Field<int>(run, "difficultyLevel"));
        float z = run.transform.position.z;
        Engine.Step(0.5f);
        // At the cap, one 0.5 s step must cover 10.5 units, which is a speed of 21.
        Assert.Equal(21 * 0.5f, run.transform.position.z - z, 2);
    }

    [Fact]
    public void CrystalsAreCollectedAndAPlayerOutEndsTheRun()
    {
        // Starting from 5 stored crystals shows that the run adds to the total (5 + 2 = 7) rather
        // than replacing it.
        PlayerPrefs.SetInt("crystalss", 5);
        ballMovingfordesktop run = Runner();
        // Crystals lie at z 3 and z 6. The playerout block at z 12 ends the run after both are
        // passed.
        GameObject[] crystals = { Box("c1", "crystalss", new Vector3(0, 0, 3)), Box("c2", "crystalss", new Vector3(0, 0, 6)) };
        Box("block", "playerout", new Vector3(0, 0, 12));
        run.trailssa.transform.localScale = Vector3.one;

        Until(() => run.playerOutPanel2.activeSelf);
        // Destroyed Unity objects compare equal to null, so this proves both crystals were
        // removed.
        Assert.True(crystals.All(c => c == null));
        Assert.True(Played(audio, "crystalss") && Played(audio, "playerOutSound"));
        Assert.Equal("2", run.crystallscore.text);
        Assert.Equal(7, PlayerPrefs.GetInt("crystalss"));
        Assert.Equal(4f, PlayerPrefs.GetFloat("HighScore")); // z 11 reached: points at 0, 3, 6, 9
        Assert.Equal("4", run.highScore.text);
        // At player out the ball and trail shrink to zero, z is frozen, the effect object shows
        // and the score HUD hides.
        Assert.Equal(Vector3.zero, run.transform.localScale);
        Assert.Equal(Vector3.zero, run.trailssa.transform.localScale);
        Assert.Equal(RigidbodyConstraints.FreezePositionZ, run.rb.constraints);
        Assert.True(run.effectobjecta.activeSelf);
        Assert.False(run.normalscoretext.activeSelf || run.crystallcontainer.activeSelf);
        Assert.False(run.playerOutPanel.activeSelf);

        // The music is started by hand. After 0.9 s it plays at volume 0.15, it has stopped by 1.1
        // s, and the out panel appears by 2.1 s. Throughout, the ball keeps its z.
        float z = run.transform.position.z;
        AudioSource music = run.GetComponent<AudioSource>();
        music.Play();
        Run(0.9f);
        Assert.Equal(0.15f, music.volume);
        Assert.True(music.isPlaying);
        Assert.False(run.playerOutPanel.activeSelf);
        Run(0.2f);
        Assert.False(music.isPlaying);
        Run(1f);
        Assert.True(run.playerOutPanel.activeSelf);
        Assert.Equal(z, run.transform.position.z);
        Assert.Equal(7, PlayerPrefs.GetInt("crystalss")); // counted once
        NoScriptErrors();
    }

    [Fact]
    public void AnUnbeatenBestIsKeptAndTheNewBestWordFollowsScorePlusNine()
    {
        // A stored best of 12 is above anything this run can score.
        PlayerPrefs.SetFloat("HighScore", 12);
        ballMovingfordesktop run = Runner();
        Box("block", "playerout", new Vector3(0, 0, 12));
        Frame();
        Assert.Equal("12", run.highScore.text);
        // While the score is below 3, the new-best flag must stay 0 on every frame.
        while (run.scoreText.text != "3")
        {
            Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("newHighscoreWordShow"));
        }
        // Score 4 needs z 9, which is about 0.43 s beyond z 6 at speed 7. These three frames (0.06
        // s) therefore stay at score 3.
        Frame();
        Frame();
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("newHighscoreWordShow")); // 3 + 9 is not past 12
        Until(() => run.scoreText.text == "4");
        // 4 + 9 = 13 is past 12, so the flag is set as soon as the score reaches 4.
        Assert.Equal(1, PlayerPrefs.GetInt("newHighscoreWordShow"));
        // The block at z 12 ends the run with 4 points (at z 0, 3, 6, 9). The stored best and its
        // text remain 12.
        Run(1);
        Assert.Equal(12f, PlayerPrefs.GetFloat("HighScore"));
        Assert.Equal("12", run.highScore.text);

        // Destroying the ball resets the new-best flag to 0.
        Object.Destroy(run.gameObject);
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("newHighscoreWordShow"));
    }

    [Fact]
    public void TheAndroidBallLerpsToTheLaneTheTouchPicks()
    {
        ballMovingforandroid run = Script<ballMovingforandroid>(Ball());
        Frame();
        // The android ball starts at speed 5, so one frame covers 0.1.
        Assert.Equal(5 * 0.02f, run.transform.position.z, 4);
        Assert.Equal(0f, run.transform.position.x);
        Input.SetTouches(new Touch { position = new Vector2(Screen.width, 0) });
        Frame();
        // A touch at the right screen edge moves x by 5 × 0.01 × 0.02 = 0.001 in one frame. A
        // touch at the left edge then pulls it back down.
        Assert.Equal(5 * 0.01f * 0.02f, run.transform.position.x, 5); // towards lane x 5
        Input.SetTouches(new Touch { position = new Vector2(0, 0) });
        float x = run.transform.position.x;
        Frame();
        Assert.True(run.transform.position.x < x);
    }

    [Fact]
    public void TheFingerFollowingBallRunsFromFiveLevelsUpItselfAndShowsTheOutPanelAtOnce()
    {
        ballMovingforandroidwithalladded run = Script<ballMovingforandroidwithalladded>(Ball());
        Box("crystal", "crystalss", new Vector3(0, 0, 3));
        Frame();
        // This ball starts at speed 5, like the android one.
        Assert.Equal(5 * 0.02f, run.transform.position.z, 4);

        Input.SetTouches(new Touch { position = new Vector2(Screen.width, 0) });
        Frame();
        // A right-edge touch moves x by 1.74 × 0.01 × 0.02 = 0.000348 in one frame. SetTouches
        // with no arguments then clears the touches, so the ball runs straight.
        Assert.Equal(1.74f * 0.01f * 0.02f, run.transform.position.x, 5);
        Input.SetTouches();

        Until(() => run.scoreText.text == "10");
        // The crystal at z 3 has been counted by the time the score reaches 10.
        Assert.Equal("1", run.crystallscore.text);
        float z = run.transform.position.z;
        Frame();
        Assert.Equal(7 * 0.02f, run.transform.position.z - z, 4); // 5 + level 2

        // Unlike the desktop ball, this one shows the out panel within 0.2 s of meeting a block
        // just ahead. It also leaves the HUD on.
        Box("block", "playerout", run.transform.position + new Vector3(0, 0, 1.5f));
        Run(0.2f);
        Assert.True(run.playerOutPanel.activeSelf);
        Assert.True(run.normalscoretext.activeSelf && run.crystallcontainer.activeSelf);
        // No crystals were stored before, so the single crystal gives 1. The score of 10 becomes
        // the best.
        Assert.Equal(1, PlayerPrefs.GetInt("crystalss"));
        Assert.Equal(10f, PlayerPrefs.GetFloat("HighScore"));
        Assert.Equal(RigidbodyConstraints.FreezePositionZ, run.rb.constraints);
        NoScriptErrors();
    }

    [Fact]
    public void TheTimeScoreCountsTimeTimesLevelAndLevelUpsSpeedTheBall()
    {
        GameObject ball = Ball();
        ballMovingfordesktop run = Script<ballMovingfordesktop>(ball);
        run.MovingIntroAnimationObject.SetActive(true); // the ball stands, so only scorescript sets its speed
        scorescript score = Script<scorescript>(ball);
        // The desktop ball holds still, so its speed field changes only through scorescript. After
        // 1.5 s the time score reads 1 and time runs at normal scale.
        Run(1.5f);
        Assert.Equal("1", score.scoreText.text);
        Assert.Equal(1f, Time.timeScale);
        // After 10.5 s in total the score is 11: 10 points from level 1, then 0.5 s at level 2.
        // The speed is 9.
        Run(9);
        Assert.Equal(11f, Field<float>(score, "score"), 1); // 10 at level 1, then 0.5 s at level 2
        Assert.Equal(9f, Field<float>(run, "speed"));

        // 1000 more seconds bring the level to 10 and the speed to 17. In this test both speeds
        // equal 7 plus the level.
        for (int i = 0; i < 100; i++)
        {
            Engine.Step(10);
        }
        Assert.Equal(10, Field<int>(score, "difficultyLevel"));
        Assert.Equal(17f, Field<float>(run, "speed"));
        NoScriptErrors();
    }

    // The endless track ------------------------------------------------------------------------

    static float[] Tiles(Component manager)
    {
        // Gives the z of each child of the manager, in child order. Each child is one tile.
        return Enumerable.Range(0, manager.transform.childCount).Select(i => manager.transform.GetChild(i).position.z).ToArray();
    }

    static void AssertTiles(float[] expected, Component manager)
    {
        // Rounding both sides to three decimals absorbs float error in the tile positions.
        Assert.Equal(expected.Select(z => Math.Round(z, 3)), Tiles(manager).Select(z => Math.Round(z, 3)));
    }

    [Fact]
    public void TheTrackAddsATileAheadOfTheChosenBallAndDropsTheOldest()
    {
        // Status 2 makes the track follow redtransform. Yellow is moved far ahead below and is
        // ignored.
        PlayerPrefs.SetInt("BallStatus", 2);
        TIleManager track = Make("track").AddComponent<TIleManager>();
        track.tileprefabs = new[] { Make("tileA"), Make("tileB"), Make("tileC") };
        Wire(track);
        Frame();
        // The first frame lays two tiles 125 apart, at 42.6 and 167.6.
        AssertTiles(new[] { 42.6f, 167.6f }, track);

        track.yellowtransform.position = new Vector3(0, 0, 500); // not the chosen ball
        track.redtransform.position = new Vector3(0, 0, 192);
        // Red at z 192 adds nothing. At 193 a tile appears at 292.6 and the oldest, at 42.6, is
        // dropped.
        Frame();
        Assert.Equal(2, track.transform.childCount);
        track.redtransform.position = new Vector3(0, 0, 193);
        Frame();
        AssertTiles(new[] { 167.6f, 292.6f }, track);

        string last = null;
        // Red jumps 125 ahead for each of 20 frames. Each frame's newest tile must differ in name
        // from the one before, and the count must stay at two. The first comparison is against
        // null.
        for (float z = 318; z < 318 + 125 * 20; z += 125)
        {
            track.redtransform.position = new Vector3(0, 0, z);
            Frame();
            string newest = track.transform.GetChild(1).name;
            Assert.NotEqual(last, newest);
            last = newest;
        }
        Assert.Equal(2, track.transform.childCount);
    }

    [Fact]
    public void WithoutAKnownBallTheTrackKeepsItsFirstTwoTiles()
    {
        // With no BallStatus in the fresh prefs, even a red ball at z 1000 adds no tile.
        TIleManager track = Make("track").AddComponent<TIleManager>();
        track.tileprefabs = new[] { Make("tile") };
        Wire(track);
        Frame();
        track.redtransform.position = new Vector3(0, 0, 1000);
        Run(0.1f);
        AssertTiles(new[] { 42.6f, 167.6f }, track);
        NoScriptErrors();
    }

    [Fact]
    public void TheOtherTrackBuildersSpawnAheadAndDropBehind()
    {
        GameObject ball = Ball();
        newtilemanager endless = Make("endless").AddComponent<newtilemanager>();
        endless.tileprefabs = new[] { Make("tile") };
        Frame();
        // newtilemanager lays tiles at 0, 125 and 250. Moving the ball to z 1 adds one at 375.
        AssertTiles(new[] { 0f, 125f, 250f }, endless);
        ball.transform.position = new Vector3(0, 0, 1);
        Frame();
        Assert.Equal(375f, Tiles(endless).Last());

        // The ball is reset to the origin for each strip type. Each strip is destroyed at the end
        // of its pass, so the next type is measured alone.
        foreach (Type type in new[] { typeof(objectone), typeof(objectTwo), typeof(objectThree) })
        {
            ball.transform.position = Vector3.zero;
            var strip = (MonoBehaviour)Make(type.Name).AddComponent(type);
            GameObject first = Make("first"), second = Make("second");
            // Set writes the field by reflection, public or not.
            Set(strip, "tileprefabs", new[] { first, second });
            Frame();
            float[] z = Tiles(strip);
            // Six tiles are spaced 2.247 apart, the last at 11.235, and the first two are the
            // first prefab.
            Assert.Equal(6, z.Length);
            Assert.Equal(5 * 2.247f, z[5], 3);
            Assert.Equal(new[] { "first", "first" }, new[] { 0, 1 }.Select(i => strip.transform.GetChild(i).name.Replace("(Clone)", "")));
            // At z 6.9 nothing changes. At 7.1 the oldest tile goes and one is added at 13.482,
            // giving tiles 1 to 6 × 2.247.
            ball.transform.position = new Vector3(0, 0, 6.9f);
            Frame();
            Assert.Equal(6, strip.transform.childCount);
            ball.transform.position = new Vector3(0, 0, 7.1f);
            Frame();
            AssertTiles(Enumerable.Range(1, 6).Select(i => i * 2.247f).ToArray(), strip);
            // Jumping to z 30 and running 0.2 s leaves tiles 11 to 16 × 2.247, which is 24.717 to
            // 35.952.
            ball.transform.position = new Vector3(0, 0, 30);
            Run(0.2f);
            AssertTiles(Enumerable.Range(11, 6).Select(i => i * 2.247f).ToArray(), strip);
            NoScriptErrors();
            Object.Destroy(strip.gameObject);
        }
    }

    // Following the chosen ball ----------------------------------------------------------------

    [Fact]
    public void TheCameraFollowsTheChosenBallUntilACamwinTrigger()
    {
        // Status 4 makes the camera follow blue, not target, which sits further ahead.
        PlayerPrefs.SetInt("BallStatus", 4);
        GameObject cam = Make("camera");
        cam.transform.position = new Vector3(1, 2, 0);
        cam.AddComponent<Collider>();
        cameracolor follow = Script<cameracolor>(cam);
        follow.blue.position = new Vector3(0, 0, 10);
        follow.target.position = new Vector3(0, 0, 50);
        Frame();
        // The camera keeps its x and y and sits 2.413 behind the ball's z. This is checked as a
        // string and then to four decimals.
        Assert.Equal(new Vector3(1, 2, 10 - 2.413f).ToString(), cam.transform.position.ToString());
        Assert.Equal(10 - 2.413f, cam.transform.position.z, 4);

        Box("win", "camwin", new Vector3(1, 2, 30));
        // Blue at 32.413 puts the camera at z 30, inside the camwin box.
        follow.blue.position = new Vector3(0, 0, 32.413f);
        Frame();
        Frame();
        float stopped = cam.transform.position.z;
        follow.blue.position = new Vector3(0, 0, 60);
        Run(1.9f);
        // After the trigger the camera stays put. The scene is still play at 1.9 s and has become
        // challenges by 2.1 s.
        Assert.Equal(stopped, cam.transform.position.z);
        Assert.Equal("play", Scene);
        Run(0.2f);
        Assert.Equal("challenges", Scene);
    }

    [Fact]
    public void TrailReviveCubeAndWordFollowTheChosenBall()
    {
        PlayerPrefs.SetInt("BallStatus", 27);
        airtrailfolow trail = Script<airtrailfolow>();
        reviveCubeHandler cube = Script<reviveCubeHandler>();
        NewHighSCore word = Script<NewHighSCore>();
        foreach (Transform ball in new[] { trail.ChallengeOne, cube.ChallengeOne, word.ChallengeOne })
        {
            ball.position = new Vector3(0, 0, 20);
        }
        word.animintro.SetActive(true);
        Frame();
        // The trail sits 1.6 ahead of the ball. The cube and the word match its z.
        Assert.Equal(21.6f, trail.transform.position.z, 4);
        Assert.Equal(20f, cube.transform.position.z);
        Assert.Equal(20f, word.transform.position.z);

        PlayerPrefs.SetInt("newHighscoreWordShow", 1);
        // With the flag set, the word stays at 20 instead of following to 40. Its model stays
        // hidden until the intro object is off.
        word.ChallengeOne.position = new Vector3(0, 0, 40);
        Frame();
        Assert.Equal(20f, word.transform.position.z);
        Assert.False(word.newHighscoreModelword.activeSelf); // not while the intro shows
        word.animintro.SetActive(false);
        Frame();
        Assert.True(word.newHighscoreModelword.activeSelf);
    }

    [Fact]
    public void TheStopperFollowsItsTargetAndLogsAfterAWinner()
    {
        GameObject stopper = Make("stopper");
        stopper.AddComponent<Collider>();
        camerastooper follow = Script<camerastooper>(stopper);
        follow.target.position = new Vector3(5, 5, 8);
        // Console output is captured to see what the stopper prints. The finally block restores
        // the writer even if an assertion fails.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Frame();
            // The stopper takes only the target's z and keeps x and y at 0. Nothing is printed
            // before it touches the winner box.
            Assert.Equal(new Vector3(0, 0, 8).ToString(), stopper.transform.position.ToString());
            Assert.Equal("", log.ToString());
            Box("win", "winner", new Vector3(0, 0, 8));
            Frame();
            Frame();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("touchcam", log.ToString());
        Assert.Contains("winner", log.ToString());
    }

    [Fact]
    public void CamwinnSwapsToTheSecondCameraAndIsClearedOnDestroy()
    {
        camhandler cams = Script<camhandler>();
        cams.orgCam.SetActive(true);
        Frame();
        Assert.True(cams.orgCam.activeSelf);
        // Setting camwinn to 1 swaps from the original camera to the duplicate on the next frame.
        PlayerPrefs.SetInt("camwinn", 1);
        Frame();
        Assert.False(cams.orgCam.activeSelf);
        Assert.True(cams.dupCam.activeSelf);
        // Destroying the handler clears camwinn back to 0.
        Object.Destroy(cams.gameObject);
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("camwinn"));
    }
}
