/*
 * Holds app and ad-network identifiers as public static strings shared by the whole program. Each
 * one is null until it is assigned.
 */
namespace SelteMex
{
	public class AdIDs
	{
		public static string AdmobBannerID;
		public static string AdmobInterID;
		public static string InmobiID;
		public static string LeadboltAppTrackerID;
		public static string LeadboltInterID;
		public static string LeadboltDialogID;
		public static string HeyZapPublisherKey;
		public static string UnityAdID;
		public static string FlurryID;
		public static string PackageName;
		public static string GoogleAnalyticsID;
		public static string AppName;
		public static string AppBundleID;
	}
}
