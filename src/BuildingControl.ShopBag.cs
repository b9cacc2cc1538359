/*
 * Builds and stocks a building's shop bag. GetShopBag fills 117 fixed slots with a placeholder,
 * opens the myBagX by myBagY grid cells as empty slots through bagGridTurnDic, then adds goods
 * chosen by myID through CurrentDataHub calls. ReSetData gives the building a new empty dictionary
 * before it calls GetShopBag, and only for types above 4. The black-market stock depends on
 * CurrentDataHub's blackShopID and on one mission's state. Case -7 instead copies the entries of
 * NPCControl's lostItemDic into the bag.
 */
#region 命名空间

#region

using System.Collections.Generic;
using UnityEngine;

#endregion

#endregion

public partial class BuildingControl : MonoBehaviour
{
    #region 商店重要数据

    //哪一个商店
    public int myID;

    //我的背包XY
    public int myBagX;
    /// <summary>
    /// Together with myBagX, this sets the open grid. GetShopBag walks the 1-based cells from (1,1)
    /// to (myBagX,myBagY). If either value is 0, no cell is opened and every slot keeps the
    /// placeholder.
    /// </summary>
    public int myBagY;

    //我的背包
    public Dictionary<int, CurrentItemData> myBag;

    #endregion

    #region 得到商店背包

    /// <summary>
    /// The steps must run in this order. First come the 117 placeholder slots, then the grid cells
    /// are overwritten, and only then are goods added, so the goods calls see the final slot
    /// layout. There is no default case, so any other myID gets only the empty layout.
    /// </summary>
    private void GetShopBag()
    {
        //先创建一个空气
        CurrentItemData nullAir = new CurrentItemData();
        // GetOccupy runs on the placeholder before its modelID is set. Every slot outside the
        // shop's own grid keeps this placeholder.
        nullAir.GetOccupy();
        nullAir.modelID = -1;

        //无论如何都要整一个大大的背包，巨大无比的背包
        //无论如何定死117最大长度
        for (int i = 0; i < 117; i++)
        {
            // Dictionary.Add throws on a key that is already present, so myBag must be empty when
            // this loop starts. ReSetData creates a new dictionary just before it calls this
            // method.
            myBag.Add(i, nullAir);
        }

        //根据自己的大小来重新初始化一遍
        for (int i = 0; i < myBagY; i++)
        {
            for (int j = 0; j < myBagX; j++)
            {
                // Grid cells are looked up with 1-based coordinates. For example, myBagX 3 and
                // myBagY 2 opens cells (1,1) to (3,2), which is 6 slots, each set to DataHub's
                // nullItemData.
                myBag[ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(j + 1, i + 1)]] =
                    ManagerBase<DataHub>.Instance.nullItemData;
            }
        }

        //根据自己的正文ID来决定商品项目
        switch (myID)
        {
            //商铺
            case -3:

                //如果当前的黑市ID在1到6之间
                if (ManagerBase<CurrentDataHub>.Instance.blackShopID > 0 &&
                    ManagerBase<CurrentDataHub>.Instance.blackShopID < 7)
                {
                    // Only runs when blackShopID is 1 to 6. For any other value the shop is left
                    // with no goods.
                    int[] blackShop =
                        ManagerBase<DataHub>.Instance.GetBlackShopList(ManagerBase<CurrentDataHub>.Instance
                            .blackShopID);
                    for (int i = 0; i < blackShop.Length; i++)
                    {
                        // Item 4056 is the one listed entry with a condition. It is stocked only
                        // when mission 60062 has a qstState above 1; otherwise it is skipped.
                        if (blackShop[i] == 4056)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance
                                .allMissionDic[60062]
                                .qstState >
                                1)
                            {
                                //如果当前的黑市ID是有限的，就最大堆叠
                                if (ManagerBase<DataHub>.Instance.itemDataDic[blackShop[i]].maxStack == 1)
                                {
                                    // A maxStack of 1 means a single call with a count of 1.
                                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], 1);
                                }
                                else
                                {
                                    // Stackable items get two calls, first with a count of 1 and
                                    // then with the full maxStack. For example, a maxStack of 20
                                    // gives calls with 1 and with 20.
                                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], 1);
                                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], ManagerBase<DataHub>
                                        .Instance
                                        .itemDataDic[blackShop[i]]
                                        .maxStack);
                                }
                            }
                        }
                        else
                        {
                            //如果当前的黑市ID是有限的，就最大堆叠
                            if (ManagerBase<DataHub>.Instance.itemDataDic[blackShop[i]].maxStack == 1)
                            {
                                // This branch handles every entry other than 4056 and follows the
                                // same single-or-pair rule.
                                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], 1);
                            }
                            else
                            {
                                // Same pair as above: a count of 1, then a full maxStack.
                                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], 1);
                                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, blackShop[i], ManagerBase<DataHub>.Instance
                                    .itemDataDic[blackShop[i]]
                                    .maxStack);
                            }
                        }
                    }
                }

                // Reached for every blackShopID, including those outside 1 to 6 that skip the
                // list.
                break;

            //卖垃圾的家伙
            case -4:
                // Items 4000, 4004, 4008, 4012 and 4020 each get half their maxStack, passed
                // through FloatToInt_ByUp, and then a full maxStack. For example, a maxStack of 20
                // passes 10f first and then 20.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4000,
                    ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[4000]
                        .maxStack * 0.5f));
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4000,
                    ManagerBase<DataHub>.Instance.itemDataDic[4000].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4004,
                    ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[4004]
                        .maxStack * 0.5f));
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4004,
                    ManagerBase<DataHub>.Instance.itemDataDic[4004].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4008,
                    ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[4008]
                        .maxStack * 0.5f));
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4008,
                    ManagerBase<DataHub>.Instance.itemDataDic[4008].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4012,
                    ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[4012]
                        .maxStack * 0.5f));
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4012,
                    ManagerBase<DataHub>.Instance.itemDataDic[4012].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4020,
                    ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[4020]
                        .maxStack * 0.5f));
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4020,
                    ManagerBase<DataHub>.Instance.itemDataDic[4020].maxStack);
                // Unlike the items above, 4028 starts with a count of 1 rather than half a stack,
                // and then gets its maxStack.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4028, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4028,
                    ManagerBase<DataHub>.Instance.itemDataDic[4028].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4035, 1);
                // 3055 and 3056 use fixed counts that do not depend on maxStack: 1 and 10 for
                // 3055, 1 and 3 for 3056.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3055, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3055, 10);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3056, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3056, 3);
                //背包
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5000, 1);
                // From here to the end of the case, each item gets only one call with a count of
                // 1.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5004, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5008, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5012, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1008, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1009, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1021, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1022, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1023, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1015, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1016, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1001, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1002, 1);
                break;

            //卖枪的家伙
            case -5:
                // The first seven items each get a count of 1 followed by a fixed count of 5 or 3.
                // The last five each get 1 followed by their maxStack.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3042, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3042, 5);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3044, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3044, 5);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3048, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3048, 3);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3049, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3049, 3);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3050, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3050, 3);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3051, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3051, 3);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3053, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3053, 3);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3000, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3000,
                    ManagerBase<DataHub>.Instance.itemDataDic[3000].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3074, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3074,
                    ManagerBase<DataHub>.Instance.itemDataDic[3074].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3080, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3080,
                    ManagerBase<DataHub>.Instance.itemDataDic[3080].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4572, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4572,
                    ManagerBase<DataHub>.Instance.itemDataDic[4572].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4573, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4573,
                    ManagerBase<DataHub>.Instance.itemDataDic[4573].maxStack);
                break;

            //推荐商人
            case -15:
                // 3066 gets only a count of 1. Items 3067 to 3069 each get 1 followed by their
                // maxStack.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3066, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3067, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3067,
                    ManagerBase<DataHub>.Instance.itemDataDic[3067].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3068, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3068,
                    ManagerBase<DataHub>.Instance.itemDataDic[3068].maxStack);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3069, 1);
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3069,
                    ManagerBase<DataHub>.Instance.itemDataDic[3069].maxStack);
                break;

            //NPC原地复活
            case -7:
                // Reads lostItemDic by each index from 0 to Count-1. Every index in that range
                // must therefore be present, or the lookup fails.
                for (int i = 0; i < ManagerBase<NPCControl>.Instance.lostItemDic.Count; i++)
                {
                    // Each entry goes through DataPushToBag into this building's bag, not through
                    // GetNewBagGoods.
                    ManagerBase<CurrentDataHub>.Instance.DataPushToBag(myBag, ManagerBase<NPCControl>.Instance.lostItemDic[i]);
                }

                break;
        }
    }
    #endregion

    /// <summary>
    /// Puts the building back to its starting state when it is reused: an empty bag, the starting
    /// lootCount (so a container must be searched again and a door is locked again), no pet
    /// search, a door closed again, and a shop or service point (type above 4) restocked from
    /// myID.
    /// </summary>
    public void ReSetData()
    {
        // This must be a new, empty dictionary, because GetShopBag fills it with Add. Reusing the
        // old one would throw on key 0.
        myBag = new Dictionary<int, CurrentItemData>();
        lootCount = startLootCount;
        isPetSearch = false;
        // Undoes OpenDoor. The doors whose image it swapped (even ids and 7051) get their closed
        // image back, the one stored at myID.
        if (myType == 1)
        {
            myCLD.enabled = true;
            myTRIG.enabled = true;
            if (myID % 2 == 0 || myID == 7051)
            {
                mySprite.sprite = ManagerBase<ResourcesHub>.Instance.imageDic[myID];
            }
        }
        // Types of 4 or below keep a dictionary with no slot keys at all, not the 117-slot layout.
        if (myType > 4)
        {
            GetShopBag();
        }
    }
}
