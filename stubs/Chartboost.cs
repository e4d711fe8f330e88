// Stand-in for the Chartboost ad SDK (ChartboostSDK), which can't be had here: shows no ad and
// prints that an interstitial was asked for.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation HomeScreen = new CBLocation("HomeScreen");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: interstitial at " + location);
        }
    }
}
