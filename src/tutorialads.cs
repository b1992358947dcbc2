/*
 * Requests a smart banner at the bottom of the screen when the scene starts, marking the simulator
 * and one device as test devices so test ads are served.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class tutorialads : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        showBannerAds();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void showBannerAds()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .Build();
        BannerView bannerview = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        bannerview.LoadAd(request);
    }
}
