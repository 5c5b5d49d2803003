namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface for GoogleMobileAdsInterstitialClient
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create anInterstitialAd instance.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);
        
        /// <summary>
        /// Loads a new ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Gets whether interstitial has been loaded.
        /// </summary>
        /// <returns>
        /// true if interstital has been loaded; false otherwise.
        /// </returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial as a subview of the rootViewController.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the Interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
