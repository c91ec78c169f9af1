namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines a common AdLoader interface to be used by the Unity plugin.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// This event is raised when the ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom template native ad loads, the only format NativeAdType lists.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Begins to load a native ad.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
