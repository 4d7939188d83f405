namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The ad listener provides hooks to catch events in the ad's life cycle.
    ///
    /// For example, you can check for a normal load using onAdLoaded() or a failed
    /// load using onAdFailedToLoad. Other events are defined below.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// One method per ad life-cycle event.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
