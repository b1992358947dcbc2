/*
 * Stand-in for a banner ad. Nothing is shown: a load completes at once, and the banner is listed
 * in Loaded with its unit id, size, position and request, for the host to read.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public static readonly List<BannerView> Loaded = new List<BannerView>();

        public string AdUnitId { get; private set; }

        public AdSize Size { get; private set; }

        public AdPosition Position { get; private set; }

        public AdRequest Request { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = adSize;
            Position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Request = request;
            Loaded.Add(this);
        }
    }
}
