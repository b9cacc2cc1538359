using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh scene for each test: the stand-in's objects destroyed, saves in a new folder.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string saves = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected SceneTest()
    {
        EngineLoop.Reset();
        Directory.CreateDirectory(saves);
        Application.dataPath = saves;
    }

    /// <summary>The game as the start brings it up: GameManager awake, then its Start on the first frame.</summary>
    protected GameManager Start()
    {
        GameManager gm = Program.CreateGameManager();
        EngineLoop.Frame();
        return gm;
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        Directory.Delete(saves, true);
    }
}
