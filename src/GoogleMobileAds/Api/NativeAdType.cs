namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad with custom format defined by the publisher.
        /// </summary>
        CustomTemplate,
    }
}
