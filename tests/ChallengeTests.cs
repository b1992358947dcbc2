// Challenge runs: every challenge ball script on a scene of its own.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests : SceneTest
{
    /// <summary>
    /// The order pairs each script with the entry of Numbers at the same index, and the win check
    /// builds its "challengePass" key from that entry. Reordering this array without reordering
    /// Numbers makes the pass check read another challenge's key.
    /// </summary>
    static readonly string[] Scripts =
    {
        "PLayerScriptChallengeONe", "PlayerScriptChallengeTwo", "PlayerScriptChallengeThree", "PlayerScriptChallengeFour",
        "PlayerScriptChallengeFive", "PLayerScriptChallengeSix", "PlayerScriptChallengeSeven", "PlayerScriptChallengeEight",
        "PlayerScriptChallengeNine", "PlayerScriptChallengeTen", "PlayerScriptChallengeEleven", "PlayerScriptChallengeTwelve",
        "PlayerScriptChallengeThirteen", "PlayerScriptChallengeFourteen", "PlayerScriptChallengeFifteen"
    };

    /// <summary>
    /// This is reassigned on every Challenge call, so Played always looks at the sounds of the run
    /// being checked.
    /// </summary>
    AudioManager audio;

    /// <summary>
    /// Resets the engine to a fresh "challenge" scene, builds the ball at x 0.5 and attaches the
    /// named script to it. It then runs one frame so the script's start-up code has already run
    /// before the caller measures anything. The returned script sits on the ball, so its transform
    /// is the ball's transform.
    /// </summary>
    MonoBehaviour Challenge(string typeName)
    {
        Engine.Reset("challenge");
        audio = Audio();
        GameObject ball = PlayerBall(new Vector3(0.5f, 1, 0));
        // FreezeRotation is the baseline that the respawn check compares against after a
        // player-out has changed the constraints.
        ball.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        MonoBehaviour run = Script(typeName, ball);
        Frame();
        return run;
    }

    static GameObject Get(MonoBehaviour run, string field)
    {
        return Field<GameObject>(run, field);
    }

    /// <summary>
    /// Reflects over the script's public fields and keeps only GameObject fields whose names start
    /// with the prefix, in GetFields order. Fields of other types with a matching name are skipped.
    /// When nothing matches, the result is an empty array.
    /// </summary>
    static GameObject[] Named(MonoBehaviour run, string prefix)
    {
        return run.GetType().GetFields().Where(f => f.Name.StartsWith(prefix) && f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(run)).ToArray();
    }

    [Fact]
    public void EachChallengeRunsSteersAndIsWonAtTheWinner()
    {
        for (int i = 0; i < Scripts.Length; i++)
        {
            string name = Scripts[i];
            MonoBehaviour run = Challenge(name);
            Transform ball = run.transform;
            float z = ball.position.z;
            // Without any input, one more frame must carry the ball forward in z.
            Frame();
            Assert.True(ball.position.z > z, name);

            // A single moved touch of 100 lasts one frame. The expected sideways shift is 100
            // times the script's rotationSpeedForAndroid, compared by absolute value to 4
            // decimals. For example, a speed of 0.01 puts the ball 1 unit away from its start x of
            // 0.5.
            Input.SetTouches(Moved(100));
            Frame();
            Input.SetTouches();
            Assert.Equal(100 * Field<float>(run, "rotationSpeedForAndroid"), Math.Abs(ball.position.x - 0.5f), 4); // some levels steer mirrored

            // While the intro object is active, the ball must keep its z for 0.2 s. The object is
            // switched off again so the later steps can move the ball.
            Get(run, "MovingIntroAnimationObject").SetActive(true);
            z = ball.position.z;
            Run(0.2f);
            Assert.Equal(z, ball.position.z);
            Get(run, "MovingIntroAnimationObject").SetActive(false);

            // Every camstop and wincollide object is switched on first, so the following asserts
            // can see the script turn them off.
            foreach (GameObject stop in Named(run, "camstop").Concat(Named(run, "wincollide")))
            {
                stop.SetActive(true);
            }
            // The ball reaches a "camstop" box 1.5 units ahead within 0.3 s. That must set camwinn
            // to 1, hide all three camstop objects and leave exactly six cameracollidr objects
            // active.
            Box("camstop", "camstop", ball.position + new Vector3(0, 0, 1.5f));
            Run(0.3f);
            Assert.Equal(1, PlayerPrefs.GetInt("camwinn"));
            Assert.Equal(3, Named(run, "camstop").Length);
            Assert.False(Named(run, "camstop").Any(o => o.activeSelf), name);
            Assert.Equal(6, Named(run, "cameracollidr").Count(o => o.activeSelf));

            // A "winner" box at the same distance must save this challenge's pass key, play
            // tadaFOrWIn, hide the wincollide objects and show every particleWin object.
            Box("winner", "winner", ball.position + new Vector3(0, 0, 1.5f));
            Run(0.3f);
            Assert.Equal(1, PlayerPrefs.GetInt("challengePass" + Numbers[i]));
            Assert.True(Played(audio, "tadaFOrWIn"), name);
            Assert.False(Named(run, "wincollide").Any(o => o.activeSelf), name);
            Assert.True(Named(run, "particleWin").All(o => o.activeSelf), name);
            // The scene is still "challenge" 2.8 s after the winner box (0.3 + 2.5) and
            // "challenges" by 3.2 s, so the scene change falls inside that window.
            Run(2.5f);
            Assert.Equal("challenge", Scene);
            Run(0.4f);
            Assert.Equal("challenges", Scene);
            NoScriptErrors();
        }
    }

    [Fact]
    public void APlayerOutWaitsForTheRewardPanelAndARespawnPutsTheBallBack()
    {
        foreach (string name in Scripts)
        {
            MonoBehaviour run = Challenge(name);
            Transform ball = run.transform;
            Rigidbody rb = run.GetComponent<Rigidbody>();
            // The start speed is kept so the respawn can be checked to restore it.
            float startSpeed = Field<float>(run, "speed");
            // Steering once moves the ball off x 0.5, which lets the respawn show that it puts x
            // back.
            Input.SetTouches(Moved(100));
            Frame();
            Input.SetTouches();
            // A "playerout"-tagged box ends the run. It sets playerOutRew to 1, plays
            // playerOutSound, shrinks the ball to zero scale, lifts the rotation freeze and shows
            // both the out panel and the effect.
            Box("block", "playerout", ball.position + new Vector3(0, 0, 1.5f));
            Run(0.3f);
            Assert.Equal(1, PlayerPrefs.GetInt("playerOutRew"));
            Assert.True(Played(audio, "playerOutSound"), name);
            Assert.Equal(Vector3.zero, ball.localScale);
            Assert.NotEqual(RigidbodyConstraints.FreezeRotation, rb.constraints);
            Assert.True(Get(run, "playerOutPanel").activeSelf && Get(run, "effectobjecta").activeSelf, name);
            float z = ball.position.z;
            Get(run, "REwardADPanel").SetActive(true); // the reward-ad offer holds the scene
            // With the reward-ad panel active, 3 s pass with no scene change and no forward
            // motion.
            Run(3);
            Assert.Equal("challenge", Scene);
            Assert.Equal(z, ball.position.z);

            // Setting ChBallRespawn to 1 must act within one frame. The script clears the flag to
            // 0 and restores the start x, the scale, FreezeRotation, the hidden panels, the
            // playing audio and the original speed.
            PlayerPrefs.SetInt("ChBallRespawn", 1);
            Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("ChBallRespawn"));
            Assert.Equal(0.5f, ball.position.x);
            Assert.Equal(Vector3.one, ball.localScale);
            Assert.Equal(RigidbodyConstraints.FreezeRotation, rb.constraints);
            Assert.False(Get(run, "playerOutPanel").activeSelf || Get(run, "effectobjecta").activeSelf, name);
            Assert.True(run.GetComponent<AudioSource>().isPlaying, name);
            Assert.Equal(startSpeed, Field<float>(run, "speed"));
            // After 0.2 s the ball moves forward again.
            Run(0.2f);
            Assert.True(ball.position.z > z, name);

            Get(run, "REwardADPanel").SetActive(false);
            // This second out runs with the ad panel hidden. At 0.8 s the audio still plays, by
            // 1.4 s it has stopped, and by 2.3 s the scene is "challenges".
            Box("block", "playerout", ball.position + new Vector3(0, 0, 1.5f));
            Run(0.8f); // the respawn started both out timers again
            Assert.Equal("challenge", Scene);
            Assert.True(run.GetComponent<AudioSource>().isPlaying, name);
            Run(0.6f);
            Assert.False(run.GetComponent<AudioSource>().isPlaying, name);
            Assert.Equal("challenge", Scene);
            Run(0.9f);
            Assert.Equal("challenges", Scene);
            Assert.Equal(0, PlayerPrefs.GetInt("playerOutRew")); // cleared when the ball goes
            NoScriptErrors();
        }
    }

    [Fact]
    public void EachGemHidesItsThreeChecksAndTheGemCheckEndsTheRun()
    {
        foreach (string name in new[] { "PlayerScriptChallengeThree", "PlayerScriptChallengeFour", "PlayerScriptChallengeFive" })
        {
            MonoBehaviour run = Challenge(name);
            // Each gem has three checks, so gems is the count divided by three; for example, nine
            // checkGem fields give three gems.
            GameObject[] checks = Named(run, "checkGem");
            foreach (GameObject check in checks)
            {
                check.SetActive(true);
            }
            int gems = checks.Length / 3;
            Vector3 start = run.transform.position;
            // Box n is named "Gem" + n and placed 2n units ahead of the start, with 0.5 as its
            // last argument. The boxes keep their order along z, so the first is reached first.
            GameObject[] boxes = Enumerable.Range(1, gems).Select(n => Box("gem", "Gem" + n, start + new Vector3(0, 0, 2 * n), 0.5f)).ToArray();
            // Waits until the first gem box is destroyed; a destroyed Unity object converts to
            // false. At that point exactly checkGemOne, checkGemOne2 and checkGemOne3 must be
            // inactive, compared in sorted name order.
            Until(() => !boxes[0]);
            Assert.Equal(new[] { "checkGemOne", "checkGemOne2", "checkGemOne3" },
                run.GetType().GetFields().Where(f => f.Name.StartsWith("checkGem") && !((GameObject)f.GetValue(run)).activeSelf).Select(f => f.Name).OrderBy(n => n));
            // Once the last gem is gone, no check may remain shown.
            Until(() => !boxes.Last());
            Assert.False(checks.Any(c => c.activeSelf), name);

            // A "gemCheck" box ends the run the same way as a player-out: it sets the reward flag,
            // shows the panel and plays the sound. By 2.3 s the scene is "challenges".
            Box("check", "gemCheck", run.transform.position + new Vector3(0, 0, 1.5f));
            Run(0.3f);
            Assert.Equal(1, PlayerPrefs.GetInt("playerOutRew"));
            Assert.True(Get(run, "playerOutPanel").activeSelf, name);
            Assert.True(Played(audio, "playerOutSound"), name);
            Run(2);
            Assert.Equal("challenges", Scene);
            NoScriptErrors();
        }
    }

    [Fact]
    public void TheSpecialChallengeSteersByAxesAndPassesOnce()
    {
        // This check builds its own "Player" ball with a bare Collider and calls neither Challenge
        // nor Engine.Reset.
        audio = Audio();
        GameObject ball = Make("ball", "Player");
        ball.AddComponent<Collider>();
        playermovefordesktopchallengespecial run = Script<playermovefordesktopchallengespecial>(ball);
        // The first frame must hide challengePanel2 and move the ball 0.1 in z.
        run.challengePanel2.SetActive(true);
        run.wincollide.SetActive(true);
        Frame();
        Assert.False(run.challengePanel2.activeSelf);
        Assert.Equal(0.1f, ball.transform.position.z, 4);

        // Axes of 1 and -0.5 for one frame move the ball from x 0, y 0 to x 1 and y -0.05. That is
        // a factor of 1 on the horizontal axis and 0.1 on the vertical one.
        Input.SetAxis("Horizontal", 1);
        Input.SetAxis("Vertical", -0.5f);
        Frame();
        Assert.Equal(1f, ball.transform.position.x, 4);
        Assert.Equal(-0.05f, ball.transform.position.y, 4);
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);

        // The first winner box sets challengePass to 1 and hides wincollide. After the key is
        // reset, a second winner box leaves it at 0.
        Box("win", "winner", ball.transform.position + new Vector3(0, 0, 1.05f));
        Run(0.06f);
        Assert.Equal(1, PlayerPrefs.GetInt("challengePass"));
        Assert.False(run.wincollide.activeSelf);
        PlayerPrefs.SetInt("challengePass", 0);
        Box("win2", "winner", ball.transform.position + new Vector3(0, 0, 1.05f));
        Run(0.06f);
        Assert.Equal(0, PlayerPrefs.GetInt("challengePass")); // once a scene

        // Within 0.04 s the out panel and effect show and the ball shrinks to zero. The scene is
        // "play" at 1.94 s and "challenges" by 2.14 s.
        Box("block", "playerout", ball.transform.position + new Vector3(0, 0, 1.05f));
        Run(0.04f);
        Assert.True(run.playerOutPanel.activeSelf && run.effectobjecta.activeSelf);
        Assert.Equal(Vector3.zero, ball.transform.localScale);
        Run(1.9f);
        Assert.Equal("play", Scene);
        Run(0.2f);
        Assert.Equal("challenges", Scene);
        NoScriptErrors();
    }
}
