using System;
using UnityEngine;
using Xunit;

/// <summary>The game's server calls, against the web service stand-in started here, with http_proxy pointing at it.</summary>
public class ServerTests : Game
{
    public ServerTests() { StartServer(); }

    static DatabaseAcess Db { get { return DatabaseAcess.instance; } }

    static T Run<T>(Func<Action<T>, System.Collections.IEnumerator> call) where T : class
    {
        T answer = null;
        bool called = false;
        Db.StartCoroutine(call(value => { answer = value; called = true; }));
        Wait(0.2f);
        Assert.True(called, "no callback");
        return answer;
    }

    static string Register()
    {
        return Run<Player>(cb => Db.Cadastrarjogador("", "", "", "", "", 1, 1, Encripty.CalculateSHA1("" + Db.sha1cadastrarjogador), cb)).player;
    }

    [Fact]
    public void RegisteringGivesAndStoresThePlayerId()
    {
        string id = Register();
        Assert.False(string.IsNullOrEmpty(id));
        Assert.Equal(id, SaveLoadLordaria.GetPlayerID());
        Assert.NotEqual(id, Register());
    }

    [Fact]
    public void ASavedScoreComesBackInThatLevelsRanking()
    {
        string first = Register(), second = Register();
        Run<Errors>(cb => Db.Salvarpontuacao(first, 3, 1, 900, "", cb));
        Run<Errors>(cb => Db.Salvarpontuacao(second, 3, 1, 1500, "", cb));
        Run<Errors>(cb => Db.Salvarpontuacao(second, 3, 1, 200, "", cb));
        Run<Errors>(cb => Db.Salvarpontuacao(first, 4, 1, 5000, "", cb));
        Score score = Run<Score>(cb => Db.Consultarpontuacao(first, 3, 1, cb));
        Assert.Equal(2, score.ranking.Count);
        var top = new Ranking((System.Collections.Generic.IDictionary<string, object>)score.ranking[0]);
        var next = new Ranking((System.Collections.Generic.IDictionary<string, object>)score.ranking[1]);
        Assert.Equal(("1", "1500"), (top.posicao, top.pontos));
        Assert.Equal(("2", "900"), (next.posicao, next.pontos));
    }

    [Fact]
    public void TheRankingOfAPlayerWithFriendsHoldsOnlyThem()
    {
        string me = Register(), stranger = Register();
        Run<Errors>(cb => Db.Atualizardadosjogador(me, "Ana", "100001", "", "", "", "", cb));
        string friend = Run<Player>(cb => Db.Cadastrarjogador("Bruno", "100002", "", "", "", 1, 1, "", cb)).player;
        Run<Errors>(cb => Db.Sincronizaramigos(me, "100002;100003", "", cb));
        foreach (string id in new[] { me, stranger, friend }) Run<Errors>(cb => Db.Salvarpontuacao(id, 2, 1, 100, "", cb));
        Score score = Run<Score>(cb => Db.Consultarpontuacao(me, 2, 1, cb));
        Assert.Equal(2, score.ranking.Count);
        Assert.Contains(score.ranking, r => new Ranking((System.Collections.Generic.IDictionary<string, object>)r).nome == "Bruno");
    }

    [Fact]
    public void AnUpdatedLevelComesBackFromTheQuery()
    {
        string id = Register();
        Errors done = Run<Errors>(cb => Db.Atualizarfasejogador(id, 25, 2, "", cb));
        Assert.Equal(0, done.error);
        Progress progress = Run<Progress>(cb => Db.Consultarjogador(id, "p", cb));
        Assert.Equal(("25", "2"), (progress.leve, progress.mund));
    }

    [Fact]
    public void TheClockSetsTheOffsetsAndStartsTheDay()
    {
        int days = 0;
        SupremeTimer.instance.OnDailyStart += () => days++;
        SupremeTimer.instance.isOffline = true;
        SupremeTimer.instance._min = 42;
        SupremeTimer.instance.StartStuffs();
        Wait(0.2f);
        Assert.Equal(1, days);
        Assert.False(SupremeTimer.instance.isOffline);
        Assert.InRange(SupremeTimer.instance._min, -1, 1);
        Assert.InRange((DateTime.Now - SupremeTimer.instance._now).TotalSeconds, -5, 5);
    }

    [Fact]
    public void NoAnswerGivesNullAndLeavesTheGameOffline()
    {
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
        Assert.Null(Run<Player>(cb => Db.Cadastrarjogador("", "", "", "", "", 1, 1, "", cb)));
        Assert.Null(SaveLoadLordaria.GetPlayerID());
        Assert.Null(Run<Clock>(cb => Db.Relogio(cb)));
        SupremeTimer.instance.StartStuffs();
        Wait(0.2f);
        Assert.True(SupremeTimer.instance.isOffline);
    }
}
