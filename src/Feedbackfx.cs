/*
 * Drives a hand-pointer Animator. CallFX waits 0.5 s (1.5 s for "selectbuddy"), then shows the
 * hand and fires the named trigger. On level 1 of world2 or world3, it hides the hand again after
 * 10 more seconds. ActiveHand shows the hand and plays a state directly, and ClearFX hides it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Feedbackfx : MonoBehaviour
{
    [Header("References")]
    public Animator maozinha;

    #region FX

    /// <summary>
    /// Dispara a animação da mãozinha.
    /// </summary>
    /// <param name="_animationname">Nome da animação no animator</param>
    public void CallFX(string _animationname)
    {
        StartCoroutine(Callfxtimed(_animationname));
    }
    /// <summary>
    /// Delay para as animações.
    /// </summary>
    /// <param name="_animationname"></param>
    /// <returns></returns>
    IEnumerator Callfxtimed(string _animationname)
    {
        float delay = 0.5f;
        if (_animationname == "selectbuddy") { delay = 1.5f; }
        yield return new WaitForSeconds(delay);
        maozinha.gameObject.SetActive(true);
        maozinha.SetTrigger(_animationname);
        // The stored world name is parsed into WorldLevels. Enum.Parse throws if it matches no
        // member.
        var _world = (WorldLevels)(int)(Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW()));
        if (SaveLoadLordaria.GetActualWorldLevel() == 1)
        {
            if (_world == WorldLevels.world2 || _world == WorldLevels.world3)
            {
                yield return new WaitForSeconds(10);
                ClearFX();
            }
        }
        yield break;


    }

    /// <summary>
    /// Each branch shows the hand and jumps to the named state with Play, without using a trigger.
    /// </summary>
    public void ActiveHand(string _animationname)
    {
        if (SaveLoadLordaria.GetTutorialSteps() == 0)
        {
            maozinha.gameObject.SetActive(true);
            maozinha.Play(_animationname);
        }
        else if (SaveLoadLordaria.GetTutorialSteps() == 1)
        {
            maozinha.gameObject.SetActive(true);
            maozinha.Play(_animationname);
        }
        else
        {
            maozinha.gameObject.SetActive(true);
            maozinha.Play(_animationname);
        }
    }

    public void ClearFX()
    {
        if (maozinha.gameObject.activeSelf)
        {
            maozinha.gameObject.SetActive(false);
        }

    }

    #endregion
}
