/*
 * Interstitial operations: create for an ad unit, load a request, report whether it is loaded,
 * show, destroy, and attach a purchase listener with an Android public key.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void DestroyInterstitial();
        bool IsLoaded();
        void LoadAd(AdRequest request);
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
        void ShowInterstitial();
    }
}
