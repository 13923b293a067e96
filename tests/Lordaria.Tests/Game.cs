// Test helper: a fresh engine with its own PlayerPrefs file, the console captured, frames run as the host runs them, and the
// web service stand-in started on demand.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "lordaria-test-" + Guid.NewGuid() + ".json");
    readonly string certificate = Path.Combine(Path.GetTempPath(), "lordaria-test-" + Guid.NewGuid() + ".pem");
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();
    Process server;

    protected Game()
    {
        Environment.SetEnvironmentVariable("LORDARIA_PREFS", prefs);
        Console.SetOut(output);
        Restart();
    }

    /// <summary>Starts the web service stand-in with its clock set ahead of this machine's by the given span, and points the game's requests at it.</summary>
    protected void StartServer(string ahead = "0")
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string dll = Path.Combine(AppContext.BaseDirectory.Replace(Path.Combine("tests", "Lordaria.Tests"), Path.Combine("stubs", "Server")), "Server.dll");
        var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port) { RedirectStandardOutput = true };
        start.Environment["LORDARIA_SERVER_AHEAD"] = ahead;
        start.Environment["LORDARIA_SERVER_CERT"] = certificate;
        server = Process.Start(start);
        server.StandardOutput.ReadLine();
        Environment.SetEnvironmentVariable("LORDARIA_SERVER_ADDRESS", "127.0.0.1:" + port);
        Environment.SetEnvironmentVariable("LORDARIA_SERVER_CERT", certificate);
    }

    /// <summary>A new start of the player: every object dropped, the store's products with them, PlayerPrefs read again from the file.</summary>
    protected static void Restart() { Engine.Reset(); Store.m_StoreController = null; }

    protected static void Load(string scene) { Scenes.Start(scene); }

    /// <summary>The program's start: the first scene, whose Store object fills the products, its intro skipped by its button to the map.</summary>
    protected static void FromTheIntro()
    {
        Load("CG_Cena");
        Type("call SkipCutscene.SkipCutsceneName intro", "call LevelLoader.LoadScene");
    }

    protected static void Wait(float seconds) { Commands.Wait(seconds); }

    /// <summary>Typed commands, one a line, as a user types them into the host.</summary>
    protected static void Type(params string[] lines) { foreach (string line in lines) Assert.True(Commands.Run(line), line); }

    protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

    /// <summary>The scene's object of that name or path end, active or not.</summary>
    protected static GameObject Named(string name) { return Engine.SceneObjects(true).Single(go => Commands.Is(go, name)); }

    /// <summary>What the scene's text of that name or path end shows.</summary>
    protected static string Text(string name) { return Named(name).GetComponent<UnityEngine.UI.Text>().text; }

    public virtual void Dispose()
    {
        if (server != null)
        {
            Environment.SetEnvironmentVariable("LORDARIA_SERVER_ADDRESS", null);
            Environment.SetEnvironmentVariable("LORDARIA_SERVER_CERT", null);
            server.Kill();
            File.Delete(certificate);
        }
        Engine.Reset();
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
