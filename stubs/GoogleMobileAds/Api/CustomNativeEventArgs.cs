/*
 * Stand-in for the arguments of a loaded custom native ad, named by IAdLoaderClient's event; the
 * game reads none of them.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
