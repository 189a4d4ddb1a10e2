/*
 * Internal contract for a banner client: creating a view at a size and position, loading requests,
 * showing, hiding and destroying it.
 */
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
