namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the predefined positions a banner ad can be placed on the screen. For example,
    /// when creating a BannerView the specified AdPosition value
    /// defines where on the screen the banner ad view is placed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit from 0 in this order, so inserting a member renumbers the ones after
        /// it.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
