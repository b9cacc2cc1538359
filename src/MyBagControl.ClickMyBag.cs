using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// The drop branch uses the drag fields stored by the last pick-up. startArea is looked up
    /// rather than fixed at 0, so the held item may come from another area's dictionary while the
    /// target is always area 0. Only the pick-up branch at the bottom of this method writes those
    /// fields, and it always sets startArea to 0.
    /// </summary>
    private void ClickMyBagNormal(int clickPos)
    {
        // While endTouchPos is negative or changingMagazineTime is still above zero, the whole
        // click is ignored. The character refresh calls after this block still run.
        if (endTouchPos >= 0 && changingMagazineTime <= 0)
        {
            // isTouch is set by the pick-up branch below, so this path is the second click, which
            // puts down the item taken earlier.
            if (isTouch)
            {
                // Each flag names one possible drop action, and several may be set at once. The
                // if/else chain below picks the first one set, in this order: itemUse, quickPack,
                // getIsCover, insertBag, startCover, changeCapacity. If none is set, the drop
                // falls back to a plain placement on the grid.
                bool getIsCover = false;
                bool startCover = false;
                bool changeCapacity = false;
                bool insertBag = false;
                bool itemUse = false;
                bool quickPack = false;
                int trueDicPos = 0;
                // Resolves the target to its item's anchor key. A modelID above 1 means the cell
                // is the anchor itself; 1 means a covered cell whose anchor key is stored in id.
                // The test reads the cell at endTouchPos, while the key it resolves comes from
                // clickPos.
                if (AreaIDTransToDic(0)[endTouchPos].modelID > 1)
                {
                    trueDicPos = clickPos;
                }
                else
                {
                    trueDicPos = AreaIDTransToDic(0)[clickPos].id;
                }
                // Flags are only evaluated when the drop lands on an occupied cell and the held
                // item still exists at originPos in its start area. Otherwise every flag stays
                // false and the drop goes to plain placement.
                if (AreaIDTransToDic(0)[endTouchPos].modelID > 0 && AreaIDTransToDic(startArea).ContainsKey(originPos))
                {
                    // Same model, and the target stack below the held item's maxStack, marks a
                    // stack merge. For example, dropping a stack onto 8 of the same model with
                    // maxStack 10 qualifies, while dropping onto 10 does not.
                    if (AreaIDTransToDic(0)[trueDicPos].nowStack < AreaIDTransToDic(startArea)[originPos].GetData().maxStack && AreaIDTransToDic(0)[trueDicPos].modelID == AreaIDTransToDic(startArea)[originPos].modelID)
                    {
                        getIsCover = true;
                    }
                    // Ammo onto a weapon needs four things. The target must be a weapon model in
                    // 1000–1999. The held model must be in ammoList and in that weapon's ammo type
                    // list. The weapon's nowAmmoCount must still be below GetAmmoMax.
                    if (AreaIDTransToDic(0)[trueDicPos].modelID >= 1000 && AreaIDTransToDic(0)[trueDicPos].modelID < 2000 && ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(startArea)[originPos].modelID) && ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(0)[trueDicPos].modelID).Contains(AreaIDTransToDic(startArea)[originPos].modelID) && AreaIDTransToDic(0)[trueDicPos].nowAmmoCount < AreaIDTransToDic(0)[trueDicPos].GetAmmoMax())
                    {
                        startCover = true;
                    }
                    // A quick tap is a release in area 0 on the same cell the item was picked
                    // from, while quickUseTime is still positive. quickUseTime is set to 12 at
                    // pick-up. Resetting it to 0 inside keeps the same tap from acting twice.
                    if (startArea == 0 && endTouchPos == startTouchPos && quickUseTime > 0)
                    {
                        // Models 3000–3999 are used on a quick tap unless their data has itemPos 2
                        // or the model is listed in campBanItemList.
                        if (AreaIDTransToDic(0)[trueDicPos].modelID >= 3000 && AreaIDTransToDic(0)[trueDicPos].modelID < 4000 && AreaIDTransToDic(0)[trueDicPos].GetData().itemPos != 2 && !ManagerBase<DataHub>.Instance.campBanItemList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                        {
                            itemUse = true;
                            quickUseTime = 0;
                        }
                        // Tapping a container opens it instead of moving it. A container here is a
                        // bagList model, or a model found in both armorCheckList and bagCheckList.
                        if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID) || (ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID) && ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID)))
                        {
                            quickPack = true;
                            quickUseTime = 0;
                        }
                    }
                    // A held model on the target weapon's parts white list is fitted as a part,
                    // for targets in 1000–1999 and, in the next check, 5000–5999.
                    if (AreaIDTransToDic(0)[trueDicPos].modelID >= 1000 && AreaIDTransToDic(0)[trueDicPos].modelID < 2000 && ManagerBase<DataHub>.Instance.GetPartsWhiteList(AreaIDTransToDic(0)[trueDicPos].modelID).Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                    {
                        changeCapacity = true;
                    }
                    if (AreaIDTransToDic(0)[trueDicPos].modelID >= 5000 && AreaIDTransToDic(0)[trueDicPos].modelID < 6000 && ManagerBase<DataHub>.Instance.GetPartsWhiteList(AreaIDTransToDic(0)[trueDicPos].modelID).Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                    {
                        changeCapacity = true;
                    }
                    // Targets in armorCheckList take a dropped stack into their contents only when
                    // the held model is in ammoList.
                    if (ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID) && ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                    {
                        insertBag = true;
                    }
                    // Container targets choose what they accept by model. 4613, 4621 and 4624–4628
                    // take anything that is not itself in bagList or bagCheckList. 4622–4623 take
                    // models 1000–2999, and 4659 takes ammoBoxList models. Any other container
                    // checks its bag white list.
                    if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                    {
                        if ((AreaIDTransToDic(0)[trueDicPos].modelID >= 4624 && AreaIDTransToDic(0)[trueDicPos].modelID <= 4628) || AreaIDTransToDic(0)[trueDicPos].modelID == 4613 || AreaIDTransToDic(0)[trueDicPos].modelID == 4621)
                        {
                            if (!ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(startArea)[originPos].modelID) && !ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                            {
                                insertBag = true;
                            }
                        }
                        else if (AreaIDTransToDic(0)[trueDicPos].modelID > 4621 && AreaIDTransToDic(0)[trueDicPos].modelID <= 4623)
                        {
                            if (AreaIDTransToDic(startArea)[originPos].modelID >= 1000 && AreaIDTransToDic(startArea)[originPos].modelID < 3000)
                            {
                                insertBag = true;
                            }
                        }
                        else if (AreaIDTransToDic(0)[trueDicPos].modelID == 4659)
                        {
                            // Container 4659 accepts only models found in ammoBoxList.
                            if (ManagerBase<DataHub>.Instance.ammoBoxList.Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                            {
                                insertBag = true;
                            }
                        }
                        else if (ManagerBase<DataHub>.Instance.GetBagWhiteList(AreaIDTransToDic(0)[trueDicPos].modelID).Contains(AreaIDTransToDic(startArea)[originPos].modelID))
                        {
                            insertBag = true;
                        }
                    }
                    // Dropping an item onto its own anchor in area 0 would count as merging with
                    // itself, so the merge flag is cleared. The other flags, or plain placement,
                    // then decide the drop.
                    if (startArea == 0 && originPos == trueDicPos)
                    {
                        getIsCover = false;
                    }
                }
                if (itemUse)
                {
                    // The item's effect is applied through GameManager first. Then one unit is
                    // removed from its stack at trueDicPos before the window is closed with
                    // BeClosed.
                    ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(0)[trueDicPos].modelID);
                    ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(0), trueDicPos, -1);
                    BeClosed();
                    ClickOver();
                }
                else
                {
                    if (quickPack)
                    {
                        // ClickOver runs first and any open depot is closed. Then the container at
                        // trueDicPos opens on its exBagDic. unpackArea and unpackPos remember the
                        // open container, so a push-all click cannot push it into itself and
                        // picking it up closes its window.
                        ClickOver();
                        if (isDepot)
                        {
                            CloseDepot();
                        }
                        // Sound 9005 and the window open only when the tapped cell still holds an
                        // item. The click menu and refit window are hidden either way.
                        if (AreaIDTransToDic(0)[trueDicPos].modelID > 0)
                        {
                            SwitchTheTargetBagWindow(true, AreaIDTransToDic(0)[trueDicPos].exBagDic, AreaIDTransToDic(0)[trueDicPos].modelID);
                            unpackArea = 0;
                            unpackPos = trueDicPos;
                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9005);
                        }
                        SwitchTheClickMenu(false, 0, 0);
                        SwitchTheRefitWindow(false, 0, 0);
                    }
                    else if (getIsCover)
                    {
                        // When the end cell is covered (modelID 1), the stack is merged into that
                        // item's anchor key from id; otherwise the end cell key is used directly.
                        // The true argument asks TransBagGoods to merge rather than place.
                        if (AreaIDTransToDic(0)[endTouchPos].modelID == 1)
                        {
                            //小于最大堆叠则相加
                            int transResult = ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(0), AreaIDTransToDic(0)[endTouchPos].id, AreaIDTransToDic(startArea)[originPos], true, isTouchRotate);
                            //刷新数据
                            if (transResult > 0)
                            {
                                // A positive result from TransBagGoods becomes the held stack's
                                // new nowStack; zero and negative results leave the source as is.
                                // Any non-negative result plays sound 9007.
                                AreaIDTransToDic(startArea)[originPos].nowStack = transResult;
                            }
                            if (transResult >= 0)
                            {
                                ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
                            }
                        }
                        else
                        {
                            // Same merge with endTouchPos as the target key; this path writes back
                            // a positive result but plays no sound.
                            int transResult = ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(0), endTouchPos, AreaIDTransToDic(startArea)[originPos], true, isTouchRotate);
                            if (transResult > 0)
                            {
                                AreaIDTransToDic(startArea)[originPos].nowStack = transResult;
                            }
                        }
                        // ClickOver runs after a merge attempt whatever TransBagGoods returned.
                        ClickOver();
                    }
                    else
                    {
                        if (insertBag)
                        {
                            if (AreaIDTransToDic(0)[endTouchPos].modelID > 0)
                            {
                                // The container's inner dictionary comes from its anchor when the
                                // end cell is covered. That way, dropping on any cell of a
                                // multi-cell container reaches the same exBagDic.
                                Dictionary<int, CurrentItemData> exDic = AreaIDTransToDic(0)[endTouchPos].exBagDic;
                                if (AreaIDTransToDic(0)[endTouchPos].modelID == 1)
                                {
                                    exDic = AreaIDTransToDic(0)[AreaIDTransToDic(0)[endTouchPos].id].exBagDic;
                                }
                                // AllTrans moves the held stack into the container's dictionary. A
                                // positive result becomes the held stack's nowStack, and -1 shows
                                // talk text 4.
                                int transResult = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(startArea), originPos, exDic, AreaIDTransToDic(startArea)[originPos]);
                                if (transResult > 0)
                                {
                                    AreaIDTransToDic(startArea)[originPos].nowStack = transResult;
                                }
                                if (transResult == -1)
                                {
                                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
                                }
                                ClickOver();
                            }
                        }
                        else
                        {
                            if (startCover)
                            {
                                // The weapon is resolved from endTouchPos, with a covered cell
                                // redirected to its anchor. The eligibility test used trueDicPos.
                                CurrentItemData weapon;
                                if (AreaIDTransToDic(0)[endTouchPos].modelID == 1)
                                {
                                    weapon = AreaIDTransToDic(0)[AreaIDTransToDic(0)[endTouchPos].id];
                                }
                                else
                                {
                                    weapon = AreaIDTransToDic(0)[endTouchPos];
                                }
                                // Room left in the weapon: with GetAmmoMax 30 and nowAmmoCount 10,
                                // nxtCount is 20.
                                int nxtCount = weapon.GetAmmoMax() - weapon.nowAmmoCount;
                                bool getCanAdd = true;
                                // An empty weapon takes any allowed type. Otherwise loading only
                                // proceeds when the ammo matches the type already recorded in the
                                // weapon. Any other type shows message 5.
                                if (weapon.nowAmmoCount > 0 && weapon.nowAmmoType != AreaIDTransToDic(startArea)[originPos].modelID)
                                {
                                    getCanAdd = false;
                                }

                                if (getCanAdd)
                                {
                                    // The whole stack fits. It is added, the weapon records its
                                    // ammo type, and the held stack is destroyed. With room 20 and
                                    // a stack of 15, the weapon goes from 10 to 25 rounds.
                                    if (AreaIDTransToDic(startArea)[originPos].nowStack <= nxtCount)
                                    {
                                        weapon.nowAmmoCount += AreaIDTransToDic(startArea)[originPos].nowStack;
                                        weapon.nowAmmoType = AreaIDTransToDic(startArea)[originPos].modelID;
                                        // Clamp to GetAmmoMax, so nowAmmoCount never ends above
                                        // the weapon's capacity.
                                        if (weapon.nowAmmoCount > weapon.GetAmmoMax())
                                        {
                                            weapon.nowAmmoCount = weapon.GetAmmoMax();
                                        }
                                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                        ClickOver();
                                    }
                                    else
                                    {

                                        // Only part of the stack fits. With room 20 and a stack of
                                        // 25, leftCount is 5. All 25 are added, making 35, which
                                        // is clamped to 30, and the held stack keeps 5. The held
                                        // item is not destroyed on this path.
                                        int leftCount = AreaIDTransToDic(startArea)[originPos].nowStack - nxtCount;
                                        weapon.nowAmmoCount += AreaIDTransToDic(startArea)[originPos].nowStack;
                                        weapon.nowAmmoType = AreaIDTransToDic(startArea)[originPos].modelID;
                                        if (weapon.nowAmmoCount > weapon.GetAmmoMax())
                                        {
                                            weapon.nowAmmoCount = weapon.GetAmmoMax();
                                        }
                                        AreaIDTransToDic(startArea)[originPos].nowStack = leftCount;
                                        ClickOver();
                                    }
                                }
                                else
                                {
                                    // A loaded weapon only accepts the ammo type it already holds,
                                    // so a different type shows talk text 5 and nothing changes.
                                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(5));
                                    ClickOver();
                                }
                            }
                            else if (changeCapacity)
                            {
                                // The slot comes from the held part's itemPos: 1 partsA, 2 partsD,
                                // 3 partsE, 4 partsG, 5 partsF, 6 one of partsB, partsC or partsD,
                                // and 7–10 the first free of partsA to partsD. Each case installs
                                // only into an empty slot (value 0). The held part is destroyed
                                // only when it is installed.
                                int partsPos = ManagerBase<DataHub>.Instance.itemDataDic[AreaIDTransToDic(startArea)[originPos].modelID].itemPos;
                                switch (partsPos)
                                {
                                    case 1:
                                        // The weapon model must also be absent from the slot's
                                        // disable list (partsADis here, and partsBDis to partsGDis
                                        // for the other slots).
                                        if (AreaIDTransToDic(0)[trueDicPos].partsA == 0 && !ManagerBase<DataHub>.Instance.partsADis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsA = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinA = AreaIDTransToDic(startArea)[originPos].skin;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 2:
                                        // Model 2221 is kept out of partsD here; case 6 handles
                                        // that model.
                                        if (AreaIDTransToDic(0)[trueDicPos].partsD == 0 && AreaIDTransToDic(startArea)[originPos].modelID != 2221 && !ManagerBase<DataHub>.Instance.partsDDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsD = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinD = AreaIDTransToDic(startArea)[originPos].skin;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 3:
                                        // For partsE the weapon model must not be in partsEDis.
                                        // Fitting this part also unloads any rounds the weapon
                                        // holds, below.
                                        if (AreaIDTransToDic(0)[trueDicPos].partsE == 0 && !ManagerBase<DataHub>.Instance.partsEDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsE = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinE = AreaIDTransToDic(startArea)[originPos].skin;
                                            // A skin whose GetSkinMid is 2018 or 2019 shifts skinE
                                            // by 2000 for weapons in spMagazineShow and by 4000
                                            // for models 1013 and 1071. Both shifts add up if a
                                            // weapon matches both tests.
                                            if (ManagerBase<ToolManager>.Instance.GetSkinMid(AreaIDTransToDic(startArea)[originPos].skin) == 2018)
                                            {
                                                if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                                {
                                                    AreaIDTransToDic(0)[trueDicPos].skinE += 2000;
                                                }
                                                if (AreaIDTransToDic(0)[trueDicPos].modelID == 1013 || AreaIDTransToDic(0)[trueDicPos].modelID == 1071)
                                                {
                                                    AreaIDTransToDic(0)[trueDicPos].skinE += 4000;
                                                }
                                            }
                                            if (ManagerBase<ToolManager>.Instance.GetSkinMid(AreaIDTransToDic(startArea)[originPos].skin) == 2019)
                                            {
                                                if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                                {
                                                    AreaIDTransToDic(0)[trueDicPos].skinE += 2000;
                                                }
                                                if (AreaIDTransToDic(0)[trueDicPos].modelID == 1013 || AreaIDTransToDic(0)[trueDicPos].modelID == 1071)
                                                {
                                                    AreaIDTransToDic(0)[trueDicPos].skinE += 4000;
                                                }
                                            }
                                            // The held part is destroyed before any rounds are
                                            // handed back, so its source cell is cleared first.
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            // Rounds held by the weapon are returned as stacks of
                                            // nowAmmoType, each at most maxStack. nowAmmoCount is
                                            // then set to 0.
                                            if (AreaIDTransToDic(0)[trueDicPos].nowAmmoCount > 0)
                                            {
                                                int leftAmmo = AreaIDTransToDic(0)[trueDicPos].nowAmmoCount;
                                                int ammoType = AreaIDTransToDic(0)[trueDicPos].nowAmmoType;
                                                // ammoMaxStack is a float, so leftAmmo /
                                                // ammoMaxStack is a real division. 70 rounds with
                                                // maxStack 30 gives about 2.33 before
                                                // FloatToInt_ByUp.
                                                float ammoMaxStack = ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack;
                                                int packCount = ToolManager.FloatToInt_ByUp(leftAmmo / ammoMaxStack);
                                                // Each pass emits one full stack while leftAmmo is
                                                // at least maxStack, and the remainder otherwise.
                                                // For 70 rounds, maxStack 30 and packCount 3, the
                                                // passes give 30, 30 and 10.
                                                for (int i = 0; i < packCount; i++)
                                                {
                                                    if (leftAmmo >= ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack)
                                                    {
                                                        // A stack that GetNewBagGoods cannot place in myBag
                                                        // is spawned from the object pool as a DropItem at
                                                        // nowChara's position, with talk text 26.
                                                        if (!ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, ammoType, ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack))
                                                        {
                                                            GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                                                            dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ammoType, ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack));
                                                            dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                                                            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(26));
                                                        }
                                                        // Only full stacks reduce leftAmmo, so the partial
                                                        // branch hands out whatever is left.
                                                        leftAmmo -= ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack;
                                                    }
                                                    else if (!ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, ammoType, leftAmmo))
                                                    {
                                                        GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                                                        dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ammoType, leftAmmo));
                                                        dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                                                        ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(26));
                                                    }
                                                }
                                                // Cleared after the loop, so the weapon's rounds now
                                                // exist only as bag stacks or dropped items.
                                                AreaIDTransToDic(0)[trueDicPos].nowAmmoCount = 0;
                                            }
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 4:
                                        if (AreaIDTransToDic(0)[trueDicPos].partsG == 0 && !ManagerBase<DataHub>.Instance.partsGDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsG = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinG = AreaIDTransToDic(startArea)[originPos].skin;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 5:
                                        if (AreaIDTransToDic(0)[trueDicPos].partsF == 0 && !ManagerBase<DataHub>.Instance.partsFDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsF = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinF = AreaIDTransToDic(startArea)[originPos].skin;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 6:
                                        // Model 2221 on weapons 1027 or 1084 goes into partsB when
                                        // partsB is below 2, not only when it is 0.
                                        if (AreaIDTransToDic(0)[trueDicPos].partsB < 2 && AreaIDTransToDic(startArea)[originPos].modelID == 2221)
                                        {
                                            if (AreaIDTransToDic(0)[trueDicPos].modelID == 1027 || AreaIDTransToDic(0)[trueDicPos].modelID == 1084)
                                            {
                                                AreaIDTransToDic(0)[trueDicPos].partsB = AreaIDTransToDic(startArea)[originPos].modelID;
                                                AreaIDTransToDic(0)[trueDicPos].skinB = AreaIDTransToDic(startArea)[originPos].skin;
                                                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                                ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                            }
                                        }
                                        // The general chain tries partsB, then partsC, then
                                        // partsD, and fills only the first free slot whose disable
                                        // list allows the weapon. 2221 is kept out of partsC and
                                        // partsD, and 2193 and 2194 are also kept out of partsD.
                                        if (AreaIDTransToDic(0)[trueDicPos].partsB == 0 && !ManagerBase<DataHub>.Instance.partsBDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsB = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinB = AreaIDTransToDic(startArea)[originPos].skin;
                                            // A skin mid of 2061 lowers skinB by 1000, and 2072
                                            // raises it by 40000.
                                            if (ManagerBase<ToolManager>.Instance.GetSkinMid(AreaIDTransToDic(startArea)[originPos].skin) == 2061)
                                            {
                                                AreaIDTransToDic(0)[trueDicPos].skinB -= 1000;
                                            }
                                            if (ManagerBase<ToolManager>.Instance.GetSkinMid(AreaIDTransToDic(startArea)[originPos].skin) == 2072)
                                            {
                                                AreaIDTransToDic(0)[trueDicPos].skinB += 40000;
                                            }
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        else if (AreaIDTransToDic(0)[trueDicPos].partsC == 0 && AreaIDTransToDic(startArea)[originPos].modelID != 2221 && !ManagerBase<DataHub>.Instance.partsCDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsC = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinC = AreaIDTransToDic(startArea)[originPos].skin;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        else if (AreaIDTransToDic(0)[trueDicPos].partsD == 0 && AreaIDTransToDic(startArea)[originPos].modelID != 2221 && AreaIDTransToDic(startArea)[originPos].modelID != 2193 && AreaIDTransToDic(startArea)[originPos].modelID != 2194 && !ManagerBase<DataHub>.Instance.partsDDis.Contains(AreaIDTransToDic(0)[trueDicPos].modelID))
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsD = AreaIDTransToDic(startArea)[originPos].modelID;
                                            AreaIDTransToDic(0)[trueDicPos].skinD = AreaIDTransToDic(startArea)[originPos].skin;
                                            // A skin mid of 2072 raises skinD by 41000, a
                                            // different offset from the partsB case.
                                            if (ManagerBase<ToolManager>.Instance.GetSkinMid(AreaIDTransToDic(startArea)[originPos].skin) == 2072)
                                            {
                                                AreaIDTransToDic(0)[trueDicPos].skinD += 41000;
                                            }
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                        // itemPos 7 to 10 fill the first empty slot among partsA
                                        // to partsD, in that order. They copy no skin and check no
                                        // disable list. With all four taken, nothing changes.
                                        if (AreaIDTransToDic(0)[trueDicPos].partsA == 0)
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsA = AreaIDTransToDic(startArea)[originPos].modelID;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        else if (AreaIDTransToDic(0)[trueDicPos].partsB == 0)
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsB = AreaIDTransToDic(startArea)[originPos].modelID;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        else if (AreaIDTransToDic(0)[trueDicPos].partsC == 0)
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsC = AreaIDTransToDic(startArea)[originPos].modelID;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        else if (AreaIDTransToDic(0)[trueDicPos].partsD == 0)
                                        {
                                            AreaIDTransToDic(0)[trueDicPos].partsD = AreaIDTransToDic(startArea)[originPos].modelID;
                                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(startArea), originPos);
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9001);
                                        }
                                        break;
                                }
                                // ClickOver and RefreshAll run for any itemPos, including values
                                // with no case, so a refused part still finishes the click here.
                                ClickOver();
                                RefreshAll();
                            }
                            else
                            {
                                bool outOfGrid = false;
                                // New anchor = drop cell minus the grab offset. An item anchored
                                // at (3,4) and grabbed at (4,5) has OffsetV2 (1,1), so releasing
                                // on (6,8) targets anchor (5,7).
                                fakeOriginPosV2 = endTouchPosV2 - OffsetV2;
                                // The grid spans x 1–9 and y 1–13. An anchor outside that range
                                // skips placement without calling ClickOver.
                                if (fakeOriginPosV2.x > 0 && fakeOriginPosV2.x <= 9 && fakeOriginPosV2.y > 0 && fakeOriginPosV2.y <= 13)
                                {
                                    fakeOriginPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[fakeOriginPosV2];
                                    // CheckGoodsOccupy lists the cells the held item would cover
                                    // from fakeOriginPos, using its data and isTouchRotate. One
                                    // cell outside the grid cancels the move.
                                    List<Vector2Int> checkV2 = ManagerBase<CurrentDataHub>.Instance.CheckGoodsOccupy(AreaIDTransToDic(0), fakeOriginPos, AreaIDTransToDic(startArea)[originPos].GetData(),isTouchRotate);
                                    for (int i = 0; i < checkV2.Count; i++)
                                    {
                                        if (checkV2[i].x <= 0 || checkV2[i].x > 9 || checkV2[i].y <= 0 || checkV2[i].y > 13)
                                        {
                                            outOfGrid = true;
                                            break;
                                        }
                                    }
                                    if (!outOfGrid)
                                    {
                                        // getDone stays true only if every covered cell is empty,
                                        // or belongs to the moving item itself.
                                        bool getDone = true;
                                        for (int i = 0; i < checkV2.Count; i++)
                                        {
                                            if (AreaIDTransToDic(0)[ManagerBase<DataHub>.Instance.bagGridTurnDic[checkV2[i]]].modelID > 0)
                                            {
                                                //如果是同一个地方则其他都别管，直接转移
                                                if (startArea == endArea)
                                                {
                                                    // A covered cell is accepted only when its anchor id
                                                    // is originPos, meaning it belongs to the item being
                                                    // moved.
                                                    if (AreaIDTransToDic(0)[ManagerBase<DataHub>.Instance.bagGridTurnDic[checkV2[i]]].modelID == 1)
                                                    {
                                                        if (AreaIDTransToDic(0)[ManagerBase<DataHub>.Instance.bagGridTurnDic[checkV2[i]]].id == originPos)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            getDone = false;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An anchor cell is accepted only when it is
                                                        // originPos itself. This lets an item slide onto
                                                        // part of its own old footprint.
                                                        if (ManagerBase<DataHub>.Instance.bagGridTurnDic[checkV2[i]] == originPos)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            getDone = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When start and end areas differ, any occupied cell
                                                    // blocks the drop.
                                                    getDone = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (getDone)
                                        {
                                            // The item is placed at the new anchor with merge off
                                            // and the current rotation. A blocked drop moves
                                            // nothing and skips ClickOver.
                                            ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(0), fakeOriginPos, AreaIDTransToDic(startArea)[originPos], false, isTouchRotate);
                                            ClickOver();
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }
            else
            {
                // Without a held item, isAllPush turns a click into a one-step transfer instead of
                // a pick-up.
                if (isAllPush)
                {
                    // With a target bag open, the clicked item is pushed into area 1; without one,
                    // the branch below equips it into area 2.
                    if (AreaIDTransToDic(0)[clickPos].modelID > 0 && ManagerBase<CurrentDataHub>.Instance.targetBag != null)
                    {
                        int trueItemDicPos = 0;
                        if (AreaIDTransToDic(0)[clickPos].modelID > 1)
                        {
                            trueItemDicPos = clickPos;
                        }
                        else
                        {
                            trueItemDicPos = AreaIDTransToDic(0)[clickPos].id;
                        }
                        //如果移动目标是打开的口袋且不是其本身，则可以推
                        if ((unpackArea != 0 || unpackPos != trueItemDicPos) && AreaIDTransToDic(0)[trueItemDicPos].modelID != 4621 && !ManagerBase<CurrentDataHub>.Instance.lockList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                        {
                            // Reached only when the item is not the container currently open from
                            // area 0, is not model 4621 and is not in lockList. goAhead starts
                            // true and each filter below can only clear it, so every matching rule
                            // must pass.
                            bool goAhead = true;

                            //弹药箱特殊处理
                            if (ManagerBase<DataHub>.Instance.armorCheckList.Contains(ManagerBase<CurrentDataHub>.Instance.targetBagType) && !ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                            {
                                // An armor-type target bag accepts only ammoList models.
                                goAhead = false;
                            }
                            // && binds tighter than ||, so this reads as 4624–4628, or 4613, or
                            // 4621. These bags refuse bagList and bagCheckList models.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType >= 4624 && ManagerBase<CurrentDataHub>.Instance.targetBagType <= 4628 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4613 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4621)
                            {
                                if (ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID) || ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                            }
                            // Each remaining target type accepts one category. 4273 takes
                            // foodTypeList, 4614 cardTypeList, 4615 fileTypeList, 4616–4618
                            // medicTypeList and 4619–4620 toolTypeList. 4622–4623 take models
                            // 1000–2999, 4659 takes ammoBoxList and 4660–4661 take grenadeBoxList.
                            // Other targetBagType values keep goAhead as set above.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4273 && !ManagerBase<DataHub>.Instance.foodTypeList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                            {
                                goAhead = false;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4614 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4615)
                            {
                                if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4614 && !ManagerBase<DataHub>.Instance.cardTypeList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                                if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4615 && !ManagerBase<DataHub>.Instance.fileTypeList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4616 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4617 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4618)
                            {
                                if (!ManagerBase<DataHub>.Instance.medicTypeList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4619 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4620)
                            {
                                if (!ManagerBase<DataHub>.Instance.toolTypeList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4622 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4623)
                            {
                                if (AreaIDTransToDic(0)[trueItemDicPos].modelID < 1000 || AreaIDTransToDic(0)[trueItemDicPos].modelID >= 3000)
                                {
                                    goAhead = false;
                                }
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4659 && !ManagerBase<DataHub>.Instance.ammoBoxList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                            {
                                goAhead = false;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4660 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4661)
                            {
                                if (!ManagerBase<DataHub>.Instance.grenadeBoxList.Contains(AreaIDTransToDic(0)[trueItemDicPos].modelID))
                                {
                                    goAhead = false;
                                }
                            }

                            if (goAhead)
                            {
                                //进入发送移动数据
                                int transResult = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(1), AreaIDTransToDic(0)[trueItemDicPos]);
                                //刷新数据
                                if (transResult > 0)
                                {
                                    // A positive AllTrans result is written to myBag at the same
                                    // key, rather than through AreaIDTransToDic(0), as the stack
                                    // left behind.
                                    ManagerBase<CurrentDataHub>.Instance.myBag[trueItemDicPos].nowStack = transResult;
                                }
                                if (transResult == -1)
                                {
                                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
                                }
                                // RefreshAll runs whenever the filters passed, including when
                                // AllTrans returned -1 and text 4 was shown.
                                RefreshAll();
                            }
                        }
                    }

                    else if (AreaIDTransToDic(0)[clickPos].modelID > 0)
                    {

                        // Same anchor resolution as the drop path: a covered cell is redirected to
                        // its anchor through id.
                        int trueItemDicPos = 0;
                        if (AreaIDTransToDic(0)[clickPos].modelID > 1)
                        {
                            trueItemDicPos = clickPos;
                        }
                        else
                        {
                            trueItemDicPos = AreaIDTransToDic(0)[clickPos].id;
                        }

                        if (AreaIDTransToDic(0)[trueItemDicPos].modelID >= 1000 && AreaIDTransToDic(0)[trueItemDicPos].modelID < 2000)
                        {
                            // Weapons with itemPos 1–8 try area-2 slot 6, then 7. itemPos 9 uses
                            // slot 8. A failed itemPos-9 attempt plays 9002, while a failed 1–8
                            // attempt is silent.
                            if (AreaIDTransToDic(0)[trueItemDicPos].GetData().itemPos >= 1 && AreaIDTransToDic(0)[trueItemDicPos].GetData().itemPos <= 8)
                            {
                                if (AreaIDTransToDic(2)[6].modelID == 0)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 6, AreaIDTransToDic(0)[trueItemDicPos]);
                                    // After a weapon slot changes, the shoot mode and the
                                    // character's quick bar for nowChoice are refreshed.
                                    // SwitchQuickBar is skipped when nowChara is null.
                                    ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                    RefreshAll();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                }
                                else if (AreaIDTransToDic(2)[7].modelID == 0)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 7, AreaIDTransToDic(0)[trueItemDicPos]);
                                    ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                    RefreshAll();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                }
                            }
                            else if (AreaIDTransToDic(0)[trueItemDicPos].GetData().itemPos == 9)
                            {
                                if (AreaIDTransToDic(2)[8].modelID == 0)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 8, AreaIDTransToDic(0)[trueItemDicPos]);
                                    ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                    RefreshAll();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                }
                                else
                                {
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                }
                            }
                        }
                        if (AreaIDTransToDic(0)[trueItemDicPos].modelID >= 5000 && AreaIDTransToDic(0)[trueItemDicPos].modelID < 6000)
                        {

                            // Models 5000–5999 map itemPos to area-2 slots: 1→1, 2→4, 3→3, 4→5,
                            // 5→0, 7→2. Any other itemPos, including 6, matches no case, so
                            // nothing moves and no sound plays.
                            switch (AreaIDTransToDic(0)[trueItemDicPos].GetData().itemPos)
                            {
                                case 1:
                                    if (AreaIDTransToDic(2)[1].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 1, AreaIDTransToDic(0)[trueItemDicPos]);
                                        // A successful equip refreshes character data code 2 and
                                        // the view, then plays 9034. An occupied slot plays 9002
                                        // instead.
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                                case 2:
                                    if (AreaIDTransToDic(2)[4].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 4, AreaIDTransToDic(0)[trueItemDicPos]);
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                                case 3:
                                    if (AreaIDTransToDic(2)[3].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 3, AreaIDTransToDic(0)[trueItemDicPos]);
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                                case 4:
                                    if (AreaIDTransToDic(2)[5].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 5, AreaIDTransToDic(0)[trueItemDicPos]);
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                                case 5:
                                    if (AreaIDTransToDic(2)[0].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 0, AreaIDTransToDic(0)[trueItemDicPos]);
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                                case 7:
                                    if (AreaIDTransToDic(2)[2].modelID == 0)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 2, AreaIDTransToDic(0)[trueItemDicPos]);
                                        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    }
                                    else
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    break;
                            }
                        }
                        if (AreaIDTransToDic(0)[trueItemDicPos].modelID >= 3000 && AreaIDTransToDic(0)[trueItemDicPos].modelID < 4000)
                        {
                            // Models 3000–3999 scan area-2 slots 9 to 14 in order, and the loop
                            // stops at the first action. With slot 9 empty and slot 10 holding a
                            // partial stack of the same model, slot 9 gets the item. When no slot
                            // accepts it, nothing moves and no sound plays.
                            for (int i = 0; i < 6; i++)
                            {
                                if (AreaIDTransToDic(2)[9 + i].modelID == 0)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 9 + i, AreaIDTransToDic(0)[trueItemDicPos]);
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                    RefreshAll();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
                                    break;
                                }
                                else
                                {
                                    if (AreaIDTransToDic(2)[9 + i].modelID == AreaIDTransToDic(0)[trueItemDicPos].modelID && AreaIDTransToDic(2)[9 + i].nowStack < AreaIDTransToDic(2)[9 + i].GetData().maxStack)
                                    {
                                        // The true argument merges into the slot's partial stack
                                        // instead of placing the item.
                                        int transResult = ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(0), trueItemDicPos, AreaIDTransToDic(2), 9 + i, AreaIDTransToDic(0)[trueItemDicPos], true);
                                        //刷新数据
                                        if (transResult > 0)
                                        {
                                            // A positive result becomes the clicked stack's
                                            // nowStack, keeping the part that did not fit.
                                            AreaIDTransToDic(0)[trueItemDicPos].nowStack = transResult;
                                        }
                                        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                        {
                                            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                        }
                                        RefreshAll();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Plain pick-up: clicking an occupied cell stores the drag state that the drop
                    // branch above reads on the next click.
                    if (AreaIDTransToDic(0)[clickPos].modelID > 0)
                    {
                        int trueDicPos = 0;
                        if (AreaIDTransToDic(0)[clickPos].modelID > 1)
                        {
                            trueDicPos = clickPos;
                        }
                        else
                        {
                            trueDicPos = AreaIDTransToDic(0)[clickPos].id;
                        }
                        // Picking up the container whose window is open closes that window first.
                        if (unpackArea == 0 && unpackPos == trueDicPos)
                        {
                            SwitchTheTargetBagWindow(false, null, 0);
                        }
                        // 12 starts the quick-use window; a release on the same cell while it is
                        // still positive counts as a tap.
                        quickUseTime = 12;
                        isTouch = true;
                        startArea = 0;
                        startTouchPos = clickPos;
                        startTouchPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];
                        if (AreaIDTransToDic(0)[clickPos].modelID == 1)
                        {
                            // A covered cell takes its coordinates from the anchor in id, so
                            // originItemPosV2 is always the item's anchor position.
                            originItemPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[AreaIDTransToDic(0)[startTouchPos].id];
                        }
                        else
                        {
                            originItemPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];
                        }
                        originPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[originItemPosV2];
                        // Grabbing cell (4,5) of an item anchored at (3,4) gives OffsetV2 (1,1).
                        // fakeOriginPosV2 then equals the anchor again, so fakeOriginPos starts
                        // equal to originPos.
                        OffsetV2 = startTouchPosV2 - originItemPosV2;
                        fakeOriginPosV2 = startTouchPosV2 - OffsetV2;
                        fakeOriginPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[fakeOriginPosV2];
                        // The held item keeps its current rotation until the drop passes
                        // isTouchRotate to CheckGoodsOccupy and TransBagGoods.
                        isTouchRotate = AreaIDTransToDic(0)[originPos].isRotate;
                        PutDataToFollow();
                        RefreshAll();
                    }
                }
            }
        }
        //前端处理
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);
        // These refreshes run on every call, including when the gate failed or nothing changed.
        // RefreshEquipment is skipped when nowChara is null.
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshEquipment();
        }
    }
}
