namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// IAdListener defines a listener object for a BannerView.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is received and loaded by the a BannerView.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed by a BannerView.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called before the ad's overlay is closed by a BannerView.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the ad's overlay has been closed by a BannerView.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
