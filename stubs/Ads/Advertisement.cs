// Stand-in for the Unity Ads plug-in: no ad is fetched or played. It is ready once initialised,
// prints what it shows and answers as if the player watched to the end, unless a test sets the
// result of the next show.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		/// <summary>
		/// The answer of the next Show with options; it goes back to Finished after that show.
		/// </summary>
		public static ShowResult nextResult = ShowResult.Finished;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads: default ad shown");
		}

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult result = nextResult;
			nextResult = ShowResult.Finished;
			Console.WriteLine("Unity Ads: " + placementId + " shown, " + result);
			options.resultCallback(result);
		}
	}
}
