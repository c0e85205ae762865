/*
 * Drives the in-game HUD from a shared static state number and keeps the run's totals in statics
 * that other scripts add to. Start resets the run and holds state 3, with all panels hidden, for
 * two seconds before switching to play state 0. Each frame SetGame refreshes the score and gold
 * labels and shows the panels chosen by game_state. State 9 banks gold, kills and best score into
 * saved data once. The to* methods reset the time scale and state before loading a scene, or pause
 * by freezing time.
 */
using UnityEngine;
using System.Collections;

public class Game_Script : MonoBehaviour {

	public GameObject UI_NORMAL;
	public GameObject UI_PAUSE;
	public GameObject UI_OVER;
	public GameObject UI_CLEAR;

	/// <summary>
	/// Shared with other scripts; the map scroller moves only while this is 0.
	/// </summary>
	public static int game_state;
	
	public UILabel LABEL_SCORE;
	public UILabel LABEL_GOLD;
	public UILabel LABEL_SCORE_OVER;

	public static int Score;
	public static int Gold;
	/// <summary>
	/// Incremented by each enemy death in Enemy_Scirpt and reset to 0 in Start.
	/// </summary>
	public static int killmon;
	 
	/// <summary>
	/// Guards state 9 so the results are saved only once, even though SetGame runs every frame.
	/// </summary>
	private bool GameOver;

	
	// Use this for initialization
	void Start () {
		killmon = 0;
		// A value of 1 makes the bgm script mute the music during play.
		PlayerPrefs.SetInt("bgm",1);
		game_state = 3;
		StartCoroutine ("StartGame");
		Score = 0;
		Gold = 0;
		GameOver = false;
	}

	IEnumerator StartGame(){
		yield return new WaitForSeconds(2.0f);
		game_state = 0;


	}

	// Update is called once per frame
	void Update () {
		SetGame();
	}

	void SetGame(){
		LABEL_SCORE.text = string.Empty + Score; 
		LABEL_GOLD.text = string.Empty + Gold;
		LABEL_SCORE_OVER.text = string.Empty + Score;
		switch (game_state)
				{
		case 0:
			UI_NORMAL.SetActive(true);
			UI_PAUSE.SetActive(false);
			UI_OVER.SetActive(false);
			UI_CLEAR.SetActive(false);
			break;
		case 1:
			UI_NORMAL.SetActive(false); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(false); 
			UI_CLEAR.SetActive(false); 
			break;
		case 2:
			UI_NORMAL.SetActive(true); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(true); 
			break;
		case 3:// start
			UI_NORMAL.SetActive(false); 
			UI_PAUSE.SetActive(false); 
			UI_OVER.SetActive(false); 
			UI_CLEAR.SetActive(false); 
			break;
		case 4:
			UI_NORMAL.SetActive(true); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(true); 
			break;
		case 5:
			UI_NORMAL.SetActive(true); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(true); 
			break;
		case 6:
			UI_NORMAL.SetActive(true); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(true); 
			break;
		case 7:
			UI_NORMAL.SetActive(true); 
			UI_PAUSE.SetActive(true); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(true); 
			break;
		case 8:
			UI_NORMAL.SetActive(false); 
			UI_PAUSE.SetActive(false); 
			UI_OVER.SetActive(false); 
			UI_CLEAR.SetActive(true); 
			break;
		case 9:
			UI_NORMAL.SetActive(false); 
			UI_PAUSE.SetActive(false); 
			UI_OVER.SetActive(true); 
			UI_CLEAR.SetActive(false); 
			if(!GameOver){
			Singleton<DataManager>.Instance.gameData.gold += Gold;
			Singleton<DataManager>.Instance.gameData.getgold += Gold;
			Singleton<DataManager>.Instance.gameData.killedmon += killmon;
				// Only a higher score replaces the stored best; for example, a stored 500 and a
				// run of 420 keeps 500.
				if(Score > Singleton<DataManager>.Instance.gameData.score){
					Singleton<DataManager>.Instance.gameData.score = Score;
				}
			Singleton<DataManager>.Instance.SaveData();
				//PlayGameService가 들어간 항목이다.
				if (PlayGameServices.isSignedIn ()) {
					//리더보드 코드를 submitScore("리더보드 ID",Score)로 하면 된다.
					PlayGameServices.submitScore ("LEADERBOARD_ID", Score);
				}
			GameOver = true;
			}	
			break;
//게임 오버
		}
	}

	void torestart(){
		// Time must be restored first because topause leaves timeScale at 0, and that value
		// carries over into the next scene.
		Time.timeScale = 1.0f;
		game_state = 0;
		Application.LoadLevel("Game");
	}

	void tohome(){
		Time.timeScale = 1.0f;
		game_state = 0;
		Application.LoadLevel("Loading_torobby");
	}

	void toresume(){
		Time.timeScale = 1.0f;
		game_state = 0;
	}

	void topause(){
		game_state = 1;
		Time.timeScale = 0.0f;
	}
}
