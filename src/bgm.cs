using UnityEngine;

/// <summary>
/// Music object kept across scenes; the bgm pref mutes it in game, bgm_on decides elsewhere.
/// </summary>
public class bgm : MonoBehaviour {
	public AudioSource thisaudio;
	// Use this for initialization
	void Start () {
		// DontDestroyOnLoad keeps music playing through scene loads.
		DontDestroyOnLoad(this);
		PlayerPrefs.SetInt("bgm",0);
	}
	
	// Update is called once per frame
	void Update () {
		switch(PlayerPrefs.GetInt ("bgm")){
		case 0:
			// bgm_on at 0, the default, means music on.
			if(PlayerPrefs.GetInt ("bgm_on") == 0){
				thisaudio.mute = false;
			}else{
				thisaudio.mute = true;
			}
			break;
		case 1:
			thisaudio.mute = true;
			break;

		}

	}
}
