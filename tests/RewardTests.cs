// The shop, high-score rewards, crystal-collection rewards, challenge-progress rewards and
// challenge results. Each family's scripts are built and run one after another.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : SceneTest
{
    /// <summary>A shop or reward script whose panel and button start shown and pass button hidden.</summary>
    static MonoBehaviour Item(string typeName)
    {
        // Of Panel, hideButton and PassButton, whichever the script declares as public fields are
        // set up: the first two switched on, PassButton switched off. Missing fields are skipped,
        // so shop, unlocker and result scripts all fit this helper.
        MonoBehaviour script = Script(typeName);
        foreach (string field in new[] { "Panel", "hideButton", "PassButton" }.Where(f => script.GetType().GetField(f) != null))
        {
            Field<GameObject>(script, field).SetActive(field != "PassButton");
        }
        return script;
    }

    static void Call(MonoBehaviour script, string method)
    {
        // Invokes a public parameterless method by name.
        script.GetType().GetMethod(method).Invoke(script, null);
    }

    static bool Locked(MonoBehaviour item)
    {
        // Locked needs both objects shown and Unlocked needs both hidden, so a mixed state
        // satisfies neither.
        return Field<GameObject>(item, "Panel").activeSelf && Field<GameObject>(item, "hideButton").activeSelf;
    }

    static bool Unlocked(MonoBehaviour item)
    {
        return !Field<GameObject>(item, "Panel").activeSelf && !Field<GameObject>(item, "hideButton").activeSelf;
    }

    [Fact]
    public void ShopItemsTake300CrystalsAndStayBought()
    {
        // Twelve items use the lower-cased entries of Numbers: type "buy"+n+"checked", method
        // n+"buy" and key "buy"+n+"bought".
        foreach (string n in Numbers.Take(12).Select(n => n.ToLower()))
        {
            PlayerPrefs.SetInt("crystalss", 299);
            MonoBehaviour item = Item("buy" + n + "checked");
            Frame();
            // With 299 crystals the purchase is refused. With 350 it leaves 50, so the price is
            // 300.
            Call(item, n + "buy");
            Frame();
            Assert.True(Locked(item), n);
            Assert.Equal(299, PlayerPrefs.GetInt("crystalss"));
            Assert.Equal(0, PlayerPrefs.GetInt("buy" + n + "bought"));

            PlayerPrefs.SetInt("crystalss", 350);
            Call(item, n + "buy");
            Assert.True(Unlocked(item), n);
            Assert.Equal(50, PlayerPrefs.GetInt("crystalss"));
            Assert.Equal(1, PlayerPrefs.GetInt("buy" + n + "bought"));

            // A fresh copy reads the saved flag at start and begins unlocked.
            MonoBehaviour nextStart = Item("buy" + n + "checked");
            Frame();
            Assert.True(Unlocked(nextStart), n);
        }
    }

    [Fact]
    public void ThePinkBallCostsTwoCrystalsCountedAtThePress()
    {
        PlayerPrefs.SetInt("crystalss", 301);
        MonoBehaviour card = Item("buyfivechecked");
        MonoBehaviour item = Item("Item1PinkBallBuy");
        Frame();
        // Item five spends 300 of the 301 crystals. The pink ball's press then sees 1, not the 301
        // present at its start, and is refused.
        Call(card, "fivebuy");
        Call(item, "BuyBallButtonPressed");
        Assert.True(Locked(item));
        Assert.Equal(1, PlayerPrefs.GetInt("crystalss"));
        Assert.Equal(0, PlayerPrefs.GetInt("pinkballbought"));

        // With exactly 2 crystals the press succeeds and spends both, and a later start takes
        // nothing more.
        PlayerPrefs.SetInt("crystalss", 2);
        Call(item, "BuyBallButtonPressed");
        Assert.True(Unlocked(item));
        Assert.Equal(0, PlayerPrefs.GetInt("crystalss"));
        Assert.Equal(1, PlayerPrefs.GetInt("pinkballbought"));
        MonoBehaviour nextStart = Item("Item1PinkBallBuy");
        Frame();
        Assert.True(Unlocked(nextStart));
        Assert.Equal(0, PlayerPrefs.GetInt("crystalss"));
    }

    /// <summary>An unlocker reads its saved figure at start and unlocks itself, without a purchase, from the threshold on.</summary>
    static void Unlocks(string typeName, Action<int> save, int threshold, string boughtKey)
    {
        // One below the threshold keeps the item locked and the bought key at 0. For example, a
        // HighScore of 9 keeps the blue ball locked, and 10 unlocks it.
        save(threshold - 1);
        MonoBehaviour below = Item(typeName);
        Run(0.1f);
        Assert.True(Locked(below), typeName);
        Assert.Equal(0, PlayerPrefs.GetInt(boughtKey));

        save(threshold);
        MonoBehaviour reached = Item(typeName);
        Run(0.1f);
        Assert.True(Unlocked(reached), typeName);
        Assert.True(Unlocked(below), typeName); // the saved flag hides every copy
        Assert.Equal(1, PlayerPrefs.GetInt(boughtKey));
    }

    [Fact]
    public void HighScoresUnlockTheirBallsFromTheThresholdOn()
    {
        Action<int> best = v => PlayerPrefs.SetFloat("HighScore", v);
        Unlocks("Item2BlueBallhighscorescript", best, 10, "blueballbought");
        Unlocks("automaticUnlockChecker", best, 100, "highscoreOnebought");
        string[] words = { "two", "three", "four", "five", "six" };
        for (int i = 0; i < words.Length; i++)
        {
            // Thresholds run 200, 300, 400, 500 and 600 for i from 0 to 4.
            Unlocks("highscore" + words[i] + "unlocker", best, 200 + 100 * i, "highscore" + words[i] + "bought");
        }
    }

    [Fact]
    public void CollectedCrystalsUnlockTheirBallsWithoutBeingSpent()
    {
        string[] words = { "one", "two", "three" };
        for (int i = 0; i < 3; i++)
        {
            // Thresholds are 1000, 2000 and 3000, and the crystal count stays unchanged after the
            // unlock.
            Unlocks("crystallcollectunlocker" + words[i], v => PlayerPrefs.SetInt("crystalss", v), 1000 * (i + 1), "collectcrystall" + Numbers[i] + "bought");
            Assert.Equal(1000 * (i + 1), PlayerPrefs.GetInt("crystalss"));
        }
    }

    [Fact]
    public void ChallengeProgressUnlocksTheChallengeBalls()
    {
        // The savingProgressnumber needed by each of the six challenge balls.
        int[] needed = { 3, 5, 8, 10, 13, 15 };
        for (int i = 0; i < 6; i++)
        {
            Unlocks("ChallengeBall" + Numbers[i] + "Unlocker", v => PlayerPrefs.SetInt("savingProgressnumber", v), needed[i], "ChallengeBall" + Numbers[i] + "bought");
        }
    }

    [Fact]
    public void ThePassedSpecialChallengeUnlocksTheBlueChallengeBall()
    {
        MonoBehaviour item = Item("newbluechallengeballunlock");
        Run(0.1f);
        Assert.True(Locked(item));
        // The running copy unlocks within a frame but does not write newblueballbought.
        PlayerPrefs.SetInt("challengePass", 1);
        Frame();
        Assert.True(Unlocked(item));
        Assert.Equal(0, PlayerPrefs.GetInt("newblueballbought"));
        MonoBehaviour nextStart = Item("newbluechallengeballunlock");
        Frame();
        Assert.True(Unlocked(nextStart));
        Assert.Equal(1, PlayerPrefs.GetInt("newblueballbought")); // challengePass read at start
    }

    /// <summary>A notice opens its panel two seconds after the unlock, once; the saved flag keeps it shut later.</summary>
    static void OpensOnce(string typeName, string boughtKey, string doneKey)
    {
        // With no unlock, 3 s pass with the panel shut. Once the bought key is set, the panel is
        // still shut at 1.9 s and open by 2.1 s, and the done key is 1. A later copy never reopens
        // it.
        MonoBehaviour notice = Item(typeName);
        GameObject panel = Field<GameObject>(notice, "unlockPanelNew");
        Run(3);
        Assert.False(panel.activeSelf, typeName); // nothing unlocked

        PlayerPrefs.SetInt(boughtKey, 1);
        Run(1.9f);
        Assert.False(panel.activeSelf, typeName);
        Run(0.2f);
        Assert.True(panel.activeSelf, typeName);
        Assert.Equal(1, PlayerPrefs.GetInt(doneKey));

        panel.SetActive(false);
        MonoBehaviour again = Item(typeName);
        Run(3);
        Assert.False(panel.activeSelf || Field<GameObject>(again, "unlockPanelNew").activeSelf, typeName);
    }

    [Fact]
    public void UnlockNoticesOpenTwoSecondsAfterTheUnlockOnce()
    {
        OpensOnce("unlockblueballshownotifynew", "blueballbought", "NotifyForBallUnlockedComplete");
        OpensOnce("automaticUnlockpanelOpener", "highscoreOnebought", "highscoreOneopeningCompleted");
        // Uses entries two to six of Numbers. The bought key uses the lower-cased entry, while the
        // done key uses the entry as it stands.
        foreach (string n in Numbers.Skip(1).Take(5))
        {
            OpensOnce("highscorepanelopener" + n.ToLower(), "highscore" + n.ToLower() + "bought", "highscore" + n + "openingCompleted");
        }
        foreach (string n in Numbers.Take(3))
        {
            OpensOnce("crystallcollectpanelopener" + n, "collectcrystall" + n + "bought", "collectcrystall" + n + "openingCompleted");
        }
        foreach (string n in Numbers.Take(6))
        {
            OpensOnce("ChallengeBallPAnelOPener" + n, "ChallengeBall" + n + "bought", "ChallengeBall" + n + "openingCompleted");
        }
        OpensOnce("challengeOneUnlockONce", "challengePass", "NotifyForBallUnlockedComplete2");
    }

    [Fact]
    public void TheBlueBallNoticeShowsWhileBoughtForFiveSeconds()
    {
        // Without the blue ball bought, the panel stays shut.
        blueballunlockwithhighscorenotification notice = Script<blueballunlockwithhighscorenotification>();
        Run(1);
        Assert.False(notice.notifycationPanel.activeSelf);

        notice = Script<blueballunlockwithhighscorenotification>();
        // Once bought, the panel is still open at 4.9 s and shut by 5.1 s.
        PlayerPrefs.SetInt("blueballbought", 1);
        Run(4.9f);
        Assert.True(notice.notifycationPanel.activeSelf);
        Run(0.2f);
        Assert.False(notice.notifycationPanel.activeSelf);
    }

    /// <summary>"New" badges show once their item is bought and hide for good when the player presses the button.</summary>
    static void BadgesUntilPressed(string typeName, string boughtKey, string finishedKey, string button = "buttonPreessedforstatus")
    {
        MonoBehaviour badge = Item(typeName);
        GameObject[] marks = Marks(badge);
        // Marks collects every public GameObject field, and a badge must have exactly two.
        Assert.Equal(2, marks.Length);
        Run(0.1f);
        Assert.False(marks.Any(m => m.activeSelf), typeName);

        // Setting the bought key shows both marks within a frame.
        PlayerPrefs.SetInt(boughtKey, 1);
        Frame();
        Assert.True(marks.All(m => m.activeSelf), typeName);

        // Pressing hides both marks and saves finishedKey. A new copy hides marks that were forced
        // on within its first frame.
        Call(badge, button);
        Assert.False(marks.Any(m => m.activeSelf), typeName);
        Assert.Equal(1, PlayerPrefs.GetInt(finishedKey));
        GameObject[] again = Marks(Item(typeName));
        foreach (GameObject m in again)
        {
            m.SetActive(true);
        }
        Frame();
        Assert.False(again.Any(m => m.activeSelf), typeName);
    }

    static GameObject[] Marks(MonoBehaviour badge)
    {
        return badge.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(badge)).ToArray();
    }

    [Fact]
    public void NewBadgesShowOnceBoughtUntilPressed()
    {
        BadgesUntilPressed("newshowhernotify", "blueballbought", "newFinished");
        BadgesUntilPressed("newiconnotifiersymbol", "highscoreOnebought", "newhighscoreOneFinished");
        foreach (string n in Numbers.Skip(1).Take(5))
        {
            BadgesUntilPressed("newshowerhighscore" + n, "highscore" + n.ToLower() + "bought", "newhighscore" + n + "Finished");
        }
        foreach (string n in Numbers.Take(3))
        {
            BadgesUntilPressed("crystallcollectnewshower" + n, "collectcrystall" + n + "bought", "newcollectcrystall" + n + "Finished");
        }
        foreach (string n in Numbers.Take(6))
        {
            BadgesUntilPressed("newshowerChallengeBall" + n, "ChallengeBall" + n + "bought", "newChallengeBall" + n + "Finished");
        }
        // This badge's button method has a differently spelled name.
        BadgesUntilPressed("newshowerchallengeScript", "challengePass", "newFinished2", "buttonnPreessedforstatus");
    }

    // Challenge results ------------------------------------------------------------------------

    static readonly string[] ResultScripts =
    {
        "checkchallengOnePass", "checkChallengeTwoPass", "checkChallengeThreePass", "checkChallengeFOurPAss", "checkChallengeFivePass",
        "CheckChallengeSixPass", "CheckChallengeSevenCheck", "CheckChallengeEightPass", "CheckChallengeNinePass", "CheckChallengeTenPass",
        "CheckChallengeElevenPass", "CheckChallengeTwelvePass", "CheckChallengeThirteenPass", "CheckChallengeFourteenPass", "CheckChallengeFifteenPass"
    };

    [Fact]
    public void APassedChallengeShowsItsPassButtonAndItsRewardOnce()
    {
        for (int i = 0; i < 15; i++)
        {
            // An unpassed challenge shows neither its pass button nor its reward panel.
            MonoBehaviour notPassed = Item(ResultScripts[i]);
            Frame();
            Assert.False(Field<GameObject>(notPassed, "PassButton").activeSelf || Field<GameObject>(notPassed, "rewardPanel").activeSelf, ResultScripts[i]);

            PlayerPrefs.SetInt("challengePass" + Numbers[i], 1);
            PlayerPrefs.SetInt("crystalss", 20);
            MonoBehaviour passed = Item(ResultScripts[i]);
            Frame();
            Assert.True(Field<GameObject>(passed, "PassButton").activeSelf && Field<GameObject>(passed, "rewardPanel").activeSelf, ResultScripts[i]);
            // rewardAdded adds 100 crystals: 20 becomes 120.
            Call(passed, "rewardAdded");
            Assert.Equal(120, PlayerPrefs.GetInt("crystalss"));

            // A later copy still shows the pass button but no longer opens the reward panel.
            MonoBehaviour later = Item(ResultScripts[i]);
            Frame();
            Assert.True(Field<GameObject>(later, "PassButton").activeSelf, ResultScripts[i]);
            Assert.False(Field<GameObject>(later, "rewardPanel").activeSelf, ResultScripts[i]);
        }
    }

    [Fact]
    public void ProgressCountsEachNewlyPassedChallengeOnce()
    {
        // Two passes show "2". Adding Seven makes both texts "3" and saves 3.
        PlayerPrefs.SetInt("challengePassTwo", 1);
        PlayerPrefs.SetInt("challengePassFifteen", 1);
        challengePRogressindicator progress = Script<challengePRogressindicator>();
        Frame();
        Assert.Equal("2", progress.challengeProgressNumberMain.text);

        PlayerPrefs.SetInt("challengePassSeven", 1);
        progress = Script<challengePRogressindicator>();
        challengestatusshow status = Script<challengestatusshow>();
        Frame();
        Assert.Equal("3", progress.challengeProgressNumberMain.text);
        Assert.Equal("3", status.challengestatus.text);
        Assert.Equal(3, PlayerPrefs.GetInt("savingProgressnumber"));

        // With every pass key set, a fresh indicator saves 15.
        for (int i = 0; i < 15; i++)
        {
            PlayerPrefs.SetInt("challengePass" + Numbers[i], 1);
        }
        Script<challengePRogressindicator>();
        Frame();
        Assert.Equal(15, PlayerPrefs.GetInt("savingProgressnumber"));
    }
}
