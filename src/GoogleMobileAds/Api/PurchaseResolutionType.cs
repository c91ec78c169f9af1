namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of the purchase provided to OnCustomInAppPurchaseOpportunity.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates either that a purchase was unresolved or has failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates the successful completion of a purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates the IAP flow was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates the product being purchased is invalid.
        /// </summary>
        InvalidProduct,
    }
}
