/*
 * Keeps one interstitial client in a static field, created by the first Awake, while each Awake
 * requests a new ad; InsterstitialGoster shows an ad only once one has loaded, then loads the
 * next.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class ReklamScript : MonoBehaviour
{
    public string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712"; // Google's test interstitial
    static IGoogleMobileAdsInterstitialClient interstitial;

    void Awake()
    {
        if (interstitial == null)
        {
            interstitial = new InterstitialClient();
            interstitial.CreateInterstitialAd(interstitialAdUnitId);
        }
        interstitial.LoadAd(new AdRequest());
    }

    public static void InsterstitialGoster()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest()); // get the next one ready
        }
    }
}
