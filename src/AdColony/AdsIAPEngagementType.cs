namespace AdColony
{
	/// <summary>
	/// IAP engagement types for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3#set-iap-engagement-location"/>
	/// </summary>
	public enum AdsIAPEngagementType
	{
		/// <summary>
		/// EndCard is zero, so an unset engagement field reads as EndCard.
		/// </summary>
		AdColonyIAPEngagementEndCard,
		AdColonyIAPEngagementOverlay
	}
}
