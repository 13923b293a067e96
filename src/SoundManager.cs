/*
 * Keeps the music, effects and voice volumes in line with saved on/off flags. Awake and OpenWindow
 * apply each flag as volume 1 or 0, and OpenWindow also sets each toggle animator's enabled bool.
 * Each click handler plays a click, asks SaveLoadLordaria to change one flag, reads it back, and
 * then drives the animator, the volume and one analytics event from that value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Awake and OpenWindow skip any field left unassigned, so a scene may hold only some of the
    /// three toggles.
    /// </summary>
    public SoundComponent sfxcomponent;
    public SoundComponent musiccomponent;
    public SoundComponent voicecomponent;

    void Awake()
    {
        SoundGeneralVolume();
    }

	/// <summary>
	/// Volume is all or nothing: a true flag gives 1 and false gives 0, with no level in between.
	/// </summary>
	void SoundGeneralVolume()
	{
		if(musiccomponent != null)
		{
			if (SaveLoadLordaria.GetAudioMusic())
			{
				AudioController.SetCategoryVolume(musiccomponent.soundcategory, 1);
			}
			else 
			{
				AudioController.SetCategoryVolume(musiccomponent.soundcategory, 0);
			}
		}	
		
		if(sfxcomponent != null)
		{
			if(SaveLoadLordaria.GetAudioSFX())
			{
				AudioController.SetCategoryVolume(sfxcomponent.soundcategory, 1);
			}
			else
			{
				AudioController.SetCategoryVolume(sfxcomponent.soundcategory, 0);
			}
		}
		
        if (voicecomponent != null)
        {
			if(SaveLoadLordaria.GetAudioVoices())
			{
				AudioController.SetCategoryVolume(voicecomponent.soundcategory, 1);
			}
			else
			{
				AudioController.SetCategoryVolume(voicecomponent.soundcategory, 0);
			}
        }
	}
	
    public void OnClickMusic()
    {
        AudioSFX.instance.Click1();

        // Past the click, nothing happens unless the category is exactly "Music"; the other
        // handlers check for "SFX" and "Voices" in the same way.
        if (musiccomponent.soundcategory == "Music")
        {
            SaveLoadLordaria.SetAudioMusic();
			// The flag is read back after SetAudioMusic rather than assumed, so the animator,
			// volume and event all follow whatever value was stored.
			musiccomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioMusic());
				
            if (SaveLoadLordaria.GetAudioMusic()){
                AudioController.SetCategoryVolume(musiccomponent.soundcategory, 1);
                GameAnalytics.NewDesignEvent("audioAcess:" + "Music Enable", 1f);				
            }else{
                AudioController.SetCategoryVolume(musiccomponent.soundcategory, 0);

                // ToString("g") gives the enum member's name, so only a scene named GamePlay
                // counts as gameplay; every other scene is reported as Level Select.
                if (SceneManager.GetActiveScene().name == Levelsname.GamePlay.ToString("g"))
                {
                    GameAnalytics.NewDesignEvent("audioAcess:" + "Music Disable (Gameplay)", 1f);
                }
                else
                {
                    GameAnalytics.NewDesignEvent("audioAcess:" + "Music Disable (Level Select)", 1f);
                }
            }

        }
    }

    public void OnClickSFX()
    {
        // Click1 runs before the SFX flag changes, so the click plays at the volume from before
        // this press.
        AudioSFX.instance.Click1();

        if (sfxcomponent.soundcategory == "SFX")
        {
            SaveLoadLordaria.SetAudioSFX();
			sfxcomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioSFX());
				
            if (SaveLoadLordaria.GetAudioSFX()){
                AudioController.SetCategoryVolume(sfxcomponent.soundcategory, 1);
                GameAnalytics.NewDesignEvent("audioAcess:" + "SFX Enable", 1f);					
			}else{
                AudioController.SetCategoryVolume(sfxcomponent.soundcategory, 0);
                // Unlike music and voices, turning effects off sends one event with no scene
                // suffix.
                GameAnalytics.NewDesignEvent("audioAcess:" + "SFX Disable", 1f);
            }
        }
    }

    public void OnClickVoices()
    {
        AudioSFX.instance.Click1();

        if (voicecomponent.soundcategory == "Voices")
        {
            SaveLoadLordaria.SetAudioVoices();
            voicecomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioVoices());

            if (SaveLoadLordaria.GetAudioVoices())
            {
                AudioController.SetCategoryVolume(voicecomponent.soundcategory, 1);
                GameAnalytics.NewDesignEvent("audioAcess:" + "Voice Enable", 1f);				
            }
			else
			{
                AudioController.SetCategoryVolume(voicecomponent.soundcategory, 0);

                if (SceneManager.GetActiveScene().name == Levelsname.GamePlay.ToString("g"))
                {
                    GameAnalytics.NewDesignEvent("audioAcess:" + "Voice Disable (Gameplay)", 1f);
                }
                else
                {
                    GameAnalytics.NewDesignEvent("audioAcess:" + "Voice Disable (Level Select)", 1f);
                }
            }
        }
    }
	
	public void OpenWindow()
	{
        if (musiccomponent != null)
        {
            musiccomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioMusic());
        }
        
        if (sfxcomponent != null)
        {
            sfxcomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioSFX());
        }
		
        if (voicecomponent != null)
        {
            voicecomponent.soundanim.SetBool("enabled", SaveLoadLordaria.GetAudioVoices());
        }

		// Re-applying the volumes here keeps the sound in step with the flags just shown, even if
		// they changed since Awake.
		SoundGeneralVolume();
	}
}
