namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enumeration of the available positions of a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The top of the screen in portrait orientation.
        /// </summary>
        Top,

        /// <summary>
        /// The bottom of the screen in portrait orientation.
        /// </summary>
        Bottom
    }
}
