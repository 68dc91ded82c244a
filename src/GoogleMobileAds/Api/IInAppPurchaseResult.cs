namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents in-app purchase results.
    /// </summary>
    public interface IInAppPurchaseResult
    {
#region In-App Purchases

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

#endregion
    }
}
