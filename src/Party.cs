/*
 * Drives the party screen shown before a level starts. After a one-second startup delay it clears
 * two saved keys and fills in the stage label, mission texts, energy and HP. It also opens the
 * single party slot. EntryParty puts a buddy into that slot, records it in player stats and
 * PlayerPrefs, plays a slot animation and refreshes the UI. The LeaveParty overloads empty the
 * slot, and one of them then re-enters a new buddy. PlayLordaria spends 3 energy to start the
 * level and sends analytics events, or opens the store or a tutorial dialogue when energy is
 * short.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class Party : MonoBehaviour {
    [Header("Party")]
    public GradientImage[] buddyfoto;
    /// <summary>
    /// Buddy currently in the slot, or null when it is empty; the leave paths reactivate its object
    /// before clearing it.
    /// </summary>
    private Buddies buddylist;
    [Header("Slots")]
    public Sprite spritedefault;
    public PartySlot slotstatus;
    [Header("Mission")]
    public Text startmission1;
    public Text startmission2;

    public GameObject mission1completed;
    public GameObject mission2completed;

    public GameObject mission1completedhighlited;
    public GameObject mission2completedhighlited;
    [Header("Stats")]
    public Text totalHP;
    public Text stagelabel;
    /// <summary>
    /// Starts at -1 and is set to the entered buddy's powerupID.
    /// </summary>
    private int _spritetype = -1;
    /// <summary>
    /// Set to the entered buddy's buddylife.
    /// </summary>
    private int lifeparty;
    public Text energylabel;

    public Text buddydesc;

    private GameManager gamemanager;
    public BuddiesManager buddiemanager;

    public Button partybtn;

    private LanguageManager lang;

    private int _playerinitiallife;

    public Animator playbtn;

    void Awake()
    {
      // The coroutine runs at once up to its first yield, a one-second wait, so lang is assigned
      // on the next line before StartStuffs uses it.
      StartCoroutine(StartStuffs());
      lang = new LanguageManager();
    }


    IEnumerator StartStuffs()
    {

        yield return new WaitForSeconds(1f);
        // These keys are cleared on every opening, before the UI is filled in.
        PlayerPrefs.DeleteKey("Lordaria_activepowerup");
        PlayerPrefs.DeleteKey("Lordaria_sharkpiece");

        // UpdatePartyUI calls SetStats, which assigns gamemanager; NewBuddyDialogue relies on that
        // assignment having happened.
        UpdatePartyUI();

        SlotStatus();

        buddydesc.text = lang.GetRow("buddydescriptiondefault")._TEXT.ToString();

        LabelStage();

        // SetStats runs a second time one second later, refreshing energy, missions and HP.
        Invoke("SetStats",1f);

        // The flag is set before the dialogue starts, so tutorial 5 opens only once.
        if (!SaveLoadLordaria.GetTutorialTriggered(5)) {
            SaveLoadLordaria.SetTutoriaTriggered(5);
            StartCoroutine(NewBuddyDialogue());
        }
    }

    /// <summary>
    /// Enum.Parse throws if the saved world string is not a WorldLevels member.
    /// </summary>
    private void LabelStage()
    {
        string label = string.Empty;

        WorldLevels wl = (WorldLevels)Enum.Parse (typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());
        // The stage number is shifted for world2 and world3 only. For example, world2 level 3
        // gives 24 and world3 level 3 gives 41; any other world uses the level as is.
        int levelreal = 0;
        switch (wl) {
            case WorldLevels.world1:
                levelreal = SaveLoadLordaria.GetActualWorldLevel();
                break;
            case WorldLevels.world2:
                levelreal = SaveLoadLordaria.GetActualWorldLevel()+21;
                break;
            case WorldLevels.world3:
                levelreal = SaveLoadLordaria.GetActualWorldLevel()+38;
                break;
            case WorldLevels.world4:
                levelreal = SaveLoadLordaria.GetActualWorldLevel();
                break;
            case WorldLevels.world5:
                levelreal = SaveLoadLordaria.GetActualWorldLevel();
                break;
            default:
                levelreal = SaveLoadLordaria.GetActualWorldLevel();
                break;
        }
    
        // The boss flag takes precedence over the world type.
        if(SaveLoadLordaria.GetBoss()){
            label = "txt_bossfight";
            stagelabel.text = lang.GetRow(label)._TEXT;
        }else if (wl == WorldLevels.world1 || wl == WorldLevels.world2 || wl == WorldLevels.world3 || wl == WorldLevels.world4 || wl == WorldLevels.world5) {
            label = "txt_stage";
            stagelabel.text = lang.GetRow(label)._TEXT + " " + levelreal;
        }else{
            // Adjacency worlds and any other non-numbered world get this label with no stage
            // number.
            label = "txt_specialstage";
            stagelabel.text = lang.GetRow(label)._TEXT;            
        }
    }

    void SetStats()
    {
        // Displayed energy is the sum of regular and premium energy.
        energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();

        WorldLevels wl = (WorldLevels)Enum.Parse (typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());

        // A mission counts as done when it has any stars. Both markers are only switched on here,
        // never off, so they keep their state from earlier calls.
        if (SaveLoadLordaria.GetStarsLevelMission1(SaveLoadLordaria.GetActualWorldLevel(), wl, SaveLoadLordaria.GetActualWorldLetter()) > 0) {
            mission1completed.SetActive(true);
            mission1completedhighlited.SetActive(true);
        }

        if (SaveLoadLordaria.GetStarsLevelMission2(SaveLoadLordaria.GetActualWorldLevel(), wl, SaveLoadLordaria.GetActualWorldLetter()) > 0) {
            mission2completed.SetActive(true);
            mission2completedhighlited.SetActive(true);
        }

        // Each world reads its own level table; world4, world5 and adjacency 4 and 5 set no
        // mission text.
        switch (wl) {
            case WorldLevels.world1:

                    // The row key is "nivel_" plus the level plus "_define". For example, level 7
                    // gives "nivel_7_define". Each mission value is split on underscores.
                    string[] mission01 = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    string[] mission02 = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    // With more than two parts, the first two parts form the text key. The third
                    // part fills [X] from "buddie_specie_" and the fourth fills [Y] from
                    // "buddie_evolution_form_". For example, "a_b_c_d" looks up "a_b",
                    // "buddie_specie_c" and "buddie_evolution_form_d".
                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }

                break;
            case WorldLevels.world2:

                    // Same steps as world1, read from the world 2 table.
                    mission01 = Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    mission02 = Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }

                break;
            case WorldLevels.world3:

                    mission01 = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    mission02 = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }

                break;
            // The mission texts keep whatever they held before.
            case WorldLevels.world4:
                
                break;
            case WorldLevels.world5:
                
                break;
            case WorldLevels.worldAdjacency1:

                    // Adjacency keys put the world letter before the level. For example, letter L
                    // and level 2 give "nivel_L2_define".
                    mission01 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    mission02 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }
                break;
            case WorldLevels.worldAdjacency2:

                    mission01 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    mission02 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }
                break;
            case WorldLevels.worldAdjacency3:

                    mission01 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split('_');
                    mission02 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split('_');

                    if (mission01.Length > 2) {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission01[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission01[3])._TEXT);
                    } else {
                        startmission1.text = lang.GetRow(mission01[0] + "_" + mission01[1])._TEXT;
                    }

                    if (mission02.Length > 2) {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT.Replace("[X]", lang.GetRow("buddie_specie_" + mission02[2])._TEXT).Replace("[Y]", lang.GetRow("buddie_evolution_form_" + mission02[3])._TEXT);
                    } else {
                        startmission2.text = lang.GetRow(mission02[0] + "_" + mission02[1])._TEXT;
                    }
                break;
            case WorldLevels.worldAdjacency4:
                
                break;
            case WorldLevels.worldAdjacency5:
                
                break;
        }
        // gamemanager is assigned here, at the end of every SetStats call.
        SetHP();
        gamemanager = FindObjectOfType<GameManager>();
    }

    /// <summary>
    /// The 2.5-second wait comes after the startup coroutine has already run UpdatePartyUI, and so
    /// SetStats, so gamemanager is set by the time it is used.
    /// </summary>
    IEnumerator NewBuddyDialogue()
    {
        yield return new WaitForSeconds(2.5f);
        Feedbackfx fx = FindObjectOfType<Feedbackfx>();
        fx.CallFX("selectbuddy");
        gamemanager.GetDialogue().OpenDialogue(3, 5, false);
    }

    /// <summary>
    /// Unlike UpdatePartyUI, this returns quietly when there is no player stats instance.
    /// </summary>
    void SetHP()
    {
        
        if (PlayerStatsLordaria.instance == null) {
            return;
        }
        totalHP.text = PlayerStatsLordaria.instance.GetLife().ToString();
    }

    void SlotStatus()
    {
        // Three open slots are saved, but the loop runs once, so only the single slotstatus is
        // opened.
        SaveLoadLordaria.SetSlotsOpens(3);
        int openned = 0;

        for (int i = 0; i < 1; i++) {
            if (openned < SaveLoadLordaria.GetSlotsOpens()) {
                slotstatus.SetStatus(Slotstatus.open);
                openned += 1;
            }
        }
    }

    /// <summary>
    /// Returns true when the slot was free. When it was occupied, the current buddy is swapped out
    /// and false is returned, even though the new buddy still ends up in the slot.
    /// </summary>
    public bool EntryParty(Buddies _buddy)
    {
        int valoropen = -1;

        // Only index 0 is checked; valoropen stays -1 when the slot is closed.
        for (int i = 0; i < 1; i++) {
            if (slotstatus.GetStatus() == Slotstatus.open) {
                valoropen = i;
                break;
            }
        }


        // The LeaveParty overload opens the slot before calling back into EntryParty, so that
        // second call takes the free-slot path and the recursion stops.
        if (valoropen < 0) {
            LeaveParty(0, _buddy);
            return false;
        }

        // The buddy is stored in player stats first, so GetBuddie below returns it when the audio
        // level is looked up.
        PlayerStatsLordaria.instance.SetBuddies(_buddy);

        //Set audio for entry part
        if (PlayerStatsLordaria.instance.GetBuddie() != null) {
            AudioSFX.instance.BuddieSelect(_buddy.powerupID ,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
        }

        SaveLoadLordaria.SetLastBuddie(_buddy.buddieID);
        
        SaveLoadLordaria.SetPowerupActive(_buddy.powerupID);

        _spritetype = _buddy.powerupID;

        // powerupID 0 plays "heal" and 1 plays "switch"; any other value plays "break".
        switch (_buddy.powerupID) {
            case 0:
                slotstatus.GetComponent<Animator>().SetTrigger("heal");
                break;
            case 1:
                slotstatus.GetComponent<Animator>().SetTrigger("switch");
                break;
            case 2:
                slotstatus.GetComponent<Animator>().SetTrigger("break");
                break;
            default:
                slotstatus.GetComponent<Animator>().SetTrigger("break");
                break;
        }

        // The material is cleared and the tint set to white before ONBuddyEvolution draws the
        // buddy into the same image.
        buddyfoto[valoropen].material = null;
        buddyfoto[valoropen].color = Color.white;
        buddylist = _buddy;

        // Closing the slot sends the next EntryParty down the swap path.
        slotstatus.SetStatus(Slotstatus.closed);

        lifeparty = _buddy.buddylife;

        _buddy.ONBuddyEvolution(1, buddyfoto[valoropen]);

        buddydesc.text = lang.GetRow(_buddy.buddieID)._TEXT.ToString();

        UpdatePartyUI();

        return true;
    }

    /// <summary>
    /// Expects a buddy in the slot, because buddylist is dereferenced before it is cleared.
    /// </summary>
    public void LeaveParty(int _partypos)
    {
        PlayerPrefs.DeleteKey("Lordaria_lastbuddieID");
        PlayerStatsLordaria.instance.RemoveBuddie();

        slotstatus.GetComponent<Animator>().SetTrigger("empty");

        slotstatus.SetStatus(Slotstatus.open);
        buddylist.gameObject.SetActive(true);

        PlayerPrefs.DeleteKey("Lordaria_activepowerup");

        buddydesc.text = lang.GetRow("buddydescriptiondefault")._TEXT.ToString();

        buddylist = null;

        UpdatePartyUI();
    }

    /// <summary>
    /// Used by EntryParty to swap buddies. It empties the slot, then enters _buddie.
    /// </summary>
    void LeaveParty(int _partypos, Buddies _buddie)
    {
        PlayerPrefs.DeleteKey("Lordaria_lastbuddieID");
        PlayerStatsLordaria.instance.RemoveBuddie();

        slotstatus.GetComponent<Animator>().SetTrigger("empty");

        slotstatus.SetStatus(Slotstatus.open);

        // With no recorded buddy, DelayOpen runs two seconds later to reactivate a buddy from the
        // manager's list.
        if ((buddylist != null)) {
            buddylist.gameObject.SetActive(true);
        } else {
            //GAMBIARRA PARA RESOLVER O LISTA VAZIA
            Invoke("DelayOpen", 2f);
        }

        PlayerPrefs.DeleteKey("Lordaria_activepowerup");

        buddydesc.text = lang.GetRow("buddydescriptiondefault")._TEXT.ToString();

        // buddylist is cleared before EntryParty so that EntryParty can set it to the new buddy.
        buddylist = null;

        EntryParty(_buddie);

        UpdatePartyUI();
    }

    /// <summary>
    /// Activates the first listed buddy whose buddieID equals the last buddy ID saved at the time
    /// it runs. Nothing happens when no ID is saved or no buddy matches.
    /// </summary>
    public void DelayOpen()
    {
        List<GameObject> listbuddie = buddiemanager.GetBuddyList();

        for (int i = 0; i < listbuddie.Count; i++) {
            if (SaveLoadLordaria.GetLastBuddie() != null) {
                Buddies buddie = listbuddie[i].GetComponent<Buddies>();
                if (SaveLoadLordaria.GetLastBuddie() == buddie.buddieID) {
                    buddie.ActiveBuddie();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Unlike SetHP, this assumes PlayerStatsLordaria.instance exists.
    /// </summary>
    void UpdatePartyUI()
    {
        totalHP.text = (PlayerStatsLordaria.instance.GetLife()).ToString();
        SetStats();
    }


    /// <summary>
    /// Unlocks every pair from 1 to 3 and 1 to 5, which makes 15 buddies, and sets each level to 0.
    /// It then reruns the manager's activation coroutine.
    /// </summary>
    public void OpenAllBuddies()
    {
        for (int i = 1; i <= 3; i++) {
            for (int j = 1; j <= 5; j++) {
                // Level keys take the form "char_i_j". For example, i = 2 and j = 4 give
                // "char_2_4".
                SaveLoadLordaria.SetMyBuddies(i, j);
                SaveLoadLordaria.SetBuddyLevel("char_" + i + "_" + j, 0);
            }
        }

        BuddiesManager buddiesmanager = FindObjectOfType<BuddiesManager>();
        StartCoroutine(buddiesmanager.SetActiveBuddies());
    }



    public void PlayLordaria()
    {

        AudioSFX.instance.PlayStart();

        Energy energy = FindObjectOfType<Energy>();

        // UseEnergy decides whether the 3 energy is spent; the analytics sink records the same
        // amount.
        if (energy.UseEnergy(3)) {
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.Energy, 3, ResourcesItemType.itemGameplay, "item31");
            // The party button is disabled once the energy has been spent.
            partybtn.interactable = false;

            SaveLoadLordaria.ResetLevelOverall();

            energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();

            // The play button's close animation starts one second later.
            Invoke("PlayDelayed", 1f);

            WorldLevels wl = (WorldLevels)Enum.Parse (typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());

            bool LordariaExclusivelevel = false;

            switch (wl) {
                case WorldLevels.worldAdjacency1:
                    LordariaExclusivelevel = true;
                    break;
                case WorldLevels.worldAdjacency2:
                    LordariaExclusivelevel = true;
                    break;
                case WorldLevels.worldAdjacency3:
                    LordariaExclusivelevel = true;
                    break;
                case WorldLevels.worldAdjacency4:
                    LordariaExclusivelevel = true;
                    break;
                case WorldLevels.worldAdjacency5:
                    LordariaExclusivelevel = true;
                    break;
                default:
                    LordariaExclusivelevel = false;
                    break;
            }


            // The level is padded to three digits. For example, 7 becomes "007".
            GameAnalyticsSDK.Events.GA_Progression.NewEvent(GameAnalyticsSDK.GAProgressionStatus.Start, SaveLoadLordaria.GetActualWorldLevelW(), SaveLoadLordaria.GetActualWorldLevel().ToString("000"), SaveLoadLordaria.GetActualWorldLetter());

            // This uses the same stage-number shift as LabelStage.
            int levelreal = 0;
            switch (wl) {
                case WorldLevels.world1:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                case WorldLevels.world2:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel()+21;
                    break;
                case WorldLevels.world3:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel()+38;
                    break;
                case WorldLevels.world4:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                case WorldLevels.world5:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                default:
                    levelreal = SaveLoadLordaria.GetActualWorldLevel();
                    break;
            }


            // Both the saved buddy key and a buddy in player stats are needed. For example, world2
            // level 3 with letter L gives "hasBuddie:024L:" followed by the buddy ID.
            if (PlayerPrefs.HasKey("Lordaria_lastbuddieID") && PlayerStatsLordaria.instance.GetBuddie() != null) {
                StringBuilder str = new StringBuilder();
                str.Append("hasBuddie:");
                str.Append(levelreal.ToString("000"));
                str.Append(SaveLoadLordaria.GetActualWorldLetter());
                str.Append(":");
                str.Append(PlayerStatsLordaria.instance.GetBuddie().buddieID);
                string hasBuddieEvent = str.ToString();
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent(hasBuddieEvent, 1);

                StringBuilder str2 = new StringBuilder();
                str2.Append("equipBuddy:");
                str2.Append(PlayerStatsLordaria.instance.GetBuddie().buddieID);
                string equipBuddyEvent = str2.ToString();
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent(equipBuddyEvent, 1);

            } else {
                // When either condition fails, the buddy ID is replaced by "no buddy" in both
                // events.
                StringBuilder str = new StringBuilder();
                str.Append("hasBuddie:");
                str.Append(levelreal.ToString("000"));
                str.Append(SaveLoadLordaria.GetActualWorldLetter());
                str.Append(":");
                str.Append("no buddy");
                string hasBuddieEvent = str.ToString();
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent(hasBuddieEvent, 1);

                StringBuilder str2 = new StringBuilder();
                str2.Append("equipBuddy:");
                str2.Append("no buddy");
                string equipBuddyEvent = str2.ToString();
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent(equipBuddyEvent, 1);
            }

        } else {
            print("SEM ENERGIA");
            // The first energy shortfall opens tutorial dialogue 12 and sets its flag; every later
            // shortfall opens the store's no-energy prompt.
            if (SaveLoadLordaria.GetTutorialTriggered(12)) {
                StoreContextManager buycontext = FindObjectOfType<StoreContextManager>();
                buycontext.NoEnergy();
            } else {
                GameManager game = FindObjectOfType<GameManager>();
                game.GetDialogue().OpenDialogue(1, 12, false);
                SaveLoadLordaria.SetTutoriaTriggered(12);
            }

        }
    }

    void PlayDelayed()
    {
        playbtn.Play("Close");
    }

    /// <summary>
    /// Refreshes the energy label with the same regular-plus-premium sum that SetStats uses.
    /// </summary>
    public void UpdateEnergy()
    {
        energylabel.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();
    }
}
