using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // These interfaces are independent of Unity to provide a potential graceful
    // migration path away from Unity in the future.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Sets the ad unit, size and screen position; loading and showing work on the view it
        /// creates.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);
        
		void ShowBannerView();

		void HideBannerView();

        void DestroyBannerView();
    }
}
