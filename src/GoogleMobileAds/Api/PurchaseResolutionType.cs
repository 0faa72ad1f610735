/*
 * Outcomes a purchase can be resolved with: failure, success, cancellation or an invalid product.
 */
namespace GoogleMobileAds.Api {
    public enum PurchaseResolutionType {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }
}
