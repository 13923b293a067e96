/*
 * The achievements and the ranking leaderboard of the game's store account, through the social
 * API once the player is signed in.
 */
using UnityEngine;

public class GPAchievmentsManager : MonoBehaviour {

	public string leaderboardID = "leaderboard_lordaria_ranking";

	void Start () {
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool _success) => { Debug.Log ("Social sign-in " + _success); });
		}
	}

	public void UnlockAchievment (AchievmentsIDS _id) {
		if (!Social.localUser.authenticated) return;
		Social.ReportProgress ("achievement_" + _id, 100.0, (bool _success) => { });
	}

	public void SetLeaderBoard (int _score) {
		if (!Social.localUser.authenticated) return;
		Social.ReportScore (_score, leaderboardID, (bool _success) => { });
	}
}
