/*
 * Keeps a regenerating energy stock for play, stored through SaveLoadLordaria and PlayerPrefs,
 * restoring one point every few minutes up to a cap. StartTimers reads the saved next-restore time
 * and, when online, GetTimeBD fetches server time. GetTimeBD then either schedules a new restore
 * or runs AutoRecovery to credit points missed while away. AutoRecovery hands off to
 * TimerCoroutine, which ticks a local clock each second, shows the countdown and adds a point
 * whenever the saved time is reached. UseEnergy spends premium energy before regular energy and
 * restarts this chain; pausing stops all coroutines and resuming runs StartTimers again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class Energy : MonoBehaviour
{
    /// <summary>
    /// Countdown clock, seeded from server time and then advanced one second per TimerCoroutine
    /// tick rather than read again.
    /// </summary>
    DateTime _time;
    /// <summary>
    /// Cap for regeneration. The loops compare the regular plus premium total against it, while
    /// GainEnergy compares regular energy alone.
    /// </summary>
    private int maxenergy = 18;
    /// <summary>
    /// Minutes between restored points; used both for scheduling and for catching up.
    /// </summary>
    private int minutes = 5;
    private int costtoplay = 3;
    public GameObject energyobject;
    public Text energylabel;
    public Text energyTimerlabel;
    public bool Gameplay;
    public Animator energyanim;
    public GameObject popupnoenergy;
    /// <summary>
    /// Guard so StartTimers runs its body once; OnApplicationPause sets it back to true on resume.
    /// </summary>
    bool onceStart = true;
    LevelManager levelman;
    bool _hasconnection = true;
    DateTime nextDate;
    /// <summary>
    /// Server time captured by the last successful GetTimeBD; TimerCoroutine starts its clock from
    /// it.
    /// </summary>
    DateTime _date;

    /// <summary>
    /// Triggered by StartTimers five seconds after start when a timed-energy expiry is saved.
    /// </summary>
    public void Freeze()
    {
        energyanim.SetTrigger("freeze");
    }

    void Start()
    {
        StartTimers();       
        levelman = FindObjectOfType<LevelManager>();       
    }

    public void StartTimers()
    {
        // Later calls do nothing until OnApplicationPause resets the guard, so the timers are not
        // started twice.
        if (!onceStart)
        {
            return;
        }

        onceStart = false;
        if (SaveLoadLordaria.GetTimeEnergy() != null)
        {
            Invoke("Freeze", 5);
        }

        // A saved next-restore time means regeneration was in progress. It resumes only with
        // network access and SupremeTimer not offline, since server time is required.
        if (SaveLoadLordaria.GetNextEnergyBonus() != null)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable && !SupremeTimer.instance.isOffline)
            {
                GetTimeBD();
            }
        }
        else if (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy() < maxenergy)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable && !SupremeTimer.instance.isOffline)
            {
                GetTimeBD();
            }
        }
        else
        {
            // At or above the cap nothing regenerates, so the countdown is hidden and the
            // next-restore key removed, which also makes TimerCoroutine's loop stop.
            if (energyTimerlabel != null)
            {
                energyTimerlabel.gameObject.SetActive(false);
            }
            PlayerPrefs.DeleteKey("Lordaria_nextenergybonus");
        }

        if (energylabel != null)
        {
            energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();
        }
    }

    /// <summary>
    /// Credits points that came due while away. With five-minute steps, a saved time of 10:00 and
    /// now 10:12, passes at 10:00, 10:05 and 10:10 add three points and leave 10:15 saved. The loop
    /// also stops once the total reaches the cap.
    /// </summary>
    IEnumerator AutoRecovery(DateTime _now) {

        _time = DateTime.Parse(SaveLoadLordaria.GetNextEnergyBonus());
        while (_now >= _time) {
            if (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy() < maxenergy) {

                // The next due time steps from the previous due time, not from now, so partial
                // intervals carry over.
                SaveLoadLordaria.SetNextEnergyBonus(_time.AddMinutes(minutes));
                _time = DateTime.Parse(SaveLoadLordaria.GetNextEnergyBonus());
                GainEnergy(1);

                if (energylabel != null)
                {
                    energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();

                }


            }
            else {

                break;
            }

        }

        if (energyTimerlabel != null)
        {
            energyTimerlabel.gameObject.SetActive(false);
        }

        if (levelman != null)
        {
            levelman.UpdateHUD();

        }

        // Stops any running countdown before starting a fresh one from _date, so only one
        // TimerCoroutine runs.
        StopAllCoroutines();
        StartCoroutine(TimerCoroutine());
        yield break;
    }

    /// <summary>
    /// Returns true when play is allowed. An active timed-energy period lets play proceed without
    /// charging; its saved expiry is checked against server time first, and both keys are deleted
    /// once it has passed.
    /// </summary>
    public bool UseEnergy(int _cost)
    {
        if (SaveLoadLordaria.GetHasTimeEnergy() && SaveLoadLordaria.GetTimeEnergy() != null)
        {
            DateTime old = DateTime.Parse(SaveLoadLordaria.GetTimeEnergy());

            DateTime newTime = SupremeTimer.instance.ServerTime();

            if (newTime >= old)
            {
                PlayerPrefs.DeleteKey("Lordaria_timeenergy");
                PlayerPrefs.DeleteKey("Lordaria_hastimeenergy");
            }
        }

        if (SaveLoadLordaria.GetHasTimeEnergy())
        {
            return true;
        }

        // Premium energy is spent first. If it cannot cover the cost, it is folded into regular
        // energy and the cost taken from that: premium 2, energy 5, cost 3 gives premium 0 and
        // energy 4.
        if (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy() - _cost >= 0) {

            if (SaveLoadLordaria.GetPremiumEnergy() >= _cost)
            {
                SaveLoadLordaria.SetPremiumEnergy(SaveLoadLordaria.GetPremiumEnergy() - _cost);

            }
            else
            {
                int _cePerENE = SaveLoadLordaria.GetPremiumEnergy();
                SaveLoadLordaria.SetPremiumEnergy(0);
                SaveLoadLordaria.SetEnergy(SaveLoadLordaria.GetEnergy() + _cePerENE);
                SaveLoadLordaria.SetEnergy(SaveLoadLordaria.GetEnergy() - _cost);

            }

            // Starts or catches up the regeneration countdown now that the total may be below the
            // cap.
            if(Application.internetReachability != NetworkReachability.NotReachable) {
                GetTimeBD();
            }

            if (energyobject != null)
            {
                energyobject.SetActive(true);
                energyobject.GetComponent<Animator>().SetTrigger("drop");
                energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();
            }

            return true;
        }
        
        else {
            return false;

        }
        
    }

    /// <summary>
    /// Adds points to regular energy only. Reaching the cap clamps to maxenergy and deletes the
    /// next-restore key, ending TimerCoroutine's loop: energy 17 plus 1 is not below 18, so it is
    /// set to 18.
    /// </summary>
    public void GainEnergy(int _cost) {

        if (SaveLoadLordaria.GetEnergy() + _cost < maxenergy)
        {
            SaveLoadLordaria.SetEnergy(SaveLoadLordaria.GetEnergy() + _cost);

        }
        else
        {
            SaveLoadLordaria.SetEnergy(maxenergy);
            PlayerPrefs.DeleteKey("Lordaria_nextenergybonus");
        }

    }

    IEnumerator TimerCoroutine() {
        // The countdown is not run while Gameplay is set.
        if (Gameplay)
        {
            yield break;
        }

        _time = _date;
        while (true) {
            yield return new WaitForSeconds(1);

            // Each tick continues only while a restore time is saved and the total is below the
            // cap; otherwise the loop ends and the coroutine finishes.
            if (SaveLoadLordaria.GetNextEnergyBonus() != null && SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy() < maxenergy) {

                _time = _time.AddSeconds(1);
                DateTime _olddate = DateTime.Parse(SaveLoadLordaria.GetNextEnergyBonus());

                if (energyTimerlabel != null)
                {
                    energyTimerlabel.gameObject.SetActive(true);
                    // Shows the remaining minutes and seconds between the saved time and the local
                    // clock.
                    energyTimerlabel.text = _olddate.Subtract(_time).Minutes.ToString("00") + " : " + _olddate.Subtract(_time).Seconds.ToString("00");
                }
                if (_time >= _olddate) {

                    // The next restore is scheduled from the local clock, not from server time.
                    SaveLoadLordaria.SetNextEnergyBonus(_time.AddMinutes(minutes));
                    GainEnergy(1);

                    if (levelman != null)
                    {
                        levelman.UpdateHUD();

                    }
                    if (energyTimerlabel != null)
                    {
                        energyTimerlabel.gameObject.SetActive(false);
                    }

                    if (Gameplay)
                    {
                        Party party = FindObjectOfType<Party>();
                        if (party != null)
                        {
                            party.UpdateEnergy();
                        }
                    }
                }

            } else {
                break;
            }
        }

        
    }

    /// <summary>
    /// Reads server time into _date. With no restore time saved, it schedules one and starts the
    /// countdown; otherwise it runs AutoRecovery. Any exception is caught, marks no connection and
    /// returns a default DateTime. The returned value is only set when a new restore is scheduled.
    /// </summary>
    DateTime GetTimeBD()
    {
        DateTime nextTime = new DateTime();
        try
        {
            _hasconnection = true;

            _date = SupremeTimer.instance.ServerTime();

            if (SaveLoadLordaria.GetNextEnergyBonus() == null)
            {
                nextTime = _date.AddMinutes(minutes);
                SaveLoadLordaria.SetNextEnergyBonus(nextTime);
                StopAllCoroutines();
                StartCoroutine(TimerCoroutine());
            }
            else {

                StartCoroutine(AutoRecovery(_date));
            }

            return nextTime;
        }
        catch
        {
            _hasconnection = false;
            return nextTime; 
        }
    }

    /// <summary>
    /// Resume resets the guard and restarts the timers so time spent away is credited; pausing
    /// stops every coroutine on this component.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            onceStart = true;
            StopAllCoroutines();
            StartTimers();
        }
        else
        {
            StopAllCoroutines();
        }
    }

}
