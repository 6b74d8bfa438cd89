using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface for AdLoader clients.
    public interface IAdLoaderClient
    {
        // Occurs when a native ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a custom template native ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Representation a client should implement for LoadAd.
        void LoadAd(AdRequest request);
    }
}
