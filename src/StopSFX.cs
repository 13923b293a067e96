/*
 * Stops the AudioController sound whose id is audioId when OnClick runs.
 */
using UnityEngine;

public class StopSFX : MonoBehaviour
{
    public string audioId;

    private void OnClick()
    {
        AudioController.Stop(audioId);
    }
}
