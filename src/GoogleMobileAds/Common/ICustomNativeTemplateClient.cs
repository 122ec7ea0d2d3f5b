using GoogleMobileAds.Api;

using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for the underlying platform-specific interface detailing all the methods
    /// available in a .NET custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        #region Methods

        /// <summary>
        /// The identifier for a native ad's custom format.
        /// </summary>
        /// <returns>A string containing the ad custom format's unique identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image corresponding to the provided key as a byte array.
        /// </summary>
        /// <returns>The byte array corresponding to the provided key.</returns>
        /// <param name="key">Key corresponding to the image asset desired.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Retrieves the list of available assets defined in the associated ad.
        /// </summary>
        /// <returns>List of available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Retrieves the string corresponding to the given asset key defined in the associated ad.
        /// </summary>
        /// <returns>String assoicated with the given asset key</returns>
        /// <param name="key">Key corresponding to the text asset desired.</param>
        string GetText(string key);

        /// <summary>
        /// Inform the Mobile Ads SDK that an asset satisfying the
        /// <c>CustomNativeEventHandler</c> callback has been clicked.
        /// </summary>
        /// <param name="assetName">The name of the asset being clicked.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// The impression should be recorded as soon as the ad is shown to the user.
        /// </summary>
        void RecordImpression();

        #endregion
    }
}
