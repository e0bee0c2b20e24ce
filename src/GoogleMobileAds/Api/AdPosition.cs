/*
 * Screen anchor points where a banner ad can be placed.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
