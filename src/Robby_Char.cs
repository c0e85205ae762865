using UnityEngine;

/// <summary>
/// Shows the selected plane in the lobby; the saved index must be within PlaneOB.
/// </summary>
public class Robby_Char : MonoBehaviour {
	public GameObject[] PlaneOB;
	// Use this for initialization
	void Start () {
		SetPlane();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SetPlane(){
		
		for(int i = 0 ; i < PlaneOB.Length ; i ++){
			PlaneOB[i].SetActive(false);
			
		}
		PlaneOB[PlayerPrefs.GetInt("Selected_Plane")].SetActive(true);
	}
}
