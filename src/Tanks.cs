/*
 * Drives one resource tank that fills over real time and pays out energy, coins or pearls. The
 * resource is set by the energy, coins and pearl flags, checked in that order. GetTimer reads the
 * fill time and payout from the Diorama sheet and shortens the time by the saved buddy tank
 * points. It then starts a fresh cycle and saves its end time, or resumes from a saved end time. A
 * coroutine raises the slider one second at a time, the reward shown and paid is the slider's
 * fraction of the payout, and GetReward pays and starts the next cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameAnalyticsSDK;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

public class Tanks : MonoBehaviour {

    [Header("Tank")]
    public Text tankTotalLabel;
    public Text tankValueLabel;

    public Slider tankSlider;
    DateTime tankTimer;
    /// <summary>
    /// Full payout from the sheet's collect column; a partly filled tank pays in proportion.
    /// </summary>
    int tankprize;
    /// <summary>
    /// Buddy tank points at which the animation speed reaches maxtankfx.
    /// </summary>
    private int maxbuddypoints = 75;
    int tankBaseTime;
    public Animator tankAnim;
    /// <summary>
    /// Limits for the tank animation speed, applied in GetReducedTime and ResetTank.
    /// </summary>
    float mintankfx = 0.5f, maxtankfx = 2.0f, tankfxspeed;
    ParticleSystem particlefx;
    TanksManager tanksmanager;

    /// <summary>
    /// If several flags are set, energy wins over coins and coins over pearl in every branch. If
    /// none is set, all type-specific branches are skipped.
    /// </summary>
    public bool energy;
    public bool coins;
    public bool pearl;

    private DateTime _now;
    private bool istutorial;
    private float particledurationfx;

    void Start ()
    {
        UpdateTankValue ();
        tanksmanager = FindObjectOfType<TanksManager>();
    }

    public void UpdateTankValue ()
    {
        if (energy == true)
        {
            tankValueLabel.text = (SaveLoadLordaria.GetEnergy () + SaveLoadLordaria.GetPremiumEnergy ()).ToString ();
                
        }
        else if (coins == true)
        {
            tankValueLabel.text = SaveLoadLordaria.GetCoins ().ToString ();
        }
        else if (pearl == true)
        {
            tankValueLabel.text = SaveLoadLordaria.GetPearl ().ToString ();
        }
    }

    public void GetTimer (bool _istutorial)
    {
        // Kept for the coroutine started below, which fills the tank at once when this is true.
        istutorial = _istutorial;
        _now = SupremeTimer.instance.ServerTime();// Instead of DateTime.Now
        if (energy == true)
        {
            // The base time is used as minutes (it goes into AddMinutes); the collect value is the
            // full payout.
            tankBaseTime = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.energycontainer)._basetime);
            float _buddyreducedTime = tankBaseTime;
            _buddyreducedTime = GetReducedTime( (int)_buddyreducedTime);
            tankprize = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.energycontainer)._collect);
            // With no saved end time a fresh cycle starts: the end time is now plus the reduced
            // minutes. The coroutine counts those seconds from zero, and SaveTime stores the end
            // time so a later visit can resume.
            if (SaveLoadLordaria.GetTankTimerEnergy () == null)
            {
                tankTimer = _now;
                tankTimer = tankTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                // Converts the span to seconds from its hours, minutes and seconds parts. For
                // example, 57.6 minutes is 57 minutes 36 seconds, giving 3456.
                float _sec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                StartCoroutine(TimerNew(_sec));
                SaveTime ();
            }
            else
            {
                DateTime resumeTimer = DateTime.Parse(SaveLoadLordaria.GetTankTimerEnergy());
                tankTimer = resumeTimer;
                    
                //Get New Time
                DateTime _newTanklTimer = _now;
                _newTanklTimer = _newTanklTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                float _sec = _newTanklTimer.Subtract(_now).Hours * 3600 + _newTanklTimer.Subtract(_now).Minutes * 60 + _newTanklTimer.Subtract(_now).Seconds;
                float _oldSec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                // _sec is a full cycle and _oldSec is the seconds left until the saved end, and
                // the slider resumes at their absolute difference. With a 3600 second cycle and
                // 1000 left, it starts at 2600. If the end passed 500 seconds ago, it starts at
                // 4100, beyond the maximum, so the tank shows full at once.
                StartCoroutine(TimerComeback(_sec, Mathf.Abs(_sec - _oldSec)));
            }
        }
        else if(coins == true)
        {
            // Same steps as the energy branch, using the gold container row and the gold timer.
            tankBaseTime = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.goldcontainer)._basetime);
            float _buddyreducedTime = tankBaseTime;
            _buddyreducedTime = GetReducedTime( (int)_buddyreducedTime);
            tankprize = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.goldcontainer)._collect);
            if (SaveLoadLordaria.GetTankTimerGold () == null)
            {
                tankTimer = _now;
                tankTimer = tankTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                float _sec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                StartCoroutine(TimerNew(_sec));
                SaveTime ();
            }
            else
            {
                DateTime resumeTimer = DateTime.Parse(SaveLoadLordaria.GetTankTimerGold());
                tankTimer = resumeTimer;

                //Get New Time
                DateTime _newTanklTimer = _now;
                _newTanklTimer = _newTanklTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                float _sec = _newTanklTimer.Subtract(_now).Hours * 3600 + _newTanklTimer.Subtract(_now).Minutes * 60 + _newTanklTimer.Subtract(_now).Seconds;
                float _oldSec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                StartCoroutine(TimerComeback(_sec, Mathf.Abs(_sec - _oldSec)));
            }
        }
        else if(pearl == true)
        {
            // Same steps again, using the pearl container row and the pearl timer.
            tankBaseTime = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.pearlcontainer)._basetime);
            float _buddyreducedTime = tankBaseTime;
            _buddyreducedTime = GetReducedTime( (int)_buddyreducedTime);
            tankprize = int.Parse(Diorama.Instance.GetRow(Diorama.rowIds.pearlcontainer)._collect);
            if (SaveLoadLordaria.GetTankTimerPearl () == null)
            {
                tankTimer = _now;
                tankTimer = tankTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                float _sec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                StartCoroutine(TimerNew(_sec));
                SaveTime ();
            }
            else
            {
                DateTime resumeTimer = DateTime.Parse(SaveLoadLordaria.GetTankTimerPearl());
                tankTimer = resumeTimer;

                //Get New Time
                DateTime _newTanklTimer = _now;
                _newTanklTimer = _newTanklTimer.AddHours(0).AddMinutes(_buddyreducedTime).AddSeconds(0);
                float _sec = _newTanklTimer.Subtract(_now).Hours * 3600 + _newTanklTimer.Subtract(_now).Minutes * 60 + _newTanklTimer.Subtract(_now).Seconds;
                float _oldSec = tankTimer.Subtract(_now).Hours * 3600 + tankTimer.Subtract(_now).Minutes * 60 + tankTimer.Subtract(_now).Seconds;
                StartCoroutine(TimerComeback(_sec, Mathf.Abs(_sec - _oldSec)));
            }
        }
    }

    /// <summary>
    /// Stores the end time with DateTime.ToString; GetTimer reads it back with DateTime.Parse.
    /// </summary>
    private void SaveTime ()
    {
        if (energy == true)
        {
            SaveLoadLordaria.SetTankTimerEnergy ((tankTimer).ToString());
        }
        else if (coins == true)
        {
            SaveLoadLordaria.SetTankTimerGold ((tankTimer).ToString());
        }
        else if (pearl == true)
        {
            SaveLoadLordaria.SetTankTimerPearl ((tankTimer).ToString());
        }
    }

    IEnumerator TimerNew (float _sec)
    {
        // The slider's maximum is the cycle length in seconds, and its value is the seconds
        // elapsed.
        tankSlider.maxValue = _sec;
        float _aux = 0;

        // In tutorial mode the slider jumps to full and no ticking happens.
        if (istutorial)
        {
            tankSlider.value = tankSlider.maxValue;
            tankAnim.SetBool("tankFull", true);
            tankTotalLabel.text = GetRewardNum().ToString();
            yield return null;
        }
        else
        {
            // One step per second: after each wait the slider and the reward label advance. Once
            // _aux passes _sec the loop ends and the tank is marked full.
            while (_aux <= _sec)
            {
                yield return new WaitForSeconds(1);
                _aux ++;
                tankSlider.value = _aux;
                tankTotalLabel.text = GetRewardNum().ToString();
                yield return null;
            }

            tankSlider.value = tankSlider.maxValue;
            tankAnim.SetBool("tankFull", true);
            tankTotalLabel.text = GetRewardNum().ToString();
        }
    }

    IEnumerator TimerComeback(float _sec, float _oldstart)
    {
        tankSlider.maxValue = _sec;
        // Same as TimerNew but the count starts at the resumed elapsed seconds. An _oldstart above
        // _sec skips the loop and marks the tank full at once.
        float _aux = _oldstart;

        if (istutorial)
        {
            tankSlider.value = tankSlider.maxValue;
            tankAnim.SetBool("tankFull", true);
            tankTotalLabel.text = GetRewardNum().ToString();
            yield return null;
        }
        else
        {
            while (_aux <= _sec)
            {
                yield return new WaitForSeconds(1);
                _aux ++;
                tankSlider.value = _aux;
                tankTotalLabel.text = GetRewardNum().ToString();
            }

            tankSlider.value = tankSlider.maxValue;
            tankAnim.SetBool("tankFull", true);
            tankTotalLabel.text = GetRewardNum().ToString();
        }
    }

    private float GetReducedTime (int _basetime)
    {
        float _reducedtime = _basetime;
        float _percentual = 1.0f;
        // The time is cut by (1 + 0.15 × points) percent. Base 60 with 20 points gives a 4% cut,
        // or 57.6 minutes; zero points still cuts 1%.
        _percentual += SaveLoadLordaria.GetBuddiesTankPoints() * 0.15f;
        _reducedtime -= (_reducedtime * _percentual) / 100;
        // Animation speed grows linearly with points, reaching 2 at 75 points, and is clamped to
        // 0.5 to 2. For example, 20 points gives about 0.533.
        tankfxspeed = ((SaveLoadLordaria.GetBuddiesTankPoints() * maxtankfx) / maxbuddypoints);
        if (tankfxspeed > maxtankfx)
        {
            tankfxspeed = maxtankfx;
        }
        else if (tankfxspeed < mintankfx)
        {
            tankfxspeed = mintankfx;
        }
        tankAnim.SetFloat("tankSpeed", tankfxspeed);
        return _reducedtime;
    }

    public void GetReward ()
    {
        float _value = ((tankSlider.value * 100)/tankSlider.maxValue);
        float _prize = ((_value * tankprize)/100);
        // Less than one whole unit pays nothing and only clicks. Otherwise the ticking coroutine
        // is stopped before paying.
        if(_prize >= 1)
        {
            StopAllCoroutines();
            AudioSFX.instance.Collect();
            //TUTORIAL
            if(!SaveLoadLordaria.GetTutorialTriggered(18) && SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 5)
            {
                // The first collect after world 1 reaches level 5 marks tutorial 18 and moves the
                // tank tutorial to its next hint.
                SaveLoadLordaria.SetTutoriaTriggered(18);
                tanksmanager.DisableTutorialAnim();
                tanksmanager.TutorialCollectPart2();
            }
            string _textanaltyics = string.Empty;
            tankAnim.SetTrigger("getprices");
            if (energy == true)
            {
                // Energy is added on top of the saved premium energy, while the coin and pearl
                // setters receive only the prize amount.
                SaveLoadLordaria.SetPremiumEnergy ( SaveLoadLordaria.GetPremiumEnergy () + (int)_prize );
                ResetTank("Lordaria_tanks_energy_timer");
                _textanaltyics = "Tonel: Energy";
            }
            else if(coins == true)
            {
                SaveLoadLordaria.SetCoins ( (int)_prize );
                ResetTank("Lordaria_tanks_gold_timer");
                _textanaltyics = "Tonel: Gold";
            }
            else if(pearl == true)
            {
                SaveLoadLordaria.SetPearl ( (int)_prize );
                ResetTank("Lordaria_tanks_pearl_timer");
                _textanaltyics = "Tonel: Pearls";
            }
            // Invoke finds the method by name, so renaming UpdateTankValue silently breaks this
            // delayed refresh.
            Invoke("UpdateTankValue", 1.5f);
            _textanaltyics = "getClickTonel:" + _textanaltyics;
            // The design event reads like getClickTonel:Tonel: Gold, with the untruncated prize as
            // its value.
            GameAnalytics.NewDesignEvent(_textanaltyics, _prize);
        }
        else
        {
            AudioSFX.instance.Click2();
        }
    }

    /// <summary>
    /// Fraction of tankprize by fill: 1800 of 3600 seconds with tankprize 10 gives 5, and the cast
    /// truncates any remainder.
    /// </summary>
    public int GetRewardNum ()
    {
        float _value = ((tankSlider.value * 100)/tankSlider.maxValue);
        float _prize = ((_value * tankprize)/100);
        return (int)_prize;
    }

    void ResetTank (string _resetcap)
    {
        // Empties the slider, deletes the PlayerPrefs key the caller names, resets the animation
        // to unfilled at minimum speed, and starts the next cycle with GetTimer(false).
        tankSlider.value = 0;
        tankSlider.maxValue = 1;
        PlayerPrefs.DeleteKey(_resetcap);
        tankAnim.SetBool("tankFull", false);
        tankAnim.SetFloat("tankSpeed", mintankfx);
        GetTimer (false);
    }

    //TUTORIAL EVOLVE
    public void FillTanks ()
    {
        // Stops the ticking coroutine so the filled slider is not moved back.
        StopAllCoroutines();
        tankSlider.value = tankSlider.maxValue;
    }

    //BUDDY POWERS
    public void BuddyBonus ()
    {
        // Stopping coroutines before GetTimer keeps two timers from driving the slider at once.
        // GetTimer then recomputes the reduced time from the current buddy points.
        UpdateTankValue();
        StopAllCoroutines();
        GetTimer ( false);
    }

}
