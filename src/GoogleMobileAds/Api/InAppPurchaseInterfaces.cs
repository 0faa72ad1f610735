/*
 * Contracts for in-app purchase handling. A custom processor receives each purchase and records a
 * PurchaseResolutionType on it. A default processor checks SKUs, supplies an Android public key
 * and handles completed results, which expose a product id and can be finished.
 */
namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchase {
        string ProductId { get; }
        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface ICustomInAppPurchaseProcessor {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    public interface IDefaultInAppPurchaseProcessor {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey { get; }
    }

    public interface IInAppPurchaseResult {
        string ProductId { get; }
        void FinishPurchase();
    }
}
