using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The steered drone 3158 on a peopled sortie: set down from a quick slot, flown with the movement
/// keys, and signing the minimap with a right click.
/// </summary>
public class DroneTests : SortieTest
{
    /// <summary>A window the player's frames ask about, grown with its panel (child 0) closed, as the scene starts it.</summary>
    private static T Closed<T>() where T : ManagerBase<T>
    {
        Object.Destroy(ManagerBase<T>.Instance.gameObject);
        return Grow<T>(w => w.transform.GetChild(0).gameObject.SetActive(false));
    }

    private static void Key(KeyCode key, int frames = 1)
    {
        Input.Press(key);
        EngineLoop.Run(frames);
        Input.Release(key);
        EngineLoop.Run(1);
    }

    [Fact]
    public void ADroneFromAQuickSlotIsSteeredAndSignsTheMinimap()
    {
        TerrainManager terrain = StartSortie(2, peopled: true);
        CurrentDataHub hub = ManagerBase<CurrentDataHub>.Instance;
        ResourcesHub res = ManagerBase<ResourcesHub>.Instance;
        // The drone's prefab: its body as child 0, its sound, its id as the inspector sets it.
        GameObject drone = res.prefabsDic_Enemy[3158] = Prefab<UAVControl>("3158", 1);
        drone.AddComponent<AudioSource>();
        drone.GetComponent<UAVControl>().myID = 3158;
        hub.equipmentBag[9] = hub.CreateNewItem(3158); // quick slot 4
        // As the menu's EnterGame and GameReStart leave the game: the menu hidden, in battle, the
        // windows closed, the order menu (a Text) off, the HUD built as far as the quick bar.
        ManagerBase<MenuMessage>.Instance.gameObject.SetActive(false);
        ManagerBase<GameManager>.Instance.ChangeBattle(true);
        Object.Destroy(ManagerBase<OrderControl>.Instance.gameObject);
        Grow<OrderControl>(o => o.gameObject.AddComponent<Text>().enabled = false, _ => { });
        Object.Destroy(ManagerBase<BattleMessage>.Instance.gameObject);
        Grow<BattleMessage>(b => { b.ShowAmmo(); b.RefreshShotCut(); });
        Closed<OverShowControl>(); Closed<SettingManager>(); Closed<HandBook>(); Closed<PCManager>();
        Closed<RefitControl>(); Closed<SkinControl>(); Closed<MissionControl>(); Closed<TalkSystem>();
        MiniMapNew map = Closed<MiniMapNew>();
        Transform panel = map.transform.GetChild(0);
        panel.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 300);
        EngineLoop.Run(WorldFrames);
        GameObject player = hub.nowChara;
        // Populate's spawns each left a player behind; only the sortie's one stays, its body grown
        // as its frames ask.
        var objects = (List<GameObject>)typeof(EngineLoop).GetField("objects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        foreach (var left in objects.Where(o => o.name == player.name && o != player).ToList()) left.SetActive(false);
        Grow(() => EngineLoop.Run(1), player);
        // BattleStart's black screen passes.
        EngineLoop.Run(ManagerBase<GameManager>.Instance.blackTime + 1);
        Vector3 standing = player.transform.position;
        int seen = EngineLoop.Errors.Count;

        // Key 4 takes quick slot 4 (0.25 s, then the weapon change time); a click there sets the
        // drone down where the player stands.
        Key(KeyCode.Alpha4, 20);
        Key(KeyCode.Mouse0);
        Assert.Equal(4, hub.nowChoice);
        Assert.NotNull(hub.nowUAV);
        Assert.Equal(3158, hub.nowUAV.GetComponent<UAVControl>().myID);
        Assert.Equal(standing, hub.nowUAV.transform.position);
        Assert.NotEqual(3158, hub.equipmentBag[9].modelID);

        // X hands the keys to the drone: W flies it up while the player stays.
        Key(KeyCode.X);
        Assert.True(hub.isUAVControl);
        Key(KeyCode.W, 50);
        Vector3 flown = hub.nowUAV.transform.position;
        Assert.Equal(standing.x, flown.x);
        Assert.True(flown.y > standing.y + 1);
        Assert.Equal(standing, player.transform.position);

        // A right click signs the map where the drone is; M opens the map with a sign for each
        // building group and the drone's sign, the 300 by 300 world scaled to the 600 by 300 panel.
        Key(KeyCode.Mouse1);
        Assert.Equal(flown, terrain.signPos);
        Key(KeyCode.M);
        Assert.True(map.CheckOpen());
        static string Sign(string name, Vector3 p) => name + " " + Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y);
        Assert.Equal(map.mapDataDic.Keys.Select(p => Sign("buildingSigh_Pooled", new Vector3(p.x * 2 - 300, p.y - 150)))
                .Append(Sign("sign_Pooled", new Vector3(flown.x * 2 - 300, flown.y - 150))).OrderBy(n => n),
            Enumerable.Range(0, panel.childCount).Select(i => panel.GetChild(i)).Select(t => Sign(t.name, t.localPosition)).OrderBy(n => n));
        Assert.DoesNotContain(EngineLoop.Errors.Skip(seen), e => e.where.StartsWith("UAVControl") || e.where.StartsWith("MiniMapNew"));
    }
}
