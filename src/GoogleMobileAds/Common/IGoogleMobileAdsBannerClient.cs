namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// This interface is required for mocking GoogleMobileAds.Api.BannerView.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a bannerview specifying adUnitId, adSize and position.
        /// </summary>
        void CreateBannerView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);

        /// <summary>
        /// Loads a Ad once the BannerView has been created.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Used to display banner view when it is in hidden state.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// To hide banner view when it is onscreen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Deletes banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
