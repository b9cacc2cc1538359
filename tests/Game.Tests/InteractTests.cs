using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// What the player uses in the world: doors and their keys, the gift NPCs, and the pet fed at the
/// pet house that follows the player and loots.
/// </summary>
public class InteractTests : SortieTest
{
    /// <summary>
    /// A sortie on stage 1 played, <paramref name="inCamp"/> done before the field is built; the
    /// player's body gets the collider it touches with.
    /// </summary>
    private Collider2D InSortie(Action inCamp = null) =>
        InPlay(1, inCamp).nowChara.AddComponent<CapsuleCollider2D>();

    /// <summary>The player stands in the building's trigger and presses the use key.</summary>
    private static void Use(BuildingControl building, Collider2D player)
    {
        Send(building, "OnTriggerStay2D", player);
        int seen = EngineLoop.Errors.Count;
        Key(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("FIN"));
        Assert.DoesNotContain(EngineLoop.Errors.Skip(seen), e => e.where == "GameManager.Update");
    }

    [Fact]
    public void ALockedDoorTakesOnlyItsKeyWhichIsUsedUpAndCountedThenOpens()
    {
        Collider2D player = InSortie();
        CurrentDataHub hub = ManagerBase<CurrentDataHub>.Instance;
        Dictionary<int, int> records = ManagerBase<DataHub>.Instance.recordDataDic;
        int unlocks = records[30];
        BuildingControl door = Building(1, 7004);
        door.transform.position = player.transform.position + Vector3.right;
        UnityEngine.UI.Text message = Message<SystemMessageShow>();

        // Without a key it stays locked and says it needs one; with the key of doors 7000 and
        // 7002 too.
        Use(door, player);
        Assert.Equal(ManagerBase<TextManager>.Instance.GetTextByTalk(7), message.text);
        hub.GetNewBagGoods(hub.myBag, 4035);
        Use(door, player);
        Assert.Equal(1, door.lootCount);
        Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, 4035));
        Assert.Equal(unlocks, records[30]);

        // Its key unlocks it and is used up; the next use opens it.
        hub.GetNewBagGoods(hub.myBag, 4036);
        Use(door, player);
        Assert.Equal(0, door.lootCount);
        Assert.Equal(0, hub.CheckBagItemCount(hub.myBag, 4036));
        Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, 4035));
        Assert.Equal(unlocks + 1, records[30]);
        Assert.True(door.GetComponent<BoxCollider2D>().enabled);
        Use(door, player);
        Assert.False(door.GetComponent<BoxCollider2D>().enabled);
        Assert.False(door.GetComponent<CapsuleCollider2D>().enabled);
        Assert.Same(ManagerBase<ResourcesHub>.Instance.imageDic[7005], door.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void GoodsTouchedDuringAChestSearchHoldItUpAndItFinishesOnceTheChestIsTouchedAgain()
    {
        Collider2D player = InSortie();
        CurrentDataHub hub = ManagerBase<CurrentDataHub>.Instance;
        GameManager gm = ManagerBase<GameManager>.Instance;
        ResourcesHub res = ManagerBase<ResourcesHub>.Instance;
        res.prefabs_DropItem = Prefab<DropItem>("dropitem", 1);
        res.prefabs_DropItem.tag = "DropItem";
        // A chest beside the player, 100 ticks to search; the use key starts the search.
        BuildingControl chest = Building(2, 399, 1);
        chest.ReSetData();
        chest.lootMaxTime = 100;
        chest.transform.position = player.transform.position + Vector3.right;
        Use(chest, player);
        EngineLoop.Run(10);
        int searched = gm.CheckLoot();
        Assert.InRange(searched, 2, 99);

        // Goods an enemy drops roll out at the player's feet and the player touches them, nearer
        // than the chest: the search holds, and no tick fails.
        GameObject goods = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(res.prefabs_DropItem);
        goods.transform.position = player.transform.position;
        goods.GetComponent<DropItem>().ResetData(hub.CreateNewItem(4057));
        Send(goods.GetComponent<DropItem>(), "OnTriggerStay2D", player);
        Assert.Same(goods, gm.GetNowTouch());
        int seen = EngineLoop.Errors.Count;
        EngineLoop.Run(150);
        Assert.DoesNotContain(EngineLoop.Errors.Skip(seen), e => e.where == "GameManager.FixedUpdate");
        Assert.Equal(searched, gm.CheckLoot());
        Assert.Equal(1, chest.lootCount);

        // The goods roll out of reach: the chest is touched again and its search runs to the end
        // and fills it (the bag window it then opens is grown here only as far as closing).
        Send(goods.GetComponent<DropItem>(), "OnTriggerExit2D", player);
        Assert.Same(chest.gameObject, gm.GetNowTouch());
        EngineLoop.Run(100);
        Assert.Equal(0, chest.lootCount);
        Assert.Equal(117, chest.myBag.Count);
    }

    /// <summary>The goods of the drops the pool has out.</summary>
    private static int[] Drops() => InUse<DropItem>().Select(d => d.myDT.modelID).OrderBy(id => id).ToArray();

    [Fact]
    public void EachGiftNpcDropsItsGoodsOnceAYear()
    {
        LoadSave();
        WindowsClosed();
        ManagerBase<ResourcesHub>.Instance.prefabs_DropItem = Prefab<DropItem>("dropitem", 1);
        Message<TalkMessageControl>();
        var gifts = new[]
        {
            (type: 28, goods: new[] { 4056, 4056, 4056, 4056, 4056, 4060 }),
            (type: 31, goods: new[] { 4056, 4056, 4056, 4056, 4056, 4060 }),
            (type: 32, goods: new[] { 4752, 4752, 4753, 4765 }),
        };
        var dropped = new List<int>();
        foreach (var (type, goods) in gifts)
        {
            BuildingControl npc = Building(type, 0);
            npc.Interplay();
            dropped.AddRange(goods);
            Assert.Equal(dropped.OrderBy(id => id), Drops());
            // The same year, a second use drops nothing.
            npc.Interplay();
            Assert.Equal(dropped.Count, Drops().Length);
        }
    }

    [Fact]
    public void AFedPetFollowsThePlayerAndInSearchModeLootsTheChestItFinds()
    {
        CurrentDataHub hub = null;
        BuildingControl house = null;
        InSortie(() =>
        {
            // The pet's body (child 0 animated, child 1 downed) and its search pulse.
            hub = ManagerBase<CurrentDataHub>.Instance;
            ResourcesHub res = ManagerBase<ResourcesHub>.Instance;
            GameObject body = res.prefabsDic_Chara[hub.petID] = Prefab<UnityEngine.Rendering.Universal.Light2D>("900", 2);
            body.transform.GetChild(0).gameObject.AddComponent<Animator>();
            body.AddComponent<PetControl>();
            res.prefabs_petSearch = Prefab<CircleCollider2D>("petSearch");
            res.prefabs_petSearch.AddComponent<PetSearch>();

            // At the pet house of a save whose pet is unlocked, the feed button with the food
            // spawns the pet; pressed again without food it feeds nothing.
            hub.petUnlock = true;
            // The pet house: child 0 the house, child 1 the bowl.
            house = Building(15, -12);
            for (int i = 0; i < 2; i++) new GameObject("house." + i).AddComponent<SpriteRenderer>().transform.SetParent(house.transform);
            static UnityEngine.UI.Button Feed(NPCControl n) => n.transform.GetChild(4).GetChild(0).GetChild(3).GetChild(3).GetComponent<UnityEngine.UI.Button>();
            NPCControl npc = Grow<NPCControl>(n =>
            {
                house.Interplay();
                int food = hub.CheckAllDepotHaveSomeThing(4572);
                if (food < hub.petHouseLV + 1) hub.GetNewBagGoods(hub.myBag, 4572, hub.petHouseLV + 1 - food);
                Feed(n).onClick.Invoke();
            });
            GameObject fed = hub.nowPet;
            Assert.NotNull(fed);
            Assert.True(hub.petFood);
            Assert.Equal(0, hub.CheckAllDepotHaveSomeThing(4572));
            Feed(npc).onClick.Invoke();
            Assert.Same(fed, hub.nowPet);
            npc.transform.GetChild(4).GetChild(2).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        });
        // The bowl shows full, and the pet has come out to the field with the player.
        Assert.Same(ManagerBase<ResourcesHub>.Instance.imageDic[95], house.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite);
        PetControl pet = hub.nowPet.GetComponent<PetControl>();
        Transform you = hub.nowChara.transform;
        Assert.Equal(you.position, pet.transform.position);

        // The player moves on four cells and the pet follows.
        you.position += new Vector3(4, 0, 0);
        EngineLoop.Run(150);
        Assert.True(Vector2.Distance(pet.transform.position, you.position) < 1, "pet at " + pet.transform.position + ", player at " + you.position);

        // The order menu (Z) then 4 sets search mode; the next pulse passes a searched chest by
        // and hands the pet the unsearched one, which the pet goes to and loots.
        Key(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ZCOM"));
        Key(KeyCode.Alpha4);
        Assert.Equal(3, pet.actionMode);
        BuildingControl searched = Building(2, 399, 0), chest = Building(2, 399, 1);
        foreach (BuildingControl c in new[] { searched, chest }) c.ReSetData(); // as their building group spawns them
        searched.transform.position = you.position + new Vector3(0, 3, 0);
        chest.transform.position = you.position + new Vector3(3, 0, 0);
        EngineLoop.Run(60);
        PetSearch pulse = InUse<PetSearch>().Single();
        Send(pulse, "OnTriggerEnter2D", searched.GetComponent<Collider2D>());
        Assert.Single(InUse<PetSearch>());
        Send(pulse, "OnTriggerEnter2D", chest.GetComponent<Collider2D>());
        for (int i = 0; i < 600 && chest.lootCount > 0; i++)
        {
            if (Vector2.Distance(pet.transform.position, chest.transform.position) < 1) Send(pet, "OnTriggerStay2D", chest.GetComponent<Collider2D>());
            EngineLoop.Frame();
        }
        Assert.Equal(0, chest.lootCount);
        Assert.True(chest.isPetSearch);
        Assert.Equal(117, chest.myBag.Count);
    }
}
