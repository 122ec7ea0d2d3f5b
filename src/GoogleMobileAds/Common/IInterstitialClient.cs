using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for the underlying platform-specific interface detailing all the methods
    /// available in a .NET InterstitialAd.  The .NET InterstitialAd will map all it methods to the
    /// corresponding methods of this interface, passing along this interface during
    /// InterstitialAd construction.
    /// </summary>
    public interface IInterstitialClient
    {
        #region Events

        /// <summary>
        /// Called when an interstitial ad finishes loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an interstitial ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when an interstitial ad is about to open in overlay mode.
        /// 
        /// After the callback's logic has fully executed the game application may be paused;
        /// applications must consequently setup appropriate states to handle such pauses.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when an interstitial ad is about to close overlay mode.
        /// 
        /// After the callback's logic has fully executed the game application may be paused;
        /// applications must consequently setup appropriate states to handle such pauses.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when an interstitial opens overlay mode in response to the user clicking on
        /// an ad.
        /// 
        /// After the callback's logic has fully executed the game application will be sent to
        /// the background; applications must consequently setup appropriate states to handle
        /// transitioning to background.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion
        
        #region Methods

        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID of the interstitial.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Starts loading an InterstitialAd with the specified ad request.
        /// </summary>
        /// <param name="request">The ad request form which the ad is created.</param>
        void LoadAd(AdRequest request);
        
        /// <summary>
        /// Determines whether an interstital is ready to be displayed.
        /// </summary>
        /// <returns><c>true</c>, if an interstitial is ready, <c>false</c> otherwise.</returns>
        bool IsLoaded();

        /// <summary>
        /// Displays an interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys an interstitial.
        /// </summary>
        void DestroyInterstitial();

        #endregion
    }
}
