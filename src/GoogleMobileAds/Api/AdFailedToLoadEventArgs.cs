/*
 * Event arguments that carry a single settable Message string.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {				
        public string Message { get; set; }
    }

}
