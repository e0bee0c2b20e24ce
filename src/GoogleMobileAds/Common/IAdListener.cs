/*
 * Callbacks for ad lifecycle events: loaded, failed with a message, opened, closing, closed, left
 * application.
 */
namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdClosed();
        void FireAdClosing();
        void FireAdFailedToLoad(string message);
        void FireAdLeftApplication();
        void FireAdLoaded();
        void FireAdOpened();
    }
}
