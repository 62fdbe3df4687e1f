namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface defines an ad listener for the different ad types.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// Use to fire OnAdLoaded event.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Use to fire OnAdFailedToLoad event.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Use to fire OnAdOpened event.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Use to fire OnAdClosing event.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Use to fire OnAdClosed event.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Use to fire OnAdLeftApplication event.
        /// </summary>
        void FireAdLeftApplication();
    }
}
