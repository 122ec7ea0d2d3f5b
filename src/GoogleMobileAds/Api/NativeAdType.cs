namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The type of the native template ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A custom native template ad to be rendered by the game application.
        /// </summary>
        CustomTemplate
    }
}
