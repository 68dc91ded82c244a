namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the viewer's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is zero, so an unset Gender reads as unknown.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
