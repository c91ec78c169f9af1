namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines a common client interface for Banner to be used by the Unity plugin.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// This event is raised when an ad is loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This event is raised when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This event is raised when the ad opens an overlay that covers
        /// the screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// This event is raised when the ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// This event is raised when the ad creates a full screen view.
        /// Deprecated. Please use OnAdOpening instead.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(
            string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Loads an ad using an ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Removes the banner view from the screen and destroys it.
        /// </summary>
        void DestroyBannerView();
    }
}
