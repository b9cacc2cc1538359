using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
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

    /// <summary>The start, then save slot 0 opened.</summary>
    protected CurrentDataHub LoadSave()
    {
        Start();
        return OpenSlot(0);
    }

    protected static BuildingControl Building(int myType, int myID, int lootCount = 0, int bagX = 0, int bagY = 0)
    {
        var go = new GameObject("building" + myID);
        go.SetActive(false);
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<CapsuleCollider2D>();
        go.AddComponent<SpriteRenderer>();
        var building = go.AddComponent<BuildingControl>();
        building.myType = myType;
        building.myID = myID;
        building.lootCount = lootCount;
        building.myBagX = bagX;
        building.myBagY = bagY;
        go.SetActive(true);
        return building;
    }

    /// <summary>The sound prefab that PlayUIAudio and PlayGameSound take from the pool.</summary>
    protected static void SoundPrefab()
    {
        var sound = new GameObject("SoundFX");
        sound.SetActive(false);
        sound.AddComponent<AudioSource>();
        sound.AddComponent<AudioFXControl>();
        ManagerBase<AudioManager>.Instance.audioPlauer_FX_PFB = sound;
    }

    /// <summary>
    /// The game as the menu's EnterGame leaves it: the menu hidden; the windows that the player's
    /// keys and Interplay check grown as far as their Awake and check ask, and closed as the scene
    /// holds them (the bag's cells each with their MouseTouch); the pet orders a hidden text; the
    /// battle HUD grown for the ammo and the quick slots.
    /// </summary>
    protected static void WindowsClosed()
    {
        SoundPrefab();
        ManagerBase<MenuMessage>.Instance.gameObject.SetActive(false);
        static void Hide(Component w) => w.transform.GetChild(0).gameObject.SetActive(false);
        Hud();
        Grow<NPCControl>(n => n.CheckOpen());
        Grow<SettingManager>(Hide);
        Grow<HandBook>(Hide);
        Grow<PCManager>(Hide);
        Grow<RefitControl>(Hide);
        Grow<SkinControl>(Hide);
        Grow<MissionControl>(Hide);
        Grow<LevelStageControl>(Hide);
        Grow<OverShowControl>(Hide);
        Grow<TalkSystem>(t => t.Close());
        Grow<ScopeControl>(s => s.BeClosed());
        Grow<EXMessageControl>(e => e.BeClosed());
        Grow<CrisSystem>(c => { });
        Grow<MyBagControl>(b => AddToAll<MouseTouch>(b.transform), b => b.BeClosed());
        var orders = new GameObject("OrderControl");
        orders.AddComponent<Text>().enabled = false;
        orders.AddComponent<OrderControl>();
        Assert.False(ManagerBase<GameManager>.Instance.CheckWindowOpen());
    }

    /// <summary>A T on each node of the tree under <paramref name="t"/> that lacks one: a part Grow does not add.</summary>
    protected static void AddToAll<T>(Transform t) where T : Component
    {
        if (t.GetComponent<T>() == null) t.gameObject.AddComponent<T>();
        for (int i = 0; i < t.childCount; i++) AddToAll<T>(t.GetChild(i));
    }

    /// <summary>A message line of the HUD: its Text, shown by the manager T.</summary>
    protected static Text Message<T>() where T : Component
    {
        var text = new GameObject(typeof(T).Name).AddComponent<Text>();
        text.gameObject.AddComponent<T>();
        return text;
    }

    /// <summary>
    /// The base computer grown (with <paramref name="trees"/>) as far as opening it and running
    /// <paramref name="job"/> on its desk (child 0 the app buttons, child 1 their windows); returns
    /// the windows.
    /// </summary>
    protected static Transform OpenPC(Action<Transform> job, params GameObject[] trees)
    {
        var miniGame = new GameObject("MiniGameMain");
        Grow<MiniGameControl>(m => m.mainControl = miniGame, m => m.Close(), miniGame);
        static Transform Desk(PCManager p) => p.transform.GetChild(0).GetChild(0).GetChild(0);
        return Desk(Grow<PCManager>(p =>
        {
            p.OpenPC();
            job(Desk(p));
        }, trees)).GetChild(1);
    }

    /// <summary>The battle HUD, grown for the ammo and the quick slots' goods as they are.</summary>
    protected static void Hud() => Grow<BattleMessage>(b => { b.ShowAmmo(); b.RefreshShotCut(); });

    /// <summary>A key pressed for one frame, then <paramref name="frames"/> frames more.</summary>
    protected static void Key(KeyCode key, int frames = 0)
    {
        Input.Press(key);
        EngineLoop.Frame();
        Input.Release(key);
        EngineLoop.Run(frames);
    }

    /// <summary>The engine's trigger message to <paramref name="to"/>: <paramref name="other"/>'s collider is in its trigger.</summary>
    protected static void Send(Component to, string message, Component other)
    {
        try { to.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(to, new object[] { other as Collider2D ?? other.GetComponent<Collider2D>() }); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    /// <summary>The objects the pool has handed out and not taken back (what it hands out is found nowhere else).</summary>
    protected static HashSet<GameObject> InUse() => (HashSet<GameObject>)typeof(ObjectPoolManager)
        .GetField("_inUseObjects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ManagerBase<ObjectPoolManager>.Instance);

    /// <summary>The pool's objects in use that carry a T.</summary>
    protected static IEnumerable<T> InUse<T>() => InUse().Select(g => g.GetComponent<T>()).Where(c => c != null);

    /// <summary>The game quit and started again on the same save folder.</summary>
    protected GameManager Restart()
    {
        EngineLoop.Reset();
        return Start();
    }

    /// <summary>
    /// A window whose scene objects are not written, grown as its job asks (with the prefabs it
    /// lays out): each time, the manager is added to a new copy of the scene grown so far and the
    /// job run on it, so that the scene's buttons call that manager only.
    /// </summary>
    protected static T Grow<T>(Action<T> job, params GameObject[] prefabs) where T : Component => Grow(null, job, prefabs);

    /// <summary>The same, with the manager's inspector fields set (by wire) before its Awake.</summary>
    protected static T Grow<T>(Action<T> wire, Action<T> job, params GameObject[] prefabs) where T : Component
    {
        var grown = new GameObject(typeof(T).Name + "Scene");
        grown.SetActive(false);
        GameObject scene = null;
        T manager = null;
        Grow(() =>
        {
            if (scene != null) UnityEngine.Object.Destroy(scene);
            scene = UnityEngine.Object.Instantiate(grown);
            scene.name = grown.name;
            manager = scene.AddComponent<T>();
            wire?.Invoke(manager);
            scene.SetActive(true);
            job(manager);
        }, prefabs.Append(grown).ToArray());
        UnityEngine.Object.Destroy(grown);
        return manager;
    }

    /// <summary>
    /// Runs a job on trees of scene or prefab objects that are not written, growing them as the
    /// job asks: each child the job asks for (of a tree or of a pooled copy of it) and the tree
    /// lacks is added, with the image, text, button, hover, sprite, line, light and tile parts a
    /// window's or a body's nodes carry, and the job runs again, until it runs through.
    /// </summary>
    protected static void Grow(Action job, params GameObject[] trees)
    {
        while (true)
        {
            int seen = EngineLoop.Errors.Count;
            Exception thrown = null;
            try { job(); } catch (Exception e) { thrown = e; }
            var parents = EngineLoop.Errors.Skip(seen).Select(e => e.error).Append(thrown)
                .Select(e => Regex.Match(e?.Message ?? "", "out of bounds: (.+?)(_Pooled)? has \\d+ children, index (\\d+)"))
                .Where(m => m.Success).Select(m => (node: trees.Select(t => Find(t.transform, m.Groups[1].Value)).FirstOrDefault(n => n != null), index: int.Parse(m.Groups[3].Value)));
            var (parent, index) = parents.FirstOrDefault(p => p.node != null);
            if (parent == null || parent.childCount > index)
            {
                if (thrown != null || parent != null) throw new Exception("The job failed", thrown);
                return;
            }
            while (parent.childCount <= index)
            {
                var node = new GameObject(parent.name + "." + parent.childCount);
                node.AddComponent<Image>();
                node.AddComponent<Text>();
                node.AddComponent<Button>();
                node.AddComponent<EXMessageShow>();
                node.AddComponent<SpriteRenderer>();
                node.AddComponent<LineRenderer>();
                node.AddComponent<UnityEngine.Rendering.Universal.Light2D>();
                node.AddComponent<UnityEngine.Tilemaps.Tilemap>();
                node.transform.SetParent(parent);
            }
        }
    }

    private static Transform Find(Transform t, string name) =>
        t.name == name ? t : Enumerable.Range(0, t.childCount).Select(i => Find(t.GetChild(i), name)).FirstOrDefault(c => c != null);

    public void Dispose()
    {
        EngineLoop.Reset();
        Directory.Delete(saves, true);
    }
}
