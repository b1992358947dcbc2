/*
 * Native ad formats the ads API names; only CustomTemplate exists.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
