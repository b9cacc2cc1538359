/*
 * Handles three bag operations: dismantling an attachment from the item being refitted,
 * rearranging a grid bag, and moving every item out of an opened container. Dismantling reads an
 * attachment id from one of seven part fields of the refit item and creates that item in myBag. It
 * then returns any loaded ammunition to myBag and clears the field. Tidying merges partial stacks,
 * sorts the items and places them in a scratch grid, and it writes the new layout back only when
 * every item fits. Moving items may tidy the player's sub-bags to pick a destination, and the
 * views are redrawn with RefreshAll after the data changes.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using Image = UnityEngine.UI.Image;
using System;
using UnityEngine.Rendering.Universal;

public partial class MyBagControl : ManagerBase<MyBagControl>
{

    #region 拆件功能

    // 拆件功能
    private void DismantleParts(int pos)
    {
        // Stays -1 unless the chosen part field holds an id greater than 1. The later dismantleId
        // > 0 test therefore skips empty fields (0), fields holding 1, and any pos outside 0 to 6.
        int dismantleId = -1;

        // pos selects one of the seven part fields: 0 is partsA and 6 is partsG. The clearing
        // switch further down uses the same mapping, so the two switches must be kept in step.
        switch (pos)
        {
            case 0:
                if (AreaIDTransToDic(refitArea)[refitPos].partsA > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsA;
                }

                break;
            case 1:
                if (AreaIDTransToDic(refitArea)[refitPos].partsB > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsB;
                }

                break;
            case 2:
                if (AreaIDTransToDic(refitArea)[refitPos].partsC > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsC;
                }

                break;
            case 3:
                if (AreaIDTransToDic(refitArea)[refitPos].partsD > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsD;
                }

                break;
            case 4:
                if (AreaIDTransToDic(refitArea)[refitPos].partsE > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsE;
                }

                break;
            case 5:
                if (AreaIDTransToDic(refitArea)[refitPos].partsF > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsF;
                }

                break;
            case 6:
                if (AreaIDTransToDic(refitArea)[refitPos].partsG > 1)
                {
                    dismantleId = AreaIDTransToDic(refitArea)[refitPos].partsG;
                }

                break;
        }

        // 拆除规则
        // 拆除后的配件输出至玩家背包
        // 若包含有弹药，输出至玩家背包，即重复道具添加至数量，不重复再额外添加
        // 若为弹匣枪械，若包含下挂枪械则将下挂枪械输出至玩家背包
        if (dismantleId > 0)
        {
            // Set only when the attachment item was created in myBag. Without it the part field is
            // left as it was, so a failed creation does not lose the attachment.
            bool isOut = false;
            // 尝试创建对应Id的物品，若存在即可输出
            if (ManagerBase<CurrentDataHub>.Instance.GetNewWeapon(ManagerBase<CurrentDataHub>.Instance.myBag,
                    dismantleId, 1) != null)
            {
                isOut = true;

                // 若包含弹药则进行额外检测，将弹药按弹药包叠加上限，将弹药输出至玩家背包
                if (ManagerBase<DataHub>.Instance.magazineList.Contains(dismantleId) &&
                    AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount > 0)
                {
                    // The ammo count and type are read from the refit item itself, not from the
                    // attachment. nowAmmoCount is zeroed after output so the rounds are not handed
                    // back twice.
                    int outCount = AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount;
                    int outType = AreaIDTransToDic(refitArea)[refitPos].nowAmmoType;

                    // maxStack is stored in a float so that the division below is done in floating
                    // point. With int division, 75 / 30 would give 2 and the remainder would be
                    // lost; as floats it gives 2.5.
                    float getOutTime = ManagerBase<DataHub>.Instance.itemDataDic[outType].maxStack;
                    // 获取拆除弹药包的数量
                    int getOutTimes = ToolManager.FloatToInt_ByUp(outCount / getOutTime);

                    // Each pass adds one pack. While enough rounds remain it adds a full pack of
                    // maxStack; once fewer remain it adds the leftover. Example: 75 rounds with
                    // maxStack 30 and a pack count of 3 from 2.5 give packs of 30, 30 and 15.
                    for (int i = 0; i < getOutTimes; i++)
                    {
                        if (outCount >= ManagerBase<DataHub>.Instance.itemDataDic[outType].maxStack)
                        {
                            // Subtracting after each full pack is what makes the final pass fall
                            // into the leftover branch.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                                ManagerBase<CurrentDataHub>.Instance.myBag,
                                outType, ManagerBase<DataHub>.Instance.itemDataDic[outType].maxStack);
                            outCount -= ManagerBase<DataHub>.Instance.itemDataDic[outType].maxStack;
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                                ManagerBase<CurrentDataHub>.Instance.myBag,
                                outType, outCount);
                        }
                    }


                    // Cleared only after every pack has been added, so the refit item ends with no
                    // loaded ammunition.
                    AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount = 0;
                }

                // 若为RPG发射筒，弹药仍然会被输出至玩家背包
                if (dismantleId == 2063 || dismantleId == 2064 || dismantleId == 2277)
                {
                    // Only one item is handed back here whatever downAmmoCount is, and the count
                    // is then zeroed.
                    if (AreaIDTransToDic(refitArea)[refitPos].downAmmoCount > 0)
                    {
                        // A stored type from 4024 to 4026 is returned as it is. Any other type is
                        // replaced by 4024, so this branch still outputs one item.
                        if (AreaIDTransToDic(refitArea)[refitPos].downAmmoType >= 4024 &&
                            AreaIDTransToDic(refitArea)[refitPos].downAmmoType <= 4026)
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                                ManagerBase<CurrentDataHub>.Instance.myBag,
                                AreaIDTransToDic(refitArea)[refitPos].downAmmoType, 1);
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                                ManagerBase<CurrentDataHub>.Instance.myBag,
                                4024, 1);
                        }

                        AreaIDTransToDic(refitArea)[refitPos].downAmmoCount = 0;
                    }
                }

                // 若为电钮，输出电钮
                if (dismantleId == 2065 && AreaIDTransToDic(refitArea)[refitPos].downAmmoCount > 0)
                {
                    // Attachment 2065 follows the same pattern, but the whole downAmmoCount is
                    // handed back as one stack. Types outside 4020 to 4023 fall back to 4020.
                    if (AreaIDTransToDic(refitArea)[refitPos].downAmmoType >= 4020 &&
                        AreaIDTransToDic(refitArea)[refitPos].downAmmoType <= 4023)
                    {
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                            ManagerBase<CurrentDataHub>.Instance.myBag,
                            AreaIDTransToDic(refitArea)[refitPos].downAmmoType,
                            AreaIDTransToDic(refitArea)[refitPos].downAmmoCount);
                    }
                    else
                    {
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(
                            ManagerBase<CurrentDataHub>.Instance.myBag,
                            4020, AreaIDTransToDic(refitArea)[refitPos].downAmmoCount);
                    }

                    AreaIDTransToDic(refitArea)[refitPos].downAmmoCount = 0;
                }
            }

            // 将配件卸除
            if (isOut)
            {
                // Clears the same field the first switch read. Because 0 fails the > 1 test,
                // dismantling the same slot again does nothing.
                switch (pos)
                {
                    case 0:
                        AreaIDTransToDic(refitArea)[refitPos].partsA = 0;
                        break;
                    case 1:
                        AreaIDTransToDic(refitArea)[refitPos].partsB = 0;
                        break;
                    case 2:
                        AreaIDTransToDic(refitArea)[refitPos].partsC = 0;
                        break;
                    case 3:
                        AreaIDTransToDic(refitArea)[refitPos].partsD = 0;
                        break;
                    case 4:
                        AreaIDTransToDic(refitArea)[refitPos].partsE = 0;
                        break;
                    case 5:
                        AreaIDTransToDic(refitArea)[refitPos].partsF = 0;
                        break;
                    case 6:
                        AreaIDTransToDic(refitArea)[refitPos].partsG = 0;
                        break;
                }
            }

            // Runs whenever dismantleId > 0, even when item creation failed, so the refit panel
            // and the bag views redraw from the current data either way.
            RefreshAllRefit();
            RefreshAll();
        }
    }

    #endregion


    #region 整理功能

    /// <summary>
    /// Rebuilds the layout of targetBag in place, and returns at once for any pos other than 0.
    /// Stacks are merged directly in targetBag, then items are sorted and placed into a scratch
    /// dictionary. targetBag is overwritten only if that trial placement succeeded for every item;
    /// otherwise a message is shown and the layout is kept, though merges already made stay.
    /// </summary>
    private void AutoTidy(int pos, Dictionary<int, CurrentItemData> targetBag)
    {
        if (pos != 0)
        {
            return;
        }

        // Scratch grid for the trial placement, keyed by slot index in the same way as targetBag.
        Dictionary<int, CurrentItemData> waitBag = new Dictionary<int, CurrentItemData>();

        {
            // Fills slots 0 to 116, so targetBag must hold these keys or the dictionary lookup
            // throws. A slot whose modelID is -1 in targetBag gets its own occupied placeholder
            // with modelID -1, so the trial avoids the same blocked cells as the real bag. The
            // other slots all share nullItemData.
            for (int i = 0; i < 117; i++)
            {
                waitBag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
                if (targetBag[i].modelID == -1)
                {
                    waitBag[i] = new CurrentItemData();
                    waitBag[i].GetOccupy();
                    waitBag[i].modelID = -1;
                }
            }
        }

        // Cleared by any item that cannot be placed in waitBag, and it decides whether targetBag
        // is overwritten.
        bool isGoodTidy = true;

        //先进行合并，再排序
        List<CurrentItemData> newBagGoods = new List<CurrentItemData>();
        // Reads targetBag[i] for every i below Count, which assumes the keys run from 0 upward
        // without gaps.
        for (int i = 0; i < targetBag.Count; i++)
        {
            // modelID > 1 skips blocked slots (-1) as well as ids 0 and 1.
            if (targetBag[i].modelID > 1)
            {
                // 先进行道具合并
                if (targetBag[i].nowStack < targetBag[i].GetData().maxStack)
                {
                    // Room left in stack i; later stacks of the same model are pulled in until it
                    // is full. Example: maxStack 30 and stack i at 10 give maxCount 20. A later
                    // stack of 15 moves whole (maxCount 5) and is destroyed. A next stack of 12
                    // gives up 5, leaving it at 7 and stack i at 30.
                    int maxCount = targetBag[i].GetData().maxStack - targetBag[i].nowStack;
                    for (int j = i + 1; j < targetBag.Count; j++)
                    {
                        if (targetBag[j].modelID == targetBag[i].modelID)
                        {
                            // Stops the scan once stack i is full; the check sits inside the match
                            // so non-matching slots never end it.
                            if (maxCount <= 0)
                            {
                                break;
                            }

                            if (targetBag[j].nowStack <= maxCount)
                            {
                                // Adds the donor's whole count to stack i, then removes the donor
                                // slot from targetBag.
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(targetBag, i,
                                    targetBag[j].nowStack);
                                maxCount -= targetBag[j].nowStack;
                                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(targetBag, j);
                            }
                            else
                            {
                                // Partial take: stack i is set straight to maxStack, and the donor
                                // loses exactly maxCount, which is the amount that set added.
                                targetBag[i].nowStack = targetBag[i].GetData().maxStack;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(targetBag, j, -maxCount);
                                maxCount = 0;
                            }
                        }
                    }
                }

                // The item is collected after merging, so its nowStack already includes what it
                // absorbed.
                newBagGoods.Add(targetBag[i]);
            }
        }

        // 冒泡排序，按modelId排序商品
        int arrayLength = newBagGoods.Count;
        // Bubble sort by modelID ascending. It swaps only on a strictly smaller id, so equal ids
        // keep their order.
        for (int i = 0; i < arrayLength; i++)
        {
            for (int j = 0; j < arrayLength - i - 1; j++)
            {
                if (newBagGoods[j + 1].modelID < newBagGoods[j].modelID)
                {
                    CurrentItemData data = newBagGoods[j];
                    newBagGoods[j] = newBagGoods[j + 1];
                    newBagGoods[j + 1] = data;
                }
            }
        }

        // 二次排序，按格子占用大小排序
        // 基于物品占用格子进行排序
        // 冒泡排序
        arrayLength = newBagGoods.Count;
        // Second bubble sort, largest GetItemMaxGrid first. It swaps only on a strictly larger
        // size, so items of equal size stay in the modelID order from the first pass. Example: ids
        // 10, 5 and 7 with sizes 4, 1 and 4 sort to 5, 7, 10 and then to 7, 10, 5.
        for (int i = 0; i < arrayLength; i++)
        {
            for (int j = 0; j < arrayLength - i - 1; j++)
            {
                if (ManagerBase<DataHub>.Instance.GetItemMaxGrid(newBagGoods[j + 1].modelID) >
                    ManagerBase<DataHub>.Instance.GetItemMaxGrid(newBagGoods[j].modelID))
                {
                    CurrentItemData data = newBagGoods[j];
                    newBagGoods[j] = newBagGoods[j + 1];
                    newBagGoods[j + 1] = data;
                }
            }
        }

        // Records items already placed. An item pulled forward as a same-model follower is
        // therefore not placed a second time when the outer loop reaches it.
        List<CurrentItemData> movedData = new List<CurrentItemData>();
        for (int i = 0; i < newBagGoods.Count; i++)
        {
            // 不进行重复判定
            if (!movedData.Contains(newBagGoods[i]))
            {
                // 尝试在整理背包中寻找空位
                if (ManagerBase<CurrentDataHub>.Instance.DataPushToBag(waitBag, newBagGoods[i]))
                {
                    // 存储被转移数据
                    movedData.Add(newBagGoods[i]);
                    // 同名道具转移
                    for (int j = i + 1; j < newBagGoods.Count; j++)
                    {
                        // Same-model items are placed right after the first one, so after tidying
                        // they follow each other in placement order.
                        if (newBagGoods[j].modelID == newBagGoods[i].modelID)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.DataPushToBag(waitBag, newBagGoods[j]))
                            {
                                movedData.Add(newBagGoods[j]);
                            }
                            else
                            {
                                // 有未被添加对象，整理失败
                                isGoodTidy = false;
                                // Leaves only the same-model loop, and the outer loop carries on.
                                // isGoodTidy is already false, so the write-back below is skipped
                                // anyway.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // 有未被添加对象，整理失败
                    isGoodTidy = false;
                    // Ends the trial at the first item for which DataPushToBag finds no room.
                    break;
                }
            }
        }

        // Write-back, reached only when every item was placed in waitBag.
        if (isGoodTidy)
        {
            // 整理覆盖旧背包数据
            for (int i = 0; i < 117; i++)
            {
                // Blocked cells (-1) stay in place; every other slot is reset to nullItemData
                // before the items are put back.
                if (targetBag[i].modelID != -1)
                {
                    targetBag[i] = ManagerBase<DataHub>.Instance.nullItemData;
                }
            }

            movedData.Clear();
            // A fresh list for the write-back pass, which repeats the trial's order over the same
            // blocked cells.
            movedData = new List<CurrentItemData>();
            // 刷新旧背包布局
            for (int i = 0; i < newBagGoods.Count; i++)
            {
                // 不进行重复添加数据
                if (!movedData.Contains(newBagGoods[i]))
                {
                    // The return value is not checked here; this order already fit into waitBag,
                    // whose blocked cells match targetBag's.
                    ManagerBase<CurrentDataHub>.Instance.DataPushToBag(targetBag, newBagGoods[i]);
                    {
                        // 存储被转移数据
                        movedData.Add(newBagGoods[i]);
                        // 同名道具转移
                        for (int j = i + 1; j < newBagGoods.Count; j++)
                        {
                            if (newBagGoods[j].modelID == newBagGoods[i].modelID)
                            {
                                ManagerBase<CurrentDataHub>.Instance.DataPushToBag(targetBag, newBagGoods[j]);
                                movedData.Add(newBagGoods[j]);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // On failure only a message is shown, and the stack merges made above remain in
            // targetBag.
            ManagerBase<SystemMessageShow>.Instance
                .ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(18));
        }


        // Redraws on both outcomes.
        RefreshAll();

        // Empties the three working collections once the layout has been applied or rejected.
        waitBag.Clear();
        newBagGoods.Clear();
        movedData.Clear();
    }

    #endregion

    #region 转移功能

    /// <summary>
    /// Activates getAll_BT and getMark_BT and sets each button's label, the Text on its first
    /// child, from TextManager.GetTextBySystem.
    /// </summary>
    public void GetAllButtonShow()
    {
        getAll_BT.transform.gameObject.SetActive(true);
        getAll_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(245);


        getMark_BT.transform.gameObject.SetActive(true);
        getMark_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(96);
    }

    /// <summary>
    /// 将箱子道具全部转移至玩家背包
    /// </summary>
    private void GetAll()
    {
        // With no container open (targetBag null) nothing happens: no transfer, no redraw and no
        // sound.
        if (ManagerBase<CurrentDataHub>.Instance.targetBag != null)
        {
            //先全部仓库内物品
            for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.targetBag.Count; i++)
            {
                // Only slots with modelID > 1 are moved; empty and blocked slots are skipped.
                if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID > 1)
                {
                    // 默认为背包0
                    Dictionary<int, CurrentItemData> checkTargetBag = AreaIDTransToDic(0);

                    #region boss战附加转移判定

                    // Sub-bag routing runs only while bossHPBar is set and targetBagType is from
                    // 400 to 599. Otherwise every item goes to area 0.
                    if (ManagerBase<GameManager>.Instance.bossHPBar &&
                        checkTargetBag == AreaIDTransToDic(0) &&
                        ManagerBase<CurrentDataHub>.Instance.targetBagType >= 400 &&
                        ManagerBase<CurrentDataHub>.Instance.targetBagType < 600)
                    {
                        // Scans area 0 for items that carry their own exBagDic. The first sub-bag
                        // that can take the item becomes checkTargetBag, and the break further
                        // down ends the scan, so earlier slots win.
                        for (int j = 0; j < AreaIDTransToDic(0).Count; j++)
                        {
                            if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[j].modelID))
                            {
                                // Matches 4622 and 4623, which accept items with modelID from 1000
                                // to 2999. The item tested here is read from AreaIDTransToDic(1)
                                // at index i.
                                if (AreaIDTransToDic(0)[j].modelID > 4621 &&
                                    AreaIDTransToDic(0)[j].modelID <= 4623)
                                {
                                    if (AreaIDTransToDic(1)[i].modelID >= 1000 &&
                                        AreaIDTransToDic(1)[i].modelID < 3000)
                                    {
                                        // The sub-bag is tidied before it is searched, so its
                                        // contents are compacted first. This changes the player's
                                        // sub-bag even if the item ends up elsewhere.
                                        AutoTidy(0, AreaIDTransToDic(0)[j].exBagDic);
                                        bool isCheck = false;
                                        // Slot k accepts the item in three cases: CheckSpaceByBag
                                        // passes with the item's current rotation, it passes with
                                        // the rotation flipped while yourHPBar is set, or slot k
                                        // already holds the same model below maxStack.
                                        for (int k = 0; k < AreaIDTransToDic(0)[j].exBagDic.Count; k++)
                                        {
                                            if (isCheck)
                                            {
                                                break;
                                            }

                                            bool fastCheck = false;
                                            if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                    AreaIDTransToDic(0)[j].exBagDic, k, AreaIDTransToDic(1)[i].GetData(),
                                                    AreaIDTransToDic(1)[i].isRotate))
                                            {
                                                fastCheck = true;
                                            }
                                            else
                                            {
                                                if (ManagerBase<GameManager>.Instance.yourHPBar &&
                                                    ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                        AreaIDTransToDic(0)[j].exBagDic, k,
                                                        AreaIDTransToDic(1)[i].GetData(),
                                                        !AreaIDTransToDic(1)[i].isRotate))
                                                {
                                                    fastCheck = true;

                                                }
                                            }

                                            if (!fastCheck)
                                            {
                                                if (AreaIDTransToDic(0)[j].exBagDic[k].modelID ==
                                                    AreaIDTransToDic(1)[i].modelID &&
                                                    AreaIDTransToDic(0)[j].exBagDic[k].nowStack <
                                                    AreaIDTransToDic(0)[j].exBagDic[k].GetData().maxStack)
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (fastCheck)
                                            {
                                                checkTargetBag = AreaIDTransToDic(0)[j].exBagDic;
                                                isCheck = true;
                                            }
                                        }

                                        // Leaves the area 0 scan once a destination has been
                                        // found.
                                        if (isCheck)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (AreaIDTransToDic(0)[j].modelID == 4659)
                                {
                                    // Sub-bag 4659 accepts only members of ammoBoxList; the slot
                                    // search is the same as above.
                                    if (ManagerBase<DataHub>.Instance.ammoBoxList.Contains(AreaIDTransToDic(1)[i].modelID))
                                    {
                                        AutoTidy(0, AreaIDTransToDic(0)[j].exBagDic);
                                        bool isCheck = false;
                                        for (int k = 0; k < AreaIDTransToDic(0)[j].exBagDic.Count; k++)
                                        {
                                            if (isCheck)
                                            {
                                                break;
                                            }

                                            bool fastCheck = false;
                                            if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                    AreaIDTransToDic(0)[j].exBagDic, k, AreaIDTransToDic(1)[i].GetData(),
                                                    AreaIDTransToDic(1)[i].isRotate))
                                            {
                                                fastCheck = true;
                                            }
                                            else
                                            {
                                                if (ManagerBase<GameManager>.Instance.yourHPBar &&
                                                    ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                        AreaIDTransToDic(0)[j].exBagDic, k,
                                                        AreaIDTransToDic(1)[i].GetData(),
                                                        !AreaIDTransToDic(1)[i].isRotate))
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (!fastCheck)
                                            {
                                                if (AreaIDTransToDic(0)[j].exBagDic[k].modelID ==
                                                    AreaIDTransToDic(1)[i].modelID &&
                                                    AreaIDTransToDic(0)[j].exBagDic[k].nowStack <
                                                    AreaIDTransToDic(0)[j].exBagDic[k].GetData().maxStack)
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (fastCheck)
                                            {
                                                checkTargetBag = AreaIDTransToDic(0)[j].exBagDic;
                                                isCheck = true;
                                            }
                                        }

                                        if (isCheck)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // 如果调查对象属于白名单
                                    if (ManagerBase<DataHub>.Instance.GetBagWhiteList(AreaIDTransToDic(0)[j].modelID)
                                            .Contains(AreaIDTransToDic(1)[i].modelID))
                                    {
                                        AutoTidy(0, AreaIDTransToDic(0)[j].exBagDic);
                                        bool isCheck = false;
                                        for (int k = 0; k < AreaIDTransToDic(0)[j].exBagDic.Count; k++)
                                        {
                                            if (isCheck)
                                            {
                                                break;
                                            }

                                            bool fastCheck = false;
                                            if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                    AreaIDTransToDic(0)[j].exBagDic, k,
                                                    AreaIDTransToDic(1)[i].GetData(),
                                                    AreaIDTransToDic(1)[i].isRotate))
                                            {
                                                fastCheck = true;
                                            }
                                            else
                                            {
                                                if (ManagerBase<GameManager>.Instance.yourHPBar &&
                                                    ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                        AreaIDTransToDic(0)[j].exBagDic, k,
                                                        AreaIDTransToDic(1)[i].GetData(),
                                                        !AreaIDTransToDic(1)[i].isRotate))
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (!fastCheck)
                                            {
                                                if (AreaIDTransToDic(0)[j].exBagDic[k].modelID ==
                                                    AreaIDTransToDic(1)[i].modelID &&
                                                    AreaIDTransToDic(0)[j].exBagDic[k].nowStack <
                                                    AreaIDTransToDic(0)[j].exBagDic[k].GetData().maxStack)
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (fastCheck)
                                            {
                                                checkTargetBag = AreaIDTransToDic(0)[j].exBagDic;
                                                isCheck = true;
                                            }
                                        }

                                        if (isCheck)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            // Items in armorCheckList are checked separately from bagList and
                            // accept members of ammoList; a match here ends the scan in the same
                            // way.
                            if (ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic(0)[j].modelID))
                            {
                                if (ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(1)[i].modelID))
                                {
                                    AutoTidy(0, AreaIDTransToDic(0)[j].exBagDic);
                                    bool isCheck = false;
                                    for (int k = 0; k < AreaIDTransToDic(0)[j].exBagDic.Count; k++)
                                    {
                                        if (isCheck)
                                        {
                                            break;
                                        }

                                        bool fastCheck = false;
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                AreaIDTransToDic(0)[j].exBagDic, k, AreaIDTransToDic(1)[i].GetData(),
                                                AreaIDTransToDic(1)[i].isRotate))
                                        {
                                            fastCheck = true;
                                        }
                                        else
                                        {
                                            if (ManagerBase<GameManager>.Instance.yourHPBar &&
                                                ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                    AreaIDTransToDic(0)[j].exBagDic, k,
                                                    AreaIDTransToDic(1)[i].GetData(),
                                                    !AreaIDTransToDic(1)[i].isRotate))
                                            {
                                                fastCheck = true;
                                            }
                                        }

                                        if (!fastCheck)
                                        {
                                            if (AreaIDTransToDic(0)[j].exBagDic[k].modelID ==
                                                AreaIDTransToDic(1)[i].modelID &&
                                                AreaIDTransToDic(0)[j].exBagDic[k].nowStack <
                                                AreaIDTransToDic(0)[j].exBagDic[k].GetData().maxStack)
                                            {
                                                fastCheck = true;
                                            }
                                        }

                                        if (fastCheck)
                                        {
                                            checkTargetBag = AreaIDTransToDic(0)[j].exBagDic;
                                            isCheck = true;
                                        }
                                    }

                                    if (isCheck)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region boss战额外附加转移判定

                    // Fallback pass, reached only while checkTargetBag still refers to area 0
                    // after the first pass.
                    if (ManagerBase<GameManager>.Instance.bossHPBar &&
                        checkTargetBag == AreaIDTransToDic(0) &&
                        ManagerBase<CurrentDataHub>.Instance.targetBagType >= 400 &&
                        ManagerBase<CurrentDataHub>.Instance.targetBagType < 600)
                    {
                        for (int j = 0; j < AreaIDTransToDic(0).Count; j++)
                        {
                            if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[j].modelID))
                            {
                                // && binds tighter than ||, so this matches 4624 to 4628, plus
                                // 4613 and 4621.
                                if (AreaIDTransToDic(0)[j].modelID >= 4624 &&
                                    AreaIDTransToDic(0)[j].modelID <= 4628 ||
                                    (AreaIDTransToDic(0)[j].modelID == 4613 ||
                                     AreaIDTransToDic(0)[j].modelID == 4621))
                                {
                                    // These sub-bags take anything that is in neither bagList nor
                                    // bagCheckList, so bags are not placed inside them.
                                    if (!ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(1)[i].modelID) &&
                                        !ManagerBase<DataHub>.Instance.bagCheckList.Contains(
                                            AreaIDTransToDic(1)[i].modelID))
                                    {
                                        AutoTidy(0, AreaIDTransToDic(0)[j].exBagDic);
                                        bool isCheck = false;
                                        for (int k = 0; k < AreaIDTransToDic(0)[j].exBagDic.Count; k++)
                                        {
                                            if (isCheck)
                                            {
                                                break;
                                            }

                                            bool fastCheck = false;
                                            if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                    AreaIDTransToDic(0)[j].exBagDic, k,
                                                    AreaIDTransToDic(1)[i].GetData(),
                                                    AreaIDTransToDic(1)[i].isRotate))
                                            {
                                                fastCheck = true;
                                            }
                                            else
                                            {
                                                if (ManagerBase<GameManager>.Instance.yourHPBar &&
                                                    ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(
                                                        AreaIDTransToDic(0)[j].exBagDic, k,
                                                        AreaIDTransToDic(1)[i].GetData(),
                                                        !AreaIDTransToDic(1)[i].isRotate))
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (!fastCheck)
                                            {
                                                if (AreaIDTransToDic(0)[j].exBagDic[k].modelID ==
                                                    AreaIDTransToDic(1)[i].modelID &&
                                                    AreaIDTransToDic(0)[j].exBagDic[k].nowStack <
                                                    AreaIDTransToDic(0)[j].exBagDic[k].GetData().maxStack)
                                                {
                                                    fastCheck = true;
                                                }
                                            }

                                            if (fastCheck)
                                            {
                                                checkTargetBag = AreaIDTransToDic(0)[j].exBagDic;
                                                isCheck = true;
                                            }
                                        }

                                        if (isCheck)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    // AllTrans moves container slot i into checkTargetBag. A positive result is
                    // written back as that slot's nowStack, so the slot keeps that count.
                    int haveCount =
                        ManagerBase<CurrentDataHub>.Instance.AllTrans(ManagerBase<CurrentDataHub>.Instance.targetBag, i,
                            checkTargetBag, ManagerBase<CurrentDataHub>.Instance.targetBag[i]);
                    if (haveCount > 0)
                    {
                        ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack = haveCount;
                    }
                }
            }

            // Redraws once after the whole container has been processed, then plays UI audio id
            // 9003.
            RefreshAll();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
        }
    }


    #endregion
}
