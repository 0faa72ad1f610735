/*
 * Internal client contracts behind the Google Mobile Ads API. The ad loader loads from an
 * AdRequest and reports either a failure or a loaded custom native template ad through events. The
 * banner client creates, loads, shows, hides and destroys a banner view, and raises loaded,
 * failed, opening, closed and leaving-application events. The custom native template client gives
 * the template id, asset names, text and image bytes by key, and records clicks and impressions.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    internal interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }

    internal interface IBannerClient {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }

    internal interface ICustomNativeTemplateClient {
        string GetTemplateId();
        /// <summary>
        /// Image assets come back as raw bytes, looked up by asset key.
        /// </summary>
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
