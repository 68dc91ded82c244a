namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// <summary>
    /// Handles in-app purchase events.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
#region In-App Purchases

        /// <summary>
        /// Called by the Google Mobile Ads plugin when a user purchase finishes.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called by the Google Mobile Ads plugin to verify a user purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        string AndroidPublicKey { get; }

#endregion
    }
}
