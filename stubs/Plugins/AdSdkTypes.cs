// Stand-ins for the ad SDK types that the interfaces in src/AdColony and src/GoogleMobileAds name: nothing calls
// those interfaces, so the types are empty.
namespace AdColony
{
	public class AppOptions { }
	public class AdOptions { }
	public class Zone { }
	public class InterstitialAd { }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : System.EventArgs { }
	public class CustomNativeEventArgs : System.EventArgs { }
}
