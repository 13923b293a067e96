/*
 * Drives the end-of-level result screen. When the component is enabled, it reads the current world
 * and level from the save data and looks up that level's point target in the matching table. It
 * then opens the win panel, the second-chance panel or the lose panel. On a win, Scoreanim counts
 * the score up on a slider and calls Stars at each step; Stars fires star and mission animations
 * once per threshold, then Coins and Energy add end rewards to the win loot labels. Whatever the
 * outcome, OnEnable reads the level's two missions, stores newly completed ones and replays
 * earlier completions on the mission animator. The button handlers may show an interstitial ad
 * before handing navigation to GameManager.
 */
using Google2u;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All work starts in OnEnable, so re-enabling the object runs the whole result flow again. The
/// star and mission guard flags below are only set true by their initialisers, so their animations
/// can fire at most once per component instance.
/// </summary>
public class ResultWindows : MonoBehaviour
{
    /// <summary>
    /// Found by type each time the component is enabled; the result flow, the loot labels and the
    /// navigation buttons all read it.
    /// </summary>
    private GameManager gamemanager;
    [Header("Geral References")]
    public GameObject win;
    public GameObject lose;
    public ParticleSystem coinsfx;
    public ParticleSystem energyfx;
    public GameObject secondChancePanel;
    public GameObject homelose;
    public GameObject playagainlose;
    public Text keylabel;

    [Header("Win References")]
    public Text lootCoinWin;
    public Text lootPearlWin;
    public Text lootMagicWandWin;
    public Text lootEnergyWin;
    public Slider slidepoints;
    /// <summary>
    /// These three guards let Stars fire each star trigger only once, even though Stars runs on
    /// every step of the score count-up.
    /// </summary>
    private bool _auxonestar = true;
    private bool _auxsecondstar = true;
    private bool _auxthirdstar = true;
    /// <summary>
    /// These two guards keep the mission reveal coroutines from starting more than once; they start
    /// true and Stars clears them.
    /// </summary>
    private bool _firstmissionUI = true;
    private bool _secondmissionUI = true;
    /// <summary>
    /// Scoreanim overwrites this with 0.1 before using it, so any value set in the Inspector has no
    /// effect on the count-up speed.
    /// </summary>
    public float delay;
    public Text energylabel;

    [Header("Lose References")]
    public Text lootCoinLose;
    public Text lootPearlLose;
    public Text lootMagicWandLose;
    public Text lootEnergyLose;
    public Text openLootPrice;

    [Header("Stars")]
    public Animator starAnim;
    /// <summary>
    /// Counts stars won in this result: one per score threshold passed, plus one per newly
    /// completed mission.
    /// </summary>
    public int stars = 0;

    [Header("Score")]
    public Text scoreLabel;
    /// <summary>
    /// Point target for the current level, read from the level table in OnEnable. World cases with
    /// no table leave it at its earlier value, which is 0 on first use.
    /// </summary>
    private int maxscore = 0;

    [Header("Coins")]
    public GameObject[] coinsimage;
    public Text coinsLabel;

    [Header("Missions")]
    public Animator victoryanim;
    public Text firstmissionlabel;
    public Text secondmissionlabel;
    private LanguageManager lang;
    /// <summary>
    /// Parsed from the saved world string in OnEnable; it picks which level table and which save
    /// keys the mission code uses.
    /// </summary>
    private WorldLevels world;

    public ChartboostManager chart;
    public GameObject overlaymaster;

    private Feedbackfx feedbackfx;
    private Loot _loot;
    /// <summary>
    /// Win-side gold and energy totals that LootResult caches, so that Coins and Energy can add
    /// their end rewards to them later.
    /// </summary>
    private int totalgold;
    private int totalenergy;
    /// <summary>
    /// True only when this run completed a mission that had no stored stars before; Stars reads
    /// these to start the mission reveal animations.
    /// </summary>
    private bool _firstmission;
    private bool _secondmission;

    /// <summary>
    /// Runs the whole result setup in a fixed order: resolve world and references, load the point
    /// target, pick the outcome panel, then handle missions. The win coroutine is started before
    /// the mission block, but its first yield comes before any Stars call, so the mission flags are
    /// set by the time Stars reads them.
    /// </summary>
    private void OnEnable()
    {
        // Enum.Parse throws if the saved string is not a member name of WorldLevels, so the save
        // data must hold an exact enum name.
        world = (WorldLevels)System.Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());
        
        gamemanager = FindObjectOfType<GameManager>();
        _loot = FindObjectOfType<Loot>();
        lang = new LanguageManager();
        if (chart == null)
        {
            chart = FindObjectOfType<ChartboostManager>();
        }
        // The ad is cached here once the player has reached level 5 or beyond in world 1 and the
        // ad counter is positive, so CallInterstitial can show it without waiting later.
        if (SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 5 && SaveLoadLordaria.GetCanAD() > 0)
        {
            chart.CacheInterstitial();
        }
        // Builds the table row key from the level number. For example, level 7 gives
        // "nivel_7_define"; the adjacency worlds insert the saved world letter first, so letter
        // "b" with level 7 gives "nivel_b7_define".
        switch (world)
        {
            case WorldLevels.world1:
                maxscore = int.Parse(LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.world2:
                maxscore = int.Parse(LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.world3:
                maxscore = int.Parse(LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.world4:
                break;
            case WorldLevels.world5:
                break;
            case WorldLevels.worldAdjacency1:
                maxscore = int.Parse(LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.worldAdjacency2:
                maxscore = int.Parse(LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.worldAdjacency3:
                maxscore = int.Parse(LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
            case WorldLevels.worldAdjacency4:
                break;
            case WorldLevels.worldAdjacency5:
                break;
            default:
                maxscore = int.Parse(LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._points_nivel);
                break;
        }
        // Shows the stored key count in the form "x3". KeyPresent and UpdateBTN refresh this label
        // the same way after it changes.
        keylabel.text = "x" + SaveLoadLordaria.GetKey();
        gamemanager.GetUImanager().CloseHP();
        if (gamemanager.iswin == true)
        {
            win.SetActive(true);
            // Scoreanim runs over several seconds; LootResult fills the labels at once, and the
            // coroutines later overwrite the coin and energy win labels with bonus totals.
            StartCoroutine(Scoreanim(gamemanager.score));
            LootResult();
        }
        else
        {
            // With a second chance pending, only its panel opens and loot labels are not filled;
            // ONCancelSecondChance leads on to the defeat path from there.
            if (gamemanager.isSecondChance)
            {
                Debug.Log("gamemanager.isSecondChance");
                secondChancePanel.SetActive(true);
            }
            else
            {
                // The first time a lose screen shows with any extra loot, the home and replay
                // buttons are hidden and the tutorial dialogue is scheduled. UpdateBTN brings the
                // buttons back.
                if (!SaveLoadLordaria.GetTutorialTriggered(11))
                {
                    if (_loot.goldextra > 0 || _loot.pearlextra > 0 || _loot.energyextra > 0 || _loot.magicextra > 0)
                    {
                        homelose.SetActive(false);
                        playagainlose.SetActive(false);
                        // Invoke calls the method by its name string, so renaming
                        // DelayResultTutorial breaks this call without a compile error.
                        Invoke("DelayResultTutorial", 1.6f);
                    }
                }
				lose.SetActive(true);
				LootResult();
			}
        }
        // These mark missions whose stars were already saved before this run, which is different
        // from _firstmission and _secondmission (completed for the first time now).
        bool firstMissionAlreadyDone = false;
        bool secondMissionAlreadyDone = false;
        switch (world)
        {
            case WorldLevels.world1:
                {
                    // A mission id splits on '_'. Parts 0 and 1 form the text key, and when there
                    // are more than two parts, parts 2 and 3 fill the [X] species and [Y]
                    // evolution placeholders. For example, "a_b_c_d" reads key "a_b" with
                    // "buddie_specie_c" and "buddie_evolution_form_d".
                    string[] _missionnum1 = LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    string[] _missionnum2 = LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                    if (_missionnum1.Length > 2)
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum1[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum1[3])._TEXT);
                    }
                    else
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT;
                    }
					if (_missionnum2.Length > 2)
					{
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum2[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum2[3])._TEXT);
                    }
                    else
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT;
                    }

					// A stored value of 0 or less means the mission has never been completed. In
					// that case it is checked against this run and saved if done, so a completion
					// is recorded only once. A positive value marks it as done earlier.
					if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                        {
                            SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty);
                            _firstmission = true;
                        }
                    }
                    else
                    {
                        firstMissionAlreadyDone = true;
                    }
                    if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                        {
                            SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty);
                            _secondmission = true;
                        }
                    }
                    else
                    {
                        secondMissionAlreadyDone = true;
                    }
                    // Plays the state for missions completed in earlier runs: both, only the
                    // first, or only the second. The integer "actualgo" tells the animator which
                    // single mission is shown. Missions completed only in this run are animated
                    // later from Stars.
                    if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) > 0)
                    {
                        victoryanim.SetTrigger("allmissionsdone");
                    }
                    else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) > 0)
                    {
                        victoryanim.SetTrigger("mission1done");
                        victoryanim.SetInteger("actualgo", 1);
                    }
                    else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, string.Empty) > 0)
                    {
                        victoryanim.SetTrigger("mission2done");
                        victoryanim.SetInteger("actualgo", 2);
                    }
                }
                break;
            // World 2 repeats the world 1 flow with its own table, but it adds 21 to the level
            // index for every star read and write. All reads and writes use the same offset, so
            // they stay consistent.
            case WorldLevels.world2:
                string[] _missionnum3 = LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                string[] _missionnum4 = LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                if (_missionnum3.Length > 2)
                {
                    firstmissionlabel.text = lang.GetRow(_missionnum3[0] + "_" + _missionnum3[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum3[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum3[3])._TEXT);
                }
                else
                {
                    firstmissionlabel.text = lang.GetRow(_missionnum3[0] + "_" + _missionnum3[1])._TEXT;
                }
                if (_missionnum4.Length > 2)
                {
                    secondmissionlabel.text = lang.GetRow(_missionnum4[0] + "_" + _missionnum4[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum4[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum4[3])._TEXT);
                }
                else
                {
                    secondmissionlabel.text = lang.GetRow(_missionnum4[0] + "_" + _missionnum4[1])._TEXT;
                }

                if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) <= 0)
                {
                    if (gamemanager.GetMission().GetCompletedMisson(_missionnum3))
                    {
                        SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty);
                        _firstmission = true;
                    }
                }
                else
                {
                    firstMissionAlreadyDone = true;
                }
                if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) <= 0)
                {
                    if (gamemanager.GetMission().GetCompletedMisson(_missionnum4))
                    {
                        SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty);
                        _secondmission = true;
                    }
                }
                else
                {
                    secondMissionAlreadyDone = true;
                }

                if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("allmissionsdone");
                }
                else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("mission1done");
                    victoryanim.SetInteger("actualgo", 1);
                }
                else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 21, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("mission2done");
                    victoryanim.SetInteger("actualgo", 2);
                }
                break;
            // World 3 repeats the same flow with offset 38 on the level index for star reads and
            // writes.
            case WorldLevels.world3:
                string[] _missionnum5 = LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                string[] _missionnum6 = LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                if (_missionnum5.Length > 2)
                {
                    firstmissionlabel.text = lang.GetRow(_missionnum5[0] + "_" + _missionnum5[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum5[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum5[3])._TEXT);
                }
                else
                {
                    firstmissionlabel.text = lang.GetRow(_missionnum5[0] + "_" + _missionnum5[1])._TEXT;
                }
                if (_missionnum6.Length > 2)
                {
                    secondmissionlabel.text = lang.GetRow(_missionnum6[0] + "_" + _missionnum6[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum6[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum6[3])._TEXT);
                }
                else
                {
                    secondmissionlabel.text = lang.GetRow(_missionnum6[0] + "_" + _missionnum6[1])._TEXT;
                }

                if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) <= 0)
                {
                    if (gamemanager.GetMission().GetCompletedMisson(_missionnum5))
                    {
                        SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty);
                        _firstmission = true;
                    }
                }
                else
                {
                    firstMissionAlreadyDone = true;
                }
                if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) <= 0)
                {
                    if (gamemanager.GetMission().GetCompletedMisson(_missionnum6))
                    {
                        SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty);
                        _secondmission = true;
                    }
                }
                else
                {
                    secondMissionAlreadyDone = true;
                }

                if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("allmissionsdone");
                }
                else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("mission1done");
                    victoryanim.SetInteger("actualgo", 1);
                }
                else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel() + 38, world, string.Empty) > 0)
                {
                    victoryanim.SetTrigger("mission2done");
                    victoryanim.SetInteger("actualgo", 2);
                }
                break;
            // Worlds 4 and 5, adjacencies 4 and 5 and the default case set no mission labels and
            // record no mission stars.
            case WorldLevels.world4:
                break;
            case WorldLevels.world5:
                break;
            // The adjacency worlds key their table rows by letter plus level, and they pass the
            // world letter to the star store instead of an empty string. No level offset is added.
            case WorldLevels.worldAdjacency1:
                {
                    string[] _missionnum1 = LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    string[] _missionnum2 = LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                    if (_missionnum1.Length > 2)
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum1[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum1[3])._TEXT);
                    }
                    else
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT;
                    }
                    if (_missionnum2.Length > 2)
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum2[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum2[3])._TEXT);
                    }
                    else
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT;
                    }

                    if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                        {
                            SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _firstmission = true;
                        }
                    }
                    else
                    {
                        firstMissionAlreadyDone = true;
                    }
                    if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                        {
                            SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _secondmission = true;
                        }
                    }
                    else
                    {
                        secondMissionAlreadyDone = true;
                    }
                    if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("allmissionsdone");
                    }
                    else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission1done");
                        victoryanim.SetInteger("actualgo", 1);
                    }
                    else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission2done");
                        victoryanim.SetInteger("actualgo", 2);
                    }
                }
                break;
            case WorldLevels.worldAdjacency2:
                {
                    string[] _missionnum1 = LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    string[] _missionnum2 = LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                    if (_missionnum1.Length > 2)
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum1[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum1[3])._TEXT);
                    }
                    else
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT;
                    }
                    if (_missionnum2.Length > 2)
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum2[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum2[3])._TEXT);
                    }
                    else
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT;
                    }

                    if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                        {
                            SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _firstmission = true;
                        }
                    }
                    else
                    {
                        firstMissionAlreadyDone = true;
                    }
                    if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                        {
                            SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _secondmission = true;
                        }
                    }
                    else
                    {
                        secondMissionAlreadyDone = true;
                    }
                    if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("allmissionsdone");
                    }
                    else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission1done");
                        victoryanim.SetInteger("actualgo", 1);
                    }
                    else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission2done");
                        victoryanim.SetInteger("actualgo", 2);
                    }
                }
                break;
            case WorldLevels.worldAdjacency3:
                {
                    string[] _missionnum1 = LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    string[] _missionnum2 = LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');
                    if (_missionnum1.Length > 2)
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum1[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum1[3])._TEXT);
                    }
                    else
                    {
                        firstmissionlabel.text = lang.GetRow(_missionnum1[0] + "_" + _missionnum1[1])._TEXT;
                    }
                    if (_missionnum2.Length > 2)
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + _missionnum2[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + _missionnum2[3])._TEXT);
                    }
                    else
                    {
                        secondmissionlabel.text = lang.GetRow(_missionnum2[0] + "_" + _missionnum2[1])._TEXT;
                    }

                    if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                        {
                            SaveLoadLordaria.SetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _firstmission = true;
                        }
                    }
                    else
                    {
                        firstMissionAlreadyDone = true;
                    }
                    if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) <= 0)
                    {
                        if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                        {
                            SaveLoadLordaria.SetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter());
                            _secondmission = true;
                        }
                    }
                    else
                    {
                        secondMissionAlreadyDone = true;
                    }
                    if (firstMissionAlreadyDone && secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0 && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("allmissionsdone");
                    }
                    else if (firstMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission1done");
                        victoryanim.SetInteger("actualgo", 1);
                    }
                    else if (secondMissionAlreadyDone && SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), world, SaveLoadLordaria.GetActualWorldLetter()) > 0)
                    {
                        victoryanim.SetTrigger("mission2done");
                        victoryanim.SetInteger("actualgo", 2);
                    }
                }
                break;
            case WorldLevels.worldAdjacency4:
                break;
            case WorldLevels.worldAdjacency5:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Shows the interstitial only when the world 1 max level is above 5 and the ad counter is
    /// positive. That check is stricter than the caching check in OnEnable, so level exactly 5
    /// caches but does not show. Resetting the counter first means the next attempt fails until the
    /// save code raises it again. The return value tells callers whether the ad took over.
    /// </summary>
    public bool CallInterstitial()
    {
        if (SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5 && SaveLoadLordaria.GetCanAD() > 0)
        {
            SaveLoadLordaria.ResetCanAD();
            overlaymaster.SetActive(true);
            Interstitial();
            return true;
        }
        return false;
    }
    /// <summary>
    /// The overlay is turned on by the caller and off here right after the show request, so it
    /// stays up only for the length of that call.
    /// </summary>
    private void Interstitial()
    {
        chart.ShowInterstitial(true);
        overlaymaster.SetActive(false);

    }

	/// <summary>
	/// Passes 1 to the save key setter, then re-reads the stored count for the label. The feedback
	/// object is looked up on each call rather than cached in OnEnable.
	/// </summary>
	public void KeyPresent()
	{
		SaveLoadLordaria.SetKey(1);
		keylabel.text = "x" + SaveLoadLordaria.GetKey();
		feedbackfx = FindObjectOfType<Feedbackfx>();
		feedbackfx.CallFX("usekey");
	}

	/// <summary>
	/// Re-reads the key count and shows the lose-screen buttons that OnEnable hid while the result
	/// tutorial was pending.
	/// </summary>
	public void UpdateBTN() 
	{
		keylabel.text = "x" + SaveLoadLordaria.GetKey();
		homelose.SetActive(true);
		playagainlose.SetActive(true);
	}
    /// <summary>
    /// Runs 1.6 seconds after OnEnable and checks the same conditions again, because the tutorial
    /// flag may have been set in the meantime. Marking tutorial 11 as triggered stops it from
    /// opening again on later losses, and switching gamecontrol to dialogue hands input to the
    /// dialogue.
    /// </summary>
    private void DelayResultTutorial()
    {
        if (!SaveLoadLordaria.GetTutorialTriggered(11))
        {
            if (_loot.goldextra > 0 || _loot.pearlextra > 0 || _loot.energyextra > 0 || _loot.magicextra > 0)
            {
                gamemanager.GetDialogue().OpenDialogue(3, 11, false);
                gamemanager.gamecontrol = GameController.dialogue;
                SaveLoadLordaria.SetTutoriaTriggered(11);
            }
        }
    }

	/// <summary>
	/// Fills both panels' labels whichever panel is showing. The lose labels show only the extra
	/// loot; the win labels add the prize amounts. For example, goldextra 20 and prizegoldextra 30
	/// give lose "20" and win "50".
	/// </summary>
	private void LootResult()
    {
		lootCoinLose.text = _loot.goldextra.ToString();

        // Kept in a field because Coins later writes totalgold plus its bonus into this same
        // label.
        totalgold = _loot.goldextra + _loot.prizegoldextra;
        lootCoinWin.text = totalgold.ToString();

        lootEnergyLose.text = _loot.energyextra.ToString();
        totalenergy = _loot.energyextra + _loot.prizeenergyextra;
        lootEnergyWin.text = totalenergy.ToString();

        lootMagicWandLose.text = _loot.magicextra.ToString();
        lootMagicWandWin.text = (_loot.magicextra + _loot.prizemagicextra).ToString();

        lootPearlLose.text = _loot.pearlextra.ToString();
        lootPearlWin.text = (_loot.pearlextra + _loot.prizepearlextra).ToString();
    }

    /// <summary>
    /// Counts the score up toward the level target so that the whole range 0..maxscore takes about
    /// _time seconds. For example, maxscore 1000 gives a step of 1000 / 1.5 * 0.1 ≈ 66.7 per 0.1 s
    /// tick, about 15 ticks for a full bar. A score of 600 ends the loop at about 533. The closing
    /// Stars call and label update then show the exact value.
    /// </summary>
    private IEnumerator Scoreanim(float _score)
    {
        slidepoints.maxValue = maxscore;
        yield return new WaitForSeconds(0.5f);
        // The integer product and division round down before the float conversion: maxscore 1000
        // gives 550, maxscore 999 gives 549. The second threshold always equals maxscore.
        float _onestar = ((55 * maxscore) / 100);
        float _secondstar = ((100 * maxscore) / 100);
        coinsfx.Play();
        int _aux = 0;
        float _time = 1.5f;
        delay = 0.1f;

        var iterat = maxscore / _time * delay;
        for (float i = _aux; i <= _score; i += iterat)
        {
            yield return new WaitForSeconds(delay);
            AudioSFX.instance.ScorePoints();
            scoreLabel.text = i.ToString() + " / " + _secondstar;
            // Once the score reaches the target, the label shows only the reached value; below the
            // target it shows "reached / target", for example "533 / 1000".
            if (_score >= _secondstar)
            {
                int _auxi = (int)i;
                scoreLabel.text = _auxi.ToString();
            }
            else
            {
                int _auxi = (int)i;
                scoreLabel.text = _auxi.ToString() + " / " + _secondstar; 
            }
            // Called on every tick so that stars light up while the bar passes each threshold, not
            // all at the end.
            Stars((int)i, _onestar, _secondstar);
            slidepoints.value = (int)i;
        }
        // Covers the final value the stepped loop can fall short of, so a star for the exact score
        // is not missed.
        Stars((int)_score, _onestar, _secondstar);
        if (_score >= _secondstar)
        {
            scoreLabel.text = _score.ToString();
        }
        else
        {
            scoreLabel.text = _score.ToString() + " / " + _secondstar;
        }
        slidepoints.value = _score;
        // Coins starts only after the count-up ends, so the coin bonus appears after the score
        // animation.
        StartCoroutine(Coins());
    }

    /// <summary>
    /// The first star fires on the first call, since the count starts at 0, which is below the
    /// first threshold. The second fires once the value passes the first threshold and is at or
    /// below the target. The third fires only when the value goes above the target and also grants
    /// energy. A value exactly equal to the first threshold matches no branch on that call. With
    /// maxscore 1000, value 0 gives star 1, 600 gives star 2 and 1001 gives star 3.
    /// </summary>
    private void Stars(int _index, float _onestar, float _secondstar)
    {
        if (_index < _onestar && _auxonestar == true)
        {
            starAnim.SetTrigger("1");
            _auxonestar = false;
            stars++;
        }
        else if (_index > _onestar && _index <= _secondstar && _auxsecondstar == true)
        {
            starAnim.SetTrigger("2");
            _auxsecondstar = false;
            stars++;
        }
        else if (_index > _secondstar && _auxthirdstar == true)
        {
            starAnim.SetTrigger("3");
            _auxthirdstar = false;
            stars++;
            StartCoroutine(Energy());
        }
        // When both missions are new this run, one combined reveal plays and adds two stars.
        // Otherwise each new mission plays its own reveal and adds one star. Clearing the UI flags
        // keeps later ticks from starting the same reveal again.
        if (_firstmission && _secondmission)
        {
            if (_firstmissionUI || _secondmissionUI)
            {
                StartCoroutine(MissionAll());
                _firstmissionUI = false;
                _secondmissionUI = false;
                stars += 2;
            }
        }
        else
        {
            if (_firstmission && _firstmissionUI)
            {
                StartCoroutine(Mission1());
                _firstmissionUI = false;
                stars++;
            }
            if (_secondmission && _secondmissionUI)
            {
                StartCoroutine(Mission2());
                _secondmissionUI = false;
                stars++;
            }
        }
    }

    /// <summary>
    /// Shows a coin bonus of the score divided by 100, cut to an integer (score 1250 gives 12).
    /// After a second, it writes totalgold plus that bonus plus goldextra into the win coin label.
    /// For example, totalgold 50, bonus 12 and goldextra 20 show 82.
    /// </summary>
    private IEnumerator Coins()
    {
        coinsfx.Stop();
        yield return new WaitForSeconds(1);
        AudioSFX.instance.Coins();
        int cash = 0;
        cash = (int)((gamemanager.score) / 100);
        coinsLabel.gameObject.SetActive(true);
        coinsLabel.text = cash.ToString();
        coinsLabel.text = cash.ToString();
        // The local _loot and _auxonestar shadow the fields of the same names; the star guard
        // field is not changed here.
        var _loot = FindObjectOfType<Loot>();
        int _auxonestar = cash + _loot.goldextra;
        yield return new WaitForSeconds(1);
        lootCoinWin.text = (totalgold + _auxonestar).ToString();
    }

    /// <summary>
    /// Started only from the third-star branch of Stars. It grants 3 energy, reports the same
    /// amount as a loot resource source to analytics, and then shows totalenergy plus 3 in the win
    /// label.
    /// </summary>
    private IEnumerator Energy()
    {
        yield return new WaitForSeconds(0.2f);
        var _energy = FindObjectOfType<Energy>();
        _energy.GainEnergy(3);
        GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Energy, 3, ResourcesItemType.itemLoot, "item31");
        energyfx.Play();

        yield return new WaitForSeconds(0.2f);
        energylabel.gameObject.SetActive(true);
        lootEnergyWin.text = (totalenergy + 3).ToString();
    }

    /// <summary>
    /// The 2-second wait lets the star animations play before the mission reveal.
    /// </summary>
    private IEnumerator MissionAll()
    {
        yield return new WaitForSeconds(2);
        victoryanim.SetTrigger("allMissionsGo");
    }

    /// <summary>
    /// Reads the level's first mission again from the same table and key used in OnEnable, and
    /// plays the reveal only if the run still counts it as complete. Worlds without a table do
    /// nothing after the wait.
    /// </summary>
    private IEnumerator Mission1()
    {
        yield return new WaitForSeconds(2);
        switch (world)
        {
            case WorldLevels.world1:
                string[] _missionnum1 = LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                {
                    victoryanim.SetTrigger("mission1Go");
                }
                break;
            case WorldLevels.world2:
                string[] _missionnum2 = LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                {
                    victoryanim.SetTrigger("mission1Go");
                }
                break;
            case WorldLevels.world3:
                string[] _missionnum3 = LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum3))
                {
                    victoryanim.SetTrigger("mission1Go");
                }
                break;
            case WorldLevels.world4:
                break;
            case WorldLevels.world5:
                break;
            case WorldLevels.worldAdjacency1:
                string[] _missionnum4 = LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum4))
                {
                    victoryanim.SetTrigger("mission1Go");
                }
                break;
            case WorldLevels.worldAdjacency2:
                string[] _missionnum5 = LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum5))
                {
                    victoryanim.SetTrigger("mission1Go");
                }
                break;
            case WorldLevels.worldAdjacency3:
                string[] _missionnum6 = LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum6))
                {
                    victoryanim.SetTrigger("mission1Go");
                }

                break;
            case WorldLevels.worldAdjacency4:
                break;
            case WorldLevels.worldAdjacency5:
                break;
        }
    }
    /// <summary>
    /// Mirror of Mission1 for the second mission column and the "mission2Go" trigger.
    /// </summary>
    private IEnumerator Mission2()
    {
        yield return new WaitForSeconds(2);
        switch (world)
        {
            case WorldLevels.world1:
                string[] _missionnum1 = LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum1))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.world2:
                string[] _missionnum2 = LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum2))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.world3:
                string[] _missionnum3 = LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum3))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.world4:
                break;
            case WorldLevels.world5:
                break;
            case WorldLevels.worldAdjacency1:
                string[] _missionnum4 = LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum4))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.worldAdjacency2:
                string[] _missionnum5 = LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum5))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.worldAdjacency3:
                string[] _missionnum6 = LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                if (gamemanager.GetMission().GetCompletedMisson(_missionnum6))
                {
                    victoryanim.SetTrigger("mission2Go");
                }
                break;
            case WorldLevels.worldAdjacency4:
                break;
            case WorldLevels.worldAdjacency5:
                break;
        }
    }

    /// <summary>
    /// Hides the second-chance panel and this result object before GameManager takes the run down
    /// the defeat path.
    /// </summary>
    public void ONCancelSecondChance()
	{
        secondChancePanel.SetActive(false);
        this.gameObject.SetActive(false);
        gamemanager.Defeat();
    }

    /// <summary>
    /// Navigation is skipped when an ad was shown, so PlayAgain runs only when CallInterstitial
    /// returns false.
    /// </summary>
    public void ONPlayAgain()
    {
        Debug.Log("ONPlayAgain()");
        if (!CallInterstitial())
        {
            gamemanager.PlayAgain();
        }
    }

    /// <summary>
    /// Same ad gate as ONPlayAgain, placed in front of loading the next level.
    /// </summary>
    public void ONNextLevel()
    {
        if (!CallInterstitial())
        {
            gamemanager.NextLevel();
        }
    }

    /// <summary>
    /// Returns to level select with no ad check.
    /// </summary>
    public void ONLevelSelect()
    {
        gamemanager.LevelSelect();
    }
} 
