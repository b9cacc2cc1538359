using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The sortie's world: BattleStart as the stage window calls it, the field map it builds, paths
/// over it, the battle timers, and the pool, minimap, frame counter and bag slots it leans on.
/// The stand-in's Random is not seeded, so the world tests assert what holds for any world.
/// </summary>
public class WorldTests : SortieTest
{
    private static List<BuildingGroupControl> Buildings(TerrainManager terrain) =>
        Enumerable.Range(0, terrain.transform.childCount).Select(i => terrain.transform.GetChild(i).GetComponent<BuildingGroupControl>())
            .Where(b => b != null).ToList();

    private static Vector3Int Cell(Component c) => new Vector3Int(Mathf.RoundToInt(c.transform.position.x), Mathf.RoundToInt(c.transform.position.y), 0);

    /// <summary>
    /// The corner of a building with nothing else blocked within two cells of it; its wall runs
    /// along row 5 (703 and 708 shift their walls).
    /// </summary>
    private static Vector3Int ClearBuilding(TerrainManager terrain, HashSet<Vector3Int> obstacles) =>
        Buildings(terrain).Where(b => b.myID != 703 && b.myID != 708).Select(Cell)
            .First(c => obstacles.Count(o => o.x >= c.x - 2 && o.x < c.x + 12 && o.y >= c.y - 2 && o.y < c.y + 12) == 8);

    private static Tilemap Layer(TerrainManager terrain, int i) => terrain.transform.GetChild(0).GetChild(i).GetComponent<Tilemap>();

    [Fact]
    public void BattleStartBuildsTheFieldMapAndLaysTilesAroundTheCamera()
    {
        TerrainManager terrain = StartSortie(2);
        // With the camp's character still there, no tiles are streamed before the map is built.
        ManagerBase<CurrentDataHub>.Instance.nowChara = new GameObject("Player");
        EngineLoop.Run(WorldFrames);
        Assert.DoesNotContain(EngineLoop.Errors, e => e.where == "TerrainManager.Update");

        Assert.True(terrain.GetCombatState());
        Assert.True(terrain.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(terrain.transform.GetChild(1).gameObject.activeSelf);
        // Buildings stand on the map, each on the minimap, and each wall cell blocks the way
        // (703 and 708 shift their walls, so they are left out here).
        List<BuildingGroupControl> buildings = Buildings(terrain);
        Assert.NotEmpty(buildings);
        Assert.Equal(buildings.Count, ManagerBase<MiniMapNew>.Instance.mapDataDic.Count);
        Assert.Equal(terrain.mapObsDic.Count, terrain.mapObsDic.Distinct().Count());
        foreach (var b in buildings.Where(b => b.myID != 703 && b.myID != 708))
            for (int x = 1; x < 9; x++) Assert.Contains(Cell(b) + new Vector3Int(x, 5, 0), terrain.mapObsDic);

        // Opened, the minimap puts a building sign on its panel for each group and one for the
        // sign, the 300 by 300 world scaled to the panel's 600 by 300 about its centre; closed, it
        // takes them back.
        MiniMapNew map = ManagerBase<MiniMapNew>.Instance;
        var panel = new GameObject("Panel");
        panel.transform.SetParent(map.transform);
        panel.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 300);
        map.SignPos(new Vector3(60, 240, 0));
        map.BeOpened();
        static string Sign(string name, Vector3 p) => name + " " + Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y);
        Assert.Equal(map.mapDataDic.Keys.Select(p => Sign("buildingSigh_Pooled", new Vector3(p.x * 2 - 300, p.y - 150))).Append("sign_Pooled -180,90").OrderBy(n => n),
            Enumerable.Range(0, panel.transform.childCount).Select(i => panel.transform.GetChild(i)).Select(t => Sign(t.name, t.localPosition)).OrderBy(n => n));
        map.BeClosed();
        Assert.Equal(0, panel.transform.childCount);

        // With a character on the map, each frame lays the tiles in sight of the camera, 8 cells
        // to the left and 5 down (the far column and row are cleared again by the same call, as
        // its comments say); the crossing at (150,150) is road on the floor layer.
        camera.transform.position = new Vector3(150.5f, 150.5f, -10);
        EngineLoop.Run(1);
        for (int x = 142; x < 158; x++)
            for (int y = 145; y < 155; y++) Assert.NotNull(Layer(terrain, 0).GetTile(new Vector3Int(x, y, 0)));
        Assert.NotNull(Layer(terrain, 1).GetTile(new Vector3Int(150, 150, 0)));
        Assert.Null(Layer(terrain, 0).GetTile(new Vector3Int(170, 150, 0)));

        // Moving on lays the cells that come into sight and takes up those left behind.
        camera.transform.position = new Vector3(155.5f, 150.5f, -10);
        EngineLoop.Run(1);
        Assert.NotNull(Layer(terrain, 0).GetTile(new Vector3Int(162, 150, 0)));
        Assert.Null(Layer(terrain, 0).GetTile(new Vector3Int(142, 150, 0)));
    }

    [Fact]
    public void FindWayLeadsAroundABuildingWall()
    {
        TerrainManager terrain = StartSortie(2);
        // A way asked for in the wait before the map is built (as the pet's) builds no lasting grid.
        terrain.FindWay(Vector3.zero, Vector3.zero, 1);
        EngineLoop.Run(WorldFrames);
        var obstacles = new HashSet<Vector3Int>(terrain.mapObsDic);
        Vector3Int corner = ClearBuilding(terrain, obstacles);
        Vector3Int start = corner + new Vector3Int(4, 2, 0), end = corner + new Vector3Int(4, 8, 0);

        List<Node> way = terrain.FindWay(start + new Vector3(0.5f, 0.5f), end + new Vector3(0.5f, 0.5f), 2000);

        Assert.NotNull(way);
        Assert.Equal(end, new Vector3Int(way.Last().x, way.Last().y, 0));
        var cells = new[] { start }.Concat(way.Select(n => new Vector3Int(n.x, n.y, 0))).ToList();
        for (int i = 1; i < cells.Count; i++)
        {
            Vector3Int from = cells[i - 1], to = cells[i];
            Assert.DoesNotContain(to, obstacles);
            Assert.Equal(1, Math.Max(Math.Abs(to.x - from.x), Math.Abs(to.y - from.y)));
            // A diagonal step never cuts past a blocked corner.
            Assert.DoesNotContain(new Vector3Int(to.x, from.y, 0), obstacles);
            Assert.DoesNotContain(new Vector3Int(from.x, to.y, 0), obstacles);
        }
    }

    [Fact]
    public void FindWayGivesNoWayToABlockedOrOutsideCellOrBeyondItsSearch()
    {
        TerrainManager terrain = StartSortie(2);
        EngineLoop.Run(WorldFrames);
        var obstacles = new HashSet<Vector3Int>(terrain.mapObsDic);
        Vector3Int corner = ClearBuilding(terrain, obstacles);
        Vector3 start = corner + new Vector3(4.5f, 2.5f), end = corner + new Vector3(4.5f, 8.5f);

        Assert.Null(terrain.FindWay(start, corner + new Vector3(4.5f, 5.5f), 2000));
        Assert.Null(terrain.FindWay(start, new Vector3(-3f, 150f), 2000));
        // The way around the wall takes at least 8 steps, each searched before the end is reached.
        Assert.Null(terrain.FindWay(start, end, 5));
        Assert.NotNull(terrain.FindWay(start, end, 2000));
    }

    [Fact]
    public void TheStageClockRunsWithTheFramesAndTheEscapeEndsTheSortie()
    {
        TerrainManager terrain = StartSortie(2);
        int escapes = ManagerBase<DataHub>.Instance.recordDataDic[27];

        // 50 stage time is spent each 51 steps; no assault comes before half of the 60000.
        EngineLoop.Run(110);
        Assert.Equal(110, terrain.GetCombatTime());
        Assert.Equal(60000 - 2 * 50, terrain.GetStageTime());
        Assert.Equal(-1, terrain.CheckAssaultTime());

        // The escape point has counted escapeTime down: the next step ends the sortie, and 1.6 s
        // later the field's buildings are gone and the camp is shown.
        terrain.escapeTime = 0;
        EngineLoop.Run(1);
        Assert.False(terrain.GetCombatState());
        Assert.Equal(111, terrain.GetCombatTime());
        Assert.Equal(escapes + 1, ManagerBase<DataHub>.Instance.recordDataDic[27]);
        EngineLoop.Run(90);
        Assert.Equal(111, terrain.GetCombatTime());
        Assert.Empty(Buildings(terrain));
        Assert.False(terrain.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(terrain.transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void ARecycledObjectIsHandedOutAgainByTheNextInstantiate()
    {
        var prefab = new GameObject("Bullet");
        prefab.SetActive(false);
        ObjectPoolManager pool = ManagerBase<ObjectPoolManager>.Instance;

        // Get is the name the mini game's spawns use (as SimpleObjectPool), InstantiateGameObject
        // the name of the rest of the game.
        GameObject first = pool.Get(prefab);
        pool.RecycleGameObject(first);
        Assert.False(first.activeSelf);
        GameObject again = pool.InstantiateGameObject(prefab);

        Assert.Same(first, again);
        Assert.True(again.activeSelf);
    }

    [Fact]
    public void RecycleTakesBackOnlyObjectsInUseAndEachOnce()
    {
        var prefab = new GameObject("Bullet");
        prefab.SetActive(false);
        ObjectPoolManager pool = ManagerBase<ObjectPoolManager>.Instance;
        GameObject used = pool.InstantiateGameObject(prefab);
        var stranger = new GameObject("Bullet_Pooled");

        pool.RecycleGameObject(used);
        pool.RecycleGameObject(used);
        pool.RecycleGameObject(stranger);

        Assert.True(stranger.activeSelf);
        GameObject a = pool.InstantiateGameObject(prefab), b = pool.InstantiateGameObject(prefab);
        Assert.Same(used, a);
        Assert.NotSame(used, b);
        Assert.NotSame(stranger, b);
    }

    [Fact]
    public void SignsStayOnTheMinimapUntilCleared()
    {
        TerrainManager terrain = CreateTerrain();
        MiniMapNew map = ManagerBase<MiniMapNew>.Instance;

        map.SignPos(new Vector3(40, 60, 0));
        map.SignPos(new Vector3(120, 30, 0));
        Assert.Equal(new Vector3(120, 30, 0), terrain.signPos);
        Assert.Equal(new[] { new Vector3(40, 60, 0), new Vector3(120, 30, 0) }, map.signPosList);

        map.ClearSignPos();
        Assert.Equal(Vector3.zero, terrain.signPos);
        Assert.Empty(map.signPosList);
    }

    [Fact]
    public void FrameCountsFramesPerSecondEachHalfSecond()
    {
        Frame frame = ManagerBase<Frame>.Instance;

        EngineLoop.Run(20);
        Assert.Equal(0f, frame.GetFPS());
        EngineLoop.Run(10);
        // Each frame of the stand-in is 0.02 s.
        Assert.Equal(50f, frame.GetFPS(), 2);
    }

    [Fact]
    public void PointingAtABagSlotMakesItTheEndOfTheTouch()
    {
        Start();
        var slot = new GameObject("Slot").AddComponent<MouseTouch>();
        slot.myTp = 0;
        slot.myPos = "10";
        MyBagControl bag = ManagerBase<MyBagControl>.Instance;

        slot.OnPointerEnter(null);
        Assert.Equal(0, bag.endArea);
        Assert.Equal(10, bag.endTouchPos);
        // Slot 10 is the second cell of the second row of the 9-wide grid.
        Assert.Equal(new Vector2Int(2, 2), bag.endTouchPosV2);

        slot.OnPointerExit(null);
        Assert.Equal(-1, bag.endArea);
        Assert.Equal(-1, bag.endTouchPos);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void EachStageChosenWithItsKeyIsPeopledAndPlacesThePlayer(int hardCode)
    {
        TerrainManager terrain = StartSortie(hardCode, true);
        EngineLoop.Run(WorldFrames);

        Assert.Equal(hardCode, terrain.hardCode);
        Assert.DoesNotContain(CurrentDataHub.Instance.myBag.Values, d => d.modelID >= 4554 && d.modelID <= 4557 || d.modelID == 4679);
        Assert.True(ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount >= 50);
        GameObject player = ManagerBase<CurrentDataHub>.Instance.nowChara;
        Assert.NotNull(player);
        Assert.Contains(player.transform.position, new[] { new Vector3(50, 150), new Vector3(250, 150), new Vector3(150, 50), new Vector3(150, 250) });
    }
}
