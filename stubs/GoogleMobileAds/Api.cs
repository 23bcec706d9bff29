// Stand-in for the Google Mobile Ads SDK's request and size types, named by its client interfaces.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }
}
