/*
 * Checks DatabaseAcess server calls when nothing answers at the configured address. Callbacks must
 * still fire with null, no player ID is saved, and SupremeTimer ends up offline.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The game's server calls, against the web service stand-in started here, with the game's requests pointed at it.</summary>
public class ServerTests : Game
{
    public ServerTests() { StartServer(); }

    static DatabaseAcess Db { get { return DatabaseAcess.instance; } }

    /// <summary>
    /// Starts the coroutine on DatabaseAcess and waits 0.2 s. It fails if the callback never ran,
    /// then returns the value the callback got.
    /// </summary>
    static T Run<T>(Func<Action<T>, System.Collections.IEnumerator> call) where T : class
    {
        T answer = null;
        bool called = false;
        Db.StartCoroutine(call(value => { answer = value; called = true; }));
        Wait(0.2f);
        Assert.True(called, "no callback");
        return answer;
    }

    [Fact]
    public void NoAnswerGivesNullAndLeavesTheGameOffline()
    {
        // Points requests at port 1 on the local machine, where the test expects no answer.
        Environment.SetEnvironmentVariable("LORDARIA_SERVER_ADDRESS", "127.0.0.1:1");
        Assert.Null(Run<Player>(cb => Db.Cadastrarjogador("", "", "", "", "", 1, 1, "", cb)));
        Assert.Null(SaveLoadLordaria.GetPlayerID());
        Assert.Null(Run<Clock>(cb => Db.Relogio(cb)));
        SupremeTimer.instance.StartStuffs();
        Wait(0.2f);
        Assert.True(SupremeTimer.instance.isOffline);
    }
}
