namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Describes an interface that the Google Mobile Ads native library implements for the plugin.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Must be called before LoadAd. IsLoaded then reports whether ShowInterstitial has an ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
        /// <summary>
        /// Routes purchase events from the ad to the listener, together with the Android public
        /// key.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                string androidPublicKey);
    }
}
