using UnityEngine;
using Xunit;

public class SoundTests : Game
{
    static void Options()
    {
        Build(() =>
        {
            GameObject window = Scenes.Make("Options", null, typeof(SoundManager));
            SoundManager sound = window.GetComponent<SoundManager>();
            sound.musiccomponent = Scenes.Make("Music", window.transform, typeof(SoundComponent)).GetComponent<SoundComponent>();
            sound.musiccomponent.soundcategory = "Music";
            sound.sfxcomponent = Scenes.Make("SFX", window.transform, typeof(SoundComponent)).GetComponent<SoundComponent>();
            sound.sfxcomponent.soundcategory = "SFX";
            sound.voicecomponent = Scenes.Make("Voices", window.transform, typeof(SoundComponent)).GetComponent<SoundComponent>();
            sound.voicecomponent.soundcategory = "Voices";
        });
    }

    [Fact]
    public void TurningTheMusicOffIsKeptAcrossANewStart()
    {
        Options();
        Find<SoundManager>().OnClickMusic();
        Assert.Equal(0f, AudioController.GetCategoryVolume("Music"));
        Assert.False(Find<SoundManager>().musiccomponent.soundanim.GetBool("enabled"));
        Assert.Contains("audioAcess:Music Disable (Level Select)", output.ToString());
        Restart();
        AudioController.SetCategoryVolume("Music", 1f);
        Options();
        Assert.Equal(0f, AudioController.GetCategoryVolume("Music"));
        Assert.Equal(1f, AudioController.GetCategoryVolume("SFX"));
        Find<SoundManager>().OpenWindow();
        Assert.True(Find<SoundManager>().sfxcomponent.soundanim.GetBool("enabled"));
        Find<SoundManager>().OnClickMusic();
        Assert.Equal(1f, AudioController.GetCategoryVolume("Music"));
        Assert.Contains("audioAcess:Music Enable", output.ToString());
    }
}
