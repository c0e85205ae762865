using UnityEngine;

/// <summary>
/// Found by enemies through the GameController tag; adds their score to the run.
/// </summary>
public class Done_GameController : MonoBehaviour {

	public void AddScore (int newScoreValue) {
		Game_Script.Score += newScoreValue;
	}
}
