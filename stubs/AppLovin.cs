// Stand-in for the AppLovin ad SDK: no ad network here, so nothing is ever preloaded.
using System;

public static class AppLovin
{
    public static bool HasPreloadedInterstitial() => false;

    /// <summary>
    /// This only writes a line, while the real SDK displays an ad.
    /// </summary>
    public static void ShowInterstitial() => Console.WriteLine("AppLovin interstitial shown");
}
