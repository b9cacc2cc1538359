// The start. Unity's part of running the game is to load the scene that holds the GameManager and to
// drive its lifecycle; this does that part and no more: it creates the GameManager object with the
// objects its inspector fields name, lets Awake and Start run, then runs frames and prints what it
// reached. No scene is written: what the scene's UI would hold is not here.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.Universal;

public static class Program
{
    /// <summary>
    /// Creates the GameManager as the scene holds it: inactive while its inspector fields are set,
    /// then activated, which runs its Awake. Start runs on the first frame.
    /// </summary>
    public static GameManager CreateGameManager()
    {
        var root = new GameObject("GameManager");
        root.SetActive(false);
        // ResourcesHub.Awake takes the sprite material of the GameManager's first child.
        new GameObject("Sprite").AddComponent<SpriteRenderer>().transform.SetParent(root.transform);
        var gm = root.AddComponent<GameManager>();
        gm.GM = new GameObject("GM");
        gm.CanvasFX = new GameObject("CanvasFX");
        gm.CanvasUI = new GameObject("CanvasUI");
        gm.CanvasSystem = new GameObject("CanvasSystem");
        // GameManager.Awake hides the seventh child of the system canvas.
        for (int i = 0; i < 7; i++) new GameObject("Panel" + i).transform.SetParent(gm.CanvasSystem.transform);
        gm.pool = new GameObject("pool");
        gm.globalLight = new GameObject("globalLight");
        gm.globalLight.AddComponent<Light2D>();
        root.SetActive(true);
        // The debug panel is the one piece of the scene's UI that the start writes to: DataHub logs
        // there when a save table is not loaded yet. Its panel is child 0, holding the log Text.
        var debug = new GameObject("DebugController");
        debug.SetActive(false);
        var panel = new GameObject("Panel");
        panel.transform.SetParent(debug.transform);
        new GameObject("Content").AddComponent<UnityEngine.UI.Text>().transform.SetParent(panel.transform);
        debug.AddComponent<DebugController>();
        debug.SetActive(true);
        return gm;
    }

    public static int Main(string[] args)
    {
        Application.dataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "GameData");
        int frames = args.Length > 1 ? int.Parse(args[1]) : 50;
        Console.WriteLine("saves in " + Application.dataPath);

        GameManager gm = CreateGameManager();
        Console.WriteLine("GameManager awake");
        EngineLoop.Frame();
        Console.WriteLine("first frame (Start) ran; CreateManager " + (gm.GM.GetComponent<FXManager>() != null ? "ran to its end" : "stopped"));
        if (DataHub.Instance.itemDataDic != null)
            Console.WriteLine($"fixed tables: {DataHub.Instance.itemDataDic.Count} items, {DataHub.Instance.monsterDataDic.Count} monsters");
        EngineLoop.Run(frames - 1);
        Console.WriteLine($"{EngineLoop.FrameCount} frames run; time scale {Time.timeScale}");
        foreach (var (where, error) in EngineLoop.Errors.Take(5))
            Console.WriteLine($"script error in {where}: {error.GetType().Name}: {error.Message}");
        Console.WriteLine(EngineLoop.Errors.Count == 0 ? "no script errors" : $"{EngineLoop.Errors.Count} script errors");
        return 0;
    }
}
