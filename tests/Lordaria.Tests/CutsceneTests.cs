/*
 * Drives the intro cutscene scene through the Game base class and checks the captured console and
 * saved values in three cases: the intro is skipped, the intro is watched to its end, or the
 * player starts from an empty prefs file.
 */
using Xunit;

public class CutsceneTests : Game
{
    [Fact]
    public void SkippingTheIntroSendsTheSkipEvent()
    {
        Load("CG_Cena");
        Find<SkipCutscene>().SkipCutsceneName("intro");
        Assert.Contains("GameAnalytics design cutsceneMeter:intro:startCutscene:skipCutscene: 1", output.ToString());
    }

    [Fact]
    public void TheWatchedIntroSendsItsEventAndGoesOnToTheLevelSelect()
    {
        Load("CG_Cena");
        // After 11 seconds no cutscene event may have been written yet, but after 12.5 seconds it
        // must have been, so the watched event is sent somewhere in that window.
        Wait(11f);
        Assert.DoesNotContain("cutsceneMeter", output.ToString());
        Wait(1.5f);
        Assert.Contains("GameAnalytics design cutsceneMeter:intro:startCutscene 1", output.ToString());
        Assert.Contains("LoadScene LevelSelect", output.ToString());
    }

    // An empty prefs file, as touch makes it, holds no prefs: the game starts as a new player's.
    [Fact]
    public void AnEmptyPrefsFileStartsANewPlayer()
    {
        System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("LORDARIA_PREFS"), "");
        // Restart resets the engine, so the emptied file that LORDARIA_PREFS points at is read
        // again.
        Restart();
        Load("CG_Cena");
        Assert.Equal((0, false), (SaveLoadLordaria.GetCoins(), SaveLoadLordaria.GetTutorial()));
    }
}
