/*
 * Hides its own object at start once tutorials 4 and 40 have both been triggered.
 */
using UnityEngine;

public class FTUEClose : MonoBehaviour
{
    #region LIFE CYCLE
    // Use this for initialization
    void Start()
    {
        if (SaveLoadLordaria.GetTutorialTriggered(4) && SaveLoadLordaria.GetTutorialTriggered(40))
            gameObject.SetActive(false);
    }

}
#endregion
