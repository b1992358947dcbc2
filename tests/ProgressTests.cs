// Saved progress, navigation, sound, choosing a ball, counters on screen.
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class ProgressTests : SceneTest
{
    [Fact]
    public void FirstLaunchSavesTheRedBallOnceAndValuesSurviveARestart()
    {
        // A first start saves BallStatus 2 and sets FirtsTImeOpen to 1.
        Script<gameOpenFirstTIme>();
        Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("BallStatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirtsTImeOpen"));

        PlayerPrefs.SetInt("BallStatus", 5);
        PlayerPrefs.SetFloat("HighScore", 12.5f);
        PlayerPrefs.Save();
        PlayerPrefs.FilePath = PlayerPrefs.FilePath; // a restart reads the file again
        // After the restart, a second start must leave BallStatus at 5 instead of writing 2 again,
        // and the float high score must survive.
        Engine.Reset("menu");
        Script<gameOpenFirstTIme>();
        Frame();

        Assert.Equal(5, PlayerPrefs.GetInt("BallStatus"));
        Assert.Equal(12.5f, PlayerPrefs.GetFloat("HighScore"));
    }

    [Fact]
    public void ASceneLoadKeepsThePersistentObjectsAndDestroysTheRest()
    {
        donotdestroy kept = Script<donotdestroy>();
        onQuitScript quit = Script<onQuitScript>();
        ADcountHandler counter = Script<ADcountHandler>();
        AudioManager audio = Audio();
        camhandler cam = Script<camhandler>();
        sceneController scenes = Script<sceneController>();
        Frame();
        // camwinn is set just before the load, so its reset to 0 shows that camhandler's destroy
        // ran.
        PlayerPrefs.SetInt("camwinn", 1);

        scenes.changeLevel("challenges");
        Frame();

        Assert.Equal("challenges", Scene);
        // A live Unity object converts to true and a destroyed one compares equal to null, so the
        // first four survive the load and the last two do not.
        Assert.True(kept && quit && counter && audio);
        Assert.True(cam == null && scenes == null);
        Assert.Equal(0, PlayerPrefs.GetInt("camwinn")); // camhandler.OnDestroy ran
    }

    [Fact]
    public void PausingClearsTheSessionFlagsAndTheAdCounterResetsWhenDestroyed()
    {
        Script<onQuitScript>();
        ADcountHandler counter = Script<ADcountHandler>();
        // All eight keys start at 2. Pausing clears only the first three of them and leaves
        // PlaySceneOpensCount. Destroying the counter clears the remaining five.
        foreach (string key in new[] { "camwinn", "RewLoaded", "newHighscoreWordShow", "PlaySceneOpensCount", "ChallengeMAINOpensCount", "playerOutRew", "RewardedVideoComplete", "ChBallRespawn" })
        {
            PlayerPrefs.SetInt(key, 2);
        }
        Frame();

        Engine.SendApplicationPause(true);
        Assert.Equal(0, PlayerPrefs.GetInt("camwinn"));
        Assert.Equal(0, PlayerPrefs.GetInt("RewLoaded"));
        Assert.Equal(0, PlayerPrefs.GetInt("newHighscoreWordShow"));
        Assert.Equal(2, PlayerPrefs.GetInt("PlaySceneOpensCount"));

        Object.Destroy(counter.gameObject);
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("PlaySceneOpensCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("ChallengeMAINOpensCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerOutRew"));
        Assert.Equal(0, PlayerPrefs.GetInt("RewardedVideoComplete"));
        Assert.Equal(0, PlayerPrefs.GetInt("ChBallRespawn"));
    }

    [Fact]
    public void ButtonsLoadTheNamedSceneAndQuit()
    {
        menutogamescript menu = Script<menutogamescript>();
        sceneController scenes = Script<sceneController>();
        Frame();

        menu.changeLevel("challenges");
        Frame();
        Assert.Equal("challenges", Scene);

        // A new sceneController is made because the load destroys the previous one, as the
        // persistence check shows.
        scenes = Script<sceneController>();
        scenes.changeLevel("menu");
        Frame();
        Assert.Equal("menu", Scene);
        Assert.False(Engine.QuitRequested);
        scenes.onQuit();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AudioManagerGivesEachSoundASourceAndASecondOneDestroysItself()
    {
        AudioManager first = Audio();
        // The settings on sounds[1] are made before the first frame and must show up on its own
        // source afterwards.
        first.sounds[1].volume = 0.5f;
        first.sounds[1].pitch = 1.5f;
        first.sounds[1].loop = true;
        Frame();
        AudioManager second = Audio();
        Frame();

        AudioSource source = first.sounds[1].source;
        Assert.Same(first.sounds[1].clip, source.clip);
        Assert.Equal(0.5f, source.volume);
        Assert.Equal(1.5f, source.pitch);
        Assert.True(source.loop);
        // Every sound gets a separate source, three distinct ones in all. The second manager is
        // destroyed and instance stays the first.
        Assert.Equal(3, first.sounds.Select(s => s.source).Distinct().Count());
        Assert.True(second == null);
        Assert.Same(first, AudioManager.instance);

        // playerOutSound plays through sounds[1]'s source, and crystalss stays unplayed.
        first.Play("playerOutSound");
        Assert.True(source.isPlaying);
        Assert.False(Played(first, "crystalss"));
    }

    [Fact]
    public void SoundButtonsSetTheListenerAndTheSavedChoiceIsAppliedAtStart()
    {
        savingStatusofsound sound = Script<savingStatusofsound>();
        Frame();
        // A saved soundStatus of 3 means off (volume 0) and 1 means on (volume 1).
        Assert.Equal(1f, AudioListener.volume); // nothing saved: nothing changes
        Assert.False(sound.SoundOon.activeSelf || sound.SoundOoff.activeSelf);

        sound.SoundOFF();
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(3, PlayerPrefs.GetInt("soundStatus"));
        sound.SoundON();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("soundStatus"));

        PlayerPrefs.SetInt("soundStatus", 3);
        // A fresh script applies the saved choice at start and shows only the matching icon.
        sound = Script<savingStatusofsound>();
        Frame();
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(sound.SoundOoff.activeSelf);
        Assert.False(sound.SoundOon.activeSelf);

        PlayerPrefs.SetInt("soundStatus", 1);
        sound = Script<savingStatusofsound>();
        Frame();
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(sound.SoundOon.activeSelf);
        Assert.False(sound.SoundOoff.activeSelf);
    }

    static readonly string[] BallButtons =
    {
        "YellowBall", "RedBall", "PinkBall", "BlueBall", "GreenBall",
        "onebuyBall", "twobuyBall", "threebuyBall", "fourbuyBall", "fivebuyBall", "sixbuyBall", "sevenbuyBall",
        "eightbuyBall", "ninebuyBall", "tenbuyBall", "elevenbuyBall", "twelvebuyBall"
    };

    [Fact]
    public void EachBallButtonSavesItsBallStatusAndStartTicksTheChosenOne()
    {
        ballsector sector = Script<ballsector>();
        Frame();
        var buttons = typeof(ballsector).GetMethods().Where(m => m.DeclaringType == typeof(ballsector) && m.IsPublic).ToList();
        Assert.Equal(32, buttons.Count);
        Assert.Equal(BallButtons, buttons.Take(17).Select(m => m.Name));
        // Invoking the i-th public method saves BallStatus i + 1, so YellowBall saves 1 and the
        // 32nd method saves 32.
        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].Invoke(sector, null);
            Assert.Equal(i + 1, PlayerPrefs.GetInt("BallStatus"));
        }

        // Status 3 ticks the pink button, the third in BallButtons.
        PlayerPrefs.SetInt("BallStatus", 3);
        sector = Script<ballsector>();
        Frame();
        Assert.True(sector.pinkbuttontick.activeSelf);
        Assert.False(sector.bluebuttontick.activeSelf || sector.redbuttontick.activeSelf);
    }

    [Fact]
    public void TheSkinShownIsExactlyTheChosenBallAndAnUnknownValueChangesNothing()
    {
        string[] skins =
        {
            "yelloww", "redd", "pinkk", "bluee", "green", "buyone", "buytwo", "buythree", "buyfour", "buyfive", "buysix",
            "buyseven", "buyeight", "buynine", "buyten", "buyeleven", "buytwelve", "highscoreOne", "highscoreTwo",
            "highscoreThree", "highscoreFour", "highscoreFive", "highscoreSix", "CrystallCollectOne", "CrystallCollectTwo",
            "CrystallCollectThree", "ChallengeOne", "ChallengeTwo", "ChallengeThree", "ChallengeFour", "ChallengeFive", "ChallengeSix"
        };
        // For each status from 1 to 32, every skin is switched on first. One frame later only
        // skins[status - 1] may remain.
        for (int status = 1; status <= 32; status++)
        {
            PlayerPrefs.SetInt("BallStatus", status);
            ballsector2 shown = Script<ballsector2>();
            foreach (string skin in skins)
            {
                Field<GameObject>(shown, skin).SetActive(true);
            }
            Frame();
            Assert.Equal(new[] { skins[status - 1] }, skins.Where(s => Field<GameObject>(shown, s).activeSelf));
        }

        // Status 33 matches no skin, so the script changes nothing: redd stays active and yelloww
        // stays inactive.
        PlayerPrefs.SetInt("BallStatus", 33);
        ballsector2 unknown = Script<ballsector2>();
        unknown.redd.SetActive(true);
        Frame();
        Assert.True(unknown.redd.activeSelf);
        Assert.False(unknown.yelloww.activeSelf);
    }

    [Fact]
    public void CountersShowTheSavedCrystalsAndBestScore()
    {
        crystalseescript crystals = Script<crystalseescript>();
        highscorescript best = Script<highscorescript>();
        Frame();
        // With nothing saved, both counters show "0".
        Assert.Equal("0", crystals.crystalscoresee.text);
        Assert.Equal("0", best.highscoresee.text);

        PlayerPrefs.SetInt("crystalss", 340);
        PlayerPrefs.SetFloat("HighScore", 57);
        // New saved values appear one frame later, and a HighScore of 57 prints as "57".
        Frame();
        Assert.Equal("340", crystals.crystalscoresee.text);
        Assert.Equal("57", best.highscoresee.text);
    }
}
