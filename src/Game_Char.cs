using UnityEngine;

/// <summary>
/// Shows only the plane saved as selected; the stored index must be within PlaneOB.
/// </summary>
public class Game_Char : MonoBehaviour {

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
		// With no saved value GetInt returns 0, so the first plane shows by default.
		PlaneOB[PlayerPrefs.GetInt("Selected_Plane")].SetActive(true);
	}
}
