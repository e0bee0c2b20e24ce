/*
 * Forwards purchase validity checks and finished purchase results to a listener.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IInAppPurchaseListener
    {
        bool FireIsValidPurchase(string sku);
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
    }
}
