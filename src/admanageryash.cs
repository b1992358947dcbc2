/*
 * Initialises the mobile ads SDK with the serialized app ID on Start, then loads a standard banner
 * anchored to the bottom of the screen with the banner unit ID.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class admanageryash : MonoBehaviour
{
    private BannerView bbannerview;
    [SerializeField] string appID = "ca-app-pub-0000000000000000~0000000000";
    [SerializeField] string bannerAdId = "ca-app-pub-0000000000000000/0000000000";
    void Start()
    {
		MobileAds.Initialize(appID);
		RequestBannerAd();
	}



    void RequestBannerAd()

    {
		bbannerview = new BannerView(bannerAdId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bbannerview.LoadAd(request);
	}
}
