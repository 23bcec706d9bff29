using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // These interfaces are independent of Unity to provide a potential graceful
    // migration path away from Unity in the future.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers check readiness before ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
