using UnityEngine;

/// <summary>
/// Title screen: any press of the primary button or touch goes to Robby.
/// </summary>
public class Main_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0))
		{
			Application.LoadLevel("Robby");
		}

	}
}
