using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Refitting a gun with parts from the depots, weapon skins, and the beauty app of the base
/// computer, on the bags and skins a loaded save builds.
/// </summary>
public class RefitTests : SceneTest
{
    /// <summary>A list entry prefab: an image button with its info hover and script, child 0 its icon, child 1 its label.</summary>
    private static GameObject Entry<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        go.AddComponent<EXMessageShow>();
        go.AddComponent<T>();
        for (int i = 0; i < 2; i++)
        {
            var child = new GameObject(name + "." + i);
            child.AddComponent<Image>();
            child.AddComponent<Text>();
            child.transform.SetParent(go.transform);
        }
        return go;
    }

    /// <summary>A list's fixed first entry, as the scene holds it, with the script the grown node lacks.</summary>
    private static void FirstEntry<T>(Transform list) where T : Component
    {
        if (list.GetChild(0).GetComponent<T>() == null) list.GetChild(0).gameObject.AddComponent<T>();
    }

    private static Transform Child(Component c, params int[] path) => path.Aggregate(c.transform, (t, i) => t.GetChild(i));

    /// <summary>The refit window's entry for part <paramref name="id"/> in the list its slot button opened.</summary>
    private static Button Part(RefitControl refit, int id)
    {
        Transform list = Child(refit, 0, 2, 0, 0, 0, 0);
        return Enumerable.Range(1, list.childCount - 1).Select(list.GetChild).Single(t => t.GetComponent<EXMessageShow>().myID == id).GetComponent<Button>();
    }

    [Fact]
    public void APartPutOnTheGunIsTakenFromTheDepotAndTakenOffGoesBackToTheBag()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        hub.GetNewBagGoods(hub.myBag, 1000);
        hub.GetNewBagGoods(hub.depotA_Bag, 2000);
        CurrentItemData pistol = hub.myBag[0];
        GameObject partPrefab = Entry<PartsButton>("partsButton");
        ManagerBase<ResourcesHub>.Instance.prefabs_parts = partPrefab;

        // The bag menu's refit button opens the window on the gun; slot A's button lists its parts.
        RefitControl refit = Grow<RefitControl>(r =>
        {
            r.BeOpened(pistol);
            FirstEntry<PartsButton>(Child(r, 0, 2, 0, 0, 0, 0));
            Child(r, 0, 0, 3, 0).GetComponent<Button>().onClick.Invoke();
            Part(r, 2000).onClick.Invoke();
        }, partPrefab);
        Assert.True(Part(refit, 2000).interactable);
        Assert.False(Part(refit, 2001).interactable); // not owned
        Button confirm = Child(refit, 0, 0, 4).GetComponent<Button>();
        confirm.onClick.Invoke();

        Assert.Equal(2000, pistol.partsA);
        Assert.Equal(0, hub.CheckAllDepotHaveSomeThing(2000));

        // Opened again, slot A's clear button takes the part off.
        refit.BeOpened(pistol);
        Child(refit, 0, 0, 5, 0).GetComponent<Button>().onClick.Invoke();
        confirm.onClick.Invoke();

        Assert.Equal(0, pistol.partsA);
        Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, 2000));
    }

    [Fact]
    public void TheSkinWindowListsOnlyTheGunsOwnedSkinsAndChoosingOneSetsIt()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        hub.GetNewBagGoods(hub.myBag, 1000);
        CurrentItemData pistol = hub.myBag[0];
        hub.GetWeaponSkin(121000);
        hub.GetWeaponSkin(131001); // another gun's
        GameObject skinPrefab = Entry<SkinButton>("WeaponSkinButton");
        ManagerBase<ResourcesHub>.Instance.prefabs_skinWeapon = skinPrefab;

        // The bag menu's skin button opens the window on the gun in mode 0.
        SkinControl window = Grow<SkinControl>(s =>
        {
            FirstEntry<SkinButton>(Child(s, 0, 0, 0, 0, 0, 0));
            s.BeOpened(pistol, 0);
        }, skinPrefab);
        Transform list = Child(window, 0, 0, 0, 0, 0, 0);

        Assert.Equal(2, list.childCount);
        Assert.Equal(121000, list.GetChild(1).GetComponent<EXMessageShow>().myID);
        list.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Assert.Equal(121000000, pistol.skin);
    }

    [Fact]
    public void TheBeautyAppSavesTheChosenCapFaceAndBodyAndRefusesAnUnownedOne()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        foreach (int skin in new[] { 920001, 940002, 960003 }) hub.GetCharaSkin(skin);
        // The player at the base, whose look the app refreshes: bone, sight, weapon light, night vision, weapon.
        var player = new GameObject("PMC") { tag = "Player" };
        player.SetActive(false);
        for (int i = 0; i < 5; i++) new GameObject("PMC." + i).AddComponent<UnityEngine.Rendering.Universal.Light2D>().transform.SetParent(player.transform);
        player.transform.GetChild(4).gameObject.AddComponent<WeaponControl>().gameObject.AddComponent<LineRenderer>();
        player.AddComponent<CharaControl>();
        player.SetActive(true);
        hub.nowChara = player;

        // The desk's beauty app; each slot button opens the 28-cell list of its kind.
        static Transform App(Transform desk) => Child(desk, 1, 6, 3);
        Transform desk = OpenPC(d =>
        {
            Child(d, 0, 6).GetComponent<Button>().onClick.Invoke();
            foreach (int slot in new[] { 2, 4, 6 }) App(d).GetChild(slot).GetComponent<Button>().onClick.Invoke();
            App(d).GetChild(9).GetComponent<Button>().onClick.Invoke();
        }, player).parent;
        Transform cells = App(desk).GetChild(11).GetChild(0).GetChild(0);
        Child(desk, 0, 6).GetComponent<Button>().onClick.Invoke();
        foreach (var (slot, cell) in new[] { (2, 1), (4, 2), (6, 3) })
        {
            App(desk).GetChild(slot).GetComponent<Button>().onClick.Invoke();
            Assert.False(cells.GetChild(0).GetComponent<Button>().interactable); // not owned
            Assert.True(cells.GetChild(cell).GetComponent<Button>().interactable);
            cells.GetChild(cell).GetComponent<Button>().onClick.Invoke();
        }
        App(desk).GetChild(9).GetComponent<Button>().onClick.Invoke();

        Restart();
        hub = OpenSlot(0);
        Assert.Equal(920001, hub.charaSkinNowDic[1]);
        Assert.Equal(940002, hub.charaSkinNowDic[3]);
        Assert.Equal(960003, hub.charaSkinNowDic[5]);
    }
}
