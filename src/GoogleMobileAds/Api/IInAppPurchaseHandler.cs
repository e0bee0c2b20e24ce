/*
 * Decides whether a purchase SKU is valid and receives finished purchase results.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        string AndroidPublicKey { get; }

        bool IsValidPurchase(string sku);
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
    }
}
