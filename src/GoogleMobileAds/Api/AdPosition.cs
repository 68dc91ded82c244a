namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions of banners.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Fixed values keep each position's number stable even if members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
