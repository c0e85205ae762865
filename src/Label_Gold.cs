using UnityEngine;

/// <summary>
/// Redraws the saved gold total every frame, so purchases show at once.
/// </summary>
public class Label_Gold : MonoBehaviour {
	public UILabel thislabel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		thislabel.text = string.Empty + Singleton<DataManager>.Instance.gameData.gold;
	}
}
