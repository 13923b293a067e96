/*
 * Runs the daily login streak when the shared timer raises its daily event: Start subscribes Init
 * to SupremeTimer's OnDailyStart, and OnDestroy removes it. Init compares today with the date
 * saved at the last claim. Both ValidDaily and ResetDaily save the count and today's date before
 * opening the DailyRewardUI popup, which reads that count.
 */
using UnityEngine;

public class DailyReward : MonoBehaviour {

	public DailyRewardUI dailyUI;

	#region Unity Methods

	void Start () {

		SupremeTimer.instance.OnDailyStart += Init;

	}
		

	#endregion

	public void Init (){

		System.DateTime _today = SupremeTimer.instance._now;
		if(SaveLoadLordaria.GetDailyYesterday() == null)
		{
			ValidDaily(_today);
		}
		else
		{

			System.DateTime _yesterday = System.DateTime.Parse(SaveLoadLordaria.GetDailyYesterday());
			System.DateTime yesterday = _today.AddDays(-1);

			// Only the calendar day counts, so a second login on the same day opens no popup and
			// saves nothing.
			if (_today.Day == _yesterday.Day && _today.Month == _yesterday.Month && _today.Year== _yesterday.Year) {
				print ("logou no mesmo dia");
			} 
			else if (yesterday.Day == _yesterday.Day && yesterday.Month == _yesterday.Month && yesterday.Year == _yesterday.Year) {
				// A login the day after the saved date continues the streak, unless the count is
				// already 15 or more.
				if (SaveLoadLordaria.GetDailyCount() >= 15) {
					ResetDaily (_today);

				} else {
					ValidDaily (_today);
				}

			}else {
				// A gap of two or more days, or a saved date after today, restarts the streak.
				ResetDaily (_today);

			}

		}
	}

	/// <summary>
	/// Same checks as Init(), but using the caller's date instead of the timer's _now.
	/// </summary>
	public void Init (System.DateTime dt){

		System.DateTime _today = dt;
		//if we dont have any date saved yet -> first time player...
		if(SaveLoadLordaria.GetDailyYesterday() == null)
		{
			ValidDaily(_today);

		}
		else
		{
			//if we have a date -> check how many times player logged in  
			System.DateTime _yesterday = System.DateTime.Parse(SaveLoadLordaria.GetDailyYesterday());
			System.DateTime yesterday = _today.AddDays(-1);
			if (_today.Day == _yesterday.Day && _today.Month == _yesterday.Month && _today.Year== _yesterday.Year) {
				print ("logou no mesmo dia");
			} 
			else if (yesterday.Day == _yesterday.Day && yesterday.Month == _yesterday.Month && yesterday.Year == _yesterday.Year) {
				if (SaveLoadLordaria.GetDailyCount() >= 15) {
					ResetDaily (_today);

				} else {
					ValidDaily (_today);
				}

			}//lastly reset everything
			else {
				ResetDaily (_today);

			}

		}
	}

	void ValidDaily(System.DateTime _today) {
		print("premio diario valido");
		SaveLoadLordaria.SetDailyCount();
		SaveLoadLordaria.SetDailyYesterday(_today);
		dailyUI.OpenPopup();
	}

	void ResetDaily(System.DateTime _today) {
		print("premio CANCELADO E INICIADO NOVAMENTE");
		SaveLoadLordaria.ResetDailyCount();
		SaveLoadLordaria.SetDailyCount();
		SaveLoadLordaria.SetDailyYesterday(_today);
		dailyUI.OpenPopup();

	}

	/// <summary>
	/// Clears only the count; the saved date stays.
	/// </summary>
	public void ResetPrizes(){
		print ("START ANEW");
		SaveLoadLordaria.ResetDailyCount();

	}

	private void OnDestroy() {

		SupremeTimer.instance.OnDailyStart -= Init;

	}

}
