/*
 * The game's ads: interstitials between scenes, and rewarded videos whose end is handed on to
 * what waits for it: pearls on the level select, a second chance in play, the weekly key of a lost
 * chest.
 */
using ChartboostSDK;
using UnityEngine;

public class ChartboostManager : MonoBehaviour {

	public int rewardpearls = 5;

	void OnEnable () {
		Chartboost.didCompleteRewardedVideo += Rewarded;
	}

	void OnDisable () {
		Chartboost.didCompleteRewardedVideo -= Rewarded;
	}

	public void CacheInterstitial () {
		Chartboost.cacheInterstitial ("Default");
	}

	public void ShowInterstitial (bool _fromresult = false) {
		Chartboost.showInterstitial (_fromresult ? "Result" : "Default");
	}

	//Botoes: "LevelSelect", "SecondChance" ou "WeeklyKey"
	public void ShowRewardedVideo (string _location) {
		Chartboost.showRewardedVideo (_location);
	}

	void Rewarded (string _location) {
		switch (_location) {
		case "LevelSelect":
			SaveLoadLordaria.SetPearl (rewardpearls);
			FindObjectOfType<LevelManager> ().Rewarded (rewardpearls);
			FindObjectOfType<LevelManager> ().UpdateHUD ();
			FindObjectOfType<LevelSelectRewaeded> ().SetNextTimer ();
			break;
		case "SecondChance":
			FindObjectOfType<GameManager> ().SecondChanceConfirmed ();
			break;
		case "WeeklyKey":
			FindObjectOfType<Loot> ().AdvUnlock ();
			break;
		}
	}
}
