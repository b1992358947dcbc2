/*
 * Stand-in for an ad request and its builder; it carries the test devices named on the builder.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public List<string> TestDevices { get; private set; }

        AdRequest(List<string> testDevices)
        {
            TestDevices = testDevices;
        }

        public class Builder
        {
            readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(new List<string>(testDevices));
            }
        }
    }
}
