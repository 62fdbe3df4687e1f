namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// The Interface is required for mocking GoogleMobileAds.Api.InterstitialAd.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates Interstitial according to the adUnitId.
        /// </summary>
        void CreateInterstitialAd(
            string adUnitId);

        /// <summary>
        /// Loads Ad once Interstitial has been created.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// To check if Interstitial is loaded or not.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Triggers load of Ad into screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys Interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
