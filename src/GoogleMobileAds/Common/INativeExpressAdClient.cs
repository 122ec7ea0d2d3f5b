using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for the underlying platform-specific interface detailing all the methods
    /// available in a .NET NativeExpressAdView. The .NET BannerAd will map all its methods to the
    /// corresponding methods of this interface, passing along this interface during
    /// BannerAd construction.
    /// </summary>
    public interface INativeExpressAdClient
    {
        #region Events

        /// <summary>
        /// Called when a banner ad finishes loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when a banner ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when a banner is about to open in overlay mode.
        /// 
        /// After the callback's logic has fully executed the game application may be paused;
        /// applications must consequently setup appropriate states to handle such pauses.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when a banner ad is about to close overlay mode.
        /// 
        /// After the callback's logic has fully executed the game application may be paused;
        /// applications must consequently setup appropriate states to handle such pauses.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when a banner opens overlay mode in response to the user clicking on an ad.
        /// 
        /// After the callback's logic has fully executed the game application will be sent to
        /// the background; applications must consequently setup appropriate states to handle
        /// transitioning to background.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a BannerView with the specified AdSize positioned at AdPosition.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for the banner.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="position">The position of the banner.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates a BannerView with the specified AdSize positioned at (x, y). The x, y coordinates
        /// position the top left corner of the ad at the specified location.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for the banner.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="x">X-position of the banner.</param>
        /// <param name="y">Y-position of the banner.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Starts loading an AdLoader's ad with the given ad request.
        /// </summary>
        /// <param name="request">The ad request form which the ad is created.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays the NativeExpressAdView.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the NativeExpressAdView.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the NativeExpressAdView.
        /// </summary>
        void DestroyNativeExpressAdView();

        #endregion
    }
}
