/*
 * Creates a bottom-centre smart banner ad at scene start, only while the PlayerPrefs key "ad" is
 * 0.
 */
using UnityEngine;

public class Admob_Main : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("ad") == 0){
			AdMobAndroid.createBanner ("ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		}

	}
	
}
