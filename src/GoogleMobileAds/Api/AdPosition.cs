namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition specifies where a BannerView will be placed on the screen.
    /// </summary>
    public enum AdPosition
    { 
        /// <summary>
        /// BannerView positioned at the top of the screen.
        /// </summary>
        Top = 0,
 
        /// <summary>
        /// BannerView positioned at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// BannerView positioned at the top-left corner of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// BannerView positioned at the top-right corner of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// BannerView positioned at the bottm-left corner of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// BannerView positioned at the bottor-right corner of the screen.
        /// </summary>
        BottomRight = 5
    }
}
