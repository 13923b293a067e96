/*
 * Drives a level-select reward button that locks for fifteen minutes after use. On start it hides
 * itself when offline. Otherwise it compares server time with a saved end time, sets the
 * animator's free flag, and runs a once-a-second countdown while locked. SetNextTimer saves a new
 * end time and restarts the countdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectRewaeded: MonoBehaviour {

    DateTime date;
    DateTime endbonusdate;
    public Animator advlevelselectanim;

    public Text timeradvlevelselect;

    private string dateString;

    // Use this for initialization
    void Start () {
        // Both the timer's offline flag and device reachability must allow it, otherwise the whole
        // object is deactivated.
        if (!SupremeTimer.instance.isOffline && Application.internetReachability != NetworkReachability.NotReachable) {
            StartStuffs();
        }else
            this.gameObject.SetActive(false);

    }

    public void StartStuffs()
    {
        // With no saved end time, the reward starts free.
        if (SaveLoadLordaria.GetAdvTimerLevelSelect() != null)
        {

            date = SupremeTimer.instance.ServerTime();


            dateString = date.ToLongTimeString();



            if (CheckTime(date))
            {
                advlevelselectanim.SetBool("free", false);
                advlevelselectanim.SetTrigger("go");
                StartCoroutine(TimerCoroutine());
            }
            else
            {
                advlevelselectanim.SetBool("free", true);
                advlevelselectanim.SetTrigger("go");
            }

        }
        else
        {
            advlevelselectanim.SetBool("free", true);
            advlevelselectanim.SetTrigger("go");
        }
    }


    bool CheckTime(DateTime dateTime)
    {

		// An end time equal to the current time still counts as locked.
		DateTime end = DateTime.Parse(SaveLoadLordaria.GetAdvTimerLevelSelect());

        if (end < dateTime)
        {
            return false;
        }

        return true;
    }

    public void SetNextTimer()
    {
        advlevelselectanim.SetBool("free", false);
        advlevelselectanim.SetTrigger("go");

        date = SupremeTimer.instance.ServerTime();
        

        // Written with DateTime.ToString and read with DateTime.Parse, so both use the current
        // culture's format.
        SaveLoadLordaria.SetAdvTimerLevelSelect(date.AddMinutes(15).ToString());
        StartCoroutine(TimerCoroutine());
    }


    IEnumerator TimerCoroutine()
    {
        DateTime _olddate = DateTime.Parse(SaveLoadLordaria.GetAdvTimerLevelSelect());
        while (true)
        {
            yield return new WaitForSeconds(1f);

            if (SaveLoadLordaria.GetAdvTimerLevelSelect() != null)
            {
                // Time advances locally by one second per tick instead of re-querying the server.
                date = date.AddSeconds(1);
                // Shows hours:minutes left; for example, 14 minutes 30 seconds remaining shows
                // 00:14.
                timeradvlevelselect.text = _olddate.Subtract(date).Hours.ToString("00") + ":" + _olddate.Subtract(date).Minutes.ToString("00");

                // Once the local clock reaches the end, the button unlocks and the coroutine
                // stops.
                if (date >= _olddate)
                {
                    advlevelselectanim.SetBool("free", true);
                    advlevelselectanim.SetTrigger("go");
                    break;
                }

            }
        }




    }
    
}
