/*
 * Ways a click on an ad can fail to be handled.
 */
namespace ChartboostSDK
{
    using UnityEngine;

    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
}
