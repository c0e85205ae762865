using UnityEngine;

/// <summary>
/// Screen script whose only action is returning to the Robby scene.
/// </summary>
public class Char_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void torobby(){
		Application.LoadLevel("Robby");
	}
}
