using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for the underlying platform-specific interface detailing all the methods
    /// available in a .NET AdLoader.
    /// </summary>
    public interface IAdLoaderClient
    {
        #region Events

        /// <summary>
        /// Called when custom native template ad fails to load.
        /// </summary>
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when a custom native template ad is successfully loaded.
        /// </summary>
        event System.EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        #endregion

        #region Methods

        /// <summary>
        /// Starts loading an AdLoader's ad(s) with the given ad request.
        /// </summary>
        /// <param name="request">The ad request form which the ad is created.</param>
        void LoadAd(AdRequest request);

        #endregion
    }
}
