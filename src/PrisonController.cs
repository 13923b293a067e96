/*
 * Shows either the prison panel or an "unavailable" panel, depending on the player's progress in
 * world 1, and closes both panels through their animators.
 */
using UnityEngine;

public class PrisonController : MonoBehaviour
{
    #region public variables
    public WindowBehavior prisionWindow;
    public CurrentWindowManager winManager;
    #endregion

    public GameObject prisonPanel;
    public GameObject unavailablePanel;

    #region functions

    public void OpenPrison()
    {
        // The prison unlocks once the saved max level in world1 exceeds 5, for example at level 6.
        if (SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5)
        {
            unavailablePanel.SetActive(false);
            prisonPanel.SetActive(true);
        }
        else
        {
            unavailablePanel.SetActive(true);
            prisonPanel.SetActive(false);
        }
    }

    public void ClosePrison()
    {
        Debug.Log("CloseBag");
        // Plays "Close" on both panels whichever one is showing, so each panel needs an Animator
        // with that state.
        prisonPanel.GetComponent<Animator>().Play("Close");
        unavailablePanel.GetComponent<Animator>().Play("Close");
    }
    #endregion
}
