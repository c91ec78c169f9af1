using System;

namespace AdColony
{
	/// <summary>
	/// Public AdColony Api available.
	/// Official AdColony Documentation: https://developers.adcolony.com/unity/adcolony-unity-integration-guide
	/// </summary>
	public interface IAds
	{
		/// <summary>
		/// Configure AdColony app with options and zone ids
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#configure-the-ad-controller"/>
		/// </summary>
		/// <param name="appId">The app identifier.</param>
		/// <param name="options">Options.</param>
		/// <param name="zoneIds">Zone identifiers.</param>
		void Configure (string appId, AppOptions options, params string[] zoneIds);

		/// <summary>
		/// Gets the current AdColony SDK version, in its full semantic version form. E.G "2.3.2".
		/// </summary>
		/// <returns>SDK version</returns>
		string GetSDKVersion ();

		/// <summary>
		/// Requests an interstitial ad.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#request-an-ad"/>
		/// </summary>
		/// <returns>The interstitial ad.</returns>
		/// <param name="zoneId">Zone identifier.</param>
		/// <param name="adOptions">Ad Options.</param>
		void RequestInterstitialAd (string zoneId, AdOptions adOptions);

		/// <summary>
		/// Retrieves the Zone for a particular zone id
		/// </summary>
		/// <returns>AdColony Zone instance.</returns>
		/// <param name="zoneId">Zone identifier.</param>
		Zone GetZone (string zoneId);

		/// <summary>
		/// Gets the AdColony User ID.
		/// </summary>
		/// <returns>UserId</returns>
		string GetUserID ();

		/// <summary>
		///  Updates AppOptions after configuration.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#update-options-and-access-info"/>
		/// </summary>
		/// <param name="options">Options.</param>
		void SetAppOptions (AppOptions options);

		/// <summary>
		/// Gets the AppOptions associated with the AdColony instance
		/// </summary>
		/// <returns>Options.</returns>
		AppOptions GetAppOptions ();

		/// <summary>
		/// Sends a single custom message event to the AdColony backend, for measurement and analytics purposes.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#send-a-custom-message"/>
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="content">Content.</param>
		void SendCustomMessage (string type, string content);

		/// <summary>
		/// Sends a custom data to the AdColony backend, for measurement and analytics purposes.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#log-in-app-purchase"/>
		/// </summary>
		/// <param name="transactionId">Transaction identifier.</param>
		/// <param name="productId">Product identifier.</param>
		/// <param name="purchasePriceMicro">Purchase price micro.</param>
		/// <param name="currencyCode">Currency code.</param>
		void LogInAppPurchase (string transactionId, string productId, int purchasePriceMicro, string currencyCode);

		/// <summary>
		/// Shows the ad.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#request-an-ad"/>
		/// </summary>
		/// <param name="ad">Ad.</param>
		void ShowAd (InterstitialAd ad);

		/// <summary>
		/// Cancels an in-progress fetch or show operation.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#cancel-request"/>
		/// </summary>
		/// <param name="ad">Ad.</param>
		void CancelAd (InterstitialAd ad);

		/// <summary>
		/// DestroyAd with id.
		/// <see cref="https://developers.adcolony.com/unity/adcolony-unity-integration-guide#destroy-an-ad"/>
		/// </summary>
		/// <param name="id">Identifier.</param>
		void DestroyAd (string id);
	}
}
