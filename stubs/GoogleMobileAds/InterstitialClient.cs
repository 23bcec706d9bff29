// Stand-in for the Google Mobile Ads SDK's interstitial client, with no ad network: a loaded ad is a blank one.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        bool loaded;

        public void CreateInterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            Console.WriteLine("Interstitial shown: " + adUnitId);
            loaded = false;
        }

        public void DestroyInterstitial() => loaded = false;
    }
}
