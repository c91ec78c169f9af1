namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an In-App purchase (IAP) definition using a product ID and a resolution mechanism.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID used for the IAP.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Called when an In-App opportunity is shown.
        /// Allows control over results of the purchase and custom payload
        /// Called via native thread from queue in native code.
        /// Must return on native thread without bouncing to main thread.
        /// </summary>
        /// <remarks>
        /// Has a potential dead-lock risk
        /// NOTE: Method has been left un-modified to preserve backwards compatibility with dev's derived classes.
        /// </remarks>
        /// <param name="resolution">Indicates the result of the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
