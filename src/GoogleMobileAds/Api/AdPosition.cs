/*
 * Six anchor positions for a Google Mobile Ads view: top, bottom and the four corners.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
