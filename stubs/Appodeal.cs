// Stand-in for the Appodeal ad SDK, which is not rebuilt: a loaded rewarded video counts as watched to its end once shown.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api {
	public class Appodeal {
		public const int REWARDED_VIDEO = 1;
		public static bool videoLoaded = true;
		static IRewardedVideoAdListener listener;
		public static void setRewardedVideoCallbacks (IRewardedVideoAdListener l) { listener = l; }
		public static bool isLoaded (int adTypes) { return videoLoaded; }
		public static void show (int adTypes) { if (videoLoaded) listener.onRewardedVideoFinished(); }
	}
}

namespace AppodealAds.Unity.Common {
	public interface IRewardedVideoAdListener { void onRewardedVideoFinished (); }
}
