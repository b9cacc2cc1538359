using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Bags, stacks, crafting, building and computer shops, buying and selling at traders, the
/// computer's apps, the express box and quest rewards, on the bags a loaded save builds.
/// </summary>
public class BagTests : SceneTest
{
    [Fact]
    public void NewGoodsTakeTheirGridCellsAndStackUpToMaxStack()
    {
        CurrentDataHub hub = LoadSave();

        Assert.True(hub.GetNewBagGoods(hub.myBag, 4057, 25)); // maxStack 10, 1x1
        Assert.True(hub.GetNewBagGoods(hub.myBag, 5004));     // backpack, 2x2
        Assert.True(hub.GetNewBagGoods(hub.myBag, 1000));     // pistol, 2x1

        Assert.Equal(4057, hub.myBag[0].modelID);
        Assert.Equal(10, hub.myBag[0].nowStack);
        // The backpack is held at its top-left cell; the three others point back to it.
        Assert.Equal(5004, hub.myBag[1].modelID);
        foreach (int cell in new[] { 2, 10, 11 })
        {
            Assert.Equal(1, hub.myBag[cell].modelID);
            Assert.Equal(1, hub.myBag[cell].id);
        }
        Assert.Equal(1000, hub.myBag[3].modelID);
        Assert.Equal(1, hub.myBag[4].modelID);
        Assert.Equal(3, hub.myBag[4].id);
        Assert.Equal(0, hub.myBag[5].modelID);
        Assert.Equal(0, hub.myBag[9].modelID);
    }

    [Fact]
    public void GoodsThatDoNotFitInABagAreRefused()
    {
        CurrentDataHub hub = LoadSave();
        // A 3x3 box: the cells of the 9x13 grid outside it are closed (-1).
        Dictionary<int, CurrentItemData> box = hub.CreateNewItem(4624).exBagDic;

        Assert.True(hub.GetNewBagGoods(box, 5004));
        Assert.False(hub.GetNewBagGoods(box, 5004));
        Assert.True(hub.GetNewBagGoods(box, 1000));

        Assert.Equal(5004, box[0].modelID);
        Assert.Equal(1000, box[18].modelID);
        Assert.Equal(1, box[19].modelID);
        Assert.Equal(-1, box[3].modelID);
        Assert.Equal(0, box[2].modelID);
        Assert.Single(box.Values, d => d.modelID == 5004);
    }

    [Fact]
    public void MovingGoodsFreesTheOldCellsAndCoversTheNewOnes()
    {
        CurrentDataHub hub = LoadSave();
        hub.GetNewBagGoods(hub.myBag, 1000);
        CurrentItemData pistol = hub.myBag[0];

        // As MyBagControl drops a dragged item, here turned upright into depot A.
        hub.TransBagGoods(hub.myBag, 0, hub.depotA_Bag, 20, hub.myBag[0], false, true);

        Assert.Equal(0, hub.myBag[0].modelID);
        Assert.Equal(0, hub.myBag[1].modelID);
        Assert.Same(pistol, hub.depotA_Bag[20]);
        Assert.True(pistol.isRotate);
        Assert.Equal(1, hub.depotA_Bag[29].modelID);
        Assert.Equal(20, hub.depotA_Bag[29].id);
        Assert.Equal(0, hub.depotA_Bag[21].modelID);
    }

    [Theory]
    [InlineData(8, 5, 10, 3)]
    [InlineData(2, 3, 5, 0)]
    public void StackingOntoAStackFillsItAndLeavesTheRestBehind(int onTarget, int dragged, int targetAfter, int rest)
    {
        CurrentDataHub hub = LoadSave();
        hub.GetNewBagGoods(hub.myBag, 4057, onTarget);
        hub.GetNewBagGoods(hub.depotA_Bag, 4057, dragged);

        // As MyBagControl merges a dragged stack: a positive return is written back to the source.
        int left = hub.TransBagGoods(hub.depotA_Bag, 0, hub.myBag, 0, hub.depotA_Bag[0], true);
        if (left > 0)
        {
            hub.depotA_Bag[0].nowStack = left;
        }

        Assert.Equal(rest, left);
        Assert.Equal(targetAfter, hub.myBag[0].nowStack);
        Assert.Equal(rest, hub.CheckBagItemCount(hub.depotA_Bag, 4057));
    }

    [Fact]
    public void ABagCraftedFromABagTakesOverItsContentsAndTheMaterialsComeFromEveryDepotAndOneShortIsRefused()
    {
        CurrentDataHub hub = LoadSave();
        hub.GetNewBagGoods(hub.myBag, 4624);
        hub.GetNewBagGoods(hub.myBag[0].exBagDic, 3005, 2);
        hub.GetNewBagGoods(hub.myBag, 4057, 1);
        hub.GetNewBagGoods(hub.depotA_Bag, 4057, 4);

        // The crafting window lists a tile per craftable item; choosing the 4625 bag's (4624 and
        // four 4057) opens the confirm window, whose button crafts it.
        SoundPrefab();
        GameObject tilePrefab = ManagerBase<ResourcesHub>.Instance.prefabs_obj;
        tilePrefab.AddComponent<Button>();
        static Transform Tile(NPCControl n, int id)
        {
            Transform list = n.transform.GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetChild(0);
            return Enumerable.Range(0, list.childCount).Select(list.GetChild).Single(t => t.GetChild(0).GetComponent<EXMessageShow>().myID == id);
        }
        NPCControl npc = Grow<NPCControl>(n =>
        {
            n.BeOpened_Collect();
            Tile(n, 4625).GetComponent<Button>().onClick.Invoke();
        }, tilePrefab);
        Transform confirm = npc.transform.GetChild(0).GetChild(0).GetChild(2);
        Assert.True(confirm.gameObject.activeSelf);
        confirm.GetChild(0).GetChild(2).GetComponent<Button>().onClick.Invoke();

        CurrentItemData bag = hub.myBag.Values.Single(d => d.modelID == 4625);
        Assert.Equal(0, hub.CheckAllDepotHaveSomeThing(4624));
        Assert.Equal(2, hub.CheckBagItemCount(bag.exBagDic, 3005));
        Assert.Equal(1, hub.CheckAllDepotHaveSomeThing(4057));

        // Another 4624, but one 4057 of four: choosing the bag again opens no confirm window.
        hub.GetNewBagGoods(hub.depotA_Bag, 4624);
        Press(Tile(npc, 4625));
        Assert.False(confirm.gameObject.activeSelf);
        Assert.Equal(1, hub.CheckAllDepotHaveSomeThing(4624));
        Assert.Equal(1, hub.CheckAllDepotHaveSomeThing(4057));
    }

    [Fact]
    public void ShopIsStockedFreshOnEveryReset()
    {
        LoadSave();
        BuildingControl shop = Building(18, -15, 0, 3, 3);

        shop.ReSetData();
        shop.ReSetData();

        var stock = new[] { (0, 3066, 1), (1, 3067, 1), (2, 3067, 5), (9, 3068, 1), (10, 3068, 5), (11, 3069, 1), (18, 3069, 5) };
        foreach (var (cell, model, count) in stock)
        {
            Assert.Equal(model, shop.myBag[cell].modelID);
            Assert.Equal(count, shop.myBag[cell].nowStack);
        }
        Assert.Equal(0, shop.myBag[19].modelID);
        Assert.Equal(-1, shop.myBag[3].modelID);
        Assert.Equal(7, shop.myBag.Values.Count(d => d.modelID > 1));
    }

    [Theory]
    [InlineData(-3, 2, 4554)] // the black market at level 2 sells the key of stage 1
    [InlineData(-4, 0, 4004)]
    [InlineData(-5, 0, 3042)]
    public void TradersStockTheirGoods(int shop, int blackShopLevel, int goods)
    {
        CurrentDataHub hub = LoadSave();
        hub.blackShopID = blackShopLevel;
        BuildingControl trader = Building(18, shop, 0, 9, 13);

        trader.ReSetData();

        Assert.Contains(trader.myBag.Values, d => d.modelID == goods);
    }

    [Fact]
    public void ATraderSellsForGPAndRefusesTooLittleAndASellerPaysGP()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        Message<SystemMessageShow>(); // the line a refusal is written to
        Grow<BattleMessage>(b => b.ShowAmmo());
        BuildingControl trader = Building(8, -5, 0, 9, 13), seller = Building(5, -2, 0, 9, 13);
        trader.ReSetData();
        seller.ReSetData();
        DataHub data = ManagerBase<DataHub>.Instance;
        data.ChangeMyGP(149 - data.CheckMyGP()); // the trader's first goods, a 3042, cost 5 x 30

        // At the trader a goods' cell opens the buy window, whose button buys; at the seller a cell
        // of the bag puts its goods on the counter and the sell button pays half their price.
        void Buy(MyBagControl b)
        {
            trader.Interplay();
            Press(Node(b, 2, 0));
            Press(Node(b, 12, 0, 2));
            b.BeClosed();
        }
        void Sell(MyBagControl b)
        {
            seller.Interplay();
            Press(Node(b, 1, 0));
            Press(Node(b, 10));
            b.BeClosed();
        }
        // The equipment's weapon slots are its last child, child 9, which the bag finds by its
        // count; each slot of the bag carries a MouseTouch.
        MyBagControl bag = Grow<MyBagControl>(b => { Node(b, 0, 9); AddToAll<MouseTouch>(b.transform); }, b =>
        {
            Buy(b);
            Sell(b);
        });
        Assert.Equal(149, data.CheckMyGP());
        Assert.Equal(0, hub.CheckBagItemCount(hub.myBag, 3042));
        Assert.Equal(3042, trader.myBag[0].modelID);

        data.ChangeMyGP(1);
        Buy(bag);
        Assert.Equal(0, data.CheckMyGP());
        Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, 3042));
        Sell(bag);
        Assert.Equal(15, data.CheckMyGP());
        Assert.Equal(0, hub.CheckBagItemCount(hub.myBag, 3042));
    }

    [Fact]
    public void TheComputerListsItsShopGoodsAndPetsAndItsShopSellsIntoTheExpressBox()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        Message<SystemMessageShow>(); // the line a refusal is written to
        hub.AddBP(860 + 26 - 1); // the first goods, 5020, cost 860 BP and 26 for the delivery
        Transform windows = OpenPC(desk =>
        {
            Press(desk.GetChild(0).GetChild(3));
            Press(desk.GetChild(0).GetChild(4));
            Press(desk.GetChild(1).GetChild(3).GetChild(3).GetChild(0).GetChild(7)); // one BP short
        });

        Transform Slot(int window, int i) => windows.GetChild(window).GetChild(3).GetChild(i).GetChild(0).GetChild(0);
        Assert.Equal(new[] { 5020, 5028, 1092, 1093, 1103, 1097, 1098, 1108 }, Enumerable.Range(0, 8).Select(i => Slot(3, i).GetComponent<EXMessageShow>().myID));
        for (int i = 0; i < 3; i++) Assert.Same(ManagerBase<ResourcesHub>.Instance.imageDic[915 + i], Slot(4, i).GetComponent<Image>().sprite);
        Assert.False(Slot(4, 3).gameObject.activeSelf);

        Assert.Equal(885, hub.CheckPC(102));
        Assert.Equal(0, hub.CheckPC(200));
        hub.AddBP(1);
        Press(windows.GetChild(3).GetChild(3).GetChild(0).GetChild(7));
        Assert.Equal(0, hub.CheckPC(102));
        Assert.Equal(5020, hub.CheckPC(200));
    }

    [Fact]
    public void TheComputersAniPayTurnsAGoldCardIntoBPThatABlindBoxRollSpendsOnTheExpressBox()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        Message<SystemMessageShow>(); // the line a refusal is written to
        // AniPay: project 1 (68 BP) paid in mode 1 (one gold card); the blind box rolls ten goods
        // for 20 BP. Both are refused first, with no card and no BP.
        Transform pay = null, box = null;
        OpenPC(desk =>
        {
            Press(desk.GetChild(0).GetChild(1));
            pay = desk.GetChild(1).GetChild(1).GetChild(3);
            Press(pay.GetChild(0).GetChild(0));
            Press(pay.GetChild(1).GetChild(1).GetChild(1));
            Press(pay.GetChild(3));
            Press(desk.GetChild(0).GetChild(2));
            box = desk.GetChild(1).GetChild(2).GetChild(3);
            Press(box.GetChild(1));
        });
        Assert.Equal(0, hub.CheckPC(102));
        Assert.EndsWith(" 0/100", box.GetChild(5).GetComponent<Text>().text);

        hub.GetNewBagGoods(hub.myBag, 4056);
        Press(pay.GetChild(3));
        Assert.Equal(68, hub.CheckPC(102));
        Assert.Equal(0, hub.CheckAllDepotHaveSomeThing(4056));
        Press(box.GetChild(1));
        Assert.Equal(48, hub.CheckPC(102));
        Assert.EndsWith(" 10/100", box.GetChild(5).GetComponent<Text>().text);
    }

    [Fact]
    public void TheExpressBoxFirstOpenedHoldsTheGoldCardAndTakeAllMovesItToTheBag()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        Transform box = Grow<NPCControl>(n => n.BeOpened_ExpressBox()).transform.GetChild(7).GetChild(0);

        Assert.Equal(4056, box.GetChild(1).GetChild(0).GetComponent<EXMessageShow>().myID);
        Assert.Equal("1/100", box.GetChild(2).GetComponent<Text>().text);
        box.GetChild(4).GetComponent<Button>().onClick.Invoke();

        Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, 4056));
        Assert.Equal("0/100", box.GetChild(2).GetComponent<Text>().text);
    }

    [Fact]
    public void TheFirstMainQuestFinishesOnlyWhenDoneAndPaysItsGoodsAndGP()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        hub.GetNewQuest(60000);
        List<Terms> terms = hub.allMissionDic[60000].qstTermsList;
        foreach (Terms term in terms) term.nowCount = term.maxCount;
        terms[^1].nowCount--;
        int gp = ManagerBase<DataHub>.Instance.recordDataDic[0];
        GameObject bar = ManagerBase<ResourcesHub>.Instance.prefabs_questBar;
        bar.AddComponent<Image>();
        bar.AddComponent<QuestControl>();

        // The quest window chooses the main quest; its finish button pays one full stack of each
        // reward into the bag. While a term is short by one it is off.
        MissionControl window = Grow<MissionControl>(m => m.BeOpened(), bar);
        Button finish = window.transform.GetChild(0).GetChild(0).GetChild(5).GetComponent<Button>();
        Assert.False(finish.interactable);
        terms[^1].nowCount++;
        window.BeClosed();
        window.BeOpened();
        Assert.True(finish.interactable);
        finish.onClick.Invoke();

        foreach (int goods in new[] { 5000, 5004, 5008, 5012 }) Assert.Equal(1, hub.CheckBagItemCount(hub.myBag, goods));
        Assert.Equal(gp + 5000, ManagerBase<DataHub>.Instance.recordDataDic[0]);
        Assert.Equal(2, hub.allMissionDic[60000].qstState);
    }

    /// <summary>
    /// The bag window grown as the player's job in it asks (the equipment's weapon slots are child
    /// 9, each slot carries a MouseTouch): each try, the bag emptied and packed by
    /// <paramref name="pack"/>, then opened and the job run.
    /// </summary>
    private static MyBagControl InBag(System.Action<CurrentDataHub> pack, System.Action<MyBagControl> job)
    {
        SoundPrefab();
        Grow<BattleMessage>(b => b.ShowAmmo());
        return Grow<MyBagControl>(b => { Node(b, 0, 9); AddToAll<MouseTouch>(b.transform); }, b =>
        {
            CurrentDataHub.Instance.ClearTheBag();
            pack(CurrentDataHub.Instance);
            b.BeOpened();
            job(b);
        });
    }

    private static Transform Node(MyBagControl b, params int[] path) => path.Aggregate(b.transform.GetChild(0), (t, i) => t.GetChild(i));

    /// <summary>The mouse on cell <paramref name="cell"/> of the bag's grid (its MouseTouch told).</summary>
    private static Transform Point(MyBagControl b, int cell)
    {
        Transform slot = Node(b, 1, cell);
        slot.GetComponent<MouseTouch>().OnPointerEnter(null);
        return slot;
    }

    [Fact]
    public void UnloadingAGunIntoAFullBagLeavesTheRoundsThatDidNotFitInTheGun()
    {
        CurrentDataHub hub = LoadSave();
        CurrentItemData gun = null;
        bool offered = false;
        // The player points at the gun and right-clicks it; the click menu's unload entry is
        // child 4.
        static Transform Unload(MyBagControl b)
        {
            Point(b, 0);
            Key(KeyCode.Mouse1);
            return Node(b, 7).GetChild(4);
        }
        MyBagControl bag = InBag(h =>
        {
            // A 1008 holding 20 rounds of 4000 (a stack of 60 at most) at the first cell, and
            // every other open cell taken.
            h.GetNewBagGoods(h.myBag, 1008);
            gun = h.myBag[0];
            gun.nowAmmoCount = 20;
            while (h.GetNewBagGoods(h.myBag, 4057)) { }
        }, b =>
        {
            Transform entry = Unload(b);
            offered = entry.gameObject.activeSelf;
            Press(entry);
        });

        Assert.True(offered);
        Assert.Equal(20, gun.nowAmmoCount);
        Assert.Equal(4000, gun.nowAmmoType);
        Assert.Equal(0, hub.CheckBagItemCount(hub.myBag, 4000));

        // With one cell freed, the next unload puts the 20 rounds there.
        hub.DestroyBagGoods(hub.myBag, hub.myBag.Keys.Last(k => hub.myBag[k].modelID == 4057));
        Press(Unload(bag));
        Assert.Equal(0, gun.nowAmmoCount);
        Assert.Equal(20, hub.CheckBagItemCount(hub.myBag, 4000));
    }

    [Fact]
    public void AStackOfAnotherAllowedAmmoDraggedOntoAnEmptyGunLoadsIt()
    {
        CurrentDataHub hub = LoadSave();
        Text message = Message<SystemMessageShow>(); // the line a refusal is written to
        CurrentItemData gun = null;
        // A new 1008 (3x2, cells 0-2 and 9-11) records 4000 with nothing loaded; 30 of 4001, one
        // of its kinds, lie in cell 3. A click on the stack picks it up, a click on the gun drops
        // it there.
        InBag(h =>
        {
            h.GetNewBagGoods(h.myBag, 1008);
            h.GetNewBagGoods(h.myBag, 4001, 30);
            gun = h.myBag[0];
            Assert.Equal((4000, 0), (gun.nowAmmoType, gun.nowAmmoCount));
            Assert.Equal(4001, h.myBag[3].modelID);
        }, b =>
        {
            Press(Point(b, 3));
            Press(Point(b, 10));
        });

        Assert.Equal(4001, gun.nowAmmoType);
        Assert.Equal(20, gun.nowAmmoCount);
        Assert.Equal(10, hub.CheckBagItemCount(hub.myBag, 4001));
        Assert.NotEqual(ManagerBase<TextManager>.Instance.GetTextByTalk(5), message.text);
    }

    [Fact]
    public void SearchedContainerMustBeSearchedAgainAfterReset()
    {
        LoadSave();
        BuildingControl chest = Building(2, 399, 1);
        chest.ReSetData();

        // What GameManager does when a search finishes.
        chest.lootCount = 0;
        chest.GetBagContent();
        Assert.Equal(117, chest.myBag.Count);

        chest.ReSetData();

        Assert.Equal(1, chest.lootCount);
        Assert.Empty(chest.myBag);
    }

    [Fact]
    public void EveryContainerFillsAtTheLowestAndHighestLevel()
    {
        LoadSave();
        // A container sits in a building group's item list (GetBagContent reads the group's name).
        var items = new GameObject("Items");
        items.transform.SetParent(new GameObject("700").transform);
        foreach (int level in new[] { 0, 5 })
        {
            ManagerBase<TerrainManager>.Instance.hardCode = level;
            foreach (int id in Enumerable.Range(400, 130).Where(id => id != 519 && id != 520))
            {
                BuildingControl chest = Building(2, id, 1, 9, 13);
                chest.transform.SetParent(items.transform);
                // A search can roll nothing; within twenty searches every container yields goods.
                for (int search = 0; search == 0 || search < 20 && !chest.myBag.Values.Any(d => d.modelID > 1); search++)
                {
                    chest.ReSetData();
                    chest.GetBagContent();
                }
                Assert.Contains(chest.myBag.Values, d => d.modelID > 1);
            }
        }
    }

    [Fact]
    public void OpenedDoorIsLockedAndClosedAgainAfterReset()
    {
        LoadSave();
        BuildingControl door = Building(1, 7004);
        Assert.Equal(1, door.lootCount);

        // What Interplay and OpenDoor leave: unlocked, both colliders off.
        door.lootCount = 0;
        door.GetComponent<BoxCollider2D>().enabled = false;
        door.GetComponent<CapsuleCollider2D>().enabled = false;

        door.ReSetData();

        Assert.Equal(1, door.lootCount);
        Assert.True(door.GetComponent<BoxCollider2D>().enabled);
        Assert.True(door.GetComponent<CapsuleCollider2D>().enabled);
        Assert.Same(ManagerBase<ResourcesHub>.Instance.imageDic[7004], door.GetComponent<SpriteRenderer>().sprite);
    }

    private static void Press(Transform button) => button.GetComponent<Button>().onClick.Invoke();
}
