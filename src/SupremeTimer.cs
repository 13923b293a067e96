/*
 * Keeps the game's clock in step with the server's. StartStuffs asks the server for its time;
 * each of _yr, _mnth, _day, _hour, _min and _sec is then the server's field less the device's, and
 * ServerTime adds them to DateTime.Now. _now is the server's time at that answer. Without internet or
 * without an answer the game is offline. Each answer raises OnDailyStart.
 */
using System;
using UnityEngine;

public class SupremeTimer : MonoBehaviour {

	static SupremeTimer _instance;

	public static SupremeTimer instance {
		get {
			if (_instance == null) {
				GameObject go = GameObject.Find ("SupremeTimer");
				if (go == null) {
					go = new GameObject ("SupremeTimer");
					DontDestroyOnLoad (go);
				}
				if (go.GetComponent<SupremeTimer> () == null)
					go.AddComponent<SupremeTimer> ();
				_instance = go.GetComponent<SupremeTimer> ();
			}
			return _instance;
		}
	}

	public int _yr, _mnth, _day, _hour, _min, _sec;
	public DateTime _now;
	public bool isOffline;

	public event Action OnDailyStart;

	/// <summary>The server's time now: each offset added to the device clock's field, each field carried into the next.</summary>
	public DateTime ServerTime () {
		DateTime now = DateTime.Now;
		return new DateTime (now.Year + _yr, 1, 1).AddMonths (now.Month + _mnth - 1).AddDays (now.Day + _day - 1)
			.AddHours (now.Hour + _hour).AddMinutes (now.Minute + _min).AddSeconds (now.Second + _sec);
	}

	public void StartStuffs () {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			isOffline = true;
			return;
		}
		StartCoroutine (DatabaseAcess.instance.Relogio ((value) => {
			if (value == null) {
				isOffline = true;
				return;
			}
			//dd/MM/yyyy HH:mm:ss
			string _date = value.time.Substring (0, 10);
			string _time = value.time.Substring (11);
			_now = new DateTime (Int32.Parse (_date.Substring (6, 4)), Int32.Parse (_date.Substring (3, 2)), Int32.Parse (_date.Substring (0, 2)),
				Int32.Parse (_time.Substring (0, 2)), Int32.Parse (_time.Substring (3, 2)), Int32.Parse (_time.Substring (6, 2)));
			DateTime _device = DateTime.Now;
			_yr = _now.Year - _device.Year;
			_mnth = _now.Month - _device.Month;
			_day = _now.Day - _device.Day;
			_hour = _now.Hour - _device.Hour;
			_min = _now.Minute - _device.Minute;
			_sec = _now.Second - _device.Second;
			isOffline = false;
			if (OnDailyStart != null) OnDailyStart ();
		}));
	}
}
