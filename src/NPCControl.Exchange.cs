/*
 * Runs the craftsman's crafting page of the NPC controller, in two parts. RefreshCollect builds
 * one tile per craftable id on first use, then on every call refreshes each tile's labels,
 * material counts and visibility for the selected list type. Exchange crafts the item in
 * wantToExchangeItemID. It checks all three recipe slots against every depot and puts a full stack
 * of the product into myBag. Only after that push succeeds does it consume the materials and
 * update handbook, record and quest progress. Both Exchange and NoExchange hide exchangeWindow,
 * and Exchange always ends by calling RefreshCollect so the tile counts match the new inventory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// NPCControl，工匠打造页面逻辑模块
/// </summary>
public partial class NPCControl : ManagerBase<NPCControl>
{
    /// <summary>
    /// 合成操作
    /// </summary>
    private void Exchange()
    {
        // The confirm click sound plays first on every path. When the bag push fails, sound 9002
        // is added on top of it.
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        //检测全背包是否够余量合成
        bool canCollect = false;
        // Checks all three recipe slots, including slots whose id is not above 0, which the
        // consumption loop below skips.
        for (int i = 0; i < 3; i++)
        {
            // GetCraftItemMet must return at least three entries of at least two ints for this id:
            // [i][0] is the material id and [i][1] the required count. Anything shorter throws an
            // index exception here.
            int tempID = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[i][0];
            int tempCount = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[i][1];
            // The available amount is summed over all depots, not just the bag. All three slots
            // must pass. The first shortfall sets canCollect to false and stops the loop, so a
            // true from an earlier slot cannot survive.
            if(ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(tempID) >= tempCount)
            {
                canCollect = true;
            }
            else 
            {
                canCollect = false;
                break;
            }
        }
        // Debug mode skips only the material check. The push, consumption and quest steps below
        // still run as usual.
        if(ManagerBase<GameManager>.Instance.isDebugMode)
        {
            canCollect = true;
        }
        //如果可以合成
        if (canCollect)
        {
            // The product is created with its item's maxStack as the count, so one craft always
            // yields a full stack. The same maxStack is later used as the quest progress amount.
            CurrentItemData exItemData = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(wantToExchangeItemID, ManagerBase<DataHub>.Instance.itemDataDic[wantToExchangeItemID].maxStack);

            //把合成出来的物品放进背包
            int bagPos = ManagerBase<CurrentDataHub>.Instance.DataPushToBagOutPos(ManagerBase<CurrentDataHub>.Instance.myBag, exItemData);
            // A negative position means the bag had no room. In that case no material is consumed
            // and no handbook, record or quest update happens.
            if (bagPos >= 0)
            {
                // The handbook entry is unlocked and then saved immediately, so the unlock
                // persists even if later steps do not.
                ManagerBase<CurrentDataHub>.Instance.UnlockHandBook(wantToExchangeItemID);
                ManagerBase<CurrentDataHub>.Instance.SaveHandBookData();
                //打造成就
                ManagerBase<DataHub>.Instance.GetRecord(29, 1);
                //合成材料处理
                for (int tempI = 0; tempI < 3; tempI++)
                {

                    // The recipe is re-read per slot, and only slots with an id above 0 are
                    // consumed. Each material goes through exactly one of three paths: bag
                    // contents moved into the product, parts transfer for ids 5000 to 5999, or a
                    // plain count removal.
                    int tempID = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[tempI][0];
                    int tempCount = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[tempI][1];
                    if (tempID > 0)
                    {
                        // When both the material and the crafted item are in bagCheckList, the
                        // material's contents are moved into the new item's exBagDic instead of
                        // being discarded. This depends on bagPos being the slot just filled, so this
                        // block has to stay after the successful push.
                        if(ManagerBase<DataHub>.Instance.bagCheckList.Contains(tempID) && ManagerBase<DataHub>.Instance.bagCheckList.Contains(wantToExchangeItemID))
                        {
                            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingAndTransBag(tempID, ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].exBagDic, exItemData);
                        }
                        else if(tempID >=5000 && tempID < 6000)
                        {
                            // The returned list is indexed 0 to 6 and mapped in order onto partsA
                            // to partsG of the new bag entry, so it must hold at least seven
                            // values. Only values above 1 are copied. For example, [0, 5012, 1,
                            // ...] sets only partsB to 5012 and leaves the other part fields as
                            // CreateNewItem made them.
                            List<int> tempPartList = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingByParts(tempID);
                            if(tempPartList[0] >1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsA = tempPartList[0];
                            }
                            if (tempPartList[1] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsB = tempPartList[1];
                            }
                            if (tempPartList[2] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsC = tempPartList[2];
                            }
                            if (tempPartList[3] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsD = tempPartList[3];
                            }
                            if (tempPartList[4] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsE = tempPartList[4];
                            }
                            if (tempPartList[5] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsF = tempPartList[5];
                            }
                            if (tempPartList[6] > 1)
                            {
                                ManagerBase<CurrentDataHub>.Instance.myBag[bagPos].partsG = tempPartList[6];
                            }
                        }
                        else
                        {
                            // For ordinary materials, exactly the recipe count is removed across
                            // the depots.
                            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(tempID, tempCount);
                        }
                        
                        
                    }
                }
                //任务检测
                int questType = 0;
                int tempTerm = 0;
                // The returned array is read as [0] a type that is above 0 when a craft quest
                // matches, [1] passed as AddTermsCount's first argument, and [2] as its second
                // argument.
                int[] questArray = ManagerBase<CurrentDataHub>.Instance.CheckQuestCraftSomeThing(wantToExchangeItemID);
                questType = questArray[0];
                tempTerm = questArray[1];
                if (questType > 0)
                {
                    // Progress grows by the stack size produced. A product with maxStack 20 adds
                    // 20 to the matched term.
                    ManagerBase<CurrentDataHub>.Instance.AddTermsCount(tempTerm, questArray[2], ManagerBase<DataHub>.Instance.itemDataDic[wantToExchangeItemID].maxStack);
                }
                // This only applies while mission 61006 is held and its term 0 is not yet
                // complete. Once CheckTerms reports it done, further crafts no longer count.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61006) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(61006, 0))
                {    //如果接取任务61006，且触发量没打满时，打造出原材料则触发量+1
                    // The inclusive range 3167 to 3175 is the nine ids at the end of craftItemIDs.
                    // Each craft of one of them adds exactly 1, whatever the stack size.
                    if (wantToExchangeItemID >= 3167 && wantToExchangeItemID <= 3175)
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(61006, 0, 1);
                    }
                }
            }
            else
            {
                // The bag-full message is shown only when the push fails. When materials are
                // short, no message is shown and the window simply closes.
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            }
        }
        // These two lines run on every outcome: success, lack of materials, or a full bag. The
        // window closes and the tile counts are recomputed from the current depots.
        exchangeWindow.SetActive(false);
        RefreshCollect();
    }

    /// <summary>
    /// 取消合成
    /// </summary>
    private void NoExchange()
    {
        // Cancelling only plays the click sound and hides the confirmation window. Nothing in the
        // inventory or the tile list changes.
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        exchangeWindow.SetActive(false);
    }


    /// <summary>
    /// 初始化工匠铺清单列表
    /// </summary>
    public void RefreshCollect()
    {
        // The list title is set on every refresh, before the build-once check.
        collectTile_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(27);
        

        // Tiles are built only when the content has fewer than two children. Later calls skip
        // construction and only refresh text, colours and visibility on the existing tiles. Adding
        // an id to craftItemIDs therefore has no effect once the list has been built.
        if (collectContent.transform.childCount < 2)
        {
            // This counts the tiles built. It ends equal to craftItemIDs.Length and then drives
            // the content height.
            int tempCount = 0;
             // Tile order on the page follows this array order. Every id here needs entries in
             // imageDic, itemDataDic and GetCraftItemMet, because the build loop indexes all
             // three.
             int[] craftItemIDs = 
            {
                4001,4002,4003,4005,4006,4007,4009,4010,4011,4013,4014,4015,4692,4693,4694,4695,4016,4017,4018,4019,
                4021,4022,4023,4024,4025,4026,4027,4029,4030,4031,4032,4033,4680,4681,4682,4683,4684,4685,4686,4687,4688,4689,4690,4691,
                4696,4697,4698,4699,4700,4701,3001,3002,3003,3004,3005,3006,3007,3008,3009,3010,3011,3012,3013,3014,3015,3016,3017,3018
                ,3019,3020,3021,3022,3023,3024,3025,3026,3027,3028,3029,3030,3031,3032,3033,3034,3035,3036,3037,3038,3039,3040,3041,3042
                ,3043,3044,3045,3046,3047,3048,3049,3050,3051,3052,3053,3054,3057,3058,3059,3060,3061,3062,3063,3064,3065,3066,3067,3068,3069,3164
                ,3126,3127,3129,3130,3131,3132,3133,3134,3135,3157,3158,3159,3160,5000,5001,5002,5003,5031,5004,5005,5006,5007,5022,5023,5021,5008,5009,5010,5011,
                5012,5013,5014,5015,5030,5016,5017,5018,5019,4624,4625,4626,4627,4628,1054,1057,4454,4455,4456,4457,4458,4278,4675,4676,4572,4573,4536,4679,
                3167,3168,3169,3170,3171,3172,3173,3174,3175
            };
            for (int i = 0; i < craftItemIDs.Length; i++)
            {
                tempCount++;
                // Each tile is a pooled instance of prefabs_obj. Its children are used by
                // position: child 0 is the product, and children 1 to 3 are the three material
                // slots.
                GameObject newCmpItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_obj);
                // Each tile is parented under collectContent and given a unit scale, so it lays
                // out inside the scroll content.
                newCmpItem.transform.parent=this.collectContent.transform;
                newCmpItem.transform.localScale= new Vector3(1, 1, 1);

                //可合成物品显示
                CurrentItemData tempItemData = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(craftItemIDs[i], 1);
                // The product slot gets a one-count display item. The real stack size appears only
                // in the label text.
                newCmpItem.transform.GetChild(0).GetComponent<EXMessageShow>().ResetData(craftItemIDs[i], 1, tempItemData);
                // The image is disabled, its object activated, then the image re-enabled. This
                // leaves the icon both active and visible whatever state the pooled object arrived
                // in.
                newCmpItem.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
                newCmpItem.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                newCmpItem.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
                newCmpItem.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[craftItemIDs[i]];
                newCmpItem.transform.GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                // Hides the first ten children under the product icon, so the prefab must have at
                // least ten there or GetChild throws.
                for (int j = 0; j < 10; j++)
                {
                    newCmpItem.transform.GetChild(0).GetChild(0).GetChild(j).gameObject.SetActive(false);
                }
                // The initial label is the item name plus "x" and the max stack. The refresh pass
                // below rewrites it, and uses a different form for ids below 2000.
                newCmpItem.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<TextManager>.Instance.GetTextByItems(craftItemIDs[i]), "\n x", ManagerBase<DataHub>.Instance.itemDataDic[craftItemIDs[i]].maxStack.ToString() });
                //合成所需1
                if(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0] >1 )
                {
                    // A material id above 1 counts as a real slot. The slot is bound to a
                    // one-count display item for that material and shows its icon.
                    newCmpItem.transform.GetChild(1).GetComponent<EXMessageShow>().ResetData(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0], 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0], 1));
                    newCmpItem.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                    newCmpItem.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0]];
                    newCmpItem.transform.GetChild(1).GetChild(0).GetComponent<Image>().SetNativeSize();
                    // Materials that are 1 by 1 in the grid keep full size. Anything 2 or more
                    // wide or tall, such as a 2 by 3 item, is drawn at 0.7 scale to fit the slot.
                    if(ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0]].gridX <2 && ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[0][0]].gridY < 2)
                    {
                        newCmpItem.transform.GetChild(1).GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        newCmpItem.transform.GetChild(1).GetChild(0).transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    }
                }
                else
                {
                    // An empty recipe slot hides its icon and binds id 0 with nullItemData. The
                    // refresh pass then reads it as empty and blanks its count text.
                    newCmpItem.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
                    newCmpItem.transform.GetChild(1).GetComponent<EXMessageShow>().ResetData(0, 0, ManagerBase<DataHub>.Instance.nullItemData);
                }
                
                //合成所需2
                if (ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0] > 1)
                {
                    // This is the same binding, icon and scale rule as the first slot, applied to
                    // recipe entry 1 in child 2.
                    newCmpItem.transform.GetChild(2).GetComponent<EXMessageShow>().ResetData(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0], 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0], 1));
                    newCmpItem.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
                    newCmpItem.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0]];
                    newCmpItem.transform.GetChild(2).GetChild(0).GetComponent<Image>().SetNativeSize();
                    if(ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0]].gridX <2 && ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[1][0]].gridY < 2 )
                    {
                        newCmpItem.transform.GetChild(2).GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        newCmpItem.transform.GetChild(2).GetChild(0).transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    }
                }
                else
                {
                    newCmpItem.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
                    newCmpItem.transform.GetChild(2).GetComponent<EXMessageShow>().ResetData(0, 0, ManagerBase<DataHub>.Instance.nullItemData);
                }

                //合成所需3
                if (ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0] > 1)
                {
                    // This is the same binding, icon and scale rule, applied to recipe entry 2 in
                    // child 3.
                    newCmpItem.transform.GetChild(3).GetComponent<EXMessageShow>().ResetData(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0], 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0], 1));
                    newCmpItem.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
                    newCmpItem.transform.GetChild(3).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0]];
                    newCmpItem.transform.GetChild(3).GetChild(0).GetComponent<Image>().SetNativeSize();
                    if (ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0]].gridX < 2 && ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<DataHub>.Instance.GetCraftItemMet(craftItemIDs[i])[2][0]].gridY < 2)
                    {
                        newCmpItem.transform.GetChild(3).GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        newCmpItem.transform.GetChild(3).GetChild(0).transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    }
                }
                else
                {
                    newCmpItem.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
                    newCmpItem.transform.GetChild(3).GetComponent<EXMessageShow>().ResetData(0, 0, ManagerBase<DataHub>.Instance.nullItemData);
                }


                //点击后的操作
                newCmpItem.GetComponent<Button>().onClick.RemoveAllListeners();
                // newCmpItem is declared inside the loop, so each closure captures its own tile
                // and passes that tile to ExchangeItem. The RemoveAllListeners call above ensures
                // only this one handler is attached.
                newCmpItem.GetComponent<Button>().onClick.AddListener(delegate
                {
                    this.ExchangeItem(newCmpItem);
                });
            }


            // Tiles are laid out four per row. tempCount / 4.00f is the row count as a float (for
            // example, 10 tiles give 2.5), and the helper turns it into an int.
            int moveY = ToolManager.FloatToInt_ByUp((tempCount / 4.00f));
            // Each row is 270 units high, so the content height is 270 times the row count. A
            // width delta of 0 keeps the content's anchored width.
            collectContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 270 * moveY);

        }
        // This pass runs on every call, including the first right after building. It walks every
        // child of collectContent, not just the tiles created this time.
        for (int i = 0; i < collectContent.transform.childCount; i++)
        {
            // Only tiles whose product id is above 1 are refreshed and filtered. Any other child
            // just has its product label blanked in the else branch, and its visibility is left as
            // it was.
            if(collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID >1)
            {
                int tempMyID = collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID;
                // Ids of 2000 and up show the name with "x" and the stack size. Lower ids show the
                // name over the name of the ammo type returned by GetWeaponAmmoTypeName.
                if(tempMyID >= 2000)
                {
                    collectContent.transform.GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<TextManager>.Instance.GetTextByItems(tempMyID), "\n x", ManagerBase<DataHub>.Instance.itemDataDic[tempMyID].maxStack.ToString() });
                }
                else
                {
                    collectContent.transform.GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<TextManager>.Instance.GetTextByItems(tempMyID), "\n", ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeName(tempMyID)) });
                }
                // The three material slots are children 1 to 3, so slot j lives at child j + 1.
                for (int j = 0; j < 3; j++)
                {
                    // Whether a slot is real is decided by the current recipe table. The material
                    // id itself is read back from the slot's EXMessageShow, which was bound when
                    // the tile was built.
                    if(ManagerBase<DataHub>.Instance.GetCraftItemMet(collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID)[j][0] >1)
                    {
                        int tempID= collectContent.transform.GetChild(i).GetChild(j+1).GetComponent<EXMessageShow>().myID;
                        // Materials the player has put in markList get a yellow slot background.
                        // All others get grey, and this is reapplied on every refresh.
                        if(ManagerBase<CurrentDataHub>.Instance.markList.Contains(tempID))
                        {
                            collectContent.transform.GetChild(i).GetChild(j + 1).GetComponent<Image>().color=Color.yellow;
                        }
                        else
                        {//判断是否在材料标记列表中
                            collectContent.transform.GetChild(i).GetChild(j + 1).GetComponent<Image>().color = Color.grey;
                        }
                        int tempCount = 0;
                        // The count is the total across all depots, which is the same measure
                        // Exchange uses to allow a craft.
                        tempCount = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(tempID);
                        // A shortfall shows the held count in red rich text before the slash. For
                        // example, 3 held of 5 needed reads "3/5" with the 3 in red. Enough
                        // material shows plain "held/needed".
                        if (tempCount < ManagerBase<DataHub>.Instance.GetCraftItemMet(collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID)[j][1])
                        {
                            collectContent.transform.GetChild(i).GetChild(j + 1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { "<color=#FF0000>",tempCount.ToString(),"</color>/", ManagerBase<DataHub>.Instance.GetCraftItemMet(collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID)[j][1].ToString() });
                        }
                        else
                        {
                            collectContent.transform.GetChild(i).GetChild(j + 1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { tempCount.ToString(), "/", ManagerBase<DataHub>.Instance.GetCraftItemMet(collectContent.transform.GetChild(i).GetChild(0).GetComponent<EXMessageShow>().myID)[j][1].ToString() });
                        }
                    }
                    else
                    {
                        // An empty slot gets a single space, which clears any count text left over
                        // from before.
                        collectContent.transform.GetChild(i).GetChild(j + 1).GetChild(1).GetComponent<Text>().text = " ";
                    }
                }

                // craftListType picks the category filter. Every case hides tiles outside its
                // category, and within the category hides tiles above the player's level in skill
                // 80122.
                switch (craftListType)
                {
                    //all
                    case 0:
                        // Tier gating: an id in craftN is hidden while CheckSkill(80122) is below
                        // N. The checks are independent, so an id in several lists must pass all
                        // of them. For example, an id in craft03 with skill level 2 is hidden, and
                        // with level 3 it is shown.
                        bool showEnable = true;
                        if(ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                        {
                            showEnable = false;
                        }
                        if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                        {
                            showEnable = false;
                        }
                        if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                        {
                            showEnable = false;
                        }
                        if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                        {
                            showEnable = false;
                        }
                        if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                        {
                            showEnable = false;
                        }


                        if (showEnable)
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //ammo
                    case 1:
                        // This category covers product ids 1000 to 1999, then applies the same
                        // skill gating.
                        if(tempMyID >=1000 && tempMyID <2000)
                        {
                            bool showEnable_1 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_1 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_1 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_1 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_1 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_1 = false;
                            }

                            if (showEnable_1)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //ammo2
                    case 2:
                        // This category covers ids in ammoList, plus 4027 listed explicitly, under
                        // the same skill gating.
                        if (ManagerBase<DataHub>.Instance.ammoList.Contains(tempMyID) || tempMyID == 4027)
                        {

                            bool showEnable_2 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_2 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_2 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_2 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_2 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_2 = false;
                            }

                            if (showEnable_2)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //throw
                    case 3:
                        // This category covers ids in throwList only.
                        if (ManagerBase<DataHub>.Instance.throwList.Contains(tempMyID))
                        {

                            bool showEnable_3 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_3 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_3 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_3 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_3 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_3 = false;
                            }

                            if (showEnable_3)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //armor
                    case 4:
                        // Armor covers ids 3000 to 3054 inclusive. Later 30xx and 31xx ids in
                        // craftItemIDs fall outside this range and so show only under "all" or another
                        // list that contains them.
                        if (tempMyID >= 3000 && tempMyID <=3054)
                        {
                            // Inside the armor range, the usual five-tier skill check decides
                            // visibility.
                            bool showEnable_4 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_4 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_4 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_4 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_4 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_4 = false;
                            }

                            if (showEnable_4)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //use
                    case 5:
                        // This category covers ids in either useToolList or metaList.
                        if (ManagerBase<DataHub>.Instance.useToolList.Contains(tempMyID) || ManagerBase<DataHub>.Instance.metaList.Contains(tempMyID))
                        {
                            bool showEnable_5 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_5 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_5 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_5 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_5 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_5 = false;
                            }

                            if (showEnable_5)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //parts
                    case 6:
                        // This category covers ids 5000 to 5999, the same range that Exchange
                        // treats as parts when consuming materials.
                        if (tempMyID >= 5000 && tempMyID < 6000)
                        {
                            bool showEnable_6 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_6 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_6 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_6 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_6 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_6 = false;
                            }

                            if (showEnable_6)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    //bag
                    case 7:
                        // This category covers ids in bagList.
                        if (ManagerBase<DataHub>.Instance.bagList.Contains(tempMyID))
                        {
                            bool showEnable_7 = true;
                            if (ManagerBase<DataHub>.Instance.craft05.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 5)
                            {
                                showEnable_7 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft04.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 4)
                            {
                                showEnable_7 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft03.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 3)
                            {
                                showEnable_7 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft02.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 2)
                            {
                                showEnable_7 = false;
                            }
                            if (ManagerBase<DataHub>.Instance.craft01.Contains(tempMyID) && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80122) < 1)
                            {
                                showEnable_7 = false;
                            }

                            if (showEnable_7)
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(true);
                            }
                            else
                            {
                                this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            this.collectContent.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        break;
                    // An unknown craftListType leaves every tile's active state as it was after
                    // the previous refresh.
                    default:
                        break;
                }
            }
            else
            {
                // A child whose product id is not above 1 only has its product label blanked. Its
                // material slots and visibility are not touched.
                this.collectContent.transform.GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = " ";
            }
        }



    }


}
