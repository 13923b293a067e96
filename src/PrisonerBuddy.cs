/*
 * Fills one list entry's requirement labels from the first row among buddy_1 to buddy_25 whose
 * _BUDDYID matches its companion, copying the cell text as is. Selecting the entry finds the
 * scene's PrisonManager and stages that companion in the confirmation popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrisonerBuddy : MonoBehaviour
{
    public Buddies buddyInfo;
    public Text wandLabel;
    public Text runeNormalLabel;
    public Text runeRareLabel;

    void Start()
    {
        string buddyID = buddyInfo.buddieID;
        for (int i = 1; i <= 25; i++)
        {
            var sorted = Google2u.BuddySortedSpreadsheet.Instance.GetRow("buddy_" + i);
            string buddySortedID = sorted._BUDDYID;
            if (buddyID == buddySortedID)
            {
                wandLabel.text = sorted._MAGICWAND;
                runeNormalLabel.text = sorted._NORMALRUNE;
                runeRareLabel.text = sorted._RARERUNE;
                break;
            }
        }
    }


    public void SelectBuddy()
    {
        PrisonManager prisonManager = FindObjectOfType<PrisonManager>();
        prisonManager.ConfirmCurrentBuddyToUnlock(buddyInfo.buddieID);
    }
}
