// Test helper: a fresh engine with its own PlayerPrefs file, the console captured, frames run as the host runs them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "lordaria-test-" + Guid.NewGuid() + ".json");
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected Game()
    {
        Environment.SetEnvironmentVariable("LORDARIA_PREFS", prefs);
        Console.SetOut(output);
        Engine.Reset();
    }

    /// <summary>A new start of the player: every object dropped, PlayerPrefs read again from the file.</summary>
    protected static void Restart() { Engine.Reset(); }

    protected static void Load(string scene) { Scenes.Start(scene); }

    /// <summary>Builds a scene of the given objects as a builder does, then wakes it.</summary>
    protected static void Build(System.Action build)
    {
        Scenes.builders["Test"] = build;
        Scenes.Start("Test");
        Scenes.builders.Remove("Test");
    }

    protected static void Wait(float seconds) { Commands.Wait(seconds); }

    protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

    public virtual void Dispose()
    {
        Engine.Reset();
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
