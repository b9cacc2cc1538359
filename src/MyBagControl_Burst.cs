/*
 * Moves marked items out of targetBag into AreaIDTransToDic(0) or into a fitting container inside
 * it, merges partial stacks in AreaIDTransToDic(0), and repaints the cells of the myBag and
 * targetBag grids. GetMarkItem and AutoStack change bag data through CurrentDataHub, then call
 * RefreshAll and play a UI sound. The two Refresh…Grid methods only read bag data and drag state,
 * and write each child cell's EXMessageShow, Image color and, in the target grid, its Button and
 * MouseTouch. Slots use modelID 0 for empty, 1 for a cell whose id points to the slot holding the
 * item, values above 1 for that holding slot, and negative values for cells a drag cannot land on.
 * Drag feedback reads the shared fields isTouch, startArea, endArea, originPos, endTouchPosV2,
 * OffsetV2 and isTouchRotate, so these must describe the current drag when a refresh runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// Picks a destination for each marked item in targetBag and hands the move to AllTrans. The
    /// destination starts as the whole AreaIDTransToDic(0) dictionary. It narrows to a container's
    /// exBagDic only when the bossHPBar flag is set and targetBagType is 400–599. Two passes then
    /// search containers in slot order, and the first container with a fitting cell wins. When
    /// targetBag is null nothing runs, not even the refresh and sound.
    /// </summary>
    private void GetMarkItem()
    {
        if (ManagerBase<CurrentDataHub>.Instance.targetBag != null)
        {
            for (int a = 0; a < ManagerBase<CurrentDataHub>.Instance.targetBag.Count; a++)
            {
                // 0 is an empty cell and 1 is a continuation cell of a larger item, so only the
                // cell holding an item's own data (above 1) is a candidate. This keeps a
                // multi-cell item from being moved once per cell it covers.
                if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID > 1)
                {
                    // Only models listed in markList move; unmarked items stay where they are.
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID))
                    {

                        // Default destination is the whole area-0 dictionary, and this reference
                        // is kept unless a container search below replaces it.
                        Dictionary<int, CurrentItemData> aimBag = AreaIDTransToDic(0);
                        // First pass, gated by the bossHPBar flag and targetBagType 400–599 (450
                        // qualifies, 600 does not). Each area-0 slot b is a candidate container,
                        // and the item tested against it is read from AreaIDTransToDic(1) at the
                        // same index a as the targetBag slot.
                        if (ManagerBase<GameManager>.Instance.bossHPBar && aimBag == AreaIDTransToDic(0) && ManagerBase<CurrentDataHub>.Instance.targetBagType >= 400 && ManagerBase<CurrentDataHub>.Instance.targetBagType < 600)
                        {
                            for (int b = 0; b < AreaIDTransToDic(0).Count; b++)
                            {
                                // bagList containers are split by model. 4622–4623 take items
                                // 1000–2999; the > 4621 bound leaves 4621 to the second pass. 4659
                                // takes models in ammoBoxList, and any other bag takes what
                                // GetBagWhiteList returns for its model.
                                if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[b].modelID))
                                {
                                    if (AreaIDTransToDic(0)[b].modelID > 4621 && AreaIDTransToDic(0)[b].modelID <= 4623)
                                    {
                                        if (AreaIDTransToDic(1)[a].modelID >= 1000 && AreaIDTransToDic(1)[a].modelID < 3000)
                                        {
                                            // The container's inner dictionary is tidied before
                                            // the scan, so the cell search below sees its layout
                                            // after AutoTidy(0, …) has run.
                                            AutoTidy(0, AreaIDTransToDic(0)[b].exBagDic);
                                            bool isFind = false;
                                            for (int c = 0; c < AreaIDTransToDic(0)[b].exBagDic.Count; c++)
                                            {
                                                if (isFind)
                                                {
                                                    break;
                                                }
                                                bool checkSpace = false;
                                                // A cell fits if the item's footprint fits there in
                                                // its current rotation. When the yourHPBar flag is
                                                // set, the opposite rotation is also tried, so that
                                                // flag decides whether turning the item is allowed.
                                                if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    AreaIDTransToDic(1)[a].isRotate) || (
                                                    ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance
                                                    .CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    !AreaIDTransToDic(1)[a].isRotate)))
                                                {
                                                    checkSpace = true;
                                                }
                                                // Tried only when the space test failed: a cell that
                                                // already holds the same model below maxStack also
                                                // counts (for example 7 of 10), so topping up an
                                                // existing stack needs no free space.
                                                if (!checkSpace && AreaIDTransToDic(0)[b].exBagDic[c].modelID == AreaIDTransToDic(1)[a].modelID && AreaIDTransToDic(0)[b].exBagDic[c].nowStack < AreaIDTransToDic(0)[b].exBagDic[c].GetData().maxStack)
                                                {
                                                    checkSpace = true;
                                                }
                                                if (checkSpace)
                                                {
                                                    // The container's inner dictionary becomes the
                                                    // destination. isFind ends the cell loop and the
                                                    // break after it ends the slot loop, so the first
                                                    // matching container in slot order is used.
                                                    aimBag = AreaIDTransToDic(0)[b].exBagDic;
                                                    isFind = true;
                                                }
                                            }
                                            if (isFind)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (AreaIDTransToDic(0)[b].modelID == 4659)
                                    {
                                        // Ammo-box container 4659: only models in ammoBoxList are
                                        // tried, with the same tidy-then-scan cell search as
                                        // above.
                                        if (ManagerBase<DataHub>.Instance.ammoBoxList.Contains(AreaIDTransToDic(1)[a].modelID))
                                        {
                                            AutoTidy(0, AreaIDTransToDic(0)[b].exBagDic);
                                            bool isFind = false;
                                            for (int c = 0; c < AreaIDTransToDic(0)[b].exBagDic.Count; c++)
                                            {
                                                if (isFind)
                                                {
                                                    break;
                                                }
                                                bool checkSpace = false;
                                                if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    AreaIDTransToDic(1)[a].isRotate) || (
                                                    ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance
                                                    .CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    !AreaIDTransToDic(1)[a].isRotate)))
                                                {
                                                    checkSpace = true;
                                                }
                                                if (!checkSpace && AreaIDTransToDic(0)[b].exBagDic[c].modelID == AreaIDTransToDic(1)[a].modelID && AreaIDTransToDic(0)[b].exBagDic[c].nowStack < AreaIDTransToDic(0)[b].exBagDic[c].GetData().maxStack)
                                                {
                                                    checkSpace = true;
                                                }

                                                if (checkSpace)
                                                {
                                                    aimBag = AreaIDTransToDic(0)[b].exBagDic;
                                                    isFind = true;
                                                }
                                            }
                                            if (isFind)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (ManagerBase<DataHub>.Instance.GetBagWhiteList(AreaIDTransToDic(0)[b].modelID).Contains(AreaIDTransToDic(1)[a].modelID))
                                    {
                                        AutoTidy(0, AreaIDTransToDic(0)[b].exBagDic);
                                        bool isFind = false;
                                        for (int c = 0; c < AreaIDTransToDic(0)[b].exBagDic.Count; c++)
                                        {
                                            if (isFind)
                                            {
                                                break;
                                            }
                                            bool checkSpace = false;
                                            if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                AreaIDTransToDic(1)[a].GetData(),
                                                AreaIDTransToDic(1)[a].isRotate) || (
                                                ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance
                                                .CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                AreaIDTransToDic(1)[a].GetData(),
                                                !AreaIDTransToDic(1)[a].isRotate)))
                                            {
                                                checkSpace = true;
                                            }
                                            if (!checkSpace && AreaIDTransToDic(0)[b].exBagDic[c].modelID == AreaIDTransToDic(1)[a].modelID && AreaIDTransToDic(0)[b].exBagDic[c].nowStack < AreaIDTransToDic(0)[b].exBagDic[c].GetData().maxStack)
                                            {
                                                checkSpace = true;
                                            }

                                            if (checkSpace)
                                            {
                                                aimBag = AreaIDTransToDic(0)[b].exBagDic;
                                                isFind = true;
                                            }
                                        }
                                        if (isFind)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // This check is independent of the bagList branch: a slot whose
                                // model is in armorCheckList takes models in ammoList. It is
                                // reached for slot b only when the bagList branch did not break
                                // out, so a slot matching both is tried as a bag first and as
                                // armor if no cell fitted.
                                if (ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic(0)[b].modelID) && ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(1)[a].modelID))
                                {
                                    AutoTidy(0, AreaIDTransToDic(0)[b].exBagDic);
                                    bool isFind = false;
                                    for (int c = 0; c < AreaIDTransToDic(0)[b].exBagDic.Count; c++)
                                    {
                                        if (isFind)
                                        {
                                            break;
                                        }
                                        bool checkSpace = false;
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                            AreaIDTransToDic(1)[a].GetData(),
                                            AreaIDTransToDic(1)[a].isRotate) || (
                                            ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance
                                            .CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                            AreaIDTransToDic(1)[a].GetData(),
                                            !AreaIDTransToDic(1)[a].isRotate)))
                                        {
                                            checkSpace = true;
                                        }
                                        if (!checkSpace && AreaIDTransToDic(0)[b].exBagDic[c].modelID == AreaIDTransToDic(1)[a].modelID && AreaIDTransToDic(0)[b].exBagDic[c].nowStack < AreaIDTransToDic(0)[b].exBagDic[c].GetData().maxStack)
                                        {
                                            checkSpace = true;
                                        }

                                        if (checkSpace)
                                        {
                                            aimBag = AreaIDTransToDic(0)[b].exBagDic;
                                            isFind = true;
                                        }
                                    }
                                    if (isFind)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // Second pass, with the same gates plus aimBag still being the area-0
                        // dictionary. The == compares references, so this pass runs only when the
                        // first pass chose no container.
                        if (ManagerBase<GameManager>.Instance.bossHPBar && aimBag == AreaIDTransToDic(0) && ManagerBase<CurrentDataHub>.Instance.targetBagType >= 400 && ManagerBase<CurrentDataHub>.Instance.targetBagType < 600)
                        {
                            for (int b = 0; b < AreaIDTransToDic(0).Count; b++)
                            {
                                if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[b].modelID))
                                {
                                    // && binds tighter than ||, so this accepts 4624–4628, 4613 or
                                    // 4621; for example 4626 passes and 4622 does not.
                                    if (AreaIDTransToDic(0)[b].modelID >= 4624 && AreaIDTransToDic(0)[b].modelID <= 4628 || AreaIDTransToDic(0)[b].modelID == 4613 || AreaIDTransToDic(0)[b].modelID == 4621)
                                    {
                                        // These containers take any item except models in bagList
                                        // or bagCheckList, so this pass never places a bag inside
                                        // them.
                                        if (!ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(1)[a].modelID) && !ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic(1)[a].modelID))
                                        {
                                            AutoTidy(0, AreaIDTransToDic(0)[b].exBagDic);
                                            bool isFind = false;
                                            for (int c = 0; c < AreaIDTransToDic(0)[b].exBagDic.Count; c++)
                                            {
                                                if (isFind)
                                                {
                                                    break;
                                                }
                                                bool checkSpace = false;
                                                if (ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    AreaIDTransToDic(1)[a].isRotate) || (
                                                    ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance
                                                    .CheckSpaceByBag(AreaIDTransToDic(0)[b].exBagDic, c,
                                                    AreaIDTransToDic(1)[a].GetData(),
                                                    !AreaIDTransToDic(1)[a].isRotate)))
                                                {
                                                    checkSpace = true;
                                                }
                                                if (!checkSpace && AreaIDTransToDic(0)[b].exBagDic[c].modelID ==
                                                    AreaIDTransToDic(1)[a].modelID && AreaIDTransToDic(0)[b].exBagDic[c].nowStack
                                                    < AreaIDTransToDic(0)[b].exBagDic[c].GetData().maxStack)
                                                {
                                                    checkSpace = true;
                                                }
                                                if (checkSpace)
                                                {
                                                    aimBag = AreaIDTransToDic(0)[b].exBagDic;
                                                    isFind = true;
                                                }
                                            }
                                            if (isFind)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // AllTrans gets the source dictionary, the slot index, the chosen
                        // destination and the slot's item. A positive result is written back as
                        // the source slot's nowStack, so a partial move leaves that count behind.
                        // A result of zero or less leaves the slot as AllTrans left it.
                        int nums = ManagerBase<CurrentDataHub>.Instance.AllTrans(ManagerBase<CurrentDataHub>.Instance.targetBag, a, aimBag,ManagerBase<CurrentDataHub>.Instance.targetBag[a]);
                        if (nums > 0)
                        {
                            ManagerBase<CurrentDataHub>.Instance.targetBag[a].nowStack = nums;
                        }
                    }
                }
            }
            // Runs once after every slot is handled, not per move, and still runs when no item was
            // marked.
            RefreshAll();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
        }
    }

    /// <summary>
    /// Merges partial stacks within AreaIDTransToDic(0): each slot below maxStack pulls matching
    /// items from later slots until full. Example with maxStack 10: slot a holds 6, so the room is
    /// 4. A later slot with 3 is merged and destroyed (a = 9, room 1). The next with 5 gives 1 (a =
    /// 10, that slot keeps 4), and any further match stops the scan.
    /// </summary>
    private void AutoStack(int pos)
    {
        Dictionary<int, CurrentItemData> itemBag = AreaIDTransToDic(0);
        for (int a = 0; a < itemBag.Count; a++)
        {
            // Only item-holding slots (above 1) are merged; empty and continuation cells are
            // skipped.
            if (itemBag[a].modelID > 1)
            {
                if (itemBag[a].nowStack < itemBag[a].GetData().maxStack)
                {
                    int lastStack = itemBag[a].GetData().maxStack - itemBag[a].nowStack;
                    // Only later slots are sources, so each pair is visited once and stacks
                    // collect in the earlier slot.
                    for (int b = a + 1; b < itemBag.Count; b++)
                    {
                        if (itemBag[b].modelID == itemBag[a].modelID)
                        {
                            // The room is checked only when a match is found, so a filled slot
                            // keeps scanning past non-matching slots until the next match breaks
                            // out.
                            if (lastStack <= 0)
                            {
                                break;
                            }
                            else if (itemBag[b].nowStack <= lastStack)
                            {
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(itemBag, a, itemBag[b].nowStack);
                                // The room is reduced by b's count before DestroyBagGoods runs, so
                                // the count is read while b still holds its items.
                                lastStack -= itemBag[b].nowStack;
                                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(itemBag, b);
                            }
                            else
                            {
                                // b holds more than the room, so a is set straight to maxStack and
                                // b loses exactly the room through BagGoodsCountChange. Setting
                                // the room to 0 makes the next match break the loop.
                                itemBag[a].nowStack = itemBag[a].GetData().maxStack;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(itemBag, b, -lastStack);
                                lastStack = 0;
                            }
                        }
                    }
                }
            }
        }
        // Refreshes and plays the same sound as GetMarkItem, even when nothing was merged.
        RefreshAll();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
    }


    /// <summary>
    /// Repaints each myBag cell: content through EXMessageShow, then a tint chosen as gridType.
    /// Later rules override earlier ones in this order: drag feedback, the dragged item's own
    /// cells, model ranges, lockList, and finally markList.
    /// </summary>
    public void RefreshTheGrid()
    {
        // A null myBag leaves the whole grid untouched.
        if (ManagerBase<CurrentDataHub>.Instance.myBag != null)
        {
            // gridType lives outside the loop, but every path below assigns it before the switch,
            // so no value carries over between cells.
            int gridType = 0;
            for (int a = 0; a < ManagerBase<CurrentDataHub>.Instance.myBag.Count; a++)
            {
                int xid = 0;
                if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID > 0)
                {
                    // A continuation cell shows the item of the slot its id points to, and xid
                    // takes that model. Every cell of a multi-cell item therefore gets the same
                    // tint from the range and list checks.
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 1)
                    {
                        myBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.myBag[ManagerBase<CurrentDataHub>.Instance.myBag[a].id].modelID, 1, ManagerBase<CurrentDataHub>.Instance.myBag[ManagerBase<CurrentDataHub>.Instance.myBag[a].id]);
                        xid = ManagerBase<CurrentDataHub>.Instance.myBag[ManagerBase<CurrentDataHub>.Instance.myBag[a].id].modelID;

                    }
                    else
                    {
                        myBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID, 1, ManagerBase<CurrentDataHub>.Instance.myBag[a]);
                        xid = ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID;
                    }
                }
                else
                {
                    // Empty and negative cells show nothing and keep xid 0.
                    myBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                }

                // Drag feedback applies only while a drag is active and currently over this grid
                // (endArea 0).
                if (isTouch && endArea == 0)
                {
                    // The pointer position minus the grab offset gives the item's would-be origin.
                    // CheckGridOccupy lists the cells it would cover, using the dragged item's
                    // data from startArea at originPos and the drag's rotation.
                    fakeOriginPosV2 = endTouchPosV2 - OffsetV2;
                    List<Vector2Int> tempV2 = ManagerBase<CurrentDataHub>.Instance.CheckGridOccupy(fakeOriginPosV2, AreaIDTransToDic(startArea)[originPos].GetData(), isTouchRotate);
                    // limit becomes true if any covered cell lies outside x 1–9 or y 1–13; 9 × 13
                    // is 117, the cell count RefreshTheTargetGrid loops over.
                    bool limit = false;
                    for (int b = 0; b < tempV2.Count; b++)
                    {
                        if (tempV2[b].x > 0 && tempV2[b].x <= 9 && tempV2[b].y > 0 && tempV2[b].y <= 13)
                        {
                            continue;
                        }
                        limit = true;
                        break;
                    }
                    // bagGridDic maps slot index a to its grid coordinate, so this asks whether
                    // the dragged item would cover this cell.
                    if (tempV2.Contains(ManagerBase<DataHub>.Instance.bagGridDic[a]))
                    {
                        // Inside bounds, empty cells and cells of the dragged item itself (the
                        // anchor at originPos or continuations pointing to it) get 1. Negative
                        // cells and cells of any other item get 3. When the footprint leaves the
                        // grid, every covered cell gets 3.
                        if (!limit)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 0)
                            {
                                gridType = 1;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID < 0)
                            {
                                gridType = 3;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 1)
                            {
                                if (ManagerBase<CurrentDataHub>.Instance.myBag[a].id == originPos)
                                {
                                    gridType = 1;
                                }
                                else { gridType = 3; }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID > 1)
                            {
                                if (a == originPos)
                                {
                                    gridType = 1;
                                }
                                else { gridType = 3; }
                            }
                        }
                        else { gridType = 3; }
                    }
                    else
                    {
                        // Cells outside the footprint use the normal rule: 0 when empty, 1
                        // otherwise, negative cells included.
                        if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 0)
                        {
                            gridType = 0;
                        }
                        else { gridType = 1; }
                    }
                }
                else
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 0)
                    {
                        gridType = 0;
                    }
                    else { gridType = 1; }
                }
                // Greys the dragged item's own cells whenever startArea is 0. Occupied cells
                // already get 1 from the rules above, so in practice this only turns back cells
                // that an out-of-bounds footprint marked 3.
                if (startArea == 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID == 1)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.myBag[a].id == originPos)
                        {
                            gridType = 1;
                        }
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[a].modelID > 1)
                    {
                        if (a == originPos)
                        {
                            gridType = 1;
                        }
                    }
                }
                // Range tints replace any drag tint: 3000–3999 gives 5 and 2000–2999 gives 6. The
                // ranges don't overlap, so their order does not matter.
                if (xid >= 3000 && xid < 4000)
                {
                    gridType = 5;
                }
                if (xid >= 2000 && xid < 3000)
                {
                    gridType = 6;
                }
                // lockList and then markList override, so a model in both lists shows 4. Empty
                // cells keep xid 0, so these lists also decide the tint of empty cells if they
                // contain 0.
                if (ManagerBase<CurrentDataHub>.Instance.lockList.Contains(xid))
                {
                    gridType = 7;
                }
                if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(xid))
                {
                    gridType = 4;
                }


                // Each case writes Image.color only when it differs from the case's target color.
                switch (gridType)
                {
                    case 0:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1, 1, 1, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        }
                        break;
                    case 1:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.5f, 0.5f, 0.5f, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                        }
                        break;
                    case 2:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.2f, 0.2f, 0.2f, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f, 1);
                        }
                        break;
                    case 3:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.5f, 0.1f, 0.1f, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.5f, 0.1f, 0.1f, 1);
                        }
                        break;
                    case 4:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1f, 0.85f, 0.45f, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1f, 0.85f, 0.45f, 1);
                        }
                        break;
                    case 5:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.4f, 0.6f, 1, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.4f, 0.6f, 1, 1);
                        }
                        break;
                    case 6:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.85f, 0.45f, 1f, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.85f, 0.45f, 1f, 1);
                        }
                        break;
                    case 7:
                        if (myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1f, 0, 0, 1))
                        {
                            myBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1f, 0, 0, 1);
                        }
                        break;
                    default:
                        break;
                }


            }
        }
    }

    /// <summary>
    /// Uses the same content and tint logic as RefreshTheGrid, applied to targetBag with area index
    /// 1, and also sets per-cell interactivity. The lock tint is suppressed while isShopping or
    /// isBlackShop is set.
    /// </summary>
    public void RefreshTheTargetGrid()
    {

        // Outside a drag, all 117 cells first become non-interactive and white, and below only
        // cells with modelID 0 or above are re-enabled. During a drag both this reset and the
        // re-enable are skipped, so interactivity stays as last set.
        if (!isTouch)
        {
            for (int a = 0; a < 117; a++)
            {
                targetBag_GOBJ.transform.GetChild(a).GetComponent<Button>().interactable = false;
                targetBag_GOBJ.transform.GetChild(a).GetComponent<MouseTouch>().enabled = false;
                targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
        }

        if (ManagerBase<CurrentDataHub>.Instance.targetBag != null)
        {
            int gridType = 0;
            for (int a = 0; a < ManagerBase<CurrentDataHub>.Instance.targetBag.Count; a++)
            {
                int xid = 0;
                if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID > 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 1)
                    {
                        targetBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.targetBag[ManagerBase<CurrentDataHub>.Instance.targetBag[a].id].modelID, 1, ManagerBase<CurrentDataHub>.Instance.targetBag[ManagerBase<CurrentDataHub>.Instance.targetBag[a].id]);
                        xid = ManagerBase<CurrentDataHub>.Instance.targetBag[ManagerBase<CurrentDataHub>.Instance.targetBag[a].id].modelID;
                    }
                    else
                    {
                        targetBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID, 1, ManagerBase<CurrentDataHub>.Instance.targetBag[a]);
                        xid = ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID;
                    }
                }
                else
                {
                    targetBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                }

                // Negative cells stay disabled, while empty and occupied cells accept Button and
                // MouseTouch input.
                if (!isTouch && ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID >= 0)
                {
                    targetBag_GOBJ.transform.GetChild(a).GetComponent<Button>().interactable = true;
                    targetBag_GOBJ.transform.GetChild(a).GetComponent<MouseTouch>().enabled = true;
                }




                // Same footprint test as the player grid, keyed on endArea 1; bagGridDic supplies
                // the cell coordinates here too.
                if (isTouch && endArea == 1)
                {
                    fakeOriginPosV2 = endTouchPosV2 - OffsetV2;
                    List<Vector2Int> tempV2 = ManagerBase<CurrentDataHub>.Instance.CheckGridOccupy(fakeOriginPosV2, AreaIDTransToDic(startArea)[originPos].GetData(), isTouchRotate);
                    bool limit = false;
                    for (int b = 0; b < tempV2.Count; b++)
                    {
                        if (tempV2[b].x > 0 && tempV2[b].x <= 9 && tempV2[b].y > 0 && tempV2[b].y <= 13)
                        {
                            continue;
                        }
                        limit = true;
                        break;
                    }
                    if (tempV2.Contains(ManagerBase<DataHub>.Instance.bagGridDic[a]))
                    {
                        if (!limit)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 0)
                            {
                                gridType = 1;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID < 0)
                            {
                                gridType = 3;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 1)
                            {
                                if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].id == originPos)
                                {
                                    gridType = 1;
                                }
                                else { gridType = 3; }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID > 1)
                            {
                                if (a == originPos)
                                {
                                    gridType = 1;
                                }
                                else { gridType = 3; }
                            }
                        }
                        else { gridType = 3; }
                    }
                    else
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 0)
                        {
                            gridType = 0;
                        }
                        else { gridType = 1; }
                    }
                }
                else
                {
                    if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 0)
                    {
                        gridType = 0;
                    }
                    else { gridType = 1; }
                }
                // With startArea 1, the dragged item's own cells are greyed exactly as in
                // RefreshTheGrid.
                if (startArea == 1)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID == 1)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].id == originPos)
                        {
                            gridType = 1;
                        }
                    }

                    if (ManagerBase<CurrentDataHub>.Instance.targetBag[a].modelID > 1)
                    {
                        if (a == originPos)
                        {
                            gridType = 1;
                        }
                    }
                }


                if (xid >= 3000 && xid < 4000)
                {
                    gridType = 5;
                }
                if (xid >= 2000 && xid < 3000)
                {
                    gridType = 6;
                }

                // The lock tint applies only outside the two shop modes. The markList tint applies
                // in every mode and wins over lock.
                if (ManagerBase<CurrentDataHub>.Instance.lockList.Contains(xid) && !isShopping && !isBlackShop)
                {
                    gridType = 7;
                }
                if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(xid))
                {
                    gridType = 4;
                }

                switch (gridType)
                {
                    case 0:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1, 1, 1, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        }
                        break;
                    case 1:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.5f, 0.5f, 0.5f, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                        }
                        break;
                    case 2:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.2f, 0.2f, 0.2f, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f, 1);
                        }
                        break;
                    case 3:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.5f, 0.1f, 0.1f, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.5f, 0.1f, 0.1f, 1);
                        }
                        break;
                    case 4:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1f, 0.85f, 0.45f, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1f, 0.85f, 0.45f, 1);
                        }
                        break;
                    case 5:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.4f, 0.6f, 1, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.4f, 0.6f, 1, 1);
                        }
                        break;
                    case 6:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(0.85f, 0.45f, 1, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(0.85f, 0.45f, 1, 1);
                        }
                        break;
                    case 7:
                        if (targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color != new Color(1f, 0, 0, 1))
                        {
                            targetBag_GOBJ.transform.GetChild(a).GetComponent<Image>().color = new Color(1f, 0, 0, 1);
                        }
                        break;
                    default:
                        break;
                }


            }
        }
        else
        {
            // Without a targetBag, every one of the 117 cells is emptied. Outside a drag the reset
            // above has already whitened and disabled them; during a drag their tint and
            // interactivity stay as they were.
            for (int a = 0; a < 117; a++)
            {
                targetBag_GOBJ.transform.GetChild(a).GetComponent<EXMessageShow>().ResetData(0, 0, null);
            }
        }
    }

    /// <summary>
    /// Repaints both grids from the current data and drag state; during a drag each call sets
    /// fakeOriginPosV2 to the same value.
    /// </summary>
    public void RefreshAllGrid()
    {
        RefreshTheGrid();
        RefreshTheTargetGrid();
    }
}
