using UnityEngine;

/// <summary>
/// Enemy with hit points that drops gold, counts a kill and adds score when destroyed.
/// </summary>
public class Enemy_Scirpt : MonoBehaviour {

	public int HP;
	public GameObject explosion;
	public GameObject playerExplosion;
	public int scoreValue;
	public GameObject OB_Gold;
	public int goldnum;
	public GameObject EF_HIT;
	public int Damage;

	private Done_GameController gameController;

	// Use this for initialization
	void Start ()
	{
		// Without a tagged GameController the enemy still runs, but AddScore on death will fail.
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<Done_GameController>();
		}
		if (gameController == null)
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
	}

	/// <summary>
	/// Called by SendMessage from shots; damage can push HP below zero, which still counts as
	/// death. Only the hit that takes HP to zero counts it; later hits before Destroy do not.
	/// </summary>
	void Damaged(int Dam){
		HP -= Dam;
		if( HP <= 0 && HP + Dam > 0){

			// Coins scatter up to 0.4 units on X and Z around the enemy.
			for(int M = 0 ; M < goldnum ; M++){
			Instantiate(OB_Gold, transform.position + new Vector3(Random.Range(-0.4f,0.4f),0.0f,Random.Range(-0.4f,0.4f)), OB_Gold.transform.rotation );
			}
			Game_Script.killmon ++;
		 
			Instantiate(explosion, transform.position, transform.rotation);
			gameController.AddScore (scoreValue);
			Destroy(this.gameObject);
		}

		
	}

	void OnTriggerEnter(Collider other){

		// Contact damage against the player; the enemy itself is not destroyed here.
		if (other.tag == "Player") {
			other.gameObject.SendMessage("Damaged" , Damage,SendMessageOptions.DontRequireReceiver );
			Instantiate(EF_HIT,transform.position , transform.rotation);
		}
	}


}
