/*
 * Schedules local Android reminders whenever the app is paused with pushes enabled.
 * OnApplicationPause runs nine checks in a fixed order. Each check reads saved state through
 * SaveLoadLordaria, works out a delay in seconds, and hands it to SendPushAndroid. SendPushAndroid
 * shares lastPushtime across all checks and forwards a reminder only when six hours of real time
 * have passed since the last one it forwarded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LordariaPushs : MonoBehaviour {
	private int energyComplete;
	private int energyPlayAgain;
	private int nextBuddyEvo;
	private int nextTonel;
	private int specialFase;
	private int lordariaComeback4; //96h
	private int lordariaComeback7; //168h
	private int lordariaGold;
	private int lordariaPearl;
	/// <summary>
	/// Each missing energy point takes minutes (5) minutes to refill, up to this cap.
	/// </summary>
	private int maxenergy = 18;
	private int minutes = 5;

	// Use this for initialization
	void Awake() {
		// Keeps this object, and so its in-memory lastPushtime, alive across scene loads.
		DontDestroyOnLoad (gameObject);
	}

	//PUSHNOTIFICATIONS PROPERTIES
	int minutesBetweenPushes = 60 * 6;//Dejar pasar 6h al menos entre pushes por defecto (varias veces al día)
	double currentMinutesBetweenPushes = 60 * 6; //Minutos de diferencia entre los dos últimos pushes
	DateTime lastPushtime;
	LanguageManager lang;
	Color32 pushcolor;

	void Start () {
		lang = new LanguageManager();
		pushcolor = new Color32(179,255,255,255);
		// default(DateTime) is the earliest possible time, so the first SendPushAndroid call sees
		// a huge gap and always sends.
		lastPushtime = default(DateTime);
	}
		
	void OnApplicationPause(bool isPause){
		// The gate compares call times, not delays, so within one pause only the first check that
		// reaches SendPushAndroid is sent; this call order sets the priority.
		if (isPause && SaveLoadLordaria.GetPush()) {
			EnergyComplete();
			EnergyPlayable();
			BuddyEvolution();
			TonelFull();
			SpecialFase();
			FourDaysOver();
			SevenDaysOver();
			BuyPearlAvaiable();
			BuyGoldAvaiable();
		}
	}

	//Main Function
	void SendPushAndroid(int id,long delay,string title,string message,Color32 bgColor){			
		currentMinutesBetweenPushes = (DateTime.Now.Subtract (lastPushtime)).TotalMinutes;	//Almacena el tiempo entre el último push
		if (currentMinutesBetweenPushes >= minutesBetweenPushes) {							//Envía el push si ha pasado el mínimo de tiempo establecido
			lastPushtime = DateTime.Now;													//Almacena el tiempo de este push
			LocalNotification.SendNotification (id, delay, title, message,bgColor);
		}
	}

	//Energy full
	void EnergyComplete(){
		if (SaveLoadLordaria.GetEnergy () + SaveLoadLordaria.GetPremiumEnergy () < maxenergy) {
			// Energy 10 plus premium 2 gives (18 - 12) * 5 * 60 = 1800 seconds.
			energyComplete = (maxenergy - (SaveLoadLordaria.GetEnergy () + SaveLoadLordaria.GetPremiumEnergy ())) * minutes * 60; 
			SendPushAndroid (1, energyComplete, "Lordaria", lang.GetRow ("push_energycomplete")._TEXT,pushcolor);
		}
	}

	//Energy playable
	void EnergyPlayable(){
		// Six is the threshold here; a total of 2 gives 4 * 300 = 1200 seconds.
		if (SaveLoadLordaria.GetEnergy () + SaveLoadLordaria.GetPremiumEnergy () < 6) {
			energyPlayAgain = (6 - (SaveLoadLordaria.GetEnergy () + SaveLoadLordaria.GetPremiumEnergy ())) * minutes * 60;
			SendPushAndroid (2, energyPlayAgain, "Lordaria", lang.GetRow ("push_energyplayable")._TEXT,pushcolor );
		}
	}

	void BuddyEvolution(){
		List<DateTime> buddiesEvolution_List = new List<DateTime>();
		for (int i = 1; i <= 5; i++) {
			for(int j = 1; j <= 5; j ++){
				// Scans the 5x5 grid and keeps only owned buddies that have a stored timer string.
				if (SaveLoadLordaria.GetMyBuddies(i,j) && SaveLoadLordaria.GetBuddyEvolutionTimer("char_"+i+"_"+j)!=null) {
					buddiesEvolution_List.Add (DateTime.Parse(SaveLoadLordaria.GetBuddyEvolutionTimer("char_"+i+"_"+j)));
				}
			}
		}
		if (buddiesEvolution_List.Count > 0) {
			DateTime temp = buddiesEvolution_List [0];
			for (int i = 0; i < buddiesEvolution_List.Count; i++) {
				if (temp > buddiesEvolution_List [i]) {
					temp = buddiesEvolution_List [i];
				}
			}
			// A timer already in the past is reminded of at once.
			nextBuddyEvo = (int)Math.Max (0, (temp - DateTime.Now).TotalSeconds);
			SendPushAndroid(3, nextBuddyEvo, "Lordaria", lang.GetRow("push_buddyevo")._TEXT,pushcolor);
		}
	}

	//Cuando el primer tonel se completa (el que antes tenga)
	void TonelFull(){
		// All three tank timers must exist before any tank reminder is considered.
		if (SaveLoadLordaria.GetTankTimerEnergy() != null && SaveLoadLordaria.GetTankTimerGold() != null && SaveLoadLordaria.GetTankTimerPearl() != null) {
			if (SaveLoadLordaria.GetPushTankTimer () != null) {
				// A stored push time still in the future blocks another tank reminder.
				if (DateTime.Parse (SaveLoadLordaria.GetPushTankTimer ()) >= DateTime.Now)
					return;
			}
			DateTime temp = DateTime.Parse (SaveLoadLordaria.GetTankTimerEnergy ()); 
			if (temp > DateTime.Parse (SaveLoadLordaria.GetTankTimerGold ())) {
				temp = DateTime.Parse (SaveLoadLordaria.GetTankTimerGold ());
			}
			if (temp > DateTime.Parse (SaveLoadLordaria.GetTankTimerPearl ())) {
				temp = DateTime.Parse (SaveLoadLordaria.GetTankTimerPearl ());
			}
			nextTonel = (int)Math.Max (0, (temp - DateTime.Now).TotalSeconds);
			// This is saved even when the gate drops the push, so tank reminders stay blocked for
			// five hours.
			SaveLoadLordaria.SetPushTankTimer (DateTime.Now.AddHours (5));
			SendPushAndroid (4, nextTonel, "Lordaria", lang.GetRow ("push_tonel") ._TEXT,pushcolor);
		}
	}

	//Función en caso de que la fase especial esté disponible, para que reclame el premio
	void SpecialFase(){
		if (SaveLoadLordaria.GetLastSpecialCooldown () != null) {
			DateTime temp = DateTime.Parse (SaveLoadLordaria.GetLastSpecialCooldown ());
			// Only the time of day is used, and the date is ignored; 02:30:15 gives 9015 seconds.
			specialFase = (temp.Hour * 3600) +
				(temp.Minute * 60) +
				(temp.Second);
			SendPushAndroid (5, specialFase, "Lordaria", lang.GetRow ("push_specialavaiable")._TEXT,pushcolor );
		}
	}

	void FourDaysOver(){
		// 345600 seconds.
		lordariaComeback4 = 60 * 60 * 24 * 4;
		SendPushAndroid (6, lordariaComeback4, "Lordaria", lang.GetRow ("push_4daysover")._TEXT,pushcolor );
	}

	void SevenDaysOver(){
		lordariaComeback7 = 60 * 60 * 24 * 7;
		// Saves the moment the seven-day reminder would fire.
		SaveLoadLordaria.Set7daysover(DateTime.Now.AddSeconds(lordariaComeback7));
		SendPushAndroid (7, lordariaComeback7, "Lordaria", lang.GetRow ("push_7daysover")._TEXT,pushcolor  );
	}

	void BuyPearlAvaiable(){
		if (SaveLoadLordaria.GetPearl () >= 1000 && !SaveLoadLordaria.GetDailyPealr () ) {
			// The daily flag is set before sending, so a push dropped by the gate is not retried
			// that day.
			SaveLoadLordaria.SetDailyPearl ();
			// 1200 seconds is twenty minutes.
			lordariaPearl = 1200; 
			SendPushAndroid (8, lordariaPearl, "Lordaria", lang.GetRow ("push_buypearl")._TEXT,pushcolor );
		}
	}

	void BuyGoldAvaiable(){
		// Works like the pearl offer, with a 180-coin threshold and its own daily flag.
		if (SaveLoadLordaria.GetCoins () >= 180 && !SaveLoadLordaria.GetDailyGold () ) {
			SaveLoadLordaria.SetDailyGold ();
			lordariaGold = 1200;
			SendPushAndroid (9, lordariaGold, "Lordaria", lang.GetRow ("push_buygold")._TEXT,pushcolor );
		}
	}
}
