// Stand-in for the engine's Unity Ads package: no ad network is reached; the host says how a shown video ends.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static string gameId;

		/// <summary>How the next video ends: the viewer's part, which the host plays.</summary>
		public static ShowResult nextResult = ShowResult.Finished;

		public static void Initialize(string gameId) => Advertisement.gameId = gameId;

		public static bool IsReady() => !string.IsNullOrEmpty(gameId);

		public static void Show(string placementId, ShowOptions showOptions)
		{
			var result = IsReady() ? nextResult : ShowResult.Failed;
			nextResult = ShowResult.Finished;
			Console.WriteLine($"[ads] Unity Ads {placementId}: {result}");
			showOptions?.resultCallback?.Invoke(result);
		}
	}
}
