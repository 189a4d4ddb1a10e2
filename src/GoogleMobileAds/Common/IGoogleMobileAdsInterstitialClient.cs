/*
 * Internal contract for an interstitial client: create, load, check readiness, show and destroy an
 * ad.
 */
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
