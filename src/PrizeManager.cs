/*
 * Closes the prize window; prizes of the daily reward were already saved, so the level select's
 * counters are brought up to date.
 */
using UnityEngine;

public class PrizeManager : MonoBehaviour {

	public bool isDaily;
	public GameObject prizewindow;

	public void ClosePrizes () {
		prizewindow.SetActive (false);
		if (isDaily) {
			isDaily = false;
			FindObjectOfType<LevelManager> ().UpdateHUD ();
		}
	}
}
