using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The steered drone 3158 on a peopled sortie: set down from a quick slot, flown with the movement
/// keys, and signing the minimap with a right click.
/// </summary>
public class DroneTests : SortieTest
{
    [Fact]
    public void ADroneFromAQuickSlotIsSteeredAndSignsTheMinimap()
    {
        MiniMapNew map = null;
        CurrentDataHub hub = InPlay(2, () =>
        {
            ResourcesHub res = ManagerBase<ResourcesHub>.Instance;
            // The drone's prefab: its body as child 0, its sound, its id as the inspector sets it.
            GameObject drone = res.prefabsDic_Enemy[3158] = Prefab<UAVControl>("3158", 1);
            drone.AddComponent<AudioSource>();
            drone.GetComponent<UAVControl>().myID = 3158;
            ManagerBase<CurrentDataHub>.Instance.equipmentBag[9] = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(3158); // quick slot 4
            Hud();
            // The map's window, closed, its panel 600 by 300.
            Object.Destroy(ManagerBase<MiniMapNew>.Instance.gameObject);
            map = Grow<MiniMapNew>(w => w.transform.GetChild(0).gameObject.SetActive(false));
            map.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(600, 300);
        });
        TerrainManager terrain = ManagerBase<TerrainManager>.Instance;
        Transform panel = map.transform.GetChild(0);
        GameObject player = hub.nowChara;
        // The player's body grown as its frames ask.
        Grow(() => EngineLoop.Run(1), player);
        Vector3 standing = player.transform.position;
        int seen = EngineLoop.Errors.Count;

        // Key 4 takes quick slot 4 (0.25 s, then the weapon change time); a click there sets the
        // drone down where the player stands.
        Key(KeyCode.Alpha4, 20);
        Key(KeyCode.Mouse0, 1);
        Assert.Equal(4, hub.nowChoice);
        Assert.NotNull(hub.nowUAV);
        Assert.Equal(3158, hub.nowUAV.GetComponent<UAVControl>().myID);
        Assert.Equal(standing, hub.nowUAV.transform.position);
        Assert.NotEqual(3158, hub.equipmentBag[9].modelID);

        // X hands the keys to the drone: W flies it up while the player stays.
        Key(KeyCode.X, 1);
        Assert.True(hub.isUAVControl);
        Input.Press(KeyCode.W);
        EngineLoop.Run(50);
        Input.Release(KeyCode.W);
        Vector3 flown = hub.nowUAV.transform.position;
        Assert.Equal(standing.x, flown.x);
        Assert.True(flown.y > standing.y + 1);
        Assert.Equal(standing, player.transform.position);

        // A right click signs the map where the drone is; M opens the map with a sign for each
        // building group and the drone's sign, the 300 by 300 world scaled to the 600 by 300 panel.
        Key(KeyCode.Mouse1, 1);
        Assert.Equal(flown, terrain.signPos);
        Key(KeyCode.M, 1);
        Assert.True(map.CheckOpen());
        static string Sign(string name, Vector3 p) => name + " " + Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y);
        Assert.Equal(map.mapDataDic.Keys.Select(p => Sign("buildingSigh_Pooled", new Vector3(p.x * 2 - 300, p.y - 150)))
                .Append(Sign("sign_Pooled", new Vector3(flown.x * 2 - 300, flown.y - 150))).OrderBy(n => n),
            Enumerable.Range(0, panel.childCount).Select(i => panel.GetChild(i)).Select(t => Sign(t.name, t.localPosition)).OrderBy(n => n));
        Assert.DoesNotContain(EngineLoop.Errors.Skip(seen), e => e.where.StartsWith("UAVControl") || e.where.StartsWith("MiniMapNew"));
    }
}
