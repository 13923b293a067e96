/*
 * Starts the three tanks when the scene opens and runs two tutorials around them. StartTanks works
 * only once. Before tutorial 18 is done, with world 1 at level 5 or more, it fills the tanks at
 * once and prompts a collect. Otherwise it starts normal timers and may open the buddy evolution
 * tutorial. That tutorial shows a talk bubble, then pointing hands, then a thank-you that marks
 * tutorial 20. On closing, it passes the cheapest evolution's coin cost and one pearl to the save
 * setters.
 */
using System.Collections;
using System.Collections.Generic;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

public class TanksManager : MonoBehaviour
{

    [Header("Tanks")]
    public Tanks energyTank, pealrTank, goldTank;
    [Header("Popups")]
    public GameObject popupCommand;
    public Animator popupAnim;
    public Text popupTextlabel;
    [Header("Maozinhas")]
    public GameObject hands;
    public Animator handsAnim;
    [Header("Buddy Talk")]
    public GameObject buddyCommand;
    public Animator buddyAnim;
    public Text buddyTextlabel;
    public GameObject overlay;
    public Buddies eccoTutorial;

    private bool _started = false;
    LanguageManager lang;

    void Start ()
    {
        SupremeTimer.instance.StartStuffs();
        StartTanks ();
        AudioSFX.instance.PlaySoundCave();
        SaveLoadLordaria.DeleteNewBuddy ();
    }

    public void StartTanks (){
        // Repeat calls return at once, so the timers are not started twice.
        if (!_started)
        {
            lang = new LanguageManager();
            _started = true;
        }
        else
        {
            return;
        }

        if(!SaveLoadLordaria.GetTutorialTriggered(18) && SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 5 )
        {
            goldTank.GetTimer (true);
            pealrTank.GetTimer (true);
            energyTank.GetTimer (true);
            TutorialCollect ();
        }
        else
        {
            goldTank.GetTimer (false);
            pealrTank.GetTimer (false);
            energyTank.GetTimer (false);
            if(!SaveLoadLordaria.GetTutorialTriggered(20))
            {
                // Cheapest evolution cost, read from the level 2 row.
                int _lessPriceEvolution = int.Parse(BuddieEvolutionSheet.Instance.GetRow(BuddieEvolutionSheet.rowIds.evolutionLv_2)._cost);
                bool _getbuddy = false;
                // Scans buddy IDs char_0_0 to char_4_4 for any above level 1. The break leaves
                // only the inner loop, but the flag stays true.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if(SaveLoadLordaria.GetBuddyLevel("char_" + i + "_" + j) > 1)
                        {
                            _getbuddy = true;
                            break;
                        }
                    }
                }
                // Opens only for a player who can afford the cheapest evolution, holds at least
                // one pearl and has evolved no buddy.
                if(SaveLoadLordaria.GetCoins() >= _lessPriceEvolution && !_getbuddy && SaveLoadLordaria.GetPearl() >= 1)
                {
                    TutorialBuddy ();
                }
            }
        }
    }

    private void TutorialCollect ()
    {
        popupCommand.SetActive(true);
        popupAnim.SetTrigger ("diorama");
        popupTextlabel.text = lang.GetRow ("tutorial_tonnelclick")._TEXT;
        hands.SetActive (true);
        handsAnim.SetTrigger ("diorama");
    }

    public void TutorialCollectPart2 ()
    {
        // The hint waits 2 seconds, shows for 3 more, then closes.
        StartCoroutine (TutorialCollectPart2Coroutine ());
    }

    IEnumerator TutorialCollectPart2Coroutine ()
    {
        yield return new WaitForSeconds (2.0f);
        popupCommand.SetActive(true);
        popupAnim.SetTrigger ("diorama");
        popupTextlabel.text = lang.GetRow ("tutorial_tonnelbuddie")._TEXT;
        yield return new WaitForSeconds (3.0f);
        popupAnim.SetTrigger ("close");
    }

    private void TutorialBuddy ()
    {
        buddyCommand.SetActive (true);
        buddyAnim.SetTrigger ("talk");
        buddyTextlabel.text = lang.GetRow ("tutorial_tonnelmorefast")._TEXT;
        overlay.SetActive (true);
    }

    void TutorialBuddyPart2 ()
    {
        hands.SetActive(true);
        handsAnim.SetTrigger ("forceevolution");
    }

    public void TutorialBuddiePart3 ()
    {
        StartCoroutine (TutorialBuddiePart3Coroutine ());
    }

    IEnumerator TutorialBuddiePart3Coroutine ()
    {
        HandsOff ();
        yield return new WaitForSeconds (1.5f);
        buddyCommand.SetActive (true);
        buddyAnim.SetTrigger ("moneyback");
        buddyTextlabel.text = lang.GetRow ("tutorial_evolutionthanks")._TEXT;
        // Marking tutorial 20 here changes ManualCloseTutorial: before this, closing reopens the
        // evolution popup; after it, closing ends the tutorial.
        SaveLoadLordaria.SetTutoriaTriggered (20);
        overlay.SetActive (true);
    }

    public void ManualCloseTutorial ()
    {
        if (SaveLoadLordaria.GetTutorialTriggered (20))
        {
            buddyAnim.SetTrigger ("end"); 
            StartCoroutine (ManualCloseTutorialDelayed ());
        }
        else
        {
            eccoTutorial.PopupEvolution ();
        }
    }

    IEnumerator ManualCloseTutorialDelayed ()
    {
        hands.SetActive(false);
        // Coin cost of the cheapest evolution and one pearl go to the setters; the HUD is
        // refreshed 4 seconds later.
        int _lessPriceEvolution = int.Parse(BuddieEvolutionSheet.Instance.GetRow(BuddieEvolutionSheet.rowIds.evolutionLv_2)._cost);
        SaveLoadLordaria.SetCoins ( _lessPriceEvolution );
        SaveLoadLordaria.SetPearl ( 1 );
        yield return new WaitForSeconds (4.0f);
        buddyCommand.SetActive (false);
        overlay.SetActive (false);
        UpdateHUD( );
    }

    public void HandsOff ()
    {
        hands.SetActive (false);
    }

    public void DisableBuddyTutorial ()
    {
        buddyCommand.SetActive (false);
        overlay.SetActive (false);
        // TutorialBuddyPart2 is called by name one second later and shows the hands for the forced
        // evolution.
        Invoke ("TutorialBuddyPart2", 1.0f);
    }

    private void DisableTutorial ()
    {
        popupCommand.SetActive(true);
    }

    public void DisableTutorialAnim ()
    {
        popupAnim.SetTrigger ("close");
        HandsOff ();
    }

    public void UpdateHUD( )
    {
        goldTank.UpdateTankValue ();
        pealrTank.UpdateTankValue ();
        energyTank.UpdateTankValue ();
    }

}
