/*
 * Drives the level map scene as a player would, through typed commands, preset saved values and
 * waits, then checks HUD texts, button and animator states, saved values and the logged output.
 * Each test seeds SaveLoadLordaria or PlayerPrefs before Map loads the scene, because the map
 * reads that state as it opens. A Restart followed by Map shows which values are kept. Tests that
 * need the server's time call StartServer before Map, some with a string for how far ahead its
 * clock runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The level map, loaded through its builder and used by typed commands as a player uses it.</summary>
public class LevelSelectTests : Game
{
    static bool Interactable(string name) { return Named(name).GetComponent<Button>().interactable; }
    static Animator Anim(string name) { return Named(name).GetComponent<Animator>(); }

    /// <summary>The map as the game loads it, once its levels have opened and the server has answered.</summary>
    static void Map()
    {
        Load("LevelSelect");
        // The asserts after Map read buttons and HUD texts, so they depend on this wait having let
        // the map finish opening.
        Wait(1.5f);
    }

    // Job 1: both ways into the map; its music, HUD and level numbers.
    [Fact]
    public void TheIntroOpensTheMapWithItsMusicHudAndLevelNumbers()
    {
        // The HUD's energy text is the sum of both energies: 4 regular plus 3 premium reads "7".
        SaveLoadLordaria.SetEnergy(4);
        SaveLoadLordaria.SetPremiumEnergy(3);
        SaveLoadLordaria.SetCoins(50);
        SaveLoadLordaria.SetPearl(9);
        FromTheIntro();
        Assert.Equal("LevelSelect", Engine.activeScene);
        Assert.True(Named("BtnPersistent").activeSelf);
        Assert.Contains("Audio play lordaria_levelselect_1", output.ToString());
        Wait(0.1f);
        Assert.Equal(("7", "50", "9"), (Text("HUD/Energy"), Text("HUD/Gold"), Text("HUD/Pearls")));
        Assert.Equal(("1", "22", "39"), (Text("Level1/Label"), Text("Level22/Label"), Text("Level39/Label")));
        // A level on a lettered path shows its letter and its number in separate texts: LevelA3
        // shows "A" and "3".
        Assert.Equal(("A", "3"), (Text("LevelA3/Label"), Text("LevelA3/Path/Number")));
    }

    // Job 2: a new player's map, the cheat buttons, stars, and the same map after a new start.
    [Fact]
    public void ProgressOpensLevelsAndPathsAndIsKeptAfterARestart()
    {
        Map();
        // A new player has only Level1 open; Level2 and the first path level stay locked.
        Assert.True(Interactable("Level1"));
        Assert.False(Interactable("Level2"));
        Assert.True(Anim("Level2").GetBool("disable"));
        Assert.False(Interactable("LevelA1"));
        // Commands.Run is used here, not Type, because selecting a locked level is expected to
        // throw.
        Assert.ThrowsAny<Exception>(() => Commands.Run("call Level2 LevelComponent.ONSelectLevel"));
        // These three calls open every level, set gold to 999999 and give buddies; the opened
        // levels are what make Level53 and LevelP3 interactable after the restart below.
        Type("call LevelManager.OpenLevelsBTN", "call LevelManager.OpenItens", "call LevelManager.OpenBuddies");
        Assert.Equal("999999", Text("HUD/Gold"));
        Assert.True(SaveLoadLordaria.GetMyBuddies(5, 5));
        // Three stars plus both missions on level 22 of world 2 give the animator 3 + 1 + 1 = 5
        // stars and mark the level full clear, while Level23, untouched, is not.
        SaveLoadLordaria.SetStarsLevel(22, 3, WorldLevels.world2, "");
        SaveLoadLordaria.SetStarsLevelMission1(22, WorldLevels.world2, "");
        SaveLoadLordaria.SetStarsLevelMission2(22, WorldLevels.world2, "");
        Restart();
        Map();
        Assert.True(Interactable("Level53"));
        Assert.True(Interactable("LevelP3"));
        Assert.True(Anim("LevelP3").GetBool("special"));
        Assert.Equal(5, Anim("Level22").GetInteger("stars"));
        Assert.True(Anim("Level22").GetBool("fullClear"));
        Assert.False(Anim("Level23").GetBool("fullClear"));
    }

    // Job 3: a chosen level's row is stored, then the screen fades to the game.
    [Fact]
    public void AChosenLevelIsStoredThenTheGameIsLoaded()
    {
        Map();
        // Level21 is a boss level with no world letter, so selecting it sets the boss flag and an
        // empty letter.
        Type("call LevelManager.OpenLevelsBTN", "call Level21 LevelComponent.ONSelectLevel");
        Assert.True(SaveLoadLordaria.GetBoss());
        Assert.Equal("", SaveLoadLordaria.GetActualWorldLetter());
        // Selecting a second level rewrites every stored field of the first, so the boss flag set
        // by Level21 is false again.
        Type("call LevelA2 LevelComponent.ONSelectLevel");
        Assert.Equal((2, "worldAdjacency1", "A"), (SaveLoadLordaria.GetActualWorldLevel(), SaveLoadLordaria.GetActualWorldLevelW(), SaveLoadLordaria.GetActualWorldLetter()));
        Assert.True(SaveLoadLordaria.GetIsPrizedLevel());
        Assert.False(SaveLoadLordaria.GetCooldownLevel());
        Assert.False(SaveLoadLordaria.GetBoss());
        // Within this second the screen fades out and the GamePlay scene load is logged.
        Wait(1f);
        Assert.Contains("LoadScene GamePlay", output.ToString());
    }

    [Fact]
    public void ARegisteredPlayersLevelGoesToTheServerFirst()
    {
        // Only with the server running does the login give a player id, which the level choice
        // then sends before the scene load.
        StartServer();
        Map();
        Type("call Facebookingame.LoginWithFacebook");
        Wait(0.5f);
        string player = SaveLoadLordaria.GetPlayerID();
        Assert.NotNull(player);
        Type("call LevelManager.OpenLevelsBTN", "call Level22 LevelComponent.ONSelectLevel");
        Assert.True(Named("Loading").activeSelf);
        Wait(1f);
        Assert.Contains("LoadScene GamePlay", output.ToString());
        Progress progress = null;
        // The query runs on the game's own coroutine and reports through the callback, so progress
        // stays null until it returns.
        DatabaseAcess.instance.StartCoroutine(DatabaseAcess.instance.Consultarjogador(player, "p", value => progress = value));
        // Without this wait progress may still be null and the tuple read below would throw
        // instead of failing the assert.
        Wait(0.2f);
        Assert.Equal(("22", "2"), (progress.leve, progress.mund));
    }

    // Job 4: energy comes back by the server's clock (endless energy bought with pearls: GamePlayTests).
    [Fact]
    public void EnergyComesBackEveryFiveMinutesByTheServersClock()
    {
        // The server's clock runs 16 minutes ahead, so the first refill, due 5 minutes from now,
        // is 11 minutes overdue: 1 for reaching it plus 11 / 5 = 2 more intervals gives 4 + 3 = 7
        // energy.
        StartServer("00:16");
        SaveLoadLordaria.SetEnergy(4);
        SaveLoadLordaria.SetNextEnergyBonus(DateTime.Now.AddMinutes(5));
        SaveLoadLordaria.SetDailyYesterday(DateTime.Now.AddMinutes(16));
        Map();
        // Opening the map alone leaves energy at 4; the pause and resume below are what read the
        // server's clock and refill.
        Assert.Equal("4", Text("HUD/Energy"));
        Type("pause", "resume");
        Assert.Equal("7", Text("HUD/Energy"));
        Wait(1.1f);
        // The next refill falls at +5 + 15 = +20 minutes against the server's +16, so the timer
        // shows 3 minutes and some seconds.
        Assert.StartsWith("03 :", Text("EnergyTimer"));
    }

    // Job 5: the day's prize once a day.
    [Fact]
    public void TheFirstStartOfADayGivesItsPrizeOnce()
    {
        StartServer();
        // The prize of 10 energy is added past 18, the most that timed refills reach, giving 28.
        SaveLoadLordaria.SetEnergy(18);
        Map();
        Assert.True(Named("DailyPopup").activeSelf);
        Assert.Equal(1, Anim("DailyPopup").GetInteger("day"));
        Assert.Equal(("Day 15", "10 X Energy"), (Text("Day15"), Text("Prize1/Label")));
        Type("call PrizeManager.ClosePrizes");
        Assert.Equal("28", Text("HUD/Energy"));
        // After the restart the popup stays closed and neither the count nor the energy grows, so
        // the prize is given once.
        Restart();
        Map();
        Assert.False(Named("DailyPopup").activeSelf);
        Assert.Equal((1, 28), (SaveLoadLordaria.GetDailyCount(), SaveLoadLordaria.GetEnergy()));
    }

    [Fact]
    public void TheStreakGoesOnFromYesterdayAndStartsAgainAfterAMissedDay()
    {
        StartServer();
        // A count of 5 with yesterday's date goes on to day 6, whose prize is the magic wand; a
        // last visit three days back starts the streak again at day 1.
        PlayerPrefs.SetInt("Lordaria_dailyCount", 5);
        SaveLoadLordaria.SetDailyYesterday(DateTime.Now.AddDays(-1));
        Map();
        Assert.Equal((6, 1), (SaveLoadLordaria.GetDailyCount(), SaveLoadLordaria.GetMagicWand()));
        SaveLoadLordaria.SetDailyYesterday(DateTime.Now.AddDays(-3));
        Restart();
        Map();
        Assert.Equal(1, SaveLoadLordaria.GetDailyCount());
        Assert.Equal(1, Anim("DailyPopup").GetInteger("day"));
    }

    // The rule: the fifteenth day gives its buddy, or to an owner of that buddy the day's second prize.
    [Fact]
    public void TheFifteenthDayGivesAnOwnerOfItsBuddyTheSecondPrize()
    {
        StartServer();
        // Day 14 with yesterday's date makes this start day 15; owning buddy 3,2 gives the second
        // prize instead, leaving 30 pearls.
        PlayerPrefs.SetInt("Lordaria_dailyCount", 14);
        SaveLoadLordaria.SetDailyYesterday(DateTime.Now.AddDays(-1));
        SaveLoadLordaria.SetMyBuddies(3, 2);
        Map();
        Assert.Equal((15, 30), (SaveLoadLordaria.GetDailyCount(), SaveLoadLordaria.GetPearl()));
    }

    // Job 6: the free ad, its timer, and the interstitial after levels.
    [Fact]
    public void TheFreeAdGivesPearlsThenWaitsFifteenMinutes()
    {
        StartServer();
        Map();
        // The rewarded video adds 5 pearls and starts the ad's fifteen-minute wait, so FreeAd is
        // no longer free.
        Type("call ChartboostManager.ShowRewardedVideo LevelSelect");
        Assert.Equal("5", Text("Rewarded/Pearls"));
        Assert.Equal(5, SaveLoadLordaria.GetPearl());
        Assert.False(Anim("FreeAd").GetBool("free"));
        Wait(1.1f);
        // Fifteen minutes less the elapsed second shows as "00:14".
        Assert.Equal("00:14", Text("FreeAd/Timer"));
    }

    [Fact]
    public void TheAdIsFreeAgainOnceItsFifteenMinutesHavePassed()
    {
        // With the server 16 minutes ahead, an ad timer ending 15 minutes from now has already
        // passed by the server's clock.
        StartServer("00:16");
        SaveLoadLordaria.SetAdvTimerLevelSelect(DateTime.Now.AddMinutes(15).ToString());
        Map();
        Load("LevelSelect");
        Wait(0.1f);
        Assert.True(Anim("FreeAd").GetBool("free"));
    }

    // The rule: a timer reads the server's clock, its seconds carried into its minute (here the server is a few seconds
    // ahead, and its seconds pass 59 between its answer and the ad).
    [Fact]
    public void TheFreeAdsTimerRunsFromTheServersTimeAcrossItsMinute()
    {
        // Past second 50 the test sleeps into the next minute, e.g. at second 55 for 61 - 55 = 6
        // s, so ahead stays positive.
        if (DateTime.Now.Second > 50) System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
        // The server's seconds then read 57 at start: at second 10, ahead is 47; after Map's 1.5 s
        // and the 4 s sleep they have passed 59 into the next minute.
        int ahead = 57 - DateTime.Now.Second;
        StartServer("00:00:" + ahead.ToString("00"));
        Map();
        System.Threading.Thread.Sleep(4000);
        Type("call ChartboostManager.ShowRewardedVideo LevelSelect");
        // The expected end is the server's time, now plus ahead, plus 15 minutes; the range allows
        // 3 s of run time before the call and 1 s after.
        DateTime end = DateTime.Now.AddSeconds(ahead).AddMinutes(15);
        Assert.InRange(DateTime.Parse(SaveLoadLordaria.GetAdvTimerLevelSelect()), end.AddSeconds(-3), end.AddSeconds(1));
    }

    [Fact]
    public void OfflineTheFreeAdHidesAndAfterLevelsAnInterstitialShows()
    {
        // The variable is cleared in finally so later tests are not run offline.
        Environment.SetEnvironmentVariable("LORDARIA_OFFLINE", "1");
        try
        {
            // With the ad flag set and max level 6 in world 1, opening the map shows an
            // interstitial and clears the flag to 0; offline, the free ad button is hidden.
            PlayerPrefs.SetInt("Lordaria_canAD", 1);
            SaveLoadLordaria.SetMaxLevel(6, WorldLevels.world1);
            Map();
            Assert.False(Named("FreeAd").activeSelf);
            Assert.Contains("Ad show interstitial Default", output.ToString());
            Assert.Equal(0, SaveLoadLordaria.GetCanAD());
        }
        finally { Environment.SetEnvironmentVariable("LORDARIA_OFFLINE", null); }
    }

    // Job 7: the map's extras.
    [Fact]
    public void TheBackKeyClosesTheOpenWindowElseAsksToExit()
    {
        Map();
        // The first Escape closes the open Options window only; the second, with nothing open,
        // shows the exit panel.
        Type("call Options GameObject.SetActive true", "key Escape");
        Assert.False(Named("Options").activeSelf);
        Assert.False(Named("ExitPanel").activeSelf);
        Type("key Escape");
        Assert.True(Named("ExitPanel").activeSelf);
        Type("call LevelManager.ExitGame");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void TheEndTheBetaAndTheSevenDayPrizesAreGivenOnce()
    {
        // Level 15 of world 3 as the current level makes the map show the end message; the beta
        // flag and a seven-day date in the past show the other two prizes.
        SaveLoadLordaria.SetActualWorldLevel(15, WorldLevels.world3, "");
        SaveLoadLordaria.SetBetaTesterPrize("true");
        SaveLoadLordaria.Set7daysover(DateTime.Now.AddDays(-1));
        Map();
        Assert.Equal("You cleared every stage!", Text("Message/Text"));
        Assert.True(Named("BetaPrize").activeSelf && Named("TimePrize").activeSelf);
        Type("call LevelManager.GetMessagePrize", "call LevelManager.GetBetaPrize", "call LevelManager.GetTimeBonus");
        Assert.Equal(("x 250", 2650, 1200), (Text("Message/Quantity"), SaveLoadLordaria.GetPearl(), SaveLoadLordaria.GetCoins()));
        Restart();
        Map();
        // After collecting, none of the three windows shows on the next start, so each prize is
        // given once.
        Assert.False(Named("Message").activeSelf || Named("BetaPrize").activeSelf || Named("TimePrize").activeSelf);
    }

    [Fact]
    public void PushesAreScheduledOnPauseOnlyWhenTurnedOn()
    {
        FromTheIntro();
        // With pushes off, a pause schedules nothing and no "Push " line is logged.
        Type("call Options GameObject.SetActive true", "call LevelManager.OpenOptionsPush", "pause", "resume");
        Assert.True(Named("PushOFF").activeSelf);
        Assert.DoesNotContain("Push ", output.ToString());
        Type("call LevelManager.PushControl", "pause");
        Assert.True(Named("PushON").activeSelf);
        // 5400 s is 90 minutes; the second pause after resume adds no second "Push " line.
        Assert.Contains("Push 1 in 5400 s", output.ToString());
        Type("resume", "pause");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "Push "));
    }

    [Fact]
    public void TheSocialButtonTheDioramaAndTheResetFollowTheProgress()
    {
        Map();
        Type("call LevelManager.SocialChoose");
        Assert.True(Named("GooglePlay").activeSelf);
        // Before the levels are opened the diorama button's load throws; after OpenLevelsBTN and a
        // reload it loads the Diorama scene.
        Assert.ThrowsAny<Exception>(() => Commands.Run("call DioramaButton LevelLoader.LoadScene"));
        Type("call LevelManager.OpenLevelsBTN");
        Map();
        Type("call DioramaButton LevelLoader.LoadScene");
        Assert.Equal("Diorama", Engine.activeScene);
        Map();
        // The reset returns to the intro scene and deletes the saved max level of world 1.
        Type("call LevelManager.ResetAPP");
        Assert.Equal("CG_Cena", Engine.activeScene);
        Assert.False(PlayerPrefs.HasKey("Lordaria_maxlevelworld1"));
    }

    // Job 8: the language button.
    [Fact]
    public void TheLanguageButtonSwitchesTheMapsTextsAndIsKept()
    {
        SaveLoadLordaria.SetPearl(100);
        Map();
        Type("call Options GameObject.SetActive true");
        Assert.Equal("English", Text("Language/Label"));
        // Options is opened again so its label is read after the switch.
        Type("call LanguageManagerUI.ChangeLanguage", "call Options GameObject.SetActive true");
        Assert.Equal(Languages.Portuguese, SaveLoadLanguage.Load());
        Assert.Equal("Português", Text("Language/Label"));
        // A store popup opened after the switch already shows its title in Portuguese.
        Type("call StoreContextManager.NoEnergy", "call TimeEnergy StoreUIComponent.Purchase", "call StoreManager.BuyTimeEnergy");
        Assert.Equal("Energia sem fim", Text("BuyPopup/Title"));
        Restart();
        Map();
        Type("call Options GameObject.SetActive true");
        Assert.Equal("Português", Text("Language/Label"));
    }

    // Job 9: the sound options.
    [Fact]
    public void TheSoundTogglesChangeTheCategoriesAndAreKept()
    {
        Map();
        // Music and Voices are toggled off, setting their volumes to 0 while SFX stays at 1.
        Type("call Options GameObject.SetActive true", "call SoundManager.OpenWindow", "call SoundManager.OnClickMusic", "call SoundManager.OnClickVoices");
        Assert.Equal((0f, 1f, 0f), (AudioController.GetCategoryVolume("Music"), AudioController.GetCategoryVolume("SFX"), AudioController.GetCategoryVolume("Voices")));
        Assert.False(Anim("Music").GetBool("enabled"));
        Assert.Contains("audioAcess:Music Disable (Level Select)", output.ToString());
        // Both volumes survive the restart, and clicking Music again sets it back to 1.
        Restart();
        Map();
        Assert.Equal((0f, 1f, 0f), (AudioController.GetCategoryVolume("Music"), AudioController.GetCategoryVolume("SFX"), AudioController.GetCategoryVolume("Voices")));
        Type("call Options GameObject.SetActive true", "call SoundManager.OpenWindow", "call SoundManager.OnClickMusic");
        Assert.True(Anim("Music").GetBool("enabled"));
        Assert.Equal(1f, AudioController.GetCategoryVolume("Music"));
    }

    // The rules the jobs rest on.
    [Fact]
    public void APathOpensLevelByLevelAndACooldownLevelStaysLockedUntilItsTime()
    {
        // Paths A and B have reached level 3 and path C level 2, so LevelC3 stays locked while
        // LevelC2 opens as a special level.
        SaveLoadLordaria.SetMaxLevel(3, "A", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(3, "B", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(2, "C", WorldLevels.worldAdjacency1);
        // A3's cooldown ends in 30 minutes, so it stays locked with its cooldown animation; B3's
        // ended a minute ago, so B3 opens and its stored cooldown is removed.
        SaveLoadLordaria.SetCooldownLevel(WorldLevels.worldAdjacency1, 3, "A", DateTime.Now.AddMinutes(30));
        SaveLoadLordaria.SetCooldownLevel(WorldLevels.worldAdjacency1, 3, "B", DateTime.Now.AddMinutes(-1));
        Map();
        Assert.True(Interactable("LevelC2") && Anim("LevelC2").GetBool("special"));
        Assert.False(Interactable("LevelC3"));
        Assert.False(Interactable("LevelA3"));
        Assert.True(Anim("LevelA3").GetBool("cooldown"));
        Assert.True(Interactable("LevelB3"));
        Assert.Null(SaveLoadLordaria.GetCooldownLevel(WorldLevels.worldAdjacency1, 3, "B"));
        // Two seconds later A3 is still locked and its cooldown still stored.
        Wait(2f);
        Assert.False(Interactable("LevelA3"));
        Assert.NotNull(SaveLoadLordaria.GetCooldownLevel(WorldLevels.worldAdjacency1, 3, "A"));
    }

    [Fact]
    public void EnergyComesBackForEachIntervalPassedUpToTheMaximum()
    {
        SaveLoadLordaria.SetEnergy(10);
        SaveLoadLordaria.SetNextEnergyBonus(DateTime.Now.AddSeconds(2));
        Map();
        // Map's 1.5 s and this 1.5 s pass the refill due in 2 s, so energy goes 10 to 11 and the
        // next refill is set about 5 minutes on.
        Wait(1.5f);
        Assert.Equal(11, SaveLoadLordaria.GetEnergy());
        Assert.InRange((DateTime.Parse(SaveLoadLordaria.GetNextEnergyBonus()) - DateTime.Now).TotalMinutes, 4.9, 5.1);
        Restart();
        // Twelve minutes overdue gives 1 + 12 / 5 = 3 refills, 11 to 14, and the next one 5 - 12 %
        // 5 = 3 minutes away.
        SaveLoadLordaria.SetNextEnergyBonus(DateTime.Now.AddMinutes(-12));
        Map();
        Assert.Equal(14, SaveLoadLordaria.GetEnergy());
        Assert.InRange((DateTime.Parse(SaveLoadLordaria.GetNextEnergyBonus()) - DateTime.Now).TotalMinutes, 2, 3.1);
        // An hour overdue would add 13 but energy stops at 18; at the maximum the next refill date
        // is cleared and the timer hidden.
        SaveLoadLordaria.SetNextEnergyBonus(DateTime.Now.AddHours(-1));
        Restart();
        Map();
        Assert.Equal(18, SaveLoadLordaria.GetEnergy());
        Assert.Null(SaveLoadLordaria.GetNextEnergyBonus());
        Assert.False(Named("EnergyTimer").activeSelf);
    }
}
