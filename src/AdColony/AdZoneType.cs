/*
 * Ad zone kinds as an enum: interstitial, banner and native.
 */
namespace AdColony
{
	public enum AdZoneType
	{
		AdColonyZoneTypeInterstitial,
		AdColonyZoneTypeBanner,
		AdColonyZoneTypeNative
	}
}
