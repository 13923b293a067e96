/*
 * The game's sound cues. Each cue plays one AudioController id; the audio categories and their
 * volumes are kept by AudioController (see SoundManager).
 */
using UnityEngine;

public class AudioSFX : MonoBehaviour {
    static AudioSFX _instance;

    public static AudioSFX instance {
        get {
            if (_instance == null) {
                GameObject go = GameObject.Find("AudioSFX");
                if (go == null) {
                    go = new GameObject("AudioSFX");
                    DontDestroyOnLoad(go);
                }
                if (go.GetComponent<AudioSFX>() == null)
                    go.AddComponent<AudioSFX>();
                _instance = go.GetComponent<AudioSFX>();
            }
            return _instance;
        }
    }

    public void Click1() {
        AudioController.Play("lordaria_click_1");
    }

    public void PlayFish() {
        AudioController.Play("lordaria_fish");
    }
}
