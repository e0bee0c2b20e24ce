/*
 * Receives the two popup clicks: the cancel button and the popup itself.
 */
namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    internal interface IgawLiveOpsPopupUnityEventListener
    {
        void onCancelPopupBtnClick();
        void onPopupClick();
    }
}
