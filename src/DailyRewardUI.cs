/*
 * Shows the daily reward popup and pays out the prizes for the current streak day. OpenPopup
 * activates the popup and then runs SetDayName, CheckStates and OpenPrize in a chain. OpenPrize
 * reads the DailyRewardSheet row for the saved count, stores each prize through SavePrizes and
 * gives its slot and label to LevelSelectPrize, then ShowPrizes displays them. The LanguageManager
 * is built in Start, so Start must have run before OpenPopup.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardUI : MonoBehaviour {

    public GameObject dailyPopup;
    public Text[] daysLabel;
    public LevelSelectPrize levelPrize;

    LanguageManager lang;

    public Animator prizeAnim;


    // Use this for initialization
    void Start () {
        lang = new LanguageManager();
    }
	

    public void OpenPopup()
    {
        dailyPopup.SetActive(true);
        SetDayName();
    }

    void SetDayName()
    {
        for (int i = 0; i < daysLabel.Length; i++)
        {
            // Each label gets the localized word plus its one-based position, so index 0 reads as
            // day 1.
            daysLabel[i].text = lang.GetRow("txt_dailyReward")._TEXT + " " + (i + 1);
        }
        CheckStates();
    }

    void CheckStates()
    {
        prizeAnim.SetInteger("day", SaveLoadLordaria.GetDailyCount());
        
        OpenPrize();
       
    }



    public void OpenPrize()
    {
        // PRIZE and AMOUNT are comma lists paired by index, so AMOUNT needs at least as many
        // entries as PRIZE, and every entry must parse as an int; for example PRIZE "2,4" with
        // AMOUNT "100,1" stores 100 of item 2 and 1 of item 4 and fills slots 1 and 3.
        string[] _id = Google2u.DailyRewardSheet.Instance.GetRow("Day" + SaveLoadLordaria.GetDailyCount())._PRIZE.Split(',');
        string[] _amount = Google2u.DailyRewardSheet.Instance.GetRow("Day" + SaveLoadLordaria.GetDailyCount())._AMOUNT.Split(',');

        //Run through all the prizes and set the values
        for (int i = 0; i < _id.Length; i++)
        {
            // Day 15 grants a single prize and then leaves the loop: the second entry if buddy 3,2
            // is already owned, otherwise the first entry, labelled with the fixed JOVI text.
            if(SaveLoadLordaria.GetDailyCount() == 15)
            {


                int prize = int.Parse(_id[i]);
                int amount = int.Parse(_amount[i]);

                if (SaveLoadLordaria.GetMyBuddies(3, 2))
                {
                    SavePrizes(int.Parse(_id[1]), int.Parse(_amount[1]));
                    levelPrize.SetPrizes(int.Parse(_id[1]) - 1, _amount[1] + " X " + lang.GetRow(GetItemName(int.Parse(_id[1])))._TEXT);
                }
                else
                {
                    SavePrizes(prize, amount);
                    levelPrize.SetPrizes(int.Parse(_id[0]) - 1, _amount[0] + " X " + "JOVI");
                }
                break;
            }
            else
            {
                int prize = int.Parse(_id[i]);
                int amount = int.Parse(_amount[i]);
                SavePrizes(prize, amount);
                // Slots are zero-based, so item id 1 goes to slot 0.
                levelPrize.SetPrizes(prize - 1, _amount[i] + " X " + lang.GetRow(GetItemName(prize))._TEXT);
            }

           
        }
        //Load this prizes on the UI
        ShowPrizes();
    }

    void ShowPrizes()
    {
        PrizeManager prizeManager = FindObjectOfType<PrizeManager>();
        // Marks the scene's PrizeManager as showing daily prizes before LevelSelectPrize displays
        // them.
        prizeManager.isDaily = true;
        levelPrize.ShowPrizes();
    }


    //RETURN THE NAME ATTACHED TO THAT ENUM BUNDLE
    string GetItemName(int _index)
    {
        // Maps an item id to its localization row key; unknown ids fall back to the gold key.
        switch (_index)
        {
            case 1:
                return "energy1_title";

            case 2:
                return "txt_prizegold";

            case 3:
                return "txt_prizemagicwand";

            case 4:
                return "normalrune_title";

            case 5:
                return "rarerune_title";

            case 6:
                return "loot1_title";

            case 7:
                return "promopearl_title";

            case 8:
                return "txt_healPowerUp";

            case 9:
                return "txt_switchPowerUp";

            case 10:
                return "JOVI";

            default:
                return "txt_prizegold";

        }
    }


    void SavePrizes(int _index, int _amount)
    {
        // Ids 1, 4 and 5 read the stored value and add the amount to it; the other ids pass the
        // amount straight to their setter. Id 10 ignores the amount and unlocks buddy 3,2 at level
        // 0, and unknown ids store nothing.
        switch (_index)
        {
            case 1:
                SaveLoadLordaria.SetEnergy(SaveLoadLordaria.GetEnergy() + _amount);
                break;
            case 2:
                SaveLoadLordaria.SetCoins(_amount);
                break;
            case 3:
                SaveLoadLordaria.SetMagicWand(_amount);
                break;
            case 4:
                SaveLoadLordaria.SetCharacterPieces(SaveLoadLordaria.GetCharacterPieces() + _amount);
                break;
            case 5:
                SaveLoadLordaria.SetCharacterPiecesRare(SaveLoadLordaria.GetCharacterPiecesRare() + _amount);
                break;
            case 6:
                SaveLoadLordaria.SetKey(_amount);
                break;
            case 7:
                SaveLoadLordaria.SetPearl(_amount);
                break;
            case 8:
                SaveLoadLordaria.SetPowerUpHeal(_amount);
                break;
            case 9:
                SaveLoadLordaria.SetPowerUpSwitch(_amount);
                break;
            case 10:
                SaveLoadLordaria.SetMyBuddies(3, 2);
                SaveLoadLordaria.SetBuddyLevel("char_"+ 3 +"_"+ 2, 0);
                break;
            default:
                break;

        }
    }
}
