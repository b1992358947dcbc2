/*
 * The one ads manager, kept across scene loads. On start it initialises the ads service and loads
 * an interstitial and a rewarded video. The rewarded video reports through PlayerPrefs: RewLoaded
 * each frame while one is ready (a pause clears it), RewardedVideoComplete and ChBallRespawn when
 * it was watched to the end, and rewVideoClosed when it was closed; RewardADPanelOpenr and the
 * challenge balls read those keys.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


public class admanagerMain : MonoBehaviour
{
    public static admanagerMain Instance;

    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    [SerializeField] string appID = "ca-app-pub-0000000000000000~0000000000";
    [SerializeField] string interstitialAdId = "ca-app-pub-0000000000000000/0000000000";
    [SerializeField] string rewardedVideoAdId = "ca-app-pub-0000000000000000/0000000000";

    void Awake()
    {
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

    void Start()
    {
		if (Instance != this)
		{
			return;
		}
		MobileAds.Initialize(appID);

		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

		RequestInterstitial();
		RequestRewardBasedVideo();
	}

    void Update()
    {
		if (rewardBasedVideo != null && rewardBasedVideo.IsLoaded())
		{
			PlayerPrefs.SetInt("RewLoaded", 1);
		}
	}

    void RequestInterstitial()
    {
		interstitial = new InterstitialAd(interstitialAdId);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

    void RequestRewardBasedVideo()
    {
		rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedVideoAdId);
	}

    public void ShowInterstitial()
    {
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

    public void ShowRewardBasedVideo()
    {
		if (rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
	}

    void HandleInterstitialClosed(object sender, EventArgs args)
    {
		RequestInterstitial();
	}

    void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
		PlayerPrefs.SetInt("RewLoaded", 1);
	}

    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
		PlayerPrefs.SetInt("RewardedVideoComplete", 1);
		PlayerPrefs.SetInt("ChBallRespawn", 1);
	}

    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
		PlayerPrefs.SetInt("rewVideoClosed", 1);
		RequestRewardBasedVideo();
	}

    void OnDestroy()
    {
		if (rewardBasedVideo != null)
		{
			rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
			rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
			rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		}
	}
}
