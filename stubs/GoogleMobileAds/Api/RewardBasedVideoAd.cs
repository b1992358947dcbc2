/*
 * Stand-in for the rewarded video service (one instance). No network: a load completes at once and
 * raises OnAdLoaded. Show plays a loaded video: watched to the end it raises OnAdRewarded, then
 * OnAdClosed; when the host sets WatchedToEnd false, the viewer closes it early and only
 * OnAdClosed is raised.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        bool loaded;

        public bool WatchedToEnd = true;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        RewardBasedVideoAd()
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = adUnitId != null;
            if (loaded && OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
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
            if (WatchedToEnd && OnAdRewarded != null)
            {
                OnAdRewarded(this, new Reward());
            }
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }
    }
}
