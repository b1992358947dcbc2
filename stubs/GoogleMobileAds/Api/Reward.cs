/*
 * Stand-in for the arguments of a rewarded video's reward event; the game reads none of them.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
    }
}
