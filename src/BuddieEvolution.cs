/*
 * Drives the evolution popups for one buddy. Given a Buddies instance, it picks one of three
 * panels from the saved level and evolution timer: buy the next level, wait for a running
 * evolution, or maximum level reached. It then fills that panel's labels and images. A running
 * evolution is counted down once per second by a coroutine, which also reprices the pearl cost of
 * finishing early. When the countdown ends or the player pays, the level is written through
 * SaveLoadLordaria and a form-change animation or level-up effect plays. Pausing stops the
 * coroutines, and resuming rebuilds the panel from fresh server time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

public class BuddieEvolution : MonoBehaviour
{
    [Header("EVOLUTION POPUPS")]
    public GameObject evolutionPopup;
    public Text buddieNameLabel, buddieDescriptionLabel, evolutionTimeLabel, priceLabel;
    public GradientImage actualBuddy, nextBuddy;
    public Text actualLevelLabel, nextLevelLabel;
    public Color defaultColor, noAmmountColor;

    [Header("IN EVOLUTION POPUPS")]
    public GameObject waitEvolution;
    public Text waitBuddieNameLabel, waitBuddieDescriptionLabel, waitPriceLabel, waitTimerLabel;
    public Text waitActualLevelLabel;
    public GradientImage waitBuddyEvo1, waitBuddyEvo2, waitBuddyEvo3, waitNextBuddy;
    public GameObject evolutionformfx;
    public Text evolutionBuddyName, waitFirstFormLevel, waitSecondFormLevel, waitThirdFormLevel;

    [Header("Popup Evolution")]
    public GradientImage buddievoimage;
    [Header("EVOLUTION MAX")]
    public GameObject maxEvolution;
    public Text maxBuddieNameLabel, maxBuddieDescriptionLabel, maxLevelLabel;
    public GradientImage maxBuddieimage;

    private Buddies buddies;
    private LanguageManager lang;
    /// <summary>
    /// Set by the populate methods. cost is the coin price read from the evolution sheet;
    /// BuyEvolution sends it and nextLevel to the store, so the buy panel must have been populated
    /// first.
    /// </summary>
    private int cost, level, nextLevel;
    private bool inevolution;
    StoreDiorama _store;

    /// <summary>
    /// Pearl price to finish the running evolution now. Timer recomputes it each second, and
    /// ForceEvolution checks it again before paying.
    /// </summary>
    int forceprice;

    void Start()
    {
        lang = new LanguageManager();
    }

    /// <summary>
    /// Entry point for showing a buddy. A null buddy returns without touching any panel, so the
    /// resume path in OnApplicationPause does nothing before a buddy has been received.
    /// </summary>
    public void ReceiveBuddieInfo(Buddies _buddies)
    {
        buddies = _buddies;

        if (buddies == null)
        {
            return;
        }

        // Case choice: no stored timer and a level below 10 shows the buy panel. Level 10 or more
        // shows the max panel whether or not a timer is stored. Only a stored timer with a level
        // below 10 reaches the countdown branch.
        if (SaveLoadLordaria.GetBuddyEvolutionTimer(buddies.buddieID) == null && SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) < 10)
        {
            PopulatePopupBuyEvolution();
        }
        else if (SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) >= 10)
        {
            PopulateMaxEvolution();
        }
        else
        {
            DateTime _now = SupremeTimer.instance.ServerTime();

            // One-shot check after a short delay. If server time has already reached the stored
            // finish time, the buddy evolves at once; otherwise the wait panel is built and starts
            // its own per-second countdown. Stopping coroutines first keeps an older countdown
            // from running beside the new one.
            StopAllCoroutines();
            StartCoroutine(Timer(_now, buddies.buddieID, (value) =>
            {
                if (value)
                {
                    NaturalEvolution();
                }
                else
                {
                    PopulateWaitEvolution(_now, DateTime.Parse(SaveLoadLordaria.GetBuddyEvolutionTimer(buddies.buddieID)));
                }
            }));
        }
    }
    /// <summary>
    /// Shows only the max panel, with the image produced by the buddy's ONBuddyEvolution for the
    /// saved level.
    /// </summary>
    private void PopulateMaxEvolution()
    {
        maxEvolution.SetActive(true);
        level = SaveLoadLordaria.GetBuddyLevel(buddies.buddieID);
        maxLevelLabel.text = "Lv " + level.ToString();
        maxBuddieNameLabel.text = buddies.buddyname;
        maxBuddieDescriptionLabel.text = lang.GetRow(buddies.buddieID)._TEXT.ToString();

        buddies.ONBuddyEvolution(level, maxBuddieimage);

        Resources.UnloadUnusedAssets();//YEPA LIMPA MEMORIA ANTI ALLOC
    }
    /// <summary>
    /// A cost equal to the coin count still counts as affordable. This reads the cost cached by the
    /// last PopulatePopupBuyEvolution, so it compares 0 before that has run.
    /// </summary>
    public void UpdateColorUI()
    {
        if (cost > SaveLoadLordaria.GetCoins())
        {
            priceLabel.color = noAmmountColor;
        }
        else
        {
            priceLabel.color = defaultColor;
        }
    }
    /// <summary>
    /// Builds the buy panel for the step from the saved level to the next one. Every sheet value
    /// comes from the next level's row, so a buddy at level 3 reads row "evolutionLv_4".
    /// </summary>
    private void PopulatePopupBuyEvolution()
    {
        evolutionPopup.SetActive(true);
        level = SaveLoadLordaria.GetBuddyLevel(buddies.buddieID);
        nextLevel = SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) + 1;

        buddieNameLabel.text = buddies.buddyname;
        buddieDescriptionLabel.text = lang.GetRow(buddies.buddieID)._TEXT.ToString();
        actualLevelLabel.text = "Lv " + SaveLoadLordaria.GetBuddyLevel(buddies.buddieID).ToString();
        nextLevelLabel.text = "Lv " + nextLevel.ToString();
        evolutionTimeLabel.text = BuddieEvolutionSheet.Instance.GetRow("evolutionLv_" + nextLevel)._timelabel;

        priceLabel.text = BuddieEvolutionSheet.Instance.GetRow("evolutionLv_" + nextLevel)._costlabel;

        // int.Parse throws if the sheet's cost cell is not a plain integer. The parsed value
        // drives both the price color and BuyEvolution.
        cost = int.Parse(BuddieEvolutionSheet.Instance.GetRow("evolutionLv_" + nextLevel)._cost);

        UpdateColorUI();

        buddies.ONBuddyEvolution(level, actualBuddy);
        buddies.ONBuddyEvolution(level, nextLevel, nextBuddy);

        Resources.UnloadUnusedAssets();//YEPA LIMPA MEMORIA ANTI ALLOC
    }
    /// <summary>
    /// Shows the wait panel in place of the buy panel, with form images for levels 1,
    /// firstevolutionlevel and secondevolutionlevel plus the next-level preview. _now is server
    /// time and _evotime is the stored finish time; the label is filled once here and then kept
    /// going by Timer.
    /// </summary>
    public void PopulateWaitEvolution(DateTime _now, DateTime _evotime)
    {
        inevolution = true;
        waitEvolution.SetActive(true);
        evolutionPopup.SetActive(false);

        level = SaveLoadLordaria.GetBuddyLevel(buddies.buddieID);
        nextLevel = SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) + 1;

        waitBuddieNameLabel.text = buddies.buddyname;
        waitBuddieDescriptionLabel.text = lang.GetRow(buddies.buddieID)._TEXT.ToString();
        waitActualLevelLabel.text = "Lv " + SaveLoadLordaria.GetBuddyLevel(buddies.buddieID).ToString();
        waitFirstFormLevel.text = "Lv 1";
        waitSecondFormLevel.text = "Lv " + buddies.firstevolutionlevel;
        waitThirdFormLevel.text = "Lv " + buddies.secondevolutionlevel;

        buddies.ONBuddyEvolution(1, waitBuddyEvo1);
        buddies.ONBuddyEvolution(1, buddies.firstevolutionlevel, waitBuddyEvo2);
        buddies.ONBuddyEvolution(1, buddies.secondevolutionlevel, waitBuddyEvo3);
        buddies.ONBuddyEvolution(level, nextLevel, waitNextBuddy);

        // Only the Hours, Minutes and Seconds parts of the remaining span are shown; for example,
        // 1 h 5 min 9 s left shows 01:05:09.
        waitTimerLabel.text = _evotime.Subtract(_now).Hours.ToString("00") + ":" + _evotime.Subtract(_now).Minutes.ToString("00") + ":" + _evotime.Subtract(_now).Seconds.ToString("00");
        // Left blank until Timer computes the pearl price.
        waitPriceLabel.text = " ";

        // Stopping first leaves a single countdown running for this panel.
        StopAllCoroutines();
        StartCoroutine(Timer(_now));

        buddies.CheckEvolution();
        Resources.UnloadUnusedAssets();//YEPA LIMPA MEMORIA ANTI ALLOC

    }
    /// <summary>
    /// Pearl price from a level's sheet evolution time, read as "HH:MM:SS" at offsets 0, 3 and 6.
    /// The time is divided into cycles of the fixed 00:02:20 (140 s), raised to at least one cycle,
    /// and one is added. For example, "01:00:00" is 3600 s, 3600/140 = 25, price 26; "00:01:00"
    /// gives 0 cycles, raised to 1, price 2.
    /// </summary>
    private int ConvertPrice(int _nextLevel)
    {
        string cyclesrepeattime = "00:02:20";
        TimeSpan refreshcycles = new TimeSpan(int.Parse(cyclesrepeattime.Substring(0, 2)), int.Parse(cyclesrepeattime.Substring(3, 2)), int.Parse(cyclesrepeattime.Substring(6, 2)));
        int minuteRewardSecs = refreshcycles.Hours * 3600 + refreshcycles.Minutes * 60 + refreshcycles.Seconds;

        string _nword = BuddieEvolutionSheet.Instance.GetRow("evolutionLv_" + _nextLevel)._evolutiontime;

        TimeSpan totaldayendseconds = new TimeSpan(int.Parse(_nword.Substring(0, 2)), int.Parse(_nword.Substring(3, 2)), int.Parse(_nword.Substring(6, 2)));

        int totaldayendsecs = totaldayendseconds.Hours * 3600 + totaldayendseconds.Minutes * 60 + totaldayendseconds.Seconds;

        int _cycles = totaldayendsecs / minuteRewardSecs;

        if (_cycles < 1)
        {
            _cycles = 1;
        }

        return _cycles + 1;
    }

    /// <summary>
    /// Same cycle count for a remaining span, but with no lower clamp. 0 s left gives 0 cycles and
    /// price 1; 10 minutes (600 s) gives 4 cycles and price 5.
    /// </summary>
    private int ConvertPrice(TimeSpan _nextLevel)
    {
        string cyclesrepeattime = "00:02:20";
        TimeSpan refreshcycles = new TimeSpan(int.Parse(cyclesrepeattime.Substring(0, 2)), int.Parse(cyclesrepeattime.Substring(3, 2)), int.Parse(cyclesrepeattime.Substring(6, 2)));
        int minuteRewardSecs = refreshcycles.Hours * 3600 + refreshcycles.Minutes * 60 + refreshcycles.Seconds;

        TimeSpan totaldayendseconds = _nextLevel;

        int totaldayendsecs = totaldayendseconds.Hours * 3600 + totaldayendseconds.Minutes * 60 + totaldayendseconds.Seconds;

        int _cycles = totaldayendsecs / minuteRewardSecs;

        return _cycles + 1;
    }

    /// <summary>
    /// Per-second countdown for the wait panel. The finish time is parsed once, and _now then
    /// advances one second per tick from the server time passed in rather than being reread.
    /// DateTime.Parse throws if no timer string is stored.
    /// </summary>
    public IEnumerator Timer(DateTime _now)
    {
        DateTime _evotime = DateTime.Parse(SaveLoadLordaria.GetBuddyEvolutionTimer(buddies.buddieID));
        forceprice = ConvertPrice(_evotime.Subtract(_now));

        // The affordability color is set only here; later ticks update the price text but not its
        // color.
        if (SaveLoadLordaria.GetPearl() >= forceprice)
        {
            waitPriceLabel.color = Color.yellow;
        }
        else
        {
            waitPriceLabel.color = Color.red;
        }

        waitPriceLabel.text = forceprice.ToString();

        while (true)
        {
            yield return new WaitForSeconds(1);
            // While the stored timer is missing, a tick does nothing and _now does not advance.
            if (SaveLoadLordaria.GetBuddyEvolutionTimer(buddies.buddieID) != null)
            {
                _now = _now.AddSeconds(1f);
                waitTimerLabel.text = _evotime.Subtract(_now).Hours.ToString("00") + ":" + _evotime.Subtract(_now).Minutes.ToString("00") + ":" + _evotime.Subtract(_now).Seconds.ToString("00");
                forceprice = ConvertPrice(_evotime.Subtract(_now));
                waitPriceLabel.text = forceprice.ToString();
                // Reaching the finish time evolves the buddy and ends the loop.
                if (_now >= _evotime)
                {
                    NaturalEvolution();
                    inevolution = false;
                    yield break;
                }
            }
        }
    }
    /// <summary>
    /// Single delayed check used by ReceiveBuddieInfo. It reports true through result when _now has
    /// reached the stored finish time and false otherwise. If the timer was cleared during the 0.1
    /// s wait, it calls nothing.
    /// </summary>
    public IEnumerator Timer(DateTime _now, string _buddieID, Action<bool> result)
    {
        DateTime _evotime = DateTime.Parse(SaveLoadLordaria.GetBuddyEvolutionTimer(_buddieID));
        yield return new WaitForSeconds(.1f);
        if (SaveLoadLordaria.GetBuddyEvolutionTimer(_buddieID) != null)
        {
            if (_now >= _evotime)
            {
                result(true);
                inevolution = false;
                yield break;
            }
            else
            {
                result(false);
            }
        }
        else
        {
            yield break;
        }
    }
    /// <summary>
    /// Passes the cached cost, buddy ID and next level to StoreDiorama. The store is found in the
    /// scene once and then kept.
    /// </summary>
    public void BuyEvolution()
    {
        AudioSFX.instance.Click3();
        if (_store == null)
        {
            _store = FindObjectOfType<StoreDiorama>();
        }
        _store.BuyEvolution(cost, buddies.buddieID, nextLevel);
    }
    /// <summary>
    /// Finishes the evolution at once for pearls; with fewer pearls than forceprice nothing
    /// happens. Otherwise the countdown is stopped first, so it cannot also fire NaturalEvolution
    /// and cannot cancel the form animation started below.
    /// </summary>
    public void ForceEvolution()
    {
        if (SaveLoadLordaria.GetPearl() >= forceprice)
        {

            StopAllCoroutines();
            AudioSFX.instance.BuddyLevelUP();
            // BuddieMiss receives the level read before SetBuddyLevel runs.
            AudioSFX.instance.BuddieMiss(buddies.powerupID, SaveLoadLordaria.GetBuddyLevel(buddies.buddieID));
            // SetBuddyLevel is called with 1 and SetPearl with the negated price. Every later
            // check rereads the level from SaveLoadLordaria.
            SaveLoadLordaria.SetBuddyLevel(buddies.buddieID, 1);
            SaveLoadLordaria.SetPearl(-forceprice);
            waitEvolution.SetActive(false);
            // Reaching firstevolutionlevel or secondevolutionlevel plays the form-change effect
            // through its coroutine; any other level plays only the buddy's EvolutionFX.
            if (SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) == buddies.firstevolutionlevel)
            {
                evolutionformfx.SetActive(true);
                evolutionformfx.GetComponent<Animator>().SetBool("onlybuddie", true);
                evolutionBuddyName.text = buddies.buddyname;
                StartCoroutine(EvolutionForm2());
            }
            else if (SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) == buddies.secondevolutionlevel)
            {
                evolutionformfx.SetActive(true);
                evolutionformfx.GetComponent<Animator>().SetBool("onlybuddie", true);
                evolutionBuddyName.text = buddies.buddyname;
                buddies.ONBuddyEvolution(1, buddies.secondevolutionlevel, buddievoimage);
                StartCoroutine(EvolutionForm3());
            }
            else
            {
                buddies.EvolutionFX();
            }

            // Unlocks the level-up achievement the first time a buddy reaches level 7 or more,
            // then records it so this check stays false afterwards.
            if (!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.levelup) && SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) >= 7)
            {
                GPAchievmentsManager achment = FindObjectOfType<GPAchievmentsManager>();
                achment.UnlockAchievment(AchievmentsIDS.levelup);
                SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.levelup);
            }
            //design:evolutionBuddie:BuddieId:level
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("evolutionBuddie:");
            stringBuilder.Append(buddies.buddieID);
            stringBuilder.Append(":");
            stringBuilder.Append(SaveLoadLordaria.GetBuddyLevel(buddies.buddieID));
            string eventName = stringBuilder.ToString();
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName, 1);
            // The tank manager may be missing from the scene, so it is updated only when found.
            TanksManager tankmanager = FindObjectOfType<TanksManager>();
            if (tankmanager != null)
            {
                tankmanager.HandsOff();
                tankmanager.UpdateHUD();
            }
        }
    }
    /// <summary>
    /// Countdown completion path. It performs the same level update, sounds, form effect and
    /// analytics event as ForceEvolution, but without a pearl charge or achievement check. Here
    /// BuddieMiss receives the level read after SetBuddyLevel.
    /// </summary>
    public void NaturalEvolution()
    {
        StopAllCoroutines();
        TanksManager tankmanager = FindObjectOfType<TanksManager>();
        tankmanager.HandsOff();
        SaveLoadLordaria.SetBuddyLevel(buddies.buddieID, 1);
        waitEvolution.SetActive(false);
        AudioSFX.instance.BuddyLevelUP();
        AudioSFX.instance.BuddieMiss(buddies.powerupID, SaveLoadLordaria.GetBuddyLevel(buddies.buddieID));

        if (SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) == buddies.firstevolutionlevel)
        {
            evolutionformfx.SetActive(true);
            evolutionformfx.GetComponent<Animator>().SetBool("onlybuddie", true);
            evolutionBuddyName.text = buddies.buddyname;
            StartCoroutine(EvolutionForm2());
        }
        else if (SaveLoadLordaria.GetBuddyLevel(buddies.buddieID) == buddies.secondevolutionlevel)
        {
            evolutionformfx.SetActive(true);
            evolutionformfx.GetComponent<Animator>().SetBool("onlybuddie", true);
            evolutionBuddyName.text = buddies.buddyname;
            buddies.ONBuddyEvolution(1, buddies.secondevolutionlevel, buddievoimage);
            StartCoroutine(EvolutionForm3());
        }
        else
        {
            buddies.EvolutionFX();
        }

        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("evolutionBuddie:");
        stringBuilder.Append(buddies.buddieID);
        stringBuilder.Append(":");
        stringBuilder.Append(SaveLoadLordaria.GetBuddyLevel(buddies.buddieID));
        string eventName = stringBuilder.ToString();
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName, 1);
    }
    /// <summary>
    /// Form-change sequence: the first-form image, then after 2 s the image at firstevolutionlevel,
    /// then after 4 s more the buddy's EvolutionFX, 6 s in all.
    /// </summary>
    IEnumerator EvolutionForm2()
    {
        buddies.ONBuddyEvolution(1, buddievoimage);

        yield return new WaitForSeconds(2f);
        buddies.ONBuddyEvolution(1, buddies.firstevolutionlevel, buddievoimage);

        yield return new WaitForSeconds(4f);
        buddies.EvolutionFX();
    }
    /// <summary>
    /// Same 2 s plus 4 s sequence, going from the firstevolutionlevel image to the
    /// secondevolutionlevel image.
    /// </summary>
    IEnumerator EvolutionForm3()
    {
        buddies.ONBuddyEvolution(1, buddies.firstevolutionlevel, buddievoimage);

        yield return new WaitForSeconds(2f);
        buddies.ONBuddyEvolution(1, buddies.secondevolutionlevel, buddievoimage);

        yield return new WaitForSeconds(4f);
        buddies.EvolutionFX();
    }

    /// <summary>
    /// Closing is ignored until tutorial flag 20 is triggered; after that, only the Close animation
    /// is played here.
    /// </summary>
    public void ClosePopupBuyEvolution()
    {
        bool hasPassedTutorial = SaveLoadLordaria.GetTutorialTriggered(20);
        if (hasPassedTutorial)
        {
            evolutionPopup.GetComponent<Animator>().Play("Close");
            Resources.UnloadUnusedAssets();//YEPA LIMPA MEMORIA ANTI ALLOC
        }
    }
    public void ClosePopupInEvolution()
    {
        bool hasPassedTutorial = SaveLoadLordaria.GetTutorialTriggered(20);
        if (hasPassedTutorial)
        {
            waitEvolution.GetComponent<Animator>().Play("Close");
            Resources.UnloadUnusedAssets();//YEPA LIMPA MEMORIA ANTI ALLOC
        }
    }
    /// <summary>
    /// On resume, all coroutines stop and the panel is rebuilt from the stored timer and fresh
    /// server time, so time spent paused is counted. On pause, coroutines stop so no countdown
    /// keeps running.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            inevolution = false;
            StopAllCoroutines();
            ReceiveBuddieInfo(buddies);
        }
        else
        {
            StopAllCoroutines();
        }
    }

    void Update()
    {
    }
    public void OpenAllBuddies()
    {
    }
}
