using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the scene that host/ builds, with its own save file and a fixed seed, and fails the test
/// when a script threw.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string SaveFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected SceneTest()
    {
        PlayerPrefs.FilePath = SaveFile;
        Engine.Errors.Clear();
        UnityEngine.Random.InitState(7);
    }

    protected static GameSystem GS { get { return GameSystem.Instance; } }

    protected static PlaySystem PS { get { return PlaySystem.Instance; } }

    protected static Characters Hero { get { return GameSystem.Instance.Character; } }

    protected static string ActivePage
    {
        get { return PageController.Instance.Pages.Single(p => p.gameObject.activeSelf).name; }
    }

    protected static string Click(string name, int n = 1)
    {
        string screen = Host.Command("click " + name + " " + n);
        Assert.DoesNotContain("no active button", screen);
        return screen;
    }

    /// <summary>The screen on one line, its lines joined by " / ".</summary>
    protected static string Flat(string screen)
    {
        return string.Join(" / ", screen.Split('\n').Select(line => line.Trim()));
    }

    /// <summary>Starts the program and creates a character: the journey page is open.</summary>
    protected static Characters NewRun()
    {
        Host.Start();
        Click("Restart");
        Click("Confirm");
        Assert.Equal("PlayPage", ActivePage);
        return Hero;
    }

    /// <summary>Steps ahead with every other ahead event weighted out.</summary>
    protected static string Meet(int aheadEvent)
    {
        for (int i = 0; i < PS.AheadEventList.Length; i++) PS.AheadEventList[i].Range = i == aheadEvent ? 1000 : 0;
        return Click("Ahead");
    }

    /// <summary>What the game writes to the console while the action runs.</summary>
    protected static string Console(Action action)
    {
        TextWriter console = System.Console.Out;
        var output = new StringWriter();
        System.Console.SetOut(output);
        try { action(); }
        finally { System.Console.SetOut(console); }
        return output.ToString();
    }

    public void Dispose()
    {
        File.Delete(SaveFile);
        Assert.Empty(Engine.Errors);
    }
}
