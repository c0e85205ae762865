/*
 * Moves a shot or enemy body and passes its Damage to whatever it touches on the opposing side.
 * Player shots take their damage from saved game data; both kinds of shot fly forward at speed
 * from spawn, while ENEMY-state objects get no velocity here. On a matching trigger hit, the
 * target gets a Damaged message and a hit effect spawns; this object is not destroyed here.
 */
using UnityEngine;

public class Bim_Scirpt : MonoBehaviour {

	public int Damage;
	public enum STATE {PLAYERBIM, ENEMYBIM, ENEMY}
	public float speed;
	public GameObject EF_HIT;
	public STATE BIM_STATE;
	// Use this for initialization
	void Start () {
		if(BIM_STATE == STATE.PLAYERBIM)
		{Damage = Singleton<DataManager>.Instance.gameData.damage;
		}
		if(BIM_STATE != STATE.ENEMY)
		rigidbody.velocity = transform.forward * speed;
	}

	void OnTriggerEnter(Collider other){
		if(BIM_STATE == STATE.PLAYERBIM && other.tag == "Enemy") {

			// DontRequireReceiver lets hits on objects without a Damaged handler pass silently.
			other.gameObject.SendMessage("Damaged", Damage, SendMessageOptions.DontRequireReceiver);
			Instantiate(EF_HIT, transform.position, transform.rotation);
		}
		if(BIM_STATE == STATE.ENEMYBIM && other.tag == "Player") {
		
			other.gameObject.SendMessage("Damaged", Damage, SendMessageOptions.DontRequireReceiver);
			Instantiate(EF_HIT, transform.position, transform.rotation);
		}


		if(BIM_STATE == STATE.ENEMY && other.tag == "Player") {

			other.gameObject.SendMessage("Damaged", Damage, SendMessageOptions.DontRequireReceiver);
			Instantiate(EF_HIT, transform.position, transform.rotation);
		}
	}

}
