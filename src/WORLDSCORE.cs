using UnityEngine;

/// <summary>
/// Opens the all-time leaderboard, signing the player in first if needed.
/// </summary>
public class WORLDSCORE : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void worldscore()
	{
		if (PlayGameServices.isSignedIn ()) {
			PlayGameServices.showLeaderboard ("LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime);
		} else {
			// Sign-in is started instead, so the board needs a second press.
			PlayGameServices.authenticate ();
		}
	
	}
}
