// Stand-in for the Chartboost ad SDK: Chartboost, which shows ads. No ad is shown.
using UnityEngine;

namespace ChartboostSDK
{
	/// <summary>
	/// Logs and counts the interstitials asked for.
	/// </summary>
	public static class Chartboost
	{
		// Host-side: how many interstitials were asked for (tests may set it back to 0).
		public static int InterstitialRequests;

		// Host-side: where the last interstitial was asked for; null before any.
		public static CBLocation LastInterstitialLocation;

		public static void showInterstitial(CBLocation location)
		{
			InterstitialRequests++;
			LastInterstitialLocation = location;
			Debug.Log("Chartboost: interstitial asked for at " + location + " (stand-in: no ad is shown)");
		}
	}
}
