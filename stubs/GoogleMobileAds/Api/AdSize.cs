/*
 * Stand-in for banner sizes: the standard banner and the smart banner, which takes the screen's
 * full width. Nothing is drawn, so they carry no measures.
 */
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
        public static readonly AdSize SmartBanner = new AdSize();

        AdSize()
        {
        }
    }
}
