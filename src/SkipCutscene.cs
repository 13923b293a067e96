/*
 * Sends one cutscene design event per call; a skipped cutscene gets an extra skipCutscene segment
 * after startCutscene.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class SkipCutscene : MonoBehaviour
{
    public void SkipCutsceneName(string _cutscenename)
    {
        GameAnalytics.NewDesignEvent("cutsceneMeter:" + _cutscenename + ":startCutscene:" + "skipCutscene:", 1f);
    }

    public void NoSkipCutsceneName(string _cutscenename)
    {
        GameAnalytics.NewDesignEvent("cutsceneMeter:" + _cutscenename + ":startCutscene", 1f);
    }
}
