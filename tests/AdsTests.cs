// Revive with a rewarded video, interstitials and banners: admanagerMain and the scripts that call
// it, on the ads stand-in.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

public class AdsTests : SceneTest
{
    /// <summary>
    /// Set by each ChallengeGoesOut call and read by the tests that call it.
    /// </summary>
    PLayerScriptChallengeONe ball;
    RewardADPanelOpenr opener;

    // A challenge run as the scene wires it: the ads manager, the revive offer and the ball, which
    // steers into a block beside its lane.
    void ChallengeGoesOut()
    {
        Script<admanagerMain>();
        Audio();
        Script<reviveOnce>();
        ball = Script<PLayerScriptChallengeONe>(PlayerBall(new Vector3(0.5f, 0, 0)));
        opener = Script<RewardADPanelOpenr>();
        // Both panel fields of the opener point at the ball's own reward panel, so the ball going
        // out and the opener showing or hiding the offer act on one object.
        opener.RewardAdPanel = opener.rewpanel = ball.REwardADPanel;
        Script<onQuitScript>();
        Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("RewLoaded"));
        Assert.Equal(1, PlayerPrefs.GetInt("ReviveOnce"));
        Engine.SendApplicationPause(true);
        Engine.SendApplicationPause(false);
        Assert.Equal(0, PlayerPrefs.GetInt("RewLoaded")); // the pause cleared it; the loaded video is offered again

        Box("block", "playerout", new Vector3(1.8f, 0, 1.5f));
        Input.SetTouches(Moved(100));
        // Touches are cleared as soon as the out panel shows, so no more steering happens before
        // the offer is checked.
        Until(() => ball.playerOutPanel.activeSelf);
        Input.SetTouches();
        Frame();
        Assert.True(opener.RewardAdPanel.activeSelf);
        // Still 0 while the offer is open; the revive test later raises it by hand to check that
        // no second offer appears.
        Assert.Equal(0, PlayerPrefs.GetInt("playerOutRew"));
        Run(3);
        Assert.Equal("play", Scene); // the offer holds the scene
    }

    [Fact]
    public void AWatchedVideoRevivesTheChallengeBallOnce()
    {
        ChallengeGoesOut();
        // Taken before the revive so that forward travel can be measured: the ball must gain more
        // than 30 units of z within 4.8 seconds.
        float z = ball.transform.position.z;

        opener.showrewardAD();
        Assert.Equal(0, PlayerPrefs.GetInt("ReviveOnce"));
        Frame();
        Assert.False(opener.RewardAdPanel.activeSelf);
        Assert.True(opener.ReviveObject.activeSelf);
        Assert.False(ball.playerOutPanel.activeSelf);
        // The revive puts the ball back in its starting lane at x 0.5 and at full scale, not where
        // it hit the block.
        Assert.Equal(0.5f, ball.transform.position.x);
        Assert.Equal(Vector3.one, ball.transform.localScale);
        Assert.Equal(1, PlayerPrefs.GetInt("RewLoaded")); // the next video is loaded

        // Still active at 4.8 seconds and gone by 5.1, so the revive object lasts between those
        // two times.
        Run(4.8f);
        Assert.True(opener.ReviveObject.activeSelf);
        Assert.True(ball.transform.position.z > z + 30);
        Run(0.3f);
        Assert.False(opener.ReviveObject.activeSelf);

        // ReviveObject has been cleared since the watch set ReviveOnce to 0, so this flag alone
        // must not reopen the offer.
        PlayerPrefs.SetInt("playerOutRew", 1);
        Frame();
        Assert.False(opener.RewardAdPanel.activeSelf); // one revive a run
        Assert.Equal("play", Scene);
        NoScriptErrors();
    }

    [Fact]
    public void AClosedVideoOnlyClosesTheOfferAndTheRunEnds()
    {
        ChallengeGoesOut();
        RewardBasedVideoAd.Instance.WatchedToEnd = false;
        try
        {
            opener.showrewardAD();
        }
        finally
        {
            RewardBasedVideoAd.Instance.WatchedToEnd = true;
        }
        // Set as the video closes and back to 0 one frame later, with no respawn flag raised.
        Assert.Equal(1, PlayerPrefs.GetInt("rewVideoClosed"));
        Frame();
        Assert.False(opener.RewardAdPanel.activeSelf);
        Assert.False(opener.ReviveObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("rewVideoClosed"));
        Assert.Equal(0, PlayerPrefs.GetInt("ChBallRespawn"));
        Run(0.1f);
        Assert.Equal("challenges", Scene);
    }

    [Fact]
    public void TheOfferCountsDownAndTheReviveObjectClearsObstacles()
    {
        rewadcount count = Script<rewadcount>();
        count.rewwPanel.SetActive(true);
        Frame();
        // Traced: "6" on the first frame, "5" at 0.5 s, "4" at 1.5 s, "0" at 5.1 s with the panel
        // closed, and still "0" two seconds later, so the count neither goes below zero nor starts
        // again.
        Assert.Equal("6", count.readcountr.text);
        Run(0.5f);
        Assert.Equal("5", count.readcountr.text);
        Run(1);
        Assert.Equal("4", count.readcountr.text);
        Assert.True(count.rewwPanel.activeSelf);
        Run(3.6f);
        Assert.Equal("0", count.readcountr.text);
        Assert.False(count.rewwPanel.activeSelf);
        Run(2);
        Assert.Equal("0", count.readcountr.text);

        GameObject shield = Box("revive", "Untagged", Vector3.zero, 4);
        REviveObject revive = Script<REviveObject>(shield);
        revive.revivePanel.SetActive(true);
        // Each box here is named and tagged alike; within two frames every one of them is
        // destroyed, while the box tagged crystalss survives.
        GameObject[] obstacles = new[] { "playerout", "gemCheck", "Gem1", "Gem35" }.Select(t => Box(t, t, new Vector3(0, 0, 1))).ToArray();
        GameObject crystal = Box("crystal", "crystalss", new Vector3(0, 0, -1));
        Frame();
        Frame();
        Assert.True(obstacles.All(o => o == null));
        Assert.True(crystal);
        Assert.True(revive.animateIntro.activeSelf);
        Assert.False(revive.revivePanel.activeSelf);
    }

    [Fact]
    public void EveryThirdOutPanelShowsAnInterstitial()
    {
        admanagerMain ads = Script<admanagerMain>();
        Frame();
        Script<admanagerMain>();
        Frame();
        // A second manager made after the first leaves the first as Instance.
        Assert.Same(ads, admanagerMain.Instance); // one manager
        int shown = InterstitialAd.Shown;

        // Traced: starting from 1, the first run counts up to 2 and shows nothing; the next run
        // reaches the third opening, shows one interstitial and resets the count to 0.
        PlayerPrefs.SetInt("PlaySceneOpensCount", 1);
        admanagerInterestialAdPlayScene run = Script<admanagerInterestialAdPlayScene>();
        run.playerOutPanelAD.SetActive(true);
        Run(1);
        Assert.Equal(2, PlayerPrefs.GetInt("PlaySceneOpensCount")); // counted once a run
        Assert.Equal(shown, InterstitialAd.Shown);

        Object.Destroy(run.gameObject); // the next run
        run = Script<admanagerInterestialAdPlayScene>();
        run.playerOutPanelAD.SetActive(true);
        Frame();
        Assert.Equal(shown + 1, InterstitialAd.Shown);
        Assert.Equal(0, PlayerPrefs.GetInt("PlaySceneOpensCount"));

        // Raising the count to 3 with no new run shows one more, which means another interstitial
        // was loaded after the first was shown.
        PlayerPrefs.SetInt("PlaySceneOpensCount", 3);
        Frame();
        Assert.Equal(shown + 2, InterstitialAd.Shown); // the next one was loaded
    }

    [Fact]
    public void ChallengeMenuVisitsShowAnInterstitialOnlyOnceTheStatusIsSet()
    {
        Script<admanagerMain>();
        admanagerInterestialChallengeMAINScene menu = Script<admanagerInterestialChallengeMAINScene>();
        Frame();
        int shown = InterstitialAd.Shown;
        // Three visits raise the count to 3, yet no interstitial shows until an IntADStatusCh
        // script appears; within two frames after that one is shown and both the count and the
        // status go back to 0.
        menu.IncreaseVariable();
        menu.IncreaseVariable();
        menu.IncreaseVariable();
        Run(0.5f);
        Assert.Equal(3, PlayerPrefs.GetInt("ChallengeMAINOpensCount"));
        Assert.Equal(shown, InterstitialAd.Shown);

        Script<IntADStatusCh>();
        Frame();
        Frame();
        Assert.Equal(shown + 1, InterstitialAd.Shown);
        Assert.Equal(0, PlayerPrefs.GetInt("ChallengeMAINOpensCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("ADshownObjectStatus"));
    }

    [Fact]
    public void BannersLoadAtTheBottom()
    {
        admanageryash yash = Script<admanageryash>();
        Frame();
        Assert.Equal(Field<string>(yash, "appID"), MobileAds.InitializedAppId);
        BannerView banner = BannerView.Loaded.Last();
        Assert.Equal(Field<string>(yash, "bannerAdId"), banner.AdUnitId);
        Assert.Same(AdSize.Banner, banner.Size);
        Assert.Equal(AdPosition.Bottom, banner.Position);

        Script<tutorialads>();
        Frame();
        banner = BannerView.Loaded.Last();
        // The tutorial script loads a SmartBanner with the placeholder unit ID and a request
        // listing the simulator and a test device.
        Assert.Equal("YOUR_AD_UNIT_ID", banner.AdUnitId);
        Assert.Same(AdSize.SmartBanner, banner.Size);
        Assert.Equal(AdPosition.Bottom, banner.Position);
        Assert.Equal(new[] { "SIMULATOR", "YOUR_TEST_DEVICE_ID" }, banner.Request.TestDevices);
    }
}
