using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The game with the web service stand-in that the test starts, other players in it, and the Facebook stand-in's user.</summary>
public class OnlineTests : Playing
{
    readonly string facebook = Path.Combine(Path.GetTempPath(), "lordaria-facebook-" + Guid.NewGuid() + ".json");

    /// <summary>Another player's call to the web service stand-in, as that player's game makes it.</summary>
    static string Post(string call, params (string name, string value)[] fields)
    {
        var form = new WWWForm();
        foreach (var field in fields) form.AddField(field.name, field.value);
        var www = new WWW("https://lordaria.game.example/ws/" + call, form.data);
        while (!www.isDone) Wait(0.05f);
        return www.text;
    }

    /// <summary>Another player, with that Facebook id or none, at that level of world 1, with that score on level 7 if any.</summary>
    static void Player(string facebookId, int level, int score = -1)
    {
        string id = Regex.Match(Post("cadastrarjogador", ("nome", "P" + score), ("fabe", facebookId), ("leve", level.ToString()), ("mund", "1")), "\"player\":\"(\\d+)\"").Groups[1].Value;
        if (score >= 0) Post("salvarpontuacao", ("joga", id), ("leve", "7"), ("mund", "1"), ("scor", score.ToString()));
    }

    /// <summary>The Facebook stand-in's user, 100001, with these friends.</summary>
    void Friends(params string[] ids)
    {
        File.WriteAllText(facebook, "{\"id\":\"100001\",\"name\":\"Ana\",\"picture\":\"\",\"friends\":[" + string.Join(",", ids.Select(id => "{\"id\":\"" + id + "\",\"name\":\"F" + id + "\"}")) + "]}");
        Environment.SetEnvironmentVariable("LORDARIA_FACEBOOK", facebook);
    }

    void WinTheFirstLevel()
    {
        Play("Level1", false);
        Drop("LinePiece", "East/Lane 0/Cell3");
        Wait(3f);
    }

    static Transform Child(Transform parent, string name) { return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).First(child => child.name == name); }

    /// <summary>That text of each row of the party's ranking, top down.</summary>
    static string[] Rows(string what) { Transform list = Named("Ranking/List").transform; return Enumerable.Range(0, list.childCount).Select(i => Child(list.GetChild(i), what).GetComponent<UnityEngine.UI.Text>().text).ToArray(); }

    /// <summary>The party of a level with the first buddy owned.</summary>
    static void Party(string level)
    {
        SaveLoadLordaria.SetMyBuddies(1, 1);
        SaveLoadLordaria.SetTutoriaTriggered(5);
        Play(level);
        Wait(2f);
    }

    public override void Dispose()
    {
        Environment.SetEnvironmentVariable("LORDARIA_FACEBOOK", null);
        Environment.SetEnvironmentVariable("LORDARIA_OFFLINE", null);
        File.Delete(facebook);
        base.Dispose();
    }

    // Online, job 1: a won level registers the player and saves the score; a level chosen on the map is sent as the player's.
    [Fact]
    public void AWonLevelRegistersThePlayerAndTheMapSendsTheChosenLevel()
    {
        StartServer();
        WinTheFirstLevel();
        string id = SaveLoadLordaria.GetPlayerID();
        Assert.Contains("\"pontos\":\"460\"", Post("consultarpontuacao", ("joga", id), ("leve", "1"), ("mund", "1")));
        Type("call ResultWindows.ONLevelSelect");
        Wait(3f);
        Type("call LevelManager.OpenLevelsBTN", "call Level5 LevelComponent.ONSelectLevel");
        Wait(3f);
        Assert.Contains("\"leve\":\"5\"", Post("consultarjogador", ("joga", id), ("tidp", "p")));
    }

    [Fact]
    public void OfflineALevelIsWonWithoutThePlayerBeingRegistered()
    {
        Environment.SetEnvironmentVariable("LORDARIA_OFFLINE", "1");
        WinTheFirstLevel();
        Assert.True(Named("Result/Win").activeInHierarchy);
        Assert.Null(SaveLoadLordaria.GetPlayerID());
        Assert.DoesNotContain("DatabaseAcess", output.ToString());
    }

    // Online, job 2: the party shows the level's global top three, with a default photo where one fails; an empty ranking gets the player's 0.
    [Fact]
    public void ThePartyShowsTheTopThreeOrPostsZeroForAnEmptyRanking()
    {
        StartServer();
        WinTheFirstLevel();
        foreach (int score in new[] { 100, 400, 200, 300 }) Player("", 7, score);
        Party("Level7");
        Assert.Equal(new[] { "400", "300", "200" }, Rows("Score"));
        Assert.Equal(new[] { "1", "2", "3" }, Rows("Position"));
        Assert.True(Child(Named("Ranking/List").transform.GetChild(0), "Default").gameObject.activeSelf);
        Party("Level6");
        Assert.Equal(new[] { "0" }, Rows("Score"));
    }

    [Fact]
    public void LoggedInThePartyShowsTheFriendsOnlyAndMarksThePlayersRow()
    {
        StartServer();
        Friends("100002", "100003", "100004", "100005", "100006");
        Player("", 1, 1000);
        for (int i = 2; i <= 6; i++) Player("10000" + i, 1, i * 100);
        Load("LevelSelect");
        Wait(1.5f);
        Type("call Facebookingame.LoginWithFacebook");
        Wait(2f);
        Post("salvarpontuacao", ("joga", SaveLoadLordaria.GetPlayerID()), ("leve", "7"), ("mund", "1"), ("scor", "50"));
        Party("Level7");
        Assert.Equal(new[] { "600", "500", "400", "300", "200", "50" }, Rows("Score"));
        Assert.True(Named("Ranking/FacebookGroup").GetComponent<Animator>().GetBool("faceON"));
        Assert.True(Named("Ranking/List").transform.GetChild(5).GetComponent<Animator>().GetBool("me"));
    }

    // Online, job 3: logging in from the map shows the friends on their levels; the next start logs in by itself; share, invite, log out.
    [Fact]
    public void AFacebookLoginShowsTheFriendsOnTheMapAndLastsUntilLogOut()
    {
        StartServer();
        Friends("100002");
        Player("100002", 5);
        Load("LevelSelect");
        Wait(1.5f);
        Type("call Facebookingame.LoginWithFacebook");
        Wait(2f);
        Assert.True(Named("Friend5").activeSelf);
        Assert.True(Named("Friend5/Default").activeSelf);
        Assert.Equal((true, false), (Named("FacebookON").activeSelf, Named("FacebookOFF").activeSelf));
        Restart();
        Party("Level7");
        Type("call Facebookingame.Share", "call Facebookingame.Invite");
        Assert.Contains("Facebook share", output.ToString());
        Assert.Contains("Facebook app invite", output.ToString());
        Load("LevelSelect");
        Wait(1.5f);
        Type("call Facebookingame.LoginWithFacebook");
        Assert.Equal((false, true, false), (Named("FacebookON").activeSelf, Named("FacebookOFF").activeSelf, SaveLoadLordaria.GetFacebook()));
    }

    [Fact]
    public void ALoginUpdatesAKnownPlayerOnlySyncsOnceMarkedAndRegistersAfterAReset()
    {
        StartServer();
        WinTheFirstLevel();
        string id = SaveLoadLordaria.GetPlayerID();
        Friends();
        Load("LevelSelect");
        Wait(1.5f);
        Type("call Facebookingame.LoginWithFacebook");
        Wait(2f);
        Assert.Equal((id, true), (SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetFacebook()));
        Assert.Contains("\"error\":0", Post("consultarjogador", ("joga", "100001"), ("tidp", "f")));
        Restart();
        Load("LevelSelect");
        Wait(2f);
        Assert.Equal(id, SaveLoadLordaria.GetPlayerID());
        Type("call LevelManager.ResetAPP");
        Wait(1f);
        Load("LevelSelect");
        Wait(1.5f);
        Type("call Facebookingame.LoginWithFacebook");
        Wait(2f);
        Assert.Equal((id, true), (SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetFacebook()));
    }

    // Online, job 4: the 66th perfect match reports its achievement once; a won level's score goes to the leaderboard.
    [Fact]
    public void TheSixtySixthPerfectMatchIsReportedOnceAndAWinGoesToTheLeaderboard()
    {
        PlayerPrefs.SetInt("Lordaria_achiev_lordaria", 65);
        WinTheFirstLevel();
        Assert.Contains("Social leaderboard leaderboard_lordaria_ranking 460", output.ToString());
        Assert.Single(Regex.Matches(output.ToString(), "Social achievement achievement_trengasmatchs"));
        Play("Level1", false);
        Drop("LinePiece", "East/Lane 0/Cell3");
        Assert.Single(Regex.Matches(output.ToString(), "Social achievement achievement_trengasmatchs"));
    }

    // Online, job 5: a level's progression events, AppsFlyer at the start, and the counted buttons sent on quit.
    [Fact]
    public void ProgressionEventsAndTheCountedButtonsAreSent()
    {
        Load("CG_Cena");
        Wait(0.1f);
        Assert.Contains("AppsFlyer key", output.ToString());
        SaveLoadLordaria.SetEnergy(10);
        Party("Level7");
        Type("call FacebookGroup/Facebook AnalizeBtnClick.ButtonClicked", "call Party.PlayLordaria");
        Assert.Contains("GameAnalytics progression Start world1:007:", output.ToString());
        Type("quit");
        Commands.Quit();
        Assert.Contains("GameAnalytics design gameAcess:acessRanking 1", output.ToString());
    }
}
