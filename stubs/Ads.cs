/*
 * Stand-ins for the ad services: Unity Ads (UnityEngine.Advertisements.Advertisement), Heyzap
 * (HeyzapAds, HZInterstitialAd) and the AdMob component that each scene's "admob" object carries.
 * They initialize, report ready, and print a line for each ad shown or requested.
 */
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; private set; }

		public static void Initialize(string appId, bool testMode = false) => isInitialized = true;
		public static bool IsReady() => isInitialized;
		public static void Show() => Engine.Print("Unity Ads: ad shown");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		public static void Show() => Engine.Print("Heyzap: interstitial shown");
	}
}

/// <summary>The AdMob component on each scene's "admob" object; the scripts reach it by SendMessage.</summary>
public class AdMob : MonoBehaviour
{
	void RequestInterstitial() => Engine.Print("AdMob: interstitial requested");
	void ShowInterstitial() => Engine.Print("AdMob: interstitial shown");
}
