// Stand-in for the ad plug-in and the ad networks behind it (AdMob, Unity Ads, Heyzap, AppLovin, AdColony):
// no network is reached; it keeps the ids it is given, whether the banner shows, and prints each ad it shows or hides.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();
	public static bool BannerAtLeft;
	public readonly Dictionary<string, string> ids = new Dictionary<string, string>();
	public readonly List<string> shown = new List<string>();
	public bool bannerShown;

	void Init(string network, string id) => ids[network] = id;

	void Show(string ad)
	{
		shown.Add(ad);
		Console.WriteLine("[ads] show " + ad);
	}

	void Hide(string ad) => Console.WriteLine("[ads] hide " + ad);

	public void initAdmobBanner(string id) => Init("admob banner", id);
	public void initAdmobInterstitial(string id) => Init("admob interstitial", id);
	public void InitHeyzap(string id) => Init("heyzap", id);
	public void InitAppLovin(string key) => Init("applovin", key);
	public void initAdcolonyAds(string zoneId, string appId) => Init("adcolony", appId + "/" + zoneId);
	public void initSmallNativeAd(string id, int width, int height, AdPosition position) => Init("small native", id);
	public void initMediumNativeAd(string id, int width, int height, AdPosition position) => Init("medium native", id);
	public void initLargeNativeAd(string id, int width, int height, AdPosition position) => Init("large native", id);
	public void RequestRewardBasedVideo(string id) => Init("admob rewarded", id);

	public void InitUnityadd(string id)
	{
		Init("unity", id);
		Advertisement.Initialize(id);
	}

	public void LoadAppLovin() { }
	public void LoadApLovinRewardedVideo() { }

	public void showBanner()
	{
		bannerShown = true;
		Show("banner" + (BannerAtLeft ? " at left" : " at right"));
	}

	public void hideBanner()
	{
		bannerShown = false;
		Hide("banner");
	}

	public void ShowInterstitail() => Show("admob interstitial");
	public void showHeyzapApplovin() => Show("heyzap/applovin interstitial");
	public void showAdcolonyAD() => Show("adcolony");
	public void ShowRewardBasedVideo() => Show("admob rewarded video");
	public void showNativeAds(string size) => Show(size + " native");
	public void hideSmallNativeAd() => Hide("small native");
	public void hideMediumNativeAd() => Hide("medium native");
	public void hideLargeNativeAd() => Hide("large native");
	public void ShowUnityADS() => Show("unity video");
	public void ShowAppLovin() => Show("applovin interstitial");
	public void ShowApLovinRewardedVideo() => Show("applovin rewarded video");
	public void heyzapShow() => Show("heyzap");
	public void showTestSuite() => Show("test suite");

	/// <summary>A Unity Ads rewarded video, whose end is reported to the game.</summary>
	public void ShowRewardedUnityADS(videoAdResponse response)
	{
		if (!Advertisement.IsReady()) {
			response.onVideoNotReady();
			return;
		}
		Show("unity rewarded video");
		Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => {
			if (result == ShowResult.Finished)
				response.onVideoComplete();
			else if (result == ShowResult.Skipped)
				response.onVideoCancelled();
			else
				response.onVideoNotReady();
		} });
	}
}
