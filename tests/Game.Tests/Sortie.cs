using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A sortie's scene: the stage window choosing a stage, the world's tilemaps and camp, the camera,
/// and the bodies and props a sortie spawns, grown as far as they are used.
/// </summary>
public abstract class SortieTest : SceneTest
{
    // The field map is built 1.1 s after BattleStart; 60 frames of 0.02 s pass that.
    protected const int WorldFrames = 60;

    protected GameObject camera;

    /// <summary>
    /// The TerrainManager as the scene holds it: child 0 the world tilemaps (0 base, 1 floor,
    /// 2 floor decoration), child 1 the camp.
    /// </summary>
    protected static TerrainManager CreateTerrain()
    {
        var root = new GameObject("TerrainManager");
        root.SetActive(false);
        var world = new GameObject("World");
        world.transform.SetParent(root.transform);
        for (int i = 0; i < 5; i++)
        {
            var layer = new GameObject("Layer" + i);
            layer.transform.SetParent(world.transform);
            if (i < 3) layer.AddComponent<Tilemap>();
        }
        var camp = new GameObject("Camp");
        camp.transform.SetParent(root.transform);
        for (int i = 0; i < 5; i++) new GameObject("Camp" + i).transform.SetParent(camp.transform);
        var terrain = root.AddComponent<TerrainManager>();
        root.SetActive(true);
        return terrain;
    }

    /// <summary>
    /// A 10 by 10 building group: child 0 its (empty) items, child 1 a wall tagged Building along
    /// row 5 from x 1 to 8, which is also the last child, the roof ResetData reads. The stand-in's
    /// placeholder prefabs are blank, and CreateCity needs a BuildingGroupControl on each.
    /// </summary>
    protected static GameObject BuildingPrefab(int id)
    {
        var root = new GameObject(id.ToString());
        root.SetActive(false);
        var group = root.AddComponent<BuildingGroupControl>();
        group.myAreaX = 10;
        group.myAreaY = 10;
        new GameObject("Items").transform.SetParent(root.transform);
        var wall = new GameObject("Wall") { tag = "Building" };
        wall.transform.SetParent(root.transform);
        var tiles = wall.AddComponent<Tilemap>();
        for (int x = 1; x < 9; x++) tiles.SetTile(new Vector3Int(x, 5, 0), new TileBase());
        return root;
    }

    /// <summary>
    /// Starts the game with a save loaded (as GameManager.InitializeData loads it before its UI
    /// windows), builds what a sortie touches (with <paramref name="peopled"/>, the bodies and
    /// props it spawns too), then opens the stage window with the stage's key in the bag and
    /// chooses stage <paramref name="hardCode"/>, whose GotoBattle calls BattleStart. No frame has
    /// run since.
    /// </summary>
    protected TerrainManager StartSortie(int hardCode, bool peopled = false)
    {
        GameManager gm = Start();
        OpenSlot(0);

        // The pool's slots (1 enemies, 4 cleared at each start), the camera with its five weather
        // effects as children 1 to 5, and the sound prefab.
        for (int i = 0; i < 6; i++) new GameObject("Pool" + i).transform.SetParent(gm.pool.transform);
        camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        for (int i = 0; i < 6; i++) new GameObject("Effect" + i).transform.SetParent(camera.transform);
        camera.AddComponent<CameraFollow>();
        SoundPrefab();
        var buildings = ManagerBase<ResourcesHub>.Instance.prefabsDic_Building;
        foreach (int id in buildings.Keys.Where(k => k >= 700 && k < 800).ToList()) buildings[id] = BuildingPrefab(id);

        TerrainManager terrain = CreateTerrain();
        if (peopled) Populate();
        if (hardCode > 0) CurrentDataHub.Instance.GetNewBagGoods(CurrentDataHub.Instance.myBag, hardCode < 5 ? 4553 + hardCode : 4679);
        Button stage = Grow<LevelStageControl>(s => s.BeOpened()).transform.GetChild(0).GetChild(0).GetChild(hardCode).GetComponent<Button>();
        Assert.True(stage.interactable);
        stage.onClick.Invoke();
        return terrain;
    }

    /// <summary>
    /// A body as its prefab holds it: child 0 animated, then for the player the bone, sight,
    /// weapon light and night vision, and last the weapon (a human enemy's too).
    /// </summary>
    protected static GameObject Body(string name, bool player, bool armed)
    {
        var root = new GameObject(name) { tag = player ? "Player" : "Enemy" };
        root.SetActive(false);
        new GameObject(name + ".body").AddComponent<Animator>().transform.SetParent(root.transform);
        for (int i = 0; player && i < 4; i++)
            new GameObject(name + ".part" + i).AddComponent<UnityEngine.Rendering.Universal.Light2D>().transform.SetParent(root.transform);
        if (player || armed)
        {
            var weapon = new GameObject(name + ".weapon") { tag = "Weapon" };
            weapon.transform.SetParent(root.transform);
            if (player) weapon.AddComponent<WeaponControl>().gameObject.AddComponent<LineRenderer>();
        }
        root.AddComponent<CharaState>();
        root.AddComponent<CharaControl>();
        return root;
    }

    protected static GameObject Prefab<T>(string name, int children = 0) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.AddComponent<T>();
        for (int i = 0; i < children; i++) new GameObject(name + "." + i).AddComponent<SpriteRenderer>().transform.SetParent(go.transform);
        return go;
    }

    /// <summary>
    /// The prefabs a sortie spawns, built as far as they are used: a body for every enemy and the
    /// player, the markers and auras that buildings and enemies set, and the ammo and battle HUD
    /// the player's weapon draws on. Each building group, enemy and the player is then spawned
    /// at every hardCode, as CreateCity does, and grown until it spawns.
    /// </summary>
    protected void Populate()
    {
        var res = ManagerBase<ResourcesHub>.Instance;
        foreach (int id in res.prefabsDic_Enemy.Keys.ToList()) res.prefabsDic_Enemy[id] = Body(id.ToString(), false, ManagerBase<DataHub>.Instance.humanEnemyList.Contains(id));
        res.prefabs_Chara = Body("PMC", true, true);
        for (int c = 100; c < 105; c++)
        {
            res.prefabsDic_Building[c] = Prefab<FootPoint>("cris" + c, 3);
            res.prefabsDic_Building[c].transform.GetChild(2).gameObject.AddComponent<BuildingControl>();
        }
        foreach (int fx in new[] { 8078, 8079, 8086, 8087, 8089 }) res.prefabsDic_FX[fx] = Prefab<FXControl>(fx.ToString());
        Grow<AmmoManager>(a => a.CloseAmmoChange());
        Grow<BattleMessage>(b => b.ShowAmmo());
        GameObject[] trees = res.prefabsDic_Building.Values.ToArray();
        void AtEveryHardCode(int times, Action spawn)
        {
            for (int h = 0; h < 6; h++)
                for (int k = 0; k < times; k++)
                {
                    ManagerBase<TerrainManager>.Instance.hardCode = h;
                    spawn();
                }
        }
        foreach (var b in res.prefabsDic_Building.Where(p => p.Key >= 700 && p.Key < 800).Select(p => p.Value))
            Grow(() => AtEveryHardCode(8, () => ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(b).GetComponent<BuildingGroupControl>().ResetData()), trees);
        foreach (int id in ManagerBase<DataHub>.Instance.monsterDataDic.Keys)
            Grow(() => AtEveryHardCode(1, () => ManagerBase<MonsterManager>.Instance.CreateEnemey(1, id)), res.prefabsDic_Enemy[id]);
        // Each try's player is taken away again: the sortie places its own.
        Grow(() =>
        {
            CurrentDataHub hub = ManagerBase<CurrentDataHub>.Instance;
            try { hub.CreatePlayer(Vector3.zero); }
            finally
            {
                if (hub.nowChara != null) UnityEngine.Object.Destroy(hub.nowChara);
                hub.nowChara = null;
            }
        }, res.prefabs_Chara);
    }

    /// <summary>
    /// A peopled sortie on stage <paramref name="hardCode"/> as the player plays it: the windows
    /// closed, <paramref name="inCamp"/> done before the field is built, the field built, the
    /// battle on as entering the save turns it on (GameReStart, a step OpenSlot leaves out), and
    /// the start's black screen passed.
    /// </summary>
    protected CurrentDataHub InPlay(int hardCode, Action inCamp = null)
    {
        StartSortie(hardCode, true);
        WindowsClosed();
        inCamp?.Invoke();
        EngineLoop.Run(WorldFrames);
        ManagerBase<GameManager>.Instance.ChangeBattle(true);
        while (ManagerBase<GameManager>.Instance.blackTime > 0) EngineLoop.Frame();
        return ManagerBase<CurrentDataHub>.Instance;
    }
}
