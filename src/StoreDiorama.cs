/*
 * Buys a buddy's evolution in the diorama with gold: the evolution then runs for the time of the
 * evolution sheet, by the server's clock.
 */
using System;
using UnityEngine;

public class StoreDiorama : MonoBehaviour {

	public void BuyEvolution (int _cost, string _buddieID, int _nextLevel) {
		if (SaveLoadLordaria.GetCoins () < _cost) {
			FindObjectOfType<StoreContextManager> ().ContextGold ();
			return;
		}
		SaveLoadLordaria.SetCoins (-_cost);

		SupremeTimer timer = SupremeTimer.instance;
		DateTime _now = DateTime.Now.AddYears (timer._yr).AddMonths (timer._mnth).AddDays (timer._day).AddHours (timer._hour).AddMinutes (timer._min).AddSeconds (timer._sec);
		string _time = Google2u.BuddieEvolutionSheet.Instance.GetRow ("evolutionLv_" + _nextLevel)._evolutiontime;
		TimeSpan _duration = new TimeSpan (int.Parse (_time.Substring (0, 2)), int.Parse (_time.Substring (3, 2)), int.Parse (_time.Substring (6, 2)));
		SaveLoadLordaria.SetBuddyEvolutionTimer (_buddieID, _now.Add (_duration).ToString ());

		foreach (Buddies buddy in FindObjectsOfType<Buddies> ()) {
			if (buddy.buddieID == _buddieID) {
				buddy.CheckEvolution ();
				FindObjectOfType<BuddieEvolution> ().ReceiveBuddieInfo (buddy);
				break;
			}
		}
		FindObjectOfType<TanksManager> ().UpdateHUD ();
	}
}
