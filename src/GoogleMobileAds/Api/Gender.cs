namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values used for targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender
        /// </summary>
        Male,

        /// <summary>
        /// Female gender
        /// </summary>
        Female
    }
}
