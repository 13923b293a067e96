/*
 * Runs the companion-unlock screen. On enable it reads the saved target companion, fills the item
 * counts and info panel, builds one list entry per companion not yet owned, and lays out padlocks
 * for the target. Locked uses the counts cached by UpdateHud to open a padlock for each item held.
 * Once every requirement is met, it calls UnlockBuddy to spend the items and save the companion.
 * Two timed callbacks then fill and show the reveal popup, and the last step moves the saved
 * target to the next companion and closes the window. Picking a list entry goes through a
 * confirmation popup before SetCurrentBuddyToUnlock commits it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;
using System.Text;
using GameAnalyticsSDK;

public class PrisonManager : MonoBehaviour
{
    /// <summary>
    /// Prefix of the requirement-table row keys; ConvertIDToCount appends a number, giving keys
    /// such as "buddy_7".
    /// </summary>
    private const string buddyCountString = "buddy_";


    [Header("References")]
    public Transform instantiatePosition;
    public GameObject buddyPrefab;

    [Header("Unlock Popup")]
    public GameObject unlockPopup;
    public GradientImage unlockPopupSprite1;
    public GradientImage unlockPopupSprite2;
    public GradientImage unlockPopupSprite3;
    public Text unlockPopupNameLabel;
    public Text unlockPopupRecomendedLabel;
    public Text unlockPopupAbilityLabel;
    public GameObject[] groupSeals;

    [Header("Buddy Info")]
    public Text buddyNameLabel;
    public Text buddyDescriptionLabel;
    public Text buddyPower01Label;
    public Text buddyPower02Label;
    public Text buddyPower03Label;
    public GradientImage buddyLvl01Image;
    public GradientImage buddyLvl02Image;
    public GradientImage buddyLvl03Image;

    [Header("Lock Info")]
    public Text wandLockInfoLabel;
    public Text runeNLockInfoLabel;
    public Text runeRLockInfoLabel;

    [Header("Confirmation Popup")]
    public GameObject confirmPopup;
    public Text confirmBuddyNameLabel;
    public Text confirmBuddyDescriptionLabel;
    public Text confirmBuddyPower01Label;
    public Text confirmBuddyPower02Label;
    public Text confirmBuddyPower03Label;
    public GradientImage confirmBuddyLvl01Image;
    public GradientImage confirmBuddyLvl02Image;
    public GradientImage confirmBuddyLvl03Image;

    [Header("Jail")]
    public GradientImage buddySprite;
    /// <summary>
    /// The five padlock arrays are indexed in parallel. Each must be at least as long as the
    /// largest total requirement, since Locked reads every array at each index it opens.
    /// </summary>
    public GameObject[] padlocksGameObjects;
    public Animator[] padlocksAnim;
    public Image[] padlocksIconSprites;
    public Image[] padlocksBodySprites;
    public Image[] padlocksInoxSprites;

    [Header("Varinha")]
    public Sprite magicwand;
    public Sprite magicwandPadlock;
    public Text wandLabel;
    public Color colorMWand;

    [Header("Normal Rune")]
    public Sprite normalRune;
    public Sprite normalRunePadlock;
    public Text runeNLabel;
    public Color colorNormalRune;

    [Header("Rare Rune")]
    public Sprite rareRune;
    public Sprite rareRunePadlock;
    public Text runeRLabel;
    public Color colorRareRune;

    LanguageManager langManager;
    List<GameObject> prisionersList;
    /// <summary>
    /// ID of the companion whose padlocks are shown, in the "char_i_j" form built by Populate; its
    /// first six characters select the group's power text.
    /// </summary>
    string currentBuddyToUnlockID = string.Empty;
    /// <summary>
    /// Companion picked in a list but not yet committed; the confirmation popup shows it, and
    /// SetCurrentBuddyToUnlock() copies it into the current ID.
    /// </summary>
    string newBuddyID = string.Empty;
    /// <summary>
    /// Held amounts cached by UpdateHud and read by Locked and UnlockBuddy, so UpdateHud must run
    /// after any change to saved items before those are used.
    /// </summary>
    int wandQuant = 0;
    int runeNQuant = 0;
    int runeRQuant = 0;

    bool _unlockNrune = false;
    bool _unlockRrune = false;
    bool _unlockMwand = false;
    /// <summary>
    /// Animator parameter name used both as a bool, cleared on reset, and as the trigger that opens
    /// a padlock.
    /// </summary>
    readonly string gotcha = "gotcha";

    void Awake()
    {
        langManager = new LanguageManager();
    }

    /// <summary>
    /// Order matters. The saved ID is read first, and UpdateHud fills the held counts that Locked
    /// compares. Populate may pick a first target when none is saved, which already runs Locked
    /// once before the final call.
    /// </summary>
    void OnEnable()
    {
        GetCurrentBuddyToUnlock();
        Initialize();
        Populate();
        Locked();
    }

    void OnDisable()
    {
        // Destroys the list entries and nulls the list, so the next enable rebuilds it from
        // current ownership.
        UnPopulate();
    }

    void Initialize()
    {
        UpdateHud();
        UpdateInfo();
    }

    public void UpdatePrison()
    {
        // DelayUpdateBuddy calls this last. It replaces the just-unlocked ID with the next one
        // from save and persists it before the window closes, so the next enable shows the new
        // target.
        currentBuddyToUnlockID = SaveLoadLordaria.GetNextBuddyToUnlock();
        SaveLoadLordaria.SetCurrentBuddyToUnlock(currentBuddyToUnlockID);
        GetComponentInParent<PrisonController>().winManager.CloseCurrentWindow();
    }

    public void UpdateHud()
    {
        wandQuant = SaveLoadLordaria.GetMagicWand();
        wandLabel.text = wandQuant.ToString();
        runeNQuant = SaveLoadLordaria.GetCharacterPieces();
        runeNLabel.text = runeNQuant.ToString();
        runeRQuant = SaveLoadLordaria.GetCharacterPiecesRare();
        runeRLabel.text = runeRQuant.ToString();

        // Requirements come from the sorted-table row whose _BUDDYID matches, not from a row keyed
        // by the ID itself.
        string buddyCount = ConvertIDToCount(currentBuddyToUnlockID);
        // No companion is left to target: "char_" once all are owned.
        if (buddyCount == null) return;

        // Parsing to int and back normalises the cell text; a non-numeric cell throws
        // FormatException.
        wandLockInfoLabel.text = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyCount)._MAGICWAND).ToString();
        runeNLockInfoLabel.text = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyCount)._NORMALRUNE).ToString();
        runeRLockInfoLabel.text = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyCount)._RARERUNE).ToString();
    }

    public void UpdateInfo()
    {
        Google2u.LordariaAtributosRow row = Google2u.LordariaAtributos.Instance.GetRow(currentBuddyToUnlockID);
        if (row == null) return;
        buddyNameLabel.text = row._Name;
        // Description text is keyed by the ID plus "_desc", e.g. "char_3_2_desc".
        buddyDescriptionLabel.text = langManager.GetRow(currentBuddyToUnlockID + "_desc")._TEXT;

        // There is one power template per group: the first six characters of "char_3_2" give
        // "char_3". Each of the three labels gets that same template with "[x]" replaced by the
        // level 1, evolution 1 or evolution 2 value.
        string level1 = langManager.GetRow(currentBuddyToUnlockID.Substring(0, 6))._TEXT;
        string evo1 = level1;
        string evo2 = level1;

        var powerRow = Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(currentBuddyToUnlockID);
        string msg1 = powerRow._LEVEL_1;
        level1 = level1.Replace("[x]", msg1);
        buddyPower01Label.text = level1;

        string msg2 = powerRow._EVO_1;
        evo1 = evo1.Replace("[x]", msg2);
        buddyPower02Label.text = evo1;

        string msg3 = powerRow._EVO_2;
        evo2 = evo2.Replace("[x]", msg3);
        buddyPower03Label.text = evo2;

        // All three portraits share the material and shader settings and differ only in sprite and
        // mask; grayScale is always set true here.
        buddyLvl01Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        buddyLvl01Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        buddyLvl01Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl1);
        buddyLvl01Image.m_Clamp = float.Parse(row._Clamp);
        buddyLvl01Image.grayScale = true;
        buddyLvl01Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        buddyLvl01Image.m_maskRange = float.Parse(row._MaskRange);
        buddyLvl01Image.color = HexToColor(row._ColorBuddy);
        buddyLvl01Image.color2 = HexToColor(row._Color2Buddy);

        buddyLvl02Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl2);
        buddyLvl02Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        buddyLvl02Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl2);
        buddyLvl02Image.m_Clamp = float.Parse(row._Clamp);
        buddyLvl02Image.grayScale = true;
        buddyLvl02Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        buddyLvl02Image.m_maskRange = float.Parse(row._MaskRange);
        buddyLvl02Image.color = HexToColor(row._ColorBuddy);
        buddyLvl02Image.color2 = HexToColor(row._Color2Buddy);

        buddyLvl03Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl3);
        buddyLvl03Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        buddyLvl03Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl3);
        buddyLvl03Image.m_Clamp = float.Parse(row._Clamp);
        buddyLvl03Image.grayScale = true;
        buddyLvl03Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        buddyLvl03Image.m_maskRange = float.Parse(row._MaskRange);
        buddyLvl03Image.color = HexToColor(row._ColorBuddy);
        buddyLvl03Image.color2 = HexToColor(row._Color2Buddy);

    }

    public void UpdateConfirmationInfo()
    {
        // Mirrors UpdateInfo but reads the pending newBuddyID and writes into the confirmation
        // popup, so the shown target does not change until the player commits.
        Google2u.LordariaAtributosRow row = Google2u.LordariaAtributos.Instance.GetRow(newBuddyID);
        confirmBuddyNameLabel.text = row._Name;
        confirmBuddyDescriptionLabel.text = langManager.GetRow(newBuddyID + "_desc")._TEXT;

        string level1 = langManager.GetRow(newBuddyID.Substring(0, 6))._TEXT;
        string evo1 = level1;
        string evo2 = level1;

        var powerRow = Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(newBuddyID);
        string msg1 = powerRow._LEVEL_1;
        level1 = level1.Replace("[x]", msg1);
        confirmBuddyPower01Label.text = level1;

        string msg2 = powerRow._EVO_1;
        evo1 = evo1.Replace("[x]", msg2);
        confirmBuddyPower02Label.text = evo1;

        string msg3 = powerRow._EVO_2;
        evo2 = evo2.Replace("[x]", msg3);
        confirmBuddyPower03Label.text = evo2;

        confirmBuddyLvl01Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        confirmBuddyLvl01Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        confirmBuddyLvl01Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl1);
        confirmBuddyLvl01Image.m_Clamp = float.Parse(row._Clamp);
        confirmBuddyLvl01Image.grayScale = true;
        confirmBuddyLvl01Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        confirmBuddyLvl01Image.m_maskRange = float.Parse(row._MaskRange);
        confirmBuddyLvl01Image.color = HexToColor(row._ColorBuddy);
        confirmBuddyLvl01Image.color2 = HexToColor(row._Color2Buddy);

        confirmBuddyLvl02Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl2);
        confirmBuddyLvl02Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        confirmBuddyLvl02Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl2);
        confirmBuddyLvl02Image.m_Clamp = float.Parse(row._Clamp);
        confirmBuddyLvl02Image.grayScale = true;
        confirmBuddyLvl02Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        confirmBuddyLvl02Image.m_maskRange = float.Parse(row._MaskRange);
        confirmBuddyLvl02Image.color = HexToColor(row._ColorBuddy);
        confirmBuddyLvl02Image.color2 = HexToColor(row._Color2Buddy);

        confirmBuddyLvl03Image.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl3);
        confirmBuddyLvl03Image.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        confirmBuddyLvl03Image.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl3);
        confirmBuddyLvl03Image.m_Clamp = float.Parse(row._Clamp);
        confirmBuddyLvl03Image.grayScale = true;
        confirmBuddyLvl03Image.m_grayIntensity = float.Parse(row._GrayIntensity);
        confirmBuddyLvl03Image.m_maskRange = float.Parse(row._MaskRange);
        confirmBuddyLvl03Image.color = HexToColor(row._ColorBuddy);
        confirmBuddyLvl03Image.color2 = HexToColor(row._Color2Buddy);
    }

    /// <summary>
    /// Both overloads only stage the choice and show it; nothing is saved until
    /// SetCurrentBuddyToUnlock.
    /// </summary>
    public void ConfirmCurrentBuddyToUnlock(string newBuddyID)
    {
        this.newBuddyID = newBuddyID;
        confirmPopup.SetActive(true);
        UpdateConfirmationInfo();
    }

    public void ConfirmCurrentBuddyToUnlock(Buddies newBuddy)
    {
        newBuddyID = newBuddy.buddieID;
        confirmPopup.SetActive(true);
        UpdateConfirmationInfo();
    }

    /// <summary>
    /// Commits the choice, refreshes the counts, then runs Locked, which unlocks at once if enough
    /// of every item is already held. Populate calls this for the first free companion when no
    /// target is saved.
    /// </summary>
    public void SetCurrentBuddyToUnlock(Buddies newBuddy)
    {
        currentBuddyToUnlockID = newBuddy.buddieID;
        SaveLoadLordaria.SetCurrentBuddyToUnlock(currentBuddyToUnlockID);
        UpdateHud();
        Locked();
    }

    /// <summary>
    /// Commits whatever ConfirmCurrentBuddyToUnlock last staged, then follows the same save,
    /// refresh and padlock steps as the overload above, and shows the new target's panel.
    /// </summary>
    public void SetCurrentBuddyToUnlock()
    {
        currentBuddyToUnlockID = newBuddyID;
        SaveLoadLordaria.SetCurrentBuddyToUnlock(currentBuddyToUnlockID);
        UpdateHud();
        UpdateInfo();
        Locked();
    }

    /// <summary>
    /// Overwrites the field with the saved value, so any uncommitted choice in it is discarded.
    /// </summary>
    public string GetCurrentBuddyToUnlock()
    {
        currentBuddyToUnlockID = SaveLoadLordaria.GetCurrentBuddyToUnlock();
        return currentBuddyToUnlockID;
    }

    public void Populate()
    {
        // Both Populate and Locked do nothing when the ID is exactly "char_".
        if (currentBuddyToUnlockID != "char_")
        {
            prisionersList = new List<GameObject>();
            bool canSetNewBuddy = false;
            // Walks a 5 by 5 grid of group i and member j, building IDs "char_1_1" through
            // "char_5_5"; an entry is created only for pairs not already owned.
            for (int i = 1; i <= 5; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (!SaveLoadLordaria.GetMyBuddies(i, j))
                    {
                        GameObject buddyObj = Instantiate(buddyPrefab, instantiatePosition.position, instantiatePosition.rotation);
                        buddyObj.transform.SetParent(instantiatePosition, false);
                        Buddies buddy = buddyObj.GetComponent<Buddies>();
                        buddy.buddieID = "char_" + i + "_" + j;
                        buddy.buddyscroll = true;
                        prisionersList.Add(buddyObj);

                        // Only the first unowned companion, in group-then-member order, becomes
                        // the target, and only when no target was saved.
                        if (!canSetNewBuddy && currentBuddyToUnlockID == string.Empty)
                        {
                            canSetNewBuddy = true;
                            SetCurrentBuddyToUnlock(buddy);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes entries for companions now owned. Indexes are gathered in ascending order and
    /// removed from the end, so earlier removals never shift those still to come: with indexes 1
    /// and 3, entry 3 goes first, then entry 1. Populate must have built the list first.
    /// </summary>
    public void UpdatePopulation()
    {
        List<int> removeObj = new List<int>();
        for (int i = 0; i < prisionersList.Count; i++)
        {
            Buddies row = prisionersList[i].GetComponent<Buddies>();
            if (SaveLoadLordaria.GetMyBuddies(row.buddieID))
            {
                removeObj.Add(i);
            }
        }
        for (int i = removeObj.Count - 1; i >= 0; i--)
        {
            Destroy(prisionersList[removeObj[i]]);
            prisionersList.RemoveAt(removeObj[i]);
        }
    }

    public void UnPopulate()
    {
        if (prisionersList != null)
        {
            for (int i = 0; i < prisionersList.Count; i++)
            {
                Destroy(prisionersList[i]);
            }
        }
        prisionersList = null;
    }

    void Locked()
    {
        if (currentBuddyToUnlockID != "char_")
        {
            BuddyImg();
            string buddyOrder = ConvertIDToCount(currentBuddyToUnlockID); //_BUDDYID
            // An ID missing from rows buddy_6 to buddy_25 is logged and leaves every padlock
            // hidden.
            if (buddyOrder == null)
            {
                Debug.LogError("buddyOrder == null || " + currentBuddyToUnlockID);
                return;
            }

            // Every padlock is cleared and hidden first, so a previous target with more
            // requirements leaves none showing.
            for (int i = 0; i < padlocksGameObjects.Length; i++)
            {
                padlocksAnim[i].SetBool(gotcha, false);
                padlocksAnim[i].SetTrigger("reset");
                padlocksGameObjects[i].gameObject.SetActive(false);
            }

            int normal = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyOrder)._NORMALRUNE);
            int normalCopy = normal;
            int rare = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyOrder)._RARERUNE);
            int rareCopy = rare;
            int mwand = int.Parse(Google2u.BuddySortedSpreadsheet.Instance.GetRow(buddyOrder)._MAGICWAND);
            int mwandCopy = mwand;
            // Total padlocks needed, filled in the order normal, rare, wand. With 2 normal, 1 rare
            // and 1 wand, padlocks 0 and 1 are normal, 2 is rare and 3 is wand.
            int lockIndex = normal + rare + mwand;

            List<int> normalIndexes = new List<int>();
            List<int> rareIndexes = new List<int>();
            List<int> mwandIndexes = new List<int>();

            for (int i = 0; i < lockIndex; i++)
            {
                padlocksGameObjects[i].gameObject.SetActive(true);

                if (normal > 0)
                {
                    padlocksIconSprites[i].sprite = normalRune;
                    padlocksBodySprites[i].sprite = normalRunePadlock;
                    padlocksInoxSprites[i].color = colorNormalRune;
                    normal--;
                    normalIndexes.Add(i);
                }
                else if (rare > 0)
                {
                    padlocksIconSprites[i].sprite = rareRune;
                    padlocksBodySprites[i].sprite = rareRunePadlock;
                    padlocksInoxSprites[i].color = colorRareRune;
                    rare--;
                    rareIndexes.Add(i);
                }
                else if (mwand > 0)
                {
                    padlocksIconSprites[i].sprite = magicwand;
                    padlocksBodySprites[i].sprite = magicwandPadlock;
                    padlocksInoxSprites[i].color = colorMWand;
                    mwand--;
                    mwandIndexes.Add(i);
                }
            }

            // Held counts are capped at the requirement, so a surplus never opens more padlocks
            // than a kind has.
            int index = runeNQuant;
            int index2 = runeRQuant;
            int index3 = wandQuant;

            if (index > normalCopy) index = normalCopy;
            if (index2 > rareCopy) index2 = rareCopy;
            if (index3 > mwandCopy) index3 = mwandCopy;

            // Each pass opens one padlock: first all normal, then rare, then wand. Each counter is
            // decremented before use, so holding 2 of 3 normal runes opens normal padlocks 1 and
            // then 0, meaning the lowest-numbered padlocks of a kind open. lockIndex passes are
            // always enough because the capped counts sum to at most lockIndex.
            for (int i = 0; i < lockIndex; i++)
            {
                if (index > 0)
                {
                    index--;
                    padlocksAnim[normalIndexes[index]].SetTrigger(gotcha);
                }
                else if (index2 > 0)
                {
                    index2--;
                    padlocksAnim[rareIndexes[index2]].SetTrigger(gotcha);
                }
                else if (index3 > 0)
                {
                    index3--;
                    padlocksAnim[mwandIndexes[index3]].SetTrigger(gotcha);
                }
            }

            // Compares the uncapped held counts; a kind with zero requirement always passes, even
            // when none is held.
            if (runeNQuant >= normalCopy && runeRQuant >= rareCopy && wandQuant >= mwandCopy)
            {
                UnlockBuddy(normalCopy, rareCopy, mwandCopy);
            }
        }
    }

    /// <summary>
    /// Saves ownership at level 0 and records the unlock design event. It then lowers the stored
    /// rune totals by the cost (5 held, cost 2, stores 3) and sends one sink event per item kind,
    /// even when that cost is zero, before refreshing the HUD.
    /// </summary>
    void UnlockBuddy(int _normalValue, int _rareValue, int _mwandValue)
    {
        SaveLoadLordaria.SetCurrentBuddyCount();
        SaveLoadLordaria.SetMyBuddies(currentBuddyToUnlockID);
        SaveLoadLordaria.SetBuddyLevel(currentBuddyToUnlockID, 0);

        GameAnalytcs(currentBuddyToUnlockID);

        SaveLoadLordaria.SetCharacterPieces(runeNQuant - _normalValue);
        SaveLoadLordaria.SetCharacterPiecesRare(runeRQuant - _rareValue);
        SaveLoadLordaria.SetMagicWand(-_mwandValue);
        GADataSend.instance.SendGAResourcesEvent(GAResourceFlowType.Sink, ResourcesCurrencys.RareRune, _rareValue, ResourcesItemType.itemGameplay, "item30");
        GADataSend.instance.SendGAResourcesEvent(GAResourceFlowType.Sink, ResourcesCurrencys.NormalRune, _normalValue, ResourcesItemType.itemGameplay, "item29");
        GADataSend.instance.SendGAResourcesEvent(GAResourceFlowType.Sink, ResourcesCurrencys.MagicWand, _mwandValue, ResourcesItemType.itemGameplay, "item34");

        SaveLoadLordaria.SetNewBuddy();
        SaveLoadLordaria.ResetCurrentBuddy();
        UpdateHud();

        // Invoke calls by name, so renaming either method silently stops it. The 0.8 s update
        // fills the popup before the 1 s call shows it.
        Invoke("DelayAnimationBuddy", 1f);
        Invoke("DelayUpdateBuddy", 0.8f);
    }

    void DelayAnimationBuddy()
    {
        unlockPopup.SetActive(true);
    }

    /// <summary>
    /// Still reads currentBuddyToUnlockID, which holds the unlocked companion until the closing
    /// UpdatePrison call replaces it.
    /// </summary>
    void DelayUpdateBuddy()
    {
        // Update Sprite
        Google2u.LordariaAtributosRow row = Google2u.LordariaAtributos.Instance.GetRow(currentBuddyToUnlockID);

        // All three popup images use the level 1 sprite and mask.
        unlockPopupSprite1.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        unlockPopupSprite2.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        unlockPopupSprite3.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        unlockPopupNameLabel.text = row._Name;

        string level1 = langManager.GetRow(currentBuddyToUnlockID.Substring(0, 6))._TEXT;
        string msg1 = Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(currentBuddyToUnlockID)._LEVEL_1;
        level1 = level1.Replace("[x]", msg1);
        unlockPopupAbilityLabel.text = level1;

        Texture2D mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl1);
        float maskRange = float.Parse(row._MaskRange);
        float clamp = float.Parse(row._Clamp);
        float grayIntensity = float.Parse(row._GrayIntensity);
        Color color = HexToColor(row._ColorBuddy);
        Color color2 = HexToColor(row._Color2Buddy);

        unlockPopupSprite1.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        unlockPopupSprite1.mask = mask;
        unlockPopupSprite1.m_Clamp = clamp;
        unlockPopupSprite1.grayScale = true;
        unlockPopupSprite1.m_grayIntensity = grayIntensity;
        unlockPopupSprite1.m_maskRange = maskRange;
        unlockPopupSprite1.color2 = color2;
        unlockPopupSprite1.color = color;

        unlockPopupSprite2.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        unlockPopupSprite2.mask = mask;
        unlockPopupSprite2.m_Clamp = clamp;
        unlockPopupSprite2.grayScale = true;
        unlockPopupSprite2.m_grayIntensity = grayIntensity;
        unlockPopupSprite2.m_maskRange = maskRange;
        unlockPopupSprite2.color2 = color2;
        unlockPopupSprite2.color = color;

        unlockPopupSprite3.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        unlockPopupSprite3.mask = mask;
        unlockPopupSprite3.m_Clamp = clamp;
        unlockPopupSprite3.grayScale = true;
        unlockPopupSprite3.m_grayIntensity = grayIntensity;
        unlockPopupSprite3.m_maskRange = maskRange;
        unlockPopupSprite3.color2 = color2;
        unlockPopupSprite3.color = color;

        // The group comes from the ID prefix; since IDs are "char_i_j" with i from 1 to 5, only
        // one branch matches.
        if (currentBuddyToUnlockID.Contains("char_1"))
        {
            groupSeals[0].SetActive(true);
            unlockPopupRecomendedLabel.text = langManager.GetRow("txt_dolphinSeal")._TEXT;
        }
        else if (currentBuddyToUnlockID.Contains("char_2"))
        {
            groupSeals[1].SetActive(true);
            unlockPopupRecomendedLabel.text = langManager.GetRow("txt_crabSeal")._TEXT;
        }
        else if (currentBuddyToUnlockID.Contains("char_3"))
        {
            groupSeals[2].SetActive(true);
            unlockPopupRecomendedLabel.text = langManager.GetRow("txt_octopusSeal")._TEXT;
        }
        else if (currentBuddyToUnlockID.Contains("char_4"))
        {
            groupSeals[3].SetActive(true);
            unlockPopupRecomendedLabel.text = langManager.GetRow("txt_sharkSeal")._TEXT;
        }
        else if (currentBuddyToUnlockID.Contains("char_5"))
        {
            groupSeals[4].SetActive(true);
            unlockPopupRecomendedLabel.text = langManager.GetRow("txt_jellyfishSeal")._TEXT;
        }

        UpdatePrison();
    }

    /// <summary>
    /// Loads the large jail portrait of the target with the same per-companion material settings as
    /// the info panel.
    /// </summary>
    void BuddyImg()
    {
        Google2u.LordariaAtributosRow row = Google2u.LordariaAtributos.Instance.GetRow(currentBuddyToUnlockID);
        buddySprite.sprite = Resources.Load<Sprite>("Characters/" + row._ImageUrl1);
        buddySprite.material = Resources.Load<Material>("Characters/" + row._MaterialUrl);
        buddySprite.mask = Resources.Load<Texture2D>("Characters/" + row._MaskUrl1);
        buddySprite.m_Clamp = float.Parse(row._Clamp);
        buddySprite.grayScale = true;
        buddySprite.m_grayIntensity = float.Parse(row._GrayIntensity);
        buddySprite.m_maskRange = float.Parse(row._MaskRange);
        buddySprite.color = HexToColor(row._ColorBuddy);
        buddySprite.color2 = HexToColor(row._Color2Buddy);
    }

    /// <summary>
    /// Expects at least eight hex digits in RRGGBBAA order: "FF8000FF" gives (255, 128, 0, 255). A
    /// shorter string makes Substring throw ArgumentOutOfRangeException, and non-hex digits throw
    /// FormatException.
    /// </summary>
    private Color32 HexToColor(string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        byte a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
        return new Color32(r, g, b, a);
    }

    /// <summary>
    /// Sends a design event named "getBuddie:" plus the ID, e.g. "getBuddie:char_2_4", with value
    /// 1.
    /// </summary>
    void GameAnalytcs(string _id)
    {
        var sb = new StringBuilder();
        sb.Append("getBuddie:");
        sb.Append(_id);
        string eventName = sb.ToString();

        GameAnalytics.NewDesignEvent(eventName, 1);
    }

    /// <summary>
    /// Scans rows buddy_1 through buddy_25 for the one whose _BUDDYID equals the ID and returns
    /// that row key, or null if none matches.
    /// </summary>
    string ConvertIDToCount(string _id)
    {
        for (int i = 1; i <= 25; i++)
        {
            string count = buddyCountString + i;
            var sorted = Google2u.BuddySortedSpreadsheet.Instance.GetRow(count);
            if (_id == sorted._BUDDYID)
            {
                return count;
            }
        }
        return null;
    }
}
