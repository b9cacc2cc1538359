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

    /// <summary>
    /// The first three steps of GameManager.InitializeData for save slot <paramref name="slot"/>, as
    /// the menu's EnterGame starts them (its next steps need the bag window and the map). The first
    /// open of a slot saves it and shows the save notice, so the notice is built.
    /// </summary>
    protected CurrentDataHub OpenSlot(int slot)
    {
        GameManager.Instance.archiveFileID = slot;
        var notice = new GameObject("GameSaveShow");
        notice.SetActive(false);
        notice.AddComponent<CanvasGroup>();
        new GameObject("Text").AddComponent<UnityEngine.UI.Text>().transform.SetParent(notice.transform);
        notice.AddComponent<GameSaveShow>();
        notice.SetActive(true);
        JsonManager.Instance.LoadAllTXT();
        DataHub.Instance.GetFileData();
        CurrentDataHub.Instance.InitializedData();
        return CurrentDataHub.Instance;
    }

    /// <summary>The game quit and started again on the same save folder.</summary>
    protected GameManager Restart()
    {
        EngineLoop.Reset();
        return Start();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        Directory.Delete(saves, true);
    }
}
