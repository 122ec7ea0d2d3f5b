namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible positions for an ad banner.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner positioned at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Banner positioned at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Banner positioned at the upper left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Banner positioned at the upper right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Banner positioned at the lower left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Banner positioned at the lower right corner of the screen.
        /// </summary>
        BottomRight,
        
        /// <summary>
        /// Banner positioned in the center of the screen.
        /// </summary>
        Center
    }
}
