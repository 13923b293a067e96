// Stand-in for the ad SDK behind the game's ChartboostManager: prints what was asked; a shown ad is watched to the end.
using System;

namespace ChartboostSDK
{
    public static class Chartboost
    {
        public static event Action<string> didCompleteRewardedVideo;

        public static void cacheInterstitial(string location) { Console.WriteLine("Ad cache interstitial " + location); }
        public static void showInterstitial(string location) { Console.WriteLine("Ad show interstitial " + location); }

        public static void showRewardedVideo(string location)
        {
            Console.WriteLine("Ad show rewarded video " + location);
            didCompleteRewardedVideo?.Invoke(location);
        }
    }
}
