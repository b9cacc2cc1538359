/*
 * Manages the player's items around death, failure and respawn, and builds new monster, weapon and
 * armor records for CurrentDataHub. Bag, equipment, pet and depot collections are read slot by
 * slot, and a slot counts as holding an item when its modelID is above 1. CopyAllHave takes a
 * snapshot of bag, equipment and pets, and CopyPush later restores that snapshot and then empties
 * it. CharaDie and CharaLost call CopyPush unless GetNowFile()[11] is positive; in that case they
 * push random items into scavBag and then wipe the bag and equipment. CreateNewMonster,
 * CreateNewWeapon and CreateNewArmor each take the lowest free id at or above a base value and
 * register the new record in currentMonsterDic or currentItemDic.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 当前数据中枢
/// </summary>
public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// 从全部仓库中删除一件指定物品，并将其内含的物品转移到背包中
    /// </summary>
    /// <param name="someThingID"></param>
    /// <param name="targBag"></param>
    /// <param name="sourceDT"></param>
    /// <returns></returns>
    public bool DeleteAllDepotSomeThingAndTransBag(int someThingID, Dictionary<int, CurrentItemData> targBag, CurrentItemData sourceDT)
    {
        bool isOK = false;
        int mstModelID = someThingID;
        // missionIsOK stays 1 until a match is handled, and every loop level checks it, so at most
        // one item is removed per call.
        int missionIsOK = 1;
        // A non-positive id or a null depotAllList skips the search entirely, so the method
        // returns false.
        if (mstModelID > 0 && depotAllList != null)
        {
            // The whole scan repeats until a match is found, up to 100 passes. An id that is in no
            // depot runs all 100 passes and then returns false.
            int triesLeft = 100;
            while (missionIsOK > 0 && triesLeft > 0)
            {
                triesLeft--;
                // Each depot is scanned slot by slot. A slot matches either directly by its
                // modelID or, if it is a container listed in bagCheckList, through one of its
                // inner slots.
                for (int a = 0; a < depotAllList.Count; a++)
                {
                    if (missionIsOK <= 0)
                    {
                        break;
                    }
                    for (int aa = 0; aa < depotAllList[a].Count; aa++)
                    {
                        // This is a direct match at depot slot aa. The missionIsOK test stops a
                        // second match in the same pass from being handled.
                        if (depotAllList[a][aa].modelID == mstModelID && missionIsOK > 0)
                        {
                            

                            if (depotAllList[a][aa].exBagDic != null)
                            {
                                // The content loop reads inner keys 0 to 116 by index, so any
                                // non-null exBagDic must hold all 117 of them. Inner slots with
                                // modelID above 1 go to targBag through DataPushToBag before the
                                // container itself is destroyed.
                                for (int ab = 0; ab < 117; ab++)
                                {
                                    if (depotAllList[a][aa].exBagDic[ab].modelID > 1)
                                    {
                                        DataPushToBag(targBag, depotAllList[a][aa].exBagDic[ab]);
                                    }
                                }
                            }
                            // Only for model ids 5000 to 5999, each of parts A to G is copied onto
                            // sourceDT when the depot item's value is above 1 and sourceDT's value
                            // is 1 or less, so parts already set on sourceDT are kept. Example:
                            // depot partsB 3012 with sourceDT.partsB 0 gives 3012, but a
                            // sourceDT.partsB of 2000 stays 2000.
                            if (mstModelID >= 5000 && mstModelID < 6000)
                            {
                                if (depotAllList[a][aa].partsA > 1 && sourceDT.partsA <= 1)
                                {
                                    sourceDT.partsA = depotAllList[a][aa].partsA;
                                }
                                if (depotAllList[a][aa].partsB > 1 && sourceDT.partsB <= 1)
                                {
                                    sourceDT.partsB = depotAllList[a][aa].partsB;
                                }
                                if (depotAllList[a][aa].partsC > 1 && sourceDT.partsC <= 1)
                                {
                                    sourceDT.partsC = depotAllList[a][aa].partsC;
                                }
                                if (depotAllList[a][aa].partsD > 1 && sourceDT.partsD <= 1)
                                {
                                    sourceDT.partsD = depotAllList[a][aa].partsD;
                                }
                                if (depotAllList[a][aa].partsE > 1 && sourceDT.partsE <= 1)
                                {
                                    sourceDT.partsE = depotAllList[a][aa].partsE;
                                }
                                if (depotAllList[a][aa].partsF > 1 && sourceDT.partsF <= 1)
                                {
                                    sourceDT.partsF = depotAllList[a][aa].partsF;
                                }
                                if (depotAllList[a][aa].partsG > 1 && sourceDT.partsG <= 1)
                                {
                                    sourceDT.partsG = depotAllList[a][aa].partsG;
                                }
                            }
                            // missionIsOK is cleared before DestroyBagGoods runs. The break then
                            // leaves the slot loop, the depot loop stops at its missionIsOK check,
                            // and the while condition ends the search.
                            missionIsOK = 0;
                            DestroyBagGoods(depotAllList[a], aa);

                            break;
                        }
                        else
                        {
                            // For a slot that does not match, the search goes one level down only
                            // if the slot's modelID is in DataHub.bagCheckList and it has inner
                            // slots. Items nested deeper than that are not searched.
                            if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(depotAllList[a][aa].modelID) && depotAllList[a][aa].exBagDic != null && depotAllList[a][aa].exBagDic.Count > 0)
                            {
                                // Unlike the fixed 117-slot content loop, this loop runs over
                                // exBagDic.Count and reads keys 0 to Count-1.
                                for (int innerSlot = 0; innerSlot < depotAllList[a][aa].exBagDic.Count; innerSlot++)
                                {
                                    if (depotAllList[a][aa].exBagDic[innerSlot].modelID == mstModelID && missionIsOK > 0)
                                    {
                                        // A nested match follows the same steps as a direct one:
                                        // its contents go to targBag, its parts fill sourceDT, and
                                        // it is removed from the container's exBagDic rather than
                                        // from the depot.
                                        missionIsOK = 0;
                                        if (depotAllList[a][aa].exBagDic[innerSlot].exBagDic != null)
                                        {
                                            // This is the same 117-key content move as for a
                                            // direct match, one nesting level deeper.
                                            for (int ab = 0; ab < 117; ab++)
                                            {
                                                if (depotAllList[a][aa].exBagDic[innerSlot].exBagDic[ab].modelID > 1)
                                                {
                                                    DataPushToBag(targBag, depotAllList[a][aa].exBagDic[innerSlot].exBagDic[ab]);
                                                }
                                            }
                                        }
                                        // The part copying uses the same 5000 to 5999 rule and the
                                        // same keep-existing test as for a direct match.
                                        if (mstModelID >= 5000 && mstModelID < 6000)
                                        {
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsA > 1 && sourceDT.partsA <= 1)
                                            {
                                                sourceDT.partsA = depotAllList[a][aa].exBagDic[innerSlot].partsA;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsB > 1 && sourceDT.partsB <= 1)
                                            {
                                                sourceDT.partsB = depotAllList[a][aa].exBagDic[innerSlot].partsB;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsC > 1 && sourceDT.partsC <= 1)
                                            {
                                                sourceDT.partsC = depotAllList[a][aa].exBagDic[innerSlot].partsC;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsD > 1 && sourceDT.partsD <= 1)
                                            {
                                                sourceDT.partsD = depotAllList[a][aa].exBagDic[innerSlot].partsD;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsE > 1 && sourceDT.partsE <= 1)
                                            {
                                                sourceDT.partsE = depotAllList[a][aa].exBagDic[innerSlot].partsE;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsF > 1 && sourceDT.partsF <= 1)
                                            {
                                                sourceDT.partsF = depotAllList[a][aa].exBagDic[innerSlot].partsF;
                                            }
                                            if (depotAllList[a][aa].exBagDic[innerSlot].partsG > 1 && sourceDT.partsG <= 1)
                                            {
                                                sourceDT.partsG = depotAllList[a][aa].exBagDic[innerSlot].partsG;
                                            }
                                        }

                                        // The break leaves only the inner-slot loop, so the slot
                                        // and depot loops keep going. Every match test also
                                        // requires missionIsOK > 0, and the depot loop stops at
                                        // its next check, so no second item is touched.
                                        DestroyBagGoods(depotAllList[a][aa].exBagDic, innerSlot);
                                        break;
                                    }
                                }
                            }
                        }


                    }
                }
            }

        }
        // The result is true only when one item was found and passed to DestroyBagGoods within the
        // pass limit. On false, nothing was pushed into targBag or written to sourceDT.
        if (missionIsOK <= 0)
        {
            isOK = true;
        }

        return isOK;
    }

    /// <summary>
    /// 切换目标的背包
    /// </summary>
    /// <param name="targetDic"></param>
    /// <param name="tp"></param>
    public void SwitchTargetBag(Dictionary<int, CurrentItemData> targetDic, int tp)
    {
        // Both fields are replaced together. targetDic is stored by reference, so later changes to
        // that dictionary are seen through targetBag.
        targetBag = targetDic;
        targetBagType = tp;
    }

    /// <summary>
    /// 清空背包
    /// </summary>
    public void ClearTheBag()
    {
        // A null myBag is left as it is, and slots with modelID 1 or below are skipped.
        if (myBag != null)
        {
            for (int a = 0; a < myBag.Count; a++)
            {
                if (myBag[a].modelID > 1)
                {
                    // When GetNowFile()[11] is positive, items of model 4621 stay in the bag.
                    // Otherwise every occupied slot is passed to DestroyBagGoods by index.
                    if (GetNowFile()[11] > 0)
                    {
                        if (myBag[a].modelID != 4621)
                        {
                            DestroyBagGoods(myBag,a);
                        }
                    }
                    else
                    {
                        DestroyBagGoods(myBag, a);
                    }
                }
            }

        }
    }

    //清空装备栏
    public void ClearEquipment()
    {
        // Every equipment slot ends up holding the shared DataHub.nullItemData object, so all
        // empty slots refer to one instance. Occupied slots are first removed from currentItemDic
        // by id, which frees those ids for CreateNewWeapon and CreateNewArmor.
        if (equipmentBag != null)
        {
            for (int a = 0; a < equipmentBag.Count; a++)
            {
                if (equipmentBag[a].modelID > 1)
                {
                    if (currentItemDic != null && currentItemDic.ContainsKey(equipmentBag[a].id))
                    {
                        currentItemDic.Remove(equipmentBag[a].id);
                    }

                    equipmentBag[a] = ManagerBase<DataHub>.Instance.nullItemData;
                }
                else
                {
                    equipmentBag[a] = ManagerBase<DataHub>.Instance.nullItemData;
                }
            }
        }
    }

    //清空宠物栏
    public void ClearPetBag()
    {
        if (petBag != null)
        {
            for (int a = 0; a < petBag.Count; a++)
            {
                // Occupied pet slots are also removed from currentItemDic before being reset.
                if (petBag[a].modelID > 1)
                {

                    if (currentItemDic != null && currentItemDic.ContainsKey(petBag[a].id))
                    {
                        currentItemDic.Remove(petBag[a].id);
                    }

                    petBag[a] = ManagerBase<DataHub>.Instance.nullItemData;
                }
                else if (petBag[a].modelID == 1)
                {
                    petBag[a] = ManagerBase<DataHub>.Instance.nullItemData;
                }
            }
        }
    }

    /// <summary>
    /// On death, a positive GetNowFile()[11] gives each equipment and bag item a random chance to
    /// be pushed into scavBag, and then bag and equipment are cleared. Otherwise CopyPush restores
    /// the last CopyAllHave snapshot. GameManager.dieCheck is set on both paths, and pets are not
    /// cleared on the drop path.
    /// </summary>
    public void CharaDie()
    {
        //特殊情报，避险随机掉落

        if (GetNowFile()[11] > 0)
        {

            // Slots 0 to 14 are read by index, so equipmentBag must have all of them. An occupied
            // slot other than model 4621 is pushed into scavBag when ToolManager.Lottery(60)
            // returns true.
            for (int a = 0; a < 15; a++)
            {
                if (equipmentBag[a].modelID > 1 && equipmentBag[a].modelID != 4621)
                {
                    if (ToolManager.Lottery(60))
                    {
                        DataPushToBag(scavBag, equipmentBag[a]);
                    }
                }
            }

            // Bag slots 0 to 116 are read by index, so myBag must have all 117 slots. Model 4621
            // never takes part in the drop.
            for (int a = 0; a < 117; a++)
            {
                if (myBag[a].modelID > 1 && myBag[a].modelID != 4621)
                {

                    // Models 4613 to 4628 and model 4273 use Lottery(80), and every other item
                    // uses Lottery(20). Model 4621 lies in that range but was already excluded on
                    // the line above.
                    if ((myBag[a].modelID >= 4613 && myBag[a].modelID <= 4628) || (myBag[a].modelID == 4273))
                    {
                        if (ToolManager.Lottery(80))
                        {
                            DataPushToBag(scavBag, myBag[a]);
                        }
                    }
                    else
                    {
                        if (ToolManager.Lottery(20))
                        {
                            DataPushToBag(scavBag, myBag[a]);
                        }
                    }

                }
            }

            // The clears run after both drop loops, so the loops read the items before they are
            // removed. ClearTheBag still keeps model 4621 on this path because GetNowFile()[11] is
            // positive.
            ClearTheBag();
            ClearEquipment();
        }
        else
        {
            // CopyPush empties the copies after restoring them. A second CopyPush without a new
            // CopyAllHave finds empty but non-null copies, so it clears bag, equipment and pets
            // and restores nothing.
            CopyPush();
        }

        // dieCheck is set after either branch. CharaLost below runs the same item handling but
        // does not set this flag.
        ManagerBase<GameManager>.Instance.dieCheck = true;
    }

    //角色大失败，只保留情报
    public void CharaLost()
    {
        //特殊情报，避险随机掉落
        if (GetNowFile()[11] > 0)
        {
            // This is the same item handling as CharaDie: the same slot ranges, exclusion of 4621,
            // lottery values and clears, or CopyPush when GetNowFile()[11] is not positive.
            // GameManager.dieCheck is left unchanged here.
            for (int a = 0; a < 15; a++)
            {
                if (equipmentBag[a].modelID > 1 && equipmentBag[a].modelID != 4621)
                {
                    if (ToolManager.Lottery(60))
                    {
                        DataPushToBag(scavBag, equipmentBag[a]);
                    }
                }
            }

            for (int a = 0; a < 117; a++)
            {
                if (myBag[a].modelID > 1 && myBag[a].modelID != 4621)
                {

                    // Models 4613 to 4628 and model 4273 again use the higher Lottery(80), and
                    // other items use Lottery(20).
                    if ((myBag[a].modelID >= 4613 && myBag[a].modelID <= 4628) || (myBag[a].modelID == 4273))
                    {
                        if (ToolManager.Lottery(80))
                        {
                            DataPushToBag(scavBag, myBag[a]);
                        }
                    }
                    else
                    {
                        if (ToolManager.Lottery(20))
                        {
                            DataPushToBag(scavBag, myBag[a]);
                        }
                    }

                }
            }

            // Pets are not cleared on this path, just as in CharaDie.
            ClearTheBag();
            ClearEquipment();
        }
        else
        {
            CopyPush();
        }

    }

    /// <summary>
    /// 召唤主角
    /// </summary>
    public void CreatePlayer(Vector3 pos)
    {

        // The view area is set to 6.0 on every call, before the character is created or moved.
        ManagerBase<LookArea>.Instance.ChangeAreaSize(6.0f);

        // The character object is taken from the pool only when nowChara is null. Later calls
        // reuse the same object and only move it, so ResetData runs only on first creation and
        // needs nowCharaData to be set by then.
        if (nowChara == null)
        {
            nowChara = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_Chara);
            nowChara.GetComponent<CharaState>().ResetData(true, nowCharaData.id);
        }

        nowChara.transform.position = pos;

        // The camera is told to follow only after the new position is applied.
        ManagerBase<CameraFollow>.Instance.CameraFollowPlayer(nowChara);

        // RefreshEquipment on CharaControl runs on every call, including when an existing
        // character is reused.
        if (nowChara != null)
        {
            //刷新装备
            nowChara.GetComponent<CharaControl>().RefreshEquipment();

        }
    }



    /// <summary>
    /// 检查装备和其插入的栏位是否相同
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="eqID"></param>
    /// <returns></returns>
    public bool CheckEquipmentPosIsRight(int pos, CurrentItemData eqID)
    {
        // The slot index is mapped to the item's allowed itemPos from GetData(): 0 takes 5, 1
        // takes 1, 2 takes 7, 3 takes 3, 4 takes 2, 5 takes 4 and 8 takes 9. Slots 6 and 7 accept
        // any itemPos from 1 to 8, slots 9 to 14 accept 1 or 2, and any other slot returns false.
        // Example: an item with itemPos 2 fits slots 4, 6, 7 and 9 to 14.
        bool isOK = false;

        switch (pos)
        {
            case 0:
                if (eqID.GetData().itemPos == 5)
                {
                    isOK = true;
                }
                break;
            case 1:
                if (eqID.GetData().itemPos == 1)
                {
                    isOK = true;
                }
                break;
            case 2:
                if (eqID.GetData().itemPos == 7)
                {
                    isOK = true;
                }
                break;
            case 3:
                if (eqID.GetData().itemPos == 3)
                {
                    isOK = true;
                }
                break;
            case 4:
                if (eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 5:
                if (eqID.GetData().itemPos == 4)
                {
                    isOK = true;
                }
                break;
            case 6:
                if (eqID.GetData().itemPos >= 1 && eqID.GetData().itemPos <= 8)
                {
                    isOK = true;
                }
                break;
            case 7:
                if (eqID.GetData().itemPos >= 1 && eqID.GetData().itemPos <= 8)
                {
                    isOK = true;
                }
                break;
            case 8:
                if (eqID.GetData().itemPos == 9)
                {
                    isOK = true;
                }
                break;
            case 9:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 10:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 11:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 12:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 13:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            case 14:
                if (eqID.GetData().itemPos == 1 || eqID.GetData().itemPos == 2)
                {
                    isOK = true;
                }
                break;
            default:
                break;
        }

        return isOK;
    }

    //复制一份所有的数据
    public void CopyAllHave()
    {
        // Each old copy is cleared and then replaced by a new dictionary, so any other holder of
        // the old copy dictionaries sees it emptied.
        if (copyBag != null)
        {
            copyBag.Clear();
        }

        copyBag = new Dictionary<int, CurrentItemData>();

        if (copyEquipment != null)
        {
            copyEquipment.Clear();
        }

        copyEquipment = new Dictionary<int, CurrentItemData>();

        if (copypet != null)
        {
            copypet.Clear();
        }

        copypet = new Dictionary<int, CurrentItemData>();

        // The copies are pre-filled with nullItemData at keys 0 to 116 for bag and pets and 0 to
        // 14 for equipment. This lets CopyPush read every key in those ranges without a missing
        // entry.
        for (int a = 0; a < 117; a++)
        {
            copyBag.Add(a, ManagerBase<DataHub>.Instance.nullItemData);
            copypet.Add(a, ManagerBase<DataHub>.Instance.nullItemData);
        }

        for (int a = 0; a < 15; a++)
        {
            copyEquipment.Add(a, ManagerBase<DataHub>.Instance.nullItemData);
        }

        //复制背包
        for (int a = 0; a < myBag.Count; a++)
        {
            // Only slots with modelID above 1 get a new CurrentItemData filled by CopyData, so the
            // snapshot holds its own objects and not the live ones. Empty slots keep the shared
            // null entry.
            if (myBag[a].modelID > 1)
            {
                copyBag[a] = new CurrentItemData();
                copyBag[a].CopyData(myBag[a]);
            }
        }
        //复制装备
        for (int a = 0; a < equipmentBag.Count; a++)
        {
            if (equipmentBag[a].modelID > 1)
            {
                copyEquipment[a] = new CurrentItemData();
                copyEquipment[a].CopyData(equipmentBag[a]);
            }
        }
        //复制宠物
        for (int a = 0; a < petBag.Count; a++)
        {
            // Pets are copied the same way, into copypet at the same slot index.
            if (petBag[a].modelID > 1)
            {
                copypet[a] = new CurrentItemData();
                copypet[a].CopyData(petBag[a]);
            }
        }
    }

    //用复件覆盖所有的数据
    public void CopyPush()
    {
        //还原背包
        if (copyBag != null)
        {
            // ClearTheBag runs first and keeps model 4621 when GetNowFile()[11] is positive. Each
            // occupied snapshot slot is then copied into a new object at the same index. That
            // slot's GetGoodsOccupy result, converted by BagVectorTransToIndex, is passed to
            // AutoOccupyBagGrid.
            ClearTheBag();
            for (int a = 0; a < copyBag.Count; a++)
            {
                if (copyBag[a].modelID > 1)
                {
                    // A new object is copied in here, so the snapshot entry itself never becomes a
                    // live bag item.
                    myBag[a] = new CurrentItemData();
                    myBag[a].CopyData(copyBag[a]);

                    AutoOccupyBagGrid(BagVectorTransToIndex((GetGoodsOccupy(myBag, a))), a, myBag);
                }
            }
        }


        //还原装备
        if (copyEquipment != null)
        {
            // Equipment follows the same clear-then-copy pattern, and runs only when copyEquipment
            // is non-null.
            ClearEquipment();

            for (int a = 0; a < copyEquipment.Count; a++)
            {
                if (copyEquipment[a].modelID > 1)
                {
                    equipmentBag[a] = new CurrentItemData();
                    equipmentBag[a].CopyData(copyEquipment[a]);

                    AutoOccupyBagGrid(BagVectorTransToIndex((GetGoodsOccupy(equipmentBag, a))), a, equipmentBag);
                }
            }
        }

        //还原宠物
        if (copypet != null)
        {
            // Pets are cleared with ClearPetBag and restored the same way, only when copypet is
            // non-null.
            ClearPetBag();

            for (int a = 0; a < copypet.Count; a++)
            {
                if (copypet[a].modelID > 1)
                {
                    petBag[a] = new CurrentItemData();
                    petBag[a].CopyData(copypet[a]);

                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(petBag, a)), a, petBag);
                }
            }
        }

        // The three copies are cleared at the end, so one snapshot can be restored only once; if
        // CopyAllHave was never called there is nothing to clear.
        copyBag?.Clear();
        copyEquipment?.Clear();
        copypet?.Clear();
    }

    /// <summary>
    /// 根据 modelID 创建出CharaData.id
    /// </summary>
    /// <param name="pt"></param>
    /// <param name="mdID"></param>
    /// <returns></returns>
    public CharaData CreateNewMonster(int pt, int mdID)
    {
        CharaData monster = new CharaData();

        monster.GetNew();

        // Ids start at 10000 and go up by one until one is absent from currentMonsterDic, so the
        // lowest free id at or above 10000 is used. Example: with 10000 and 10001 taken, the
        // monster gets 10002.
        int idOffset = 0;
        monster.id = 10000 + idOffset;

        while (currentMonsterDic.ContainsKey(monster.id))
        {
            idOffset++;
            monster.id = 10000 + idOffset;
        }

        monster.modelID = mdID;
        monster.party = pt;

        // Base stats come from the DataHub.monsterDataDic entry for mdID. They are then scaled in
        // two stages, first by TerrainManager.hardCode and then by one hardCoreDic entry.
        monster.maxHP = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].maxHP;
        monster.atk = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].atk;
        monster.def = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].def;
        monster.crit = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].crit;
        monster.critRes = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].critRes;
        monster.atkRate = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].atkRate;
        monster.movSpd = ManagerBase<DataHub>.Instance.monsterDataDic[monster.modelID].movSpd;


        // Models in zombieEnemyList first get atk times 2.8 through FloatToInt_ByUp. Their
        // hardCode step raises maxHP, def and crit, and from level 2 also atk. Other models gain
        // only def and crit from hardCode.
        if (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(monster.modelID))
        {
            monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 2.8f);

            // Example for a zombie model of 600 or above with maxHP 200, hardCode 4 and
            // hardCoreDic[1] equal to 1: 200 plus 100 gives 300, and 300 times 0.5 then gives 150.
            switch (ManagerBase<TerrainManager>.Instance.hardCode)
            {
                case 1:
                    monster.maxHP = monster.maxHP + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.1f);
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.05f);
                    monster.crit = monster.crit + 5;
                    break;
                case 2:
                    monster.atk = monster.atk + ToolManager.FloatToInt_ByUp(monster.atk * 0.1f);
                    monster.maxHP = monster.maxHP + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.2f);
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.1f);
                    monster.crit = monster.crit + 10;
                    break;
                case 3:
                    monster.atk = monster.atk + ToolManager.FloatToInt_ByUp(monster.atk * 0.25f);
                    monster.maxHP = monster.maxHP + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.35f);
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.2f);
                    monster.crit = monster.crit + 15;
                    break;
                case 4:
                    monster.atk = monster.atk + ToolManager.FloatToInt_ByUp(monster.atk * 0.4f);
                    monster.maxHP = monster.maxHP + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.5f);
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.35f);
                    monster.crit = monster.crit + 20;
                    break;
                case 5:
                    monster.atk = monster.atk + ToolManager.FloatToInt_ByUp(monster.atk * 0.65f);
                    monster.maxHP = monster.maxHP + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.7f);
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.65f);
                    monster.crit = monster.crit + 25;
                    break;


                default:
                    break;
            }



            // Zombie models below 600 take their second-stage factor from hardCoreDic[3], and
            // those at 600 or above use hardCoreDic[1]. Values 1, 2, 4 and 5 scale the stats,
            // while 3 or any other value leaves them unchanged. Value 4 does not change movSpd.
            if (mdID < 600)
            {
                switch (hardCoreDic[3])
                {
                    case 1:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 0.5f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.5f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.5f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.5f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.7f);
                        break;
                    case 2:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 0.8f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.8f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.8f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.8f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.9f);
                        break;
                    case 4:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 1.3f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.3f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.3f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.15f);
                        break;
                    case 5:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 1.6f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.6f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.6f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.4f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 1.2f);
                        break;


                    default:
                        break;
                }
            }
            else
            {
                switch (hardCoreDic[1])
                {
                    case 1:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 0.5f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.5f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.5f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.5f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.7f);
                        break;
                    case 2:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 0.8f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.8f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.8f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.8f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.9f);
                        break;
                    case 4:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 1.3f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.3f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.3f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.15f);
                        break;
                    case 5:
                        monster.atk = ToolManager.FloatToInt_ByUp(monster.atk * 1.6f);
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.6f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.6f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.4f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 1.2f);
                        break;


                    default:
                        break;
                }
            }

        }
        else
        {

            // For non-zombie models, every hardCode level from 1 to 5 adds crit in steps of 5,
            // from 5 up to 25. Any other level changes nothing here.
            switch (ManagerBase<TerrainManager>.Instance.hardCode)
            {
                case 1:
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.maxHP * 0.1f);
                    monster.crit = monster.crit + 5;
                    break;
                case 2:
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.2f);
                    monster.crit = monster.crit + 10;
                    break;
                case 3:
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.3f);
                    monster.crit = monster.crit + 15;
                    break;
                case 4:
                    monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.5f);
                    monster.crit = monster.crit + 20;
                    break;
                case 5:
                    // At hardCode 5, models 500, 501, 503, 507 and 508 gain 120% of def instead of
                    // 80%. Their def ends at 2.2 times its value rather than 1.8 times.
                    if (monster.modelID == 500 || monster.modelID == 501 || monster.modelID == 503 || monster.modelID == 507 || monster.modelID == 508)
                    {
                        monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 1.2f);
                    }
                    else
                    {
                        monster.def = monster.def + ToolManager.FloatToInt_ByUp(monster.def * 0.8f);
                    }

                    monster.crit = monster.crit + 25;
                    break;


                default:
                    break;
            }


            // Non-zombie models below 600 use hardCoreDic[3], and those at 600 or above use
            // hardCoreDic[2]. Unlike the zombie branch, atk is not scaled here, and value 5 uses
            // crit times 1.3 and movSpd times 1.1.
            if (mdID < 600)
            {
                switch (hardCoreDic[3])
                {
                    case 1:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.5f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.5f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.5f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.7f);
                        break;
                    case 2:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.8f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.8f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.8f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.9f);
                        break;
                    case 4:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.3f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.3f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.15f);
                        break;
                    case 5:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.6f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.6f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.3f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 1.1f);
                        break;


                    default:
                        break;
                }
            }
            else
            {
                switch (hardCoreDic[2])
                {
                    case 1:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.5f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.5f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.5f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.7f);
                        break;
                    case 2:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 0.8f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 0.8f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 0.8f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 0.9f);
                        break;
                    case 4:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.3f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.3f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.15f);
                        break;
                    case 5:
                        monster.maxHP = ToolManager.FloatToInt_ByUp(monster.maxHP * 1.6f);
                        monster.def = ToolManager.FloatToInt_ByUp(monster.def * 1.6f);
                        monster.crit = ToolManager.FloatToInt_ByUp(monster.crit * 1.3f);
                        monster.movSpd = ToolManager.FloatToInt_ByUp(monster.movSpd * 1.1f);
                        break;


                    default:
                        break;
                }
            }
        }













        // currentHP is set from maxHP only after all scaling, so the monster starts at full scaled
        // health. It is then registered under the id found above, which the loop made sure is
        // free.
        monster.currentHP = monster.maxHP;

        currentMonsterDic.Add(monster.id, monster);

        return monster;
    }

    //清空UAV
    public void ClearUAV()
    {
        // Only the nowUAV reference is cleared. After this, GetUAV can spawn another tracked UAV.
        nowUAV = null;
    }

    /// <summary>
    /// 获取无人机
    /// </summary>
    /// <param name="uavModelID"></param>
    /// <param name="dt"></param>
    public void GetUAV(int uavModelID, CurrentItemData dt)
    {
        // Model 3160 is spawned on every call and never stored in nowUAV, so any number may exist
        // and none of them count for SwitchUAVControl. Any other model spawns only while nowUAV is
        // null; otherwise TextManager message 22 is shown.
        if (uavModelID != 3160)
        {

            if (nowUAV == null)
            {
                // The prefab comes from ResourcesHub.prefabsDic_Enemy by model id and is placed at
                // the character's position, so nowChara must already exist. ResetData receives dt
                // before the object is stored.
                GameObject uav = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Enemy[uavModelID]);
                uav.transform.position = nowChara.transform.position;
                uav.transform.GetComponent<UAVControl>().ResetData(dt);

                nowUAV = uav;
            }
            else
            {
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(22));
            }
        }
        else
        {
            GameObject uav = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Enemy[uavModelID]);
            uav.transform.position = nowChara.transform.position;
            uav.transform.GetComponent<UAVControl>().ResetData(dt);
        }


    }

    /// <summary>
    /// 切换无人机控制权限
    /// </summary>
    public void SwitchUAVControl(bool isOK)
    {
        // Taking control needs a tracked UAV. With one, isUAVControl becomes true, the camera
        // follows the UAV, the character's night vision is switched off, tiles are refreshed and
        // sound 9035 plays. Asking for control without a UAV, or passing false, hands control
        // back: the camera follows the main character, tiles are refreshed and sound 9036 plays.
        if (isOK)
        {
            if (nowUAV != null)
            {
                isUAVControl = true;

                if (nowUAV != null)
                {
                    Camera.main.transform.GetComponent<CameraFollow>().CameraFollowUAV();
                }

                if (nowChara != null)
                {
                    nowChara.transform.GetComponent<CharaControl>().SwitchNightVision(false);
                    ManagerBase<TerrainManager>.Instance.RefreshTile();
                }

                ManagerBase<AudioManager>.Instance.PlayUIAudio(9035);
            }
            else
            {
                isUAVControl = false;

                if (nowChara != null)
                {
                    Camera.main.transform.GetComponent<CameraFollow>().CameraFollowMainChara();
                    ManagerBase<TerrainManager>.Instance.RefreshTile();
                }

                ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
            }
        }
        else
        {
            isUAVControl = false;

            if (nowChara != null)
            {
                Camera.main.transform.GetComponent<CameraFollow>().CameraFollowMainChara();
                ManagerBase<TerrainManager>.Instance.RefreshTile();
            }

            ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
        }

    }

    /// <summary>
    /// 根据 武器 model创建data
    /// </summary>
    /// <param name="mdID"></param>
    /// <returns></returns>
    public CurrentItemData CreateNewWeapon(int mdID)
    {
        CurrentItemData weapon = new CurrentItemData();

        weapon.GetNew(mdID);

        int idOffset = 0;
        // Weapons and armor share base 20000 and currentItemDic, so each new item gets the lowest
        // id at or above 20000 that is free across both kinds. Ids released by ClearEquipment or
        // ClearPetBag can be handed out again.
        weapon.id = 20000 + idOffset;

        while (currentItemDic.ContainsKey(weapon.id))
        {
            idOffset++;
            weapon.id = 20000 + idOffset;
        }

        weapon.modelID = mdID;
        weapon.nowStack = 1;
        // Durability starts at the model's maxDurability from DataHub.itemDataDic. Ammo count,
        // ammo type and the stored ammo count all start at 0.
        weapon.nowDurability = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].maxDurability;
        weapon.nowAmmoCount = 0;
        weapon.downAmmoType = 0;
        weapon.downAmmoCount = 0;
        weapon.nowShotMode = 0;

        if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].singleShot)
        {
            weapon.nowShotMode = 0;
        }
        else if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].barrageShot)
        {
            weapon.nowShotMode = 1;
        }
        else if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].TripleShot)
        {
            weapon.nowShotMode = 2;
        }
        else
        {
            weapon.nowShotMode = 3;
        }

        weapon.nowShotMode = 0;

        // Each part field becomes 0 when the model's static data flags that part and 1 when it
        // does not. DeleteAllDepotSomeThingAndTransBag treats values of 1 or less as open, so
        // either value can later be replaced by a part value above 1.
        weapon.partsA = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsA ? 0 : 1;
        weapon.partsB = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsB ? 0 : 1;
        weapon.partsC = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsC ? 0 : 1;
        weapon.partsD = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsD ? 0 : 1;
        weapon.partsE = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsE ? 0 : 1;
        weapon.partsF = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsF ? 0 : 1;
        weapon.partsG = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsG ? 0 : 1;


        // The new item is registered under its id before it is returned, but it is not placed in
        // any bag here.
        currentItemDic.Add(weapon.id, weapon);

        return weapon;
    }

    /// <summary>
    /// Armor is built like a weapon and shares the same id range. Shot mode stays 0 without
    /// checking any shot flags, only parts A to D come from static data, E and F are set to 1, and
    /// partsG is not assigned here.
    /// </summary>
    public CurrentItemData CreateNewArmor(int mdID)
    {
        CurrentItemData armor = new CurrentItemData();

        armor.GetNew(mdID);

        int idOffset = 0;
        armor.id = 20000 + idOffset;

        while (currentItemDic.ContainsKey(armor.id))
        {
            idOffset++;
            armor.id = 20000 + idOffset;
        }

        armor.modelID = mdID;
        armor.nowStack = 1;
        // As with weapons, durability starts at the model's maxDurability, and all ammo fields
        // start at 0.
        armor.nowDurability = ManagerBase<DataHub>.Instance.itemDataDic[armor.modelID].maxDurability;
        armor.nowAmmoCount = 0;
        armor.downAmmoType = 0;
        armor.downAmmoCount = 0;
        armor.nowShotMode = 0;

        armor.partsA = ManagerBase<DataHub>.Instance.itemDataDic[armor.modelID].partsA ? 0 : 1;
        armor.partsB = ManagerBase<DataHub>.Instance.itemDataDic[armor.modelID].partsB ? 0 : 1;
        armor.partsC = ManagerBase<DataHub>.Instance.itemDataDic[armor.modelID].partsC ? 0 : 1;
        armor.partsD = ManagerBase<DataHub>.Instance.itemDataDic[armor.modelID].partsD ? 0 : 1;
        armor.partsE = 1;
        armor.partsF = 1;

        // The armor goes into the same currentItemDic as weapons, which is why the id loop above
        // checks that dictionary.
        currentItemDic.Add(armor.id, armor);

        return armor;
    }
}
