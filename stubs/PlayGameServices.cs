// Stand-in for the Google Play Games plug-in, not the service: sign-in succeeds at once and each
// leaderboard's best score is kept in memory for this run.
using System.Collections.Generic;
using UnityEngine;

public enum GPGLeaderboardTimeScope { AllTime }

/// <summary>
/// Sign-in and leaderboards.
/// </summary>
public static class PlayGameServices {
	private static bool signedIn;
	private static readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static bool isSignedIn () {
		return signedIn;
	}

	public static void authenticate () {
		signedIn = true;
		Debug.Log("Play Games: signed in");
	}

	public static void submitScore (string leaderboardId, long score) {
		if(!best.ContainsKey(leaderboardId) || score > best[leaderboardId]) best[leaderboardId] = score;
		Debug.Log("Play Games: score " + score + " sent to " + leaderboardId);
	}

	public static void showLeaderboard (string leaderboardId, GPGLeaderboardTimeScope timeScope) {
		long score;
		best.TryGetValue(leaderboardId, out score);
		Debug.Log("Play Games: " + leaderboardId + " " + timeScope + ", best " + score);
	}
}
