using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's weapons in a sortie, through the keys and the mouse: reloading and firing a gun,
/// throwing a grenade from a quick slot, choosing the ammo kind, and an enemy shot to death.
/// </summary>
public class ShootingTests : SortieTest
{
    private static GameObject FX(int id)
    {
        GameObject fx = Prefab<FXControl>(id.ToString());
        fx.GetComponent<FXControl>().myID = id;
        fx.AddComponent<CapsuleCollider2D>();
        return fx;
    }

    /// <summary>A sortie played, with the FX, sound, look, drop and corpse prefabs a shot, a throw and a death take.</summary>
    private CurrentDataHub Sortie() => InPlay(2, () =>
    {
        var res = ResourcesHub.Instance;
        foreach (int fx in new[] { 8000, 8007, 8008, 8009, 8010, 8011, 8012, 8044 }) res.prefabsDic_FX[fx] = FX(fx);
        res.prefabs_sound = Prefab<SoundArea>("sound");
        res.prefabs_look = Prefab<LokEnemy>("lokEnemy");
        res.prefabs_DropItem = Prefab<DropItem>("dropitem", 1);
        res.prefabs_deadBody = Prefab<SpriteRenderer>("deadBody");
    });

    /// <summary>
    /// Runs a job of the player's on a new body from the player's prefab (given the kit first)
    /// where the sortie placed the player, once its first 20 frames have run, growing the prefabs
    /// it takes and the sound groups under the GameManager.
    /// </summary>
    private static void AsPlayer(Action kit, Action job)
    {
        var hub = CurrentDataHub.Instance;
        var res = ResourcesHub.Instance;
        Vector3 at = hub.nowChara.transform.position;
        Grow(() =>
        {
            UnityEngine.Object.Destroy(hub.nowChara);
            hub.nowChara = null;
            kit();
            hub.CreatePlayer(at);
            // A new body's weapon change passes.
            EngineLoop.Run(20);
            try { job(); }
            finally { Input.Release(KeyCode.Mouse0); }
        }, res.prefabsDic_FX.Values.Concat(new[] { res.prefabs_sound, res.prefabs_DropItem, res.prefabs_Chara, GameManager.Instance.gameObject }).ToArray());
    }

    [Fact]
    public void ANew1008LoadedWithRFiresItsTwentyRoundsWhileTheTriggerIsHeld()
    {
        CurrentDataHub hub = Sortie();
        CurrentItemData gun = null;
        int inBag = 0, afterReload = 0, loaded = 0, shots = 0;
        var spent = new List<(int ammo, int durability)>();
        AsPlayer(() =>
        {
            gun = hub.equipmentBag[6] = hub.CreateNewItem(1008);
            hub.GetNewBagGoods(hub.myBag, 4000, 30);
        }, () =>
        {
            inBag = hub.CheckBagItemCount(hub.myBag, 4000);
            Key(KeyCode.R, 150);
            afterReload = hub.CheckBagItemCount(hub.myBag, 4000);
            loaded = gun.nowAmmoCount;
            int before = GameManager.Instance.shootAmmoCount;
            spent.Clear();
            Input.Press(KeyCode.Mouse0);
            for (int f = 0; f < 150; f++)
            {
                EngineLoop.Frame();
                spent.Add((gun.nowAmmoCount, gun.nowDurability));
            }
            Input.Release(KeyCode.Mouse0);
            shots = GameManager.Instance.shootAmmoCount - before;
        });

        // A new gun is 1000 durable, its magazine of 20 filled from the bag; a new save's
        // infection level 3 costs 8 durability a shot.
        Assert.Equal(3, hub.hardCoreDic[4]);
        Assert.Equal(8, DataHub.Instance.GetDuraCostByHard());
        Assert.Equal(20, loaded);
        Assert.Equal(inBag - 20, afterReload);
        Assert.Equal(20, shots);
        Assert.Equal(0, gun.nowAmmoCount);
        Assert.Equal(Enumerable.Range(0, 21).Reverse(), spent.Select(s => s.ammo).Prepend(20).Distinct());
        Assert.All(spent, s => Assert.Equal(1000 - 8 * (20 - s.ammo), s.durability));
    }

    [Fact]
    public void AGrenadeOnAQuickSlotIsThrownWhereTheMouseAims()
    {
        CurrentDataHub hub = Sortie();
        int records = 0;
        Vector3 from = Vector3.zero;
        GameObject grenade = null;
        Action kit = () => hub.equipmentBag[9] = hub.CreateNewItem(3057, 3);
        kit();
        Hud();
        // The night vision the scene keeps as the pool's last child.
        var vision = new GameObject("nightVision");
        vision.SetActive(false);
        var light = new GameObject("light").AddComponent<UnityEngine.Rendering.Universal.Light2D>();
        light.transform.SetParent(vision.transform);
        vision.AddComponent<MouseNightVision>();
        vision.transform.SetParent(GameManager.Instance.pool.transform);
        vision.SetActive(true);
        AsPlayer(kit, () =>
        {
            light.intensity = 0.6f;
            Key(KeyCode.Alpha4, 20);
            records = DataHub.Instance.recordDataDic[9];
            // The mouse on the point 3 right and 4 up of where the throw starts, 0.3 above the feet.
            from = hub.nowChara.transform.position + new Vector3(0, 0.3f, 0);
            Input.mousePosition = camera.GetComponent<Camera>().WorldToScreenPoint(from + new Vector3(3, 4, 0));
            var flying = InUse().ToList();
            Input.Press(KeyCode.Mouse0);
            EngineLoop.Frame();
            Input.Release(KeyCode.Mouse0);
            grenade = InUse().Except(flying).Single(g => g.GetComponent<FXControl>()?.myID == 8044);
        });

        // The switch to the slot closed the night vision.
        Assert.Equal(0, light.intensity);
        Assert.Equal(2, hub.equipmentBag[9].nowStack);
        Assert.Equal(records + 1, DataHub.Instance.recordDataDic[9]);
        Assert.True(Vector2.Distance(new Vector3(0.6f, 0.8f, 0), grenade.transform.up) < 1e-3f);
        Assert.True(Vector2.Distance(from + new Vector3(0.36f, 0.48f, 0), grenade.transform.position) < 1e-3f);
    }

    [Fact]
    public void TheAmmoPickerListsTheGunsAmmoKindsAndLoadsTheOneChosen()
    {
        CurrentDataHub hub = Sortie();
        hub.equipmentBag[6] = hub.CreateNewItem(1008);
        Grow<AmmoManager>(a => a.ChangeAmmoType());
        Transform window = AmmoManager.Instance.transform.GetChild(0);
        CurrentItemData gun = null;
        int[] shown = null;
        int inBag = 0, second = 0;
        AsPlayer(() =>
        {
            gun = hub.equipmentBag[6] = hub.CreateNewItem(1008);
            hub.GetNewBagGoods(hub.myBag, 4000, 30);
            hub.GetNewBagGoods(hub.myBag, 4001, 30);
        }, () =>
        {
            Key(KeyCode.R, 150);
            Key(KeyCode.Y, 1);
            shown = Enumerable.Range(0, 7).Where(i => window.GetChild(i).gameObject.activeSelf)
                .Select(i => ResourcesHub.Instance.imageDic.First(p => p.Value == window.GetChild(i).GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite).Key).ToArray();
            inBag = hub.CheckBagItemCount(hub.myBag, 4000);
            second = hub.CheckBagItemCount(hub.myBag, 4001);
            window.GetChild(1).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
            EngineLoop.Run(150);
        });

        Assert.Equal(new[] { 4000, 4001, 4002, 4003, 4680, 4681 }, shown);
        Assert.False(window.gameObject.activeSelf);
        Assert.Equal(4001, gun.nowAmmoType);
        Assert.Equal(20, gun.nowAmmoCount);
        // The 20 rounds of the first kind went back to the bag, 20 of the second came from it.
        Assert.Equal(inBag + 20, hub.CheckBagItemCount(hub.myBag, 4000));
        Assert.Equal(second - 20, hub.CheckBagItemCount(hub.myBag, 4001));
    }

    [Fact]
    public void AnArmedHumanEnemyShotToDeathCountsTheKillAndDropsItsWeapon()
    {
        CurrentDataHub hub = Sortie();
        var records = DataHub.Instance.recordDataDic;
        int kills = 0, gunKills = 0;
        CharaState enemy = null;
        CurrentItemData weapon = null;
        AsPlayer(() =>
        {
            hub.equipmentBag[6] = hub.CreateNewItem(1008);
            hub.GetNewBagGoods(hub.myBag, 4000, 60);
        }, () =>
        {
            // A human enemy of 700 HP, armed at its spawn, 2 to the right; its body's collider
            // meets each bullet the player fires.
            enemy = MonsterManager.Instance.CreateEnemey(1, 623).GetComponent<CharaState>();
            enemy.gameObject.AddComponent<CapsuleCollider2D>();
            enemy.transform.position = hub.nowChara.transform.position + new Vector3(2, 0, 0);
            weapon = enemy.GetComponent<CharaControl>().GetEnemyWeapon();
            (kills, gunKills) = (records[14], records[7]);
            Input.mousePosition = camera.GetComponent<Camera>().WorldToScreenPoint(enemy.transform.position);
            for (int magazine = 0; magazine < 3 && enemy.IsAlive(); magazine++)
            {
                Key(KeyCode.R, 150);
                Input.Press(KeyCode.Mouse0);
                for (int f = 0; f < 120 && enemy.IsAlive(); f++)
                {
                    var flying = InUse().ToList();
                    EngineLoop.Frame();
                    foreach (GameObject bullet in InUse().Except(flying).Where(g => g.GetComponent<FXControl>()?.myID == 8000).ToList())
                        {
                        Send(bullet.GetComponent<FXControl>(), "OnTriggerEnter2D", enemy);
                        Send(enemy.GetComponent<CharaControl>(), "OnTriggerEnter2D", bullet.transform);
                    }
                }
                Input.Release(KeyCode.Mouse0);
            }
        });

        Assert.False(enemy.IsAlive());
        Assert.Equal(kills + 1, records[14]);
        Assert.Equal(gunKills + 1, records[7]);
        Assert.NotNull(weapon);
        // The weapon it carried lies on the ground.
        Assert.True(InUse<DropItem>().Single(d => d.myDT == weapon).gameObject.activeSelf);
    }
}
