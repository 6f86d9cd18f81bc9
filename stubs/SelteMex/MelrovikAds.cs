// Stand-in for the MelrovikAds ad and analytics SDK: no ad service is rebuilt here, so each call
// prints one line of what it would show or log.
using UnityEngine;

namespace SelteMex
{
	public static class MelrovikAds
	{
		public const int BannerTopLeftPosition = 0;
		public static bool melrovikAdsSdk_initialized;

		// Keeps the app's config and asks the ad server for its own through the handler.
		public static void setConfig(bool testMode, string packageName, string appName, string version, NetworkHandler handler)
		{
			AdIDs.PackageName = packageName;
			AdIDs.AppName = appName;
			Debug.Log("MelrovikAds: config " + packageName + " version " + version);
			handler.getConfig(packageName);
		}

		public static void init(string config)
		{
			melrovikAdsSdk_initialized = true;
			Debug.Log("MelrovikAds: initialized " + (config == null ? "without a server config" : "with " + config));
		}

		public static void getBanner(string screen, int position, bool show)
		{
			Debug.Log("MelrovikAds: banner on " + screen);
		}

		public static void getInterestitial(string screen, string zone)
		{
			Debug.Log("MelrovikAds: interstitial " + zone + " on " + screen);
		}

		public static void getExitAd(string screen)
		{
			Debug.Log("MelrovikAds: exit ad on " + screen);
		}

		public static void logScreen(string screen)
		{
			Debug.Log("MelrovikAds: screen " + screen + " logged");
		}

		public static void onApplicationQuit()
		{
			Debug.Log("MelrovikAds: application quit");
		}

		// The video plays to its end, then the user is rewarded.
		internal static void showRewardedVideo(IuserInIcentivizedCallback callback)
		{
			Debug.Log("MelrovikAds: rewarded video played");
			callback.incentivizeUsers();
		}
	}
}
