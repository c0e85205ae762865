using UnityEngine;

/// <summary>
/// The player's plane: takes hp and fire rate from saved data, fires while playing, takes damage
/// until game over and picks up gold.
/// </summary>
public class Player_Script : MonoBehaviour {

	public GameObject OB_Bim;
	private int hp;
	private float at_speed;
	private float firetime;

	// Use this for initialization
	void Start () {
		hp = Singleton<DataManager>.Instance.gameData.hp;
		at_speed = Singleton<DataManager>.Instance.gameData.at_speed;
		firetime = 0.0f;
	}

	// Update is called once per frame
	void Update () {
		// Fires every at_speed seconds, only while playing.
		if(Game_Script.game_state == 0){
			firetime += Time.deltaTime;
			if(firetime >= at_speed){
				Instantiate(OB_Bim, transform.position, transform.rotation);
				firetime -= at_speed;
			}
		}
	}

	/// <summary>
	/// Called by SendMessage from enemies and their shots.
	/// </summary>
	void Damaged(int Dam){
		hp -= Dam;
		if(hp <= 0 && Game_Script.game_state == 0){
			Game_Script.game_state = 9;
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.tag == "Gold"){
			Game_Script.Gold ++;
			Destroy(other.gameObject);
		}
	}
}
