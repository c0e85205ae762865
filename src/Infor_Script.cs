/*
 * Shows saved lifetime totals (kills, best score and gold collected) once at scene start, and
 * torobby returns to the Robby scene.
 */
using UnityEngine;

public class Infor_Script : MonoBehaviour {

	public UILabel label_killmon;
	public UILabel label_score;
	public UILabel label_getgold;
	// Use this for initialization
	void Start () {
		label_killmon.text = Singleton<DataManager>.Instance.gameData.killedmon.ToString();
		label_score.text = Singleton<DataManager>.Instance.gameData.score.ToString();
		label_getgold.text = Singleton<DataManager>.Instance.gameData.getgold.ToString();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void torobby(){
		Application.LoadLevel("Robby");
	}
}
