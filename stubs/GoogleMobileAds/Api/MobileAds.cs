/*
 * Stand-in for the ads service's start-up call. There is no network here: it only records the app
 * id it was started with, which the host can read.
 */
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static string InitializedAppId { get; private set; }

        public static void Initialize(string appId)
        {
            InitializedAppId = appId;
        }
    }
}
