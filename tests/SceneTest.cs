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

    protected static string Click(string name, int n = 1)
    {
        string screen = Host.Command("click " + name + " " + n);
        Assert.DoesNotContain("no active button", screen);
        return screen;
    }

    protected static string ActivePage
    {
        get { return PageController.Instance.Pages.Single(p => p.gameObject.activeSelf).name; }
    }

    public void Dispose()
    {
        File.Delete(SaveFile);
        Assert.Empty(Engine.Errors);
    }
}
