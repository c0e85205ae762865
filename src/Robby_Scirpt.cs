/*
 * Lobby screen that shows saved gold, gems and best score at start, and swaps between the normal
 * and exit panels according to robby_state. Escape switches to the exit panel, toresume switches
 * back, and toexit quits. The other to* methods load the game loading, plane, character or info
 * scenes.
 */
using UnityEngine;

public class Robby_Scirpt : MonoBehaviour {

	public UILabel Label_Gold;
	public UILabel Label_Gem;
	public UILabel Label_Score;

	public GameObject UI_NORMAL;
	public GameObject UI_EXIT;
	private int robby_state;

	// Use this for initialization
	void Start () {
		robby_state = 0;
		// A value of 0 lets the bgm script unmute the music according to bgm_on.
		PlayerPrefs.SetInt("bgm",0);
		this.Label_Gold.text = string.Empty + Singleton<DataManager>.Instance.gameData.gold;
		this.Label_Gem.text = string.Empty + Singleton<DataManager>.Instance.gameData.cash;
		this.Label_Score.text = "SCORE\n" + Singleton<DataManager>.Instance.gameData.score;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.Escape)){
			robby_state = 1;
		}

		switch(robby_state){
		case 0:
			UI_NORMAL.SetActive(true);
			UI_EXIT.SetActive(false);
			break;
		case 1:
			UI_NORMAL.SetActive(false);
			UI_EXIT.SetActive(true);
			break;

		}

	}



	void toplay(){
			//Play game
		Application.LoadLevel("Loading_togame");
	}

	void toresume(){
		//Resume
		//알림화면 창구어둠
		robby_state = 0;
	}

	void toexit(){
		Application.Quit();
	}

	void toplane(){
		Application.LoadLevel("Plane");
	}

	void tochar(){
		Application.LoadLevel("Char");
	}

	void toinfor(){

		Application.LoadLevel("Infor");
	}
}
