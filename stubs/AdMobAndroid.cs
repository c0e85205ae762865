// Stand-in for the AdMob Android plug-in, not AdMob: no ad is fetched or shown; it logs what the
// game asks for, and an interstitial it is asked for is ready at once.
using UnityEngine;

public enum AdMobAndroidAd { smartBanner }
public enum AdMobAdPlacement { BottomCenter }

/// <summary>
/// Banner and interstitial calls.
/// </summary>
public static class AdMobAndroid {
	private static bool loaded;

	public static void createBanner (string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) {
		Debug.Log("AdMob: " + type + " banner at " + placement);
	}

	public static void requestInterstital (string adUnitId) {
		loaded = true;
	}

	public static bool isInterstitalReady () {
		return loaded;
	}

	public static void displayInterstital () {
		Debug.Log("AdMob: interstitial shown");
		loaded = false;
	}
}
