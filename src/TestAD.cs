/*
 * Requests an interstitial ad at start and, only when the "ad" preference is 0, checks every frame
 * until the ad is ready and then shows it.
 */
using UnityEngine;
using System.Collections;

public class TestAD : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int adnum = Random.Range (0,100);
		AdMobAndroid.requestInterstital ("ADMOB_INTERSTITIAL_UNIT_ID");
		if(PlayerPrefs.GetInt("ad") == 0){
				StartCoroutine ("ReceiveAD");
		}
	}

	void Update () {
			
	}

	IEnumerator ReceiveAD (){
		while(!AdMobAndroid.isInterstitalReady()) {
			yield return null;
		}
	
					AdMobAndroid.displayInterstital ();
	}
}
