/*
 * Stand-in for a full-screen interstitial ad. No network: a load completes at once; Show, when one
 * is loaded, counts it in Shown and raises OnAdClosed, as when the viewer closes it.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public static int Shown { get; private set; }

        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = adUnitId != null;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            Shown++;
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }
    }
}
