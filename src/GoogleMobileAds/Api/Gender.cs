namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enumeration of the available targeting gender officially supported
    /// by AdMob.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Setting for an unknown gender value.
        /// </summary>
        Unknown,

        /// <summary>
        /// Setting for targeting male audiences.
        /// </summary>
        Male,

        /// <summary>
        /// Setting for targeting female audiences.
        /// </summary>
        Female
    }
}
