/*
 * Places, moves and removes items in grid bags held as int-keyed dictionaries; the loops assume
 * the keys run from 0 to Count-1, and DataHub.bagGridDic maps each key to a grid coordinate. A
 * stored item sits at an anchor cell, and AutoOccupyBagGrid fills the rest of its footprint with a
 * shared marker whose id is the anchor index. DestroyBagGoods resets the footprint to DataHub's
 * nullItemData. Free space is tested by building a footprint with CheckGoodsOccupy, turning it
 * into cell indices with BagVectorTransToIndex and requiring every covered cell to have modelID 0.
 * The transfer, creation, counting and deletion methods are built on these steps and scan myBag,
 * depotAllList and the nested exBagDic bags of container items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// Moves sourceDT, which sits at sourcePos in sourceDic, into targetDic, merging into a
    /// matching stack first. Returns 0 when the whole source was placed and the source slot
    /// destroyed, and -1 when there is no merge target and no free area. Otherwise it returns the
    /// count that overflowed a merge but found no free area; in that case the target stays topped
    /// up and the source entry is not removed here.
    /// </summary>
    public int AllTrans(Dictionary<int, CurrentItemData> sourceDic,int sourcePos,Dictionary<int, CurrentItemData> targetDic, CurrentItemData sourceDT)
    {
        int outNum=-1;

        int tempS=-1;
        
        // Finds the first stack of the same model that is not the source itself, compared by id,
        // and is still below maxStack. The id test keeps an item from merging with itself when
        // both dictionaries are the same bag.
        for (int i = 0; i < targetDic.Count; i++)
        {
            if(targetDic[i].id!=sourceDT.id&& targetDic[i].modelID== sourceDT.modelID && targetDic[i].nowStack< targetDic[i].GetData().maxStack)
            {
                tempS = i;
                break;
            }
        }
        if(tempS>=0)
        {
            // Example with maxStack 60 and a target at 50: a source of 8 gives 58, which fits. A
            // source of 30 gives 80, so the else branch computes 30 - (60 - 50) = 20 as the
            // overflow.
            int origCount = sourceDT.nowStack;
            if (targetDic[tempS].nowStack+ origCount <= targetDic[tempS].GetData().maxStack)
            {
                BagGoodsCountChange(targetDic,tempS, origCount);
                DestroyBagGoods(sourceDic, sourcePos);
                outNum=0;
            }
            else
            {
                // The overflow is what is left after topping the target up. The target is then set
                // straight to maxStack, not through BagGoodsCountChange.
                outNum= origCount - (targetDic[tempS].GetData().maxStack - targetDic[tempS].nowStack);
                
                targetDic[tempS].nowStack = targetDic[tempS].GetData().maxStack;
                
                // The overflow goes to the first free anchor that fits in the source's own
                // orientation; unlike the no-merge branch, the turned orientation is not tried
                // here.
                for(int i = 0;i<targetDic.Count;i++)
                {
                    if (targetDic[i].modelID==0 && CheckSpaceByBag(targetDic,i,sourceDT.GetData(),sourceDT.isRotate))
                    {
                        // CreateNewItem gets only the overflow count, and the rest of the item
                        // state is copied field by field from the source.
                        targetDic[i] = CreateNewItem(sourceDT.modelID, outNum);
                        targetDic[i].nowDurability = sourceDT.nowDurability;
                        targetDic[i].nowAmmoType= sourceDT.nowAmmoType;
                        targetDic[i].nowAmmoCount = sourceDT.nowAmmoCount;
                        targetDic[i].nowShotMode = sourceDT.nowShotMode;
                        targetDic[i].isRotate = sourceDT.isRotate;
                        targetDic[i].partsA = sourceDT.partsA;
                        targetDic[i].partsB = sourceDT.partsB;
                        targetDic[i].partsC = sourceDT.partsC;
                        targetDic[i].partsD = sourceDT.partsD;
                        targetDic[i].partsE = sourceDT.partsE;
                        targetDic[i].partsF = sourceDT.partsF;
                        targetDic[i].partsG = sourceDT.partsG;
                        targetDic[i].downAmmoType = sourceDT.downAmmoType;
                        targetDic[i].downAmmoCount = sourceDT.downAmmoCount;
                        targetDic[i].isLight = sourceDT.isLight;
                        targetDic[i].isLaser = sourceDT.isLaser;
                        targetDic[i].isAuto = sourceDT.isAuto;
                        // exBagDic is a dictionary, so this assigns the same reference and the new
                        // item shares the source's nested bag.
                        targetDic[i].exBagDic = sourceDT.exBagDic;
                        targetDic[i].notes = sourceDT.notes;
                        targetDic[i].skin = sourceDT.skin;
                        targetDic[i].skinA = sourceDT.skinA;
                        targetDic[i].skinB = sourceDT.skinB;
                        targetDic[i].skinC = sourceDT.skinC;
                        targetDic[i].skinD = sourceDT.skinD;
                        targetDic[i].skinE = sourceDT.skinE;
                        targetDic[i].skinF = sourceDT.skinF;
                        targetDic[i].skinG = sourceDT.skinG;
                        // The footprint is read back from the stored item and turned into cell
                        // indices, and every cell except the anchor gets a marker pointing at i.
                        // CheckSpaceByBag has already accepted this footprint on the grid, so the
                        // index list is not null here.
                        AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                        // The source is destroyed only after the new item is in place. In a
                        // same-bag move the source's cells still count as taken during the search,
                        // so the new spot cannot overlap them.
                        DestroyBagGoods(sourceDic, sourcePos);
                        outNum=0;
                        break;
                    }
                }
                   
            }
        }
        else
        {
            // With no merge target, each anchor is tried in the source's orientation first. When
            // GameManager's yourHPBar evaluates true, the anchor is then tried turned the other
            // way before the search moves on to the next anchor.
            for (int i = 0; i < targetDic.Count; i++)
            {
                if (targetDic[i].modelID==0&& CheckSpaceByBag(targetDic,i,sourceDT.GetData(),sourceDT.isRotate))
                {
                    targetDic[i] = CreateNewItem(sourceDT.modelID, sourceDT.nowStack);
                    targetDic[i].nowDurability = sourceDT.nowDurability;
                    targetDic[i].nowAmmoType = sourceDT.nowAmmoType;
                    targetDic[i].nowAmmoCount = sourceDT.nowAmmoCount;
                    targetDic[i].nowShotMode = sourceDT.nowShotMode;
                    targetDic[i].isRotate = sourceDT.isRotate;
                    targetDic[i].partsA = sourceDT.partsA;
                    targetDic[i].partsB = sourceDT.partsB;
                    targetDic[i].partsC = sourceDT.partsC;
                    targetDic[i].partsD = sourceDT.partsD;
                    targetDic[i].partsE = sourceDT.partsE;
                    targetDic[i].partsF = sourceDT.partsF;
                    targetDic[i].partsG = sourceDT.partsG;
                    targetDic[i].downAmmoType = sourceDT.downAmmoType;
                    targetDic[i].downAmmoCount = sourceDT.downAmmoCount;
                    targetDic[i].isLight = sourceDT.isLight;
                    targetDic[i].isLaser = sourceDT.isLaser;
                    targetDic[i].isAuto = sourceDT.isAuto;
                    targetDic[i].exBagDic = sourceDT.exBagDic;
                    targetDic[i].notes = sourceDT.notes;
                    targetDic[i].skin = sourceDT.skin;
                    targetDic[i].skinA = sourceDT.skinA;
                    targetDic[i].skinB = sourceDT.skinB;
                    targetDic[i].skinC = sourceDT.skinC;
                    targetDic[i].skinD = sourceDT.skinD;
                    targetDic[i].skinE = sourceDT.skinE;
                    targetDic[i].skinF = sourceDT.skinF;
                    targetDic[i].skinG = sourceDT.skinG;
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                    DestroyBagGoods(sourceDic, sourcePos);
                    outNum=0;
                    break;
                }
                else if (targetDic[i].modelID == 0 && ManagerBase<GameManager>.Instance.yourHPBar && CheckSpaceByBag(targetDic, i, sourceDT.GetData(), !sourceDT.isRotate))
                {
                    // This is the same copy as above, except that isRotate is stored flipped, so
                    // GetGoodsOccupy rebuilds the footprint that CheckSpaceByBag just tested.
                    targetDic[i] = CreateNewItem(sourceDT.modelID, sourceDT.nowStack);
                    targetDic[i].nowDurability = sourceDT.nowDurability;
                    targetDic[i].nowAmmoType = sourceDT.nowAmmoType;
                    targetDic[i].nowAmmoCount = sourceDT.nowAmmoCount;
                    targetDic[i].nowShotMode = sourceDT.nowShotMode;
                    targetDic[i].isRotate = !sourceDT.isRotate;
                    targetDic[i].partsA = sourceDT.partsA;
                    targetDic[i].partsB = sourceDT.partsB;
                    targetDic[i].partsC = sourceDT.partsC;
                    targetDic[i].partsD = sourceDT.partsD;
                    targetDic[i].partsE = sourceDT.partsE;
                    targetDic[i].partsF = sourceDT.partsF;
                    targetDic[i].partsG = sourceDT.partsG;
                    targetDic[i].downAmmoType = sourceDT.downAmmoType;
                    targetDic[i].downAmmoCount = sourceDT.downAmmoCount;
                    targetDic[i].isLight = sourceDT.isLight;
                    targetDic[i].isLaser = sourceDT.isLaser;
                    targetDic[i].isAuto = sourceDT.isAuto;
                    targetDic[i].exBagDic = sourceDT.exBagDic;
                    targetDic[i].notes = sourceDT.notes;
                    targetDic[i].skin = sourceDT.skin;
                    targetDic[i].skinA = sourceDT.skinA;
                    targetDic[i].skinB = sourceDT.skinB;
                    targetDic[i].skinC = sourceDT.skinC;
                    targetDic[i].skinD = sourceDT.skinD;
                    targetDic[i].skinE = sourceDT.skinE;
                    targetDic[i].skinF = sourceDT.skinF;
                    targetDic[i].skinG = sourceDT.skinG;
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                    DestroyBagGoods(sourceDic, sourcePos);
                    outNum = 0;
                    break;
                }
            }
        }
        // outNum is still -1 when the no-merge branch found no fitting anchor.
        return outNum;
    }

    /// <summary>
    /// Creates a new item of newGoodsID at the first free anchor where it fits unrotated and
    /// returns whether one was stored. The ID range picks the factory: 1000–1999 use
    /// CreateCompWeapon and ignore getCount, while 2000–4999 and 5000–5999 use CreateNewItem with
    /// getCount. Any other ID still ends the search at the first fitting anchor but stores nothing,
    /// so the method returns false.
    /// </summary>
    public bool GetNewBagGoods(Dictionary<int, CurrentItemData> sourceDic, int newGoodsID,int getCount = 1)
    {
        bool outB = false;
        int outNum = -1;
        for(int i = 0;i< sourceDic.Count; i++)
        {
            // The space test uses the unrotated size from DataHub.itemDataDic, because no item
            // instance exists yet.
            if (sourceDic[i].modelID==0 && CheckSpaceByBag(sourceDic,i, ManagerBase<DataHub>.Instance.itemDataDic[newGoodsID], false))
            {
                
                if (newGoodsID>=5000&&newGoodsID<=5999)
                {
                    CurrentItemData data2 ;
                    outNum = i;
                    data2= CreateNewItem(newGoodsID, getCount);
                    sourceDic[i] = data2;
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(sourceDic, i)), i, sourceDic);
                }
                if (newGoodsID >= 2000 && newGoodsID <= 4999)
                {
                    CurrentItemData data1 ;
                    outNum = i;
                    data1 = CreateNewItem(newGoodsID, getCount);
                    sourceDic[i] = data1;
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(sourceDic, i)), i, sourceDic);
                }
                if (newGoodsID >= 1000 && newGoodsID <= 1999)
                {
                    outNum = i;
                    CurrentItemData data0 = CreateCompWeapon(newGoodsID);
                    sourceDic[i] = data0;
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(sourceDic, i)), i, sourceDic);
                }
                // The break runs after the first fitting anchor whatever the ID range, so each
                // call creates at most one item.
                break;
            }
        }
        if (outNum>=0)
        {
            outB = true;
        }
        return outB;
    }

    /// <summary>
    /// Works like GetNewBagGoods but with no ID range check and always through CreateNewItem.
    /// Returns the stored item, or null when no anchor fits the unrotated size.
    /// </summary>
    public CurrentItemData GetNewWeapon(Dictionary<int, CurrentItemData> sourceDic, int newGoodsID, int getCount)
    {
        // This fresh instance is discarded when no anchor fits, because the method then returns
        // null.
        CurrentItemData outDT = new CurrentItemData();

        int outNum = -1;
        for (int i = 0; i < sourceDic.Count; i++)
        {
            if (sourceDic[i].modelID == 0 && CheckSpaceByBag(sourceDic, i, ManagerBase<DataHub>.Instance.itemDataDic[newGoodsID], false))
            {
                outNum = i;
                CurrentItemData data0 = CreateNewItem(newGoodsID, getCount);
                sourceDic[i] = data0;
                outDT = sourceDic[i];
                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(sourceDic, i)), i, sourceDic);
                break;
            }
        }
        if (outNum < 0)
        {
            outDT = null;
        }

        return outDT;

    }

    /// <summary>
    /// Stores dt itself, not a copy, at the first free anchor that fits dt's current orientation,
    /// marks the rest of its footprint and returns whether a place was found. The caller's
    /// reference and the bag cell then point at the same object.
    /// </summary>
    public bool DataPushToBag(Dictionary<int, CurrentItemData> targetDic,CurrentItemData dt)
    {
        bool outB=false;
        int outNum = -1;
        for (int i = 0; i < targetDic.Count; i++)
        {
            if (targetDic[i].modelID ==0 && CheckSpaceByBag(targetDic, i,dt.GetData(),dt.isRotate))
            {
                outNum = i;
                targetDic[i] = dt;
                outB=true;
                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                break;
            }
        }
        if (outNum < 0)
        {
            outB = false;
        }

        return outB;

    }

    /// <summary>
    /// Places dt in the same way as DataPushToBag, but returns the anchor index used, or -1 when
    /// nothing fits.
    /// </summary>
    public int DataPushToBagOutPos(Dictionary<int, CurrentItemData> targetDic, CurrentItemData dt)
    {
        int outNum = -1;
        for (int i = 0; i < targetDic.Count; i++)
        {
            if (targetDic[i].modelID == 0 && CheckSpaceByBag(targetDic, i, dt.GetData(), dt.isRotate))
            {
                outNum = i;
                targetDic[i] = dt;
                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                break;
            }
        }

        return outNum;

    }

    /// <summary>
    /// Places a new CurrentItemData built with GetNew(dt.modelID) and filled from dt, so later
    /// changes to dt's value fields do not reach the bag entry. id is not copied from dt, and
    /// exBagDic is assigned by reference, so the nested bag is still shared with dt. Returns
    /// whether an anchor fitting dt's orientation was found.
    /// </summary>
    public bool PushNewData(Dictionary<int, CurrentItemData> targetDic, CurrentItemData dt)
    {
        bool outB = false;
        int outNum = -1;
        for (int i = 0; i < targetDic.Count; i++)
        {
            if (targetDic[i].modelID == 0 && CheckSpaceByBag(targetDic, i, dt.GetData(), dt.isRotate))
            {
                outNum = i;
                targetDic[i] = new CurrentItemData();
                targetDic[i].GetNew(dt.modelID);
                targetDic[i].nowStack = dt.nowStack;
                targetDic[i].nowDurability = dt.nowDurability;
                targetDic[i].nowAmmoType = dt.nowAmmoType;
                targetDic[i].nowAmmoCount = dt.nowAmmoCount;
                targetDic[i].downAmmoType = dt.downAmmoType;
                targetDic[i].downAmmoCount = dt.downAmmoCount;
                targetDic[i].nowShotMode = dt.nowShotMode;
                targetDic[i].isRotate = dt.isRotate;
                targetDic[i].isLight = dt.isLight;
                targetDic[i].isLaser = dt.isLaser;
                targetDic[i].isAuto = dt.isAuto;
                targetDic[i].partsA = dt.partsA;
                targetDic[i].partsB = dt.partsB;
                targetDic[i].partsC = dt.partsC;
                targetDic[i].partsD = dt.partsD;
                targetDic[i].partsE = dt.partsE;
                targetDic[i].partsF = dt.partsF;
                targetDic[i].partsG = dt.partsG;
                targetDic[i].exBagDic = dt.exBagDic;
                targetDic[i].notes = dt.notes;
                targetDic[i].skin = dt.skin;
                targetDic[i].skinA = dt.skinA;
                targetDic[i].skinB = dt.skinB;
                targetDic[i].skinC = dt.skinC;
                targetDic[i].skinD = dt.skinD;
                targetDic[i].skinE = dt.skinE;
                targetDic[i].skinF = dt.skinF;
                targetDic[i].skinG = dt.skinG;
                outB = true;
                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, i)), i, targetDic);
                break;
            }
        }
        if (outNum < 0)
        {
            outB = false;
        }

        return outB;

    }

    /// <summary>
    /// Removes the item anchored at sourcePos and returns it. Returns null when the key is missing,
    /// which is also logged, or when the cell holds no item (modelID 1 or less). The item's id is
    /// dropped from currentItemDic and every footprint cell is reset to DataHub's shared
    /// nullItemData. Keys are never removed, so sourceDic.Count stays the same and callers looping
    /// over indices can continue after a destroy.
    /// </summary>
    public CurrentItemData DestroyBagGoods(Dictionary<int, CurrentItemData> sourceDic, int sourcePos)
    {
        CurrentItemData outDT;
        if(sourceDic.ContainsKey(sourcePos))
        {
            if(sourceDic[sourcePos].modelID>1)
            {
                outDT = sourceDic[sourcePos];
                
                // currentItemDic may be null, and the id is removed only when it is present.
                if (currentItemDic != null && currentItemDic.ContainsKey(sourceDic[sourcePos].id))
                {
                    currentItemDic.Remove(sourceDic[sourcePos].id);
                }
                // This must run before the anchor is overwritten, because GetGoodsOccupy reads the
                // item's size and rotation from the anchor cell.
                AutoClearBagGrid(BagVectorTransToIndex(GetGoodsOccupy(sourceDic, sourcePos)), sourceDic);
                sourceDic[sourcePos] = ManagerBase<DataHub>.Instance.nullItemData;
                
            }
            else
            {
                outDT = null;
            }
        }
        else
        {
            outDT = null;
            ManagerBase<DebugController>.Instance.WriteDebugContent(1,"Error: bagKeyOutOfRange by DestroyBagGoods()");
        }
        return outDT;
    }

    /// <summary>
    /// Writes one shared marker object, made by GetOccupy with its id set to the anchor index, into
    /// every cell of ocLst except the first. The footprint builders start at offset (0,0), so the
    /// first entry is the anchor and the item keeps its own cell; for equipmentBag the list has one
    /// entry and nothing is marked. ocLst must not be null, and every caller here calls this right
    /// after CheckSpaceByBag accepted the same anchor.
    /// </summary>
    public void AutoOccupyBagGrid(List<int> ocLst,int ocPosID,Dictionary<int, CurrentItemData> ocDic)
    {
        CurrentItemData itemData=new CurrentItemData();
        itemData.GetOccupy();
        itemData.id = ocPosID;
        for (int i = 1; i < ocLst.Count; i++)
        {
            ocDic[ocLst[i]] = itemData;
        }
    }

    /// <summary>
    /// Resets every listed cell, the anchor included, to DataHub's shared nullItemData object.
    /// </summary>
    public void AutoClearBagGrid(List<int> ocLst,Dictionary<int, CurrentItemData> ocDic)
    {
        for (int i = 0; i < ocLst.Count; i++)
        {
            ocDic[ocLst[i]] = ManagerBase<DataHub>.Instance.nullItemData;
        }
    }

    /// <summary>
    /// Returns true only when the footprint of ckDT anchored at sourcePos, in orientation isRt,
    /// lies inside the grid and every covered cell has modelID exactly 0, so markers, items and
    /// negative values all block. A missing key or a footprint that leaves the grid makes the
    /// helpers return an empty list or null, and that becomes false.
    /// </summary>
    public bool CheckSpaceByBag(Dictionary<int, CurrentItemData> sourceDic, int sourcePos, ItemData ckDT,bool isRt)
    {
        bool outB=true;
        List<int> ckLst = BagVectorTransToIndex(CheckGoodsOccupy(sourceDic, sourcePos, ckDT,isRt));
        if(ckLst!=null)
        {
            for(int i = 0;i<ckLst.Count;i++)
            {
                if(sourceDic[ckLst[i]].modelID >0|| sourceDic[ckLst[i]].modelID < 0)
                {
                    outB = false;
                }
            }
        }
        else
        {
            outB = false;
        }
        return outB;
    }

    /// <summary>
    /// Builds the grid coordinates that an item of sourceDT's size would cover when anchored at
    /// sourcePos. Unrotated, rows run over gridY and columns over gridX; rotated, the two swap.
    /// Example: gridX 2 and gridY 3 at anchor (4,5) cover x 4–5, y 5–7 unrotated and x 4–6, y 5–6
    /// rotated. The anchor comes first whenever both sizes are at least 1. equipmentBag is compared
    /// by reference, and there each item covers only its own cell.
    /// </summary>
    public List<Vector2Int> CheckGoodsOccupy(Dictionary<int, CurrentItemData> sourceDic, int sourcePos, ItemData sourceDT,bool isRt)
    {
        List<Vector2Int> outLst=new List<Vector2Int>();
        if(sourceDic.ContainsKey(sourcePos))
        {
            if (sourceDic != equipmentBag)
            {
                if (!isRt)
                {
                    for(int i=0;i< sourceDT.gridY; i++)
                    {
                        for (int j = 0; j < sourceDT.gridX; j++)
                        {
                            outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos]+new Vector2Int(j,i));
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < sourceDT.gridX; i++)
                    {
                        for (int j = 0; j < sourceDT.gridY; j++)
                        {
                            outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos] + new Vector2Int(j, i));
                        }
                    }
                }
                
            }
            else
            {
                outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos]);
            }

        }
        else
        {
            // A missing key is logged and leaves the list empty, which BagVectorTransToIndex turns
            // into null.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: bagKeyOutOfRange by CheckGoodsOccupy()");
        }
        return outLst;
    }

    /// <summary>
    /// Uses the same footprint shape as CheckGoodsOccupy, but starts from a raw grid coordinate,
    /// with no bag lookup and no single-cell equipmentBag case. The result is not checked against
    /// the grid bounds.
    /// </summary>
    public List<Vector2Int> CheckGridOccupy(Vector2Int sourceV2, ItemData sourceDT,bool isRt)
    {
        List<Vector2Int> outLst = new List<Vector2Int>();
        if (!isRt)
        {
            for (int i = 0; i < sourceDT.gridY; i++)
            {
                for (int j = 0; j < sourceDT.gridX; j++)
                {
                    outLst.Add(sourceV2 + new Vector2Int(j, i));
                }
            }
        }
        else
        {
            for (int i = 0; i < sourceDT.gridX; i++)
            {
                for (int j = 0; j < sourceDT.gridY; j++)
                {
                    outLst.Add(sourceV2 + new Vector2Int(j, i));
                }
            }
        }
        return outLst;
    }

    /// <summary>
    /// Returns the cells covered by the item already stored at sourcePos, using its own data size
    /// and isRotate flag. Returns null when the anchor holds no item (modelID 1 or less), and an
    /// empty list with a log entry when the key is missing; BagVectorTransToIndex maps both to
    /// null.
    /// </summary>
    public List<Vector2Int> GetGoodsOccupy(Dictionary<int,CurrentItemData> sourceDic, int sourcePos)
    {
        List<Vector2Int> outLst = new List<Vector2Int>();
        if (sourceDic.ContainsKey(sourcePos))
        {
            if (sourceDic[sourcePos].modelID > 1)
            {
                if (sourceDic != equipmentBag)
                {
                    if (!sourceDic[sourcePos].isRotate)
                    {
                        for (int i = 0; i < sourceDic[sourcePos].GetData().gridY; i++)
                        {
                            for (int j = 0; j < sourceDic[sourcePos].GetData().gridX; j++)
                            {
                                outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos] + new Vector2Int(j, i));
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < sourceDic[sourcePos].GetData().gridX; i++)
                        {
                            for (int j = 0; j < sourceDic[sourcePos].GetData().gridY; j++)
                            {
                                outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos] + new Vector2Int(j, i));
                            }
                        }
                    }
                    
                }
                else
                {
                    outLst.Add(ManagerBase<DataHub>.Instance.bagGridDic[sourcePos]);
                }

            }
            else
            {
                outLst = null;
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: bagKeyOutOfRange by GetGoodsOccupy()");
        }
        return outLst;
    }

    /// <summary>
    /// Converts grid coordinates back to slot indices through DataHub.bagGridTurnDic. Only x 1–9
    /// and y 1–13 are accepted. A single coordinate outside that range makes the whole result null
    /// rather than a partial list, and a null or empty input does the same. Example: a 2-wide item
    /// anchored at x 9 yields x 10 for its second column, so the call returns null and
    /// CheckSpaceByBag reads that as no room.
    /// </summary>
    public List<int> BagVectorTransToIndex(List<Vector2Int> gtV2)
    {
        List<int> outLst = new List<int>();
        if(gtV2!=null&& gtV2.Count>0)
        {
            for(int i = 0;i<gtV2.Count;i++)
            {
                if(gtV2[i].x > 0 && gtV2[i].x <= 9 )
                {
                    if (gtV2[i].y > 0 && gtV2[i].y <= 13)
                    {
                        outLst.Add(ManagerBase<DataHub>.Instance.bagGridTurnDic[gtV2[i]]);
                    }
                    else
                    {
                        outLst = null;
                        break;
                    }
                }
                else
                {
                    outLst = null;
                    break;
                }
            }
        }
        else
        {
            outLst = null;
        }

        return outLst;
    }

    /// <summary>
    /// Returns the index of the last slot in myBag holding model modelID, or -1. IDs of 10 or less are
    /// never searched.
    /// </summary>
    public int CheckBagThings(int modelID)
    {
        int outNum = -1;
        if (modelID > 10)
        {
            for (int i = 0; i < myBag.Count; i++)
            {
                if (myBag[i].modelID > 1 && myBag[i].modelID == modelID)
                {
                    outNum = i;
                }
            }

        }
        return outNum;
    }

    /// <summary>
    /// Runs the same last-match search as CheckBagThings, but on targetBag instead of myBag. A null
    /// bag or an ID of 10 or less returns -1.
    /// </summary>
    public int CheckOtherBagThings(Dictionary<int,CurrentItemData> targetBag,int modelID)
    {
        int outNum = -1;
        if (modelID > 10&&targetBag!=null)
        {
            for (int i = 0; i < targetBag.Count; i++)
            {
                if (targetBag[i].modelID > 1 && targetBag[i].modelID == modelID)
                {
                    outNum = i;
                }
            }

        }
        return outNum;
    }

    /// <summary>
    /// Sums the stacks of model modelID across one bag. Occupy markers are skipped by the modelID &gt;
    /// 1 test.
    /// </summary>
    public int CheckBagItemCount(Dictionary<int,CurrentItemData> targetDic,int modelID)
    {
        int outNum = 0;
        // IDs of 10 or less return 0 without a scan, and items inside a container's exBagDic are
        // not included.
        if (modelID > 10)
        {
            for (int i = 0; i < targetDic.Count; i++)
            {
                if (targetDic[i].modelID > 1 && targetDic[i].modelID == modelID)
                {
                    outNum += targetDic[i].nowStack;
                }
            }

        }
        return outNum;
    }

    /// <summary>
    /// Returns true when the bag is null or no cell holds an item (modelID above 1), and stops at
    /// the first item found.
    /// </summary>
    public bool CheckBagItemIsNull(Dictionary<int,CurrentItemData> targetDicc)
    {
        bool outB = true;
        if(targetDicc!=null)
        {
            for (int i = 0; i < targetDicc.Count; i++)
            {
                if (targetDicc[i].modelID > 1)
                {
                    outB = false;
                    break;
                }
            }
        }
        return outB;
    }

    /// <summary>
    /// Totals someThingID across myBag and looks inside container items. A cell whose model is in
    /// DataHub.bagCheckList and has a non-empty exBagDic adds only its nested count, so the
    /// container itself is not added even if its ID matches. Any other cell adds its nowStack when
    /// its ID matches. Nested counts go through CheckBagItemCount, where IDs of 10 or less give 0,
    /// while top-level matches have no such limit.
    /// </summary>
    public int CheckAllBagHaveSomeThing(int someThingID)
    {
        int iDD = someThingID;
        int outNum = 0;
        if (iDD > 0&&myBag!=null)
        {
            for (int i = 0; i < myBag.Count; i++)
            {
                if(ManagerBase<DataHub>.Instance.bagCheckList.Contains(myBag[i].modelID)&&myBag[i].exBagDic!=null&&myBag[i].exBagDic.Count > 0)
                {
                    outNum += CheckBagItemCount(myBag[i].exBagDic, iDD);
                }
                else if (myBag[i].modelID == someThingID)
                {
                    outNum += myBag[i].nowStack;
                }
            }
        }
        return outNum;
    }

    /// <summary>
    /// Removes thingCount units of someThingID from myBag and its containers' nested bags, in index
    /// order. A stack smaller than the remaining amount is destroyed and subtracted, and the first
    /// stack that covers the rest is reduced by that amount. Example: removing 25 from stacks of 10
    /// and 20 destroys the first, leaving 15, and lowers the second to 5. If too few exist, what
    /// was found is still removed and false is returned. A thingCount of 0 or less returns true
    /// without changes.
    /// </summary>
    public bool DeleteAllBagSomeThing(int someThingID, int thingCount)
    {
        bool outB = false;
        int iDD = someThingID;
        int count = thingCount;
        if (iDD > 0 && myBag != null)
        {
            int delay = 100;
            // Each pass rescans the whole bag. delay caps the passes at 100, so the loop ends even
            // when the amount can never be reached.
            while (count > 0 && delay > 0)
            {
                delay--;
                for (int i = 0; i < myBag.Count; i++)
                {
                    // The contents of a container are searched, but the container cell itself is
                    // not compared with someThingID, in the same way as CheckAllBagHaveSomeThing.
                    if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(myBag[i].modelID) && myBag[i].exBagDic != null && myBag[i].exBagDic.Count > 0)
                    {
                        for (int ik = 0; ik < myBag[i].exBagDic.Count; ik++)
                        {
                            if(myBag[i].exBagDic[ik].modelID == someThingID && count > 0)
                            {
                                if (myBag[i].exBagDic[ik].nowStack >= count)
                                {
                                    BagGoodsCountChange(myBag[i].exBagDic, ik, -count);
                                    count = 0;
                                    // This break leaves only the nested loop. The outer scan then
                                    // matches nothing because count is 0, and the while loop ends.
                                    break;
                                }
                                else
                                {
                                    count -= myBag[i].exBagDic[ik].nowStack;
                                    // DestroyBagGoods keeps the key, so exBagDic.Count and the
                                    // loop index stay valid after the removal.
                                    DestroyBagGoods(myBag[i].exBagDic, ik);
                                }
                            }

                        }

                    }
                    else if(myBag[i].modelID == someThingID && count > 0)
                    {
                        if (myBag[i].nowStack >= count)
                        {
                            BagGoodsCountChange(myBag, i, -count);
                            count = 0;
                            break;
                        }
                        else
                        {
                            count -= myBag[i].nowStack;
                            DestroyBagGoods(myBag, i);
                        }
                    }
                    
                }
            }
        }
        if(count<=0)
        {
            outB = true;
        }
        return outB;
    }

    /// <summary>
    /// Totals someThingID over each dictionary in depotAllList: top-level stacks plus the nested
    /// bags of container items in bagCheckList. Unlike the myBag count, a matching container is
    /// counted as well as its contents. Both levels go through CheckBagItemCount, so IDs of 10 or
    /// less give 0.
    /// </summary>
    public int CheckAllDepotHaveSomeThing(int someThingID)
    {
        int iDD = someThingID;
        int outNum = 0;
        if (iDD > 0 && depotAllList != null)
        {
            for (int i = 0; i < depotAllList.Count; i++)
            {
                outNum += CheckBagItemCount(depotAllList[i], iDD);

                for (int ff = 0;ff< depotAllList[i].Count; ff++)
                {
                    if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(depotAllList[i][ff].modelID) && depotAllList[i][ff].exBagDic != null && depotAllList[i][ff].exBagDic.Count > 0)
                    {
                        outNum += CheckBagItemCount(depotAllList[i][ff].exBagDic, iDD);
                    }
                }
            }
        }
        return outNum;
    }

    /// <summary>
    /// Removes thingCount units from the depots with the same destroy-or-reduce steps, 100-pass cap
    /// and true/false result as DeleteAllBagSomeThing. Here a cell whose ID matches is taken
    /// directly, and a container in bagCheckList is searched inside only when its own ID does not
    /// match.
    /// </summary>
    public bool DeleteAllDepotSomeThing(int someThingID, int thingCount)
    {
        bool outB = false;
        int iDD = someThingID;
        int count = thingCount;
        if (iDD > 0 && depotAllList != null)
        {
            int delay = 100;
            
            while (count > 0 && delay > 0)
            {
                delay--;
                
                for (int i = 0; i < depotAllList.Count; i++)
                {
                    // Stops before the next depot once the amount is met, because the breaks below
                    // leave only the inner loops.
                    if (count <=0)
                    {
                        break;
                    }

                    for (int ff = 0; ff < depotAllList[i].Count; ff++)
                    {
                        if (depotAllList[i][ff].modelID == someThingID && count > 0)
                        {
                            if (depotAllList[i][ff].nowStack >= count)
                            {
                                BagGoodsCountChange(depotAllList[i], ff, -count);
                                count =0;
                                break;
                            }
                            else
                            {
                                count -= depotAllList[i][ff].nowStack;
                                DestroyBagGoods(depotAllList[i], ff);
                            }
                        }
                        else if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(depotAllList[i][ff].modelID) && depotAllList[i][ff].exBagDic != null && depotAllList[i][ff].exBagDic.Count > 0)
                        {
                            for (int gg = 0; gg < depotAllList[i][ff].exBagDic.Count; gg++)
                            {
                                if (depotAllList[i][ff].exBagDic[gg].modelID == someThingID&& count > 0)
                                {
                                    if (depotAllList[i][ff].exBagDic[gg].nowStack >= count)
                                    {
                                        
                                        BagGoodsCountChange(depotAllList[i][ff].exBagDic, gg, -count);
                                        count = 0;
                                        break;
                                    }
                                    else
                                    {
                                        count -= depotAllList[i][ff].exBagDic[gg].nowStack;
                                        DestroyBagGoods(depotAllList[i][ff].exBagDic, gg);
                                    }
                                }
                            }
                            
                        }
                    }
                }
            }
        }
        if (count <= 0)
        {
            outB = true;
        }
        
        return outB;
    }
    /// <summary>
    /// Destroys the first item of someThingID found in the depots, at top level or inside a
    /// container, whatever its stack size. Returns its seven parts values, A to G in that order. A
    /// part value of 1 or less is reported as 0, and the list stays all zeros when no item is found
    /// within 100 passes.
    /// </summary>
    public List<int > DeleteAllDepotSomeThingByParts(int someThingID)
    {
        List<int> partLst = new List<int>() {0, 0, 0, 0, 0,0,0 };
        int iDD = someThingID;
        int count = 1;
        if (iDD > 0 && depotAllList != null)
        {
            int delay = 100;
            while (count > 0 && delay > 0)
            {
                delay--;
                for (int i = 0; i < depotAllList.Count; i++)
                {
                    if (count <= 0)
                    {
                        break;
                    }
                    for (int ff = 0; ff < depotAllList[i].Count; ff++)
                    {
                        if (depotAllList[i][ff].modelID == someThingID && count > 0)
                        {
                            // count serves only as a found flag here: setting it to 0 blocks every
                            // later match and ends the while loop.
                            count = 0;
                            if (depotAllList[i][ff].partsA > 1)
                            {
                                partLst[0] = depotAllList[i][ff].partsA;
                            }
                            if (depotAllList[i][ff].partsB > 1)
                            {
                                partLst[1] = depotAllList[i][ff].partsB;
                            }
                            if (depotAllList[i][ff].partsC > 1)
                            {
                                partLst[2] = depotAllList[i][ff].partsC;
                            }
                            if (depotAllList[i][ff].partsD > 1)
                            {
                                partLst[3] = depotAllList[i][ff].partsD;
                            }
                            if (depotAllList[i][ff].partsE > 1)
                            {
                                partLst[4] = depotAllList[i][ff].partsE;
                            }
                            if (depotAllList[i][ff].partsF > 1)
                            {
                                partLst[5] = depotAllList[i][ff].partsF;
                            }
                            if (depotAllList[i][ff].partsG > 1)
                            {
                                partLst[6] = depotAllList[i][ff].partsG;
                            }
                            // The parts are read before this call, because afterwards the slot
                            // holds nullItemData.
                            DestroyBagGoods(depotAllList[i], ff);
                            break;
                        }
                        else if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(depotAllList[i][ff].modelID) && depotAllList[i][ff].exBagDic != null && depotAllList[i][ff].exBagDic.Count > 0)
                        {
                            for (int gg = 0; gg < depotAllList[i][ff].exBagDic.Count; gg++)
                            {
                                if (depotAllList[i][ff].exBagDic[gg].modelID == someThingID && count > 0)
                                {
                                    count = 0;
                                    if (depotAllList[i][ff].exBagDic[gg].partsA > 1)
                                    {
                                        partLst[0] = depotAllList[i][ff].exBagDic[gg].partsA;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsB > 1)
                                    {
                                        partLst[1] = depotAllList[i][ff].exBagDic[gg].partsB;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsC > 1)
                                    {
                                        partLst[2] = depotAllList[i][ff].exBagDic[gg].partsC;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsD > 1)
                                    {
                                        partLst[3] = depotAllList[i][ff].exBagDic[gg].partsD;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsE > 1)
                                    {
                                        partLst[4] = depotAllList[i][ff].exBagDic[gg].partsE;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsF > 1)
                                    {
                                        partLst[5] = depotAllList[i][ff].exBagDic[gg].partsF;
                                    }
                                    if (depotAllList[i][ff].exBagDic[gg].partsG > 1)
                                    {
                                        partLst[6] = depotAllList[i][ff].exBagDic[gg].partsG;
                                    }
                                    DestroyBagGoods(depotAllList[i][ff].exBagDic, gg);
                                    break;

                                }
                            }

                        }
                    }
                }
            }
        }

        return partLst;
    }
    /// <summary>
    /// Takes one unit of someThingID from the depots, or from a container's nested bag when the
    /// cell itself does not match, and returns the skin value of the stack it took from. Returns 0
    /// when nothing was found.
    /// </summary>
    public int DeleteAllDepotSomeThingReturnSkin(int someThingID)
    {
        int outNum = 0;
        int iDD = someThingID;
        int count = 1;
        if (iDD > 0 && depotAllList != null)
        {
            int delay = 100;
            while (count > 0&&delay>0)
            {
                delay--;
                for (int i = 0; i < depotAllList.Count; i++)
                {
                    if (count <= 0)
                    {
                        break;
                    }
                    for (int ff = 0; ff < depotAllList[i].Count; ff++)
                    {
                        if (depotAllList[i][ff].modelID == someThingID&& count > 0)
                        {
                            // With count fixed at 1, the else branch runs only for a matching
                            // stack of 0 or less. That stack is destroyed, its skin is kept, count
                            // stays at least 1 and the search goes on. Example: a stack of 0
                            // followed by a stack of 4 destroys the first, leaves 3 in the second
                            // and returns the second's skin.
                            if (depotAllList[i][ff].nowStack >= count)
                            {
                                outNum = depotAllList[i][ff].skin;
                                BagGoodsCountChange(depotAllList[i], ff, -count);
                                count = 0;
                                break;
                            }
                            else
                            {
                                outNum = depotAllList[i][ff].skin;
                                count -= depotAllList[i][ff].nowStack;
                                DestroyBagGoods(depotAllList[i], ff);
                            }
                        }
                        else if (ManagerBase<DataHub>.Instance.bagCheckList.Contains(depotAllList[i][ff].modelID) && depotAllList[i][ff].exBagDic != null && depotAllList[i][ff].exBagDic.Count > 0)
                        {
                            for (int gg = 0; gg < depotAllList[i][ff].exBagDic.Count; gg++)
                            {
                                if (depotAllList[i][ff].exBagDic[gg].modelID == someThingID && count > 0)
                                {
                                    if (depotAllList[i][ff].exBagDic[gg].nowStack >= count)
                                    {
                                        outNum = depotAllList[i][ff].exBagDic[gg].skin;
                                        BagGoodsCountChange(depotAllList[i][ff].exBagDic, gg, -count);
                                        count = 0;
                                        break;
                                    }
                                    else
                                    {
                                        outNum = depotAllList[i][ff].exBagDic[gg].skin;
                                        count -= depotAllList[i][ff].exBagDic[gg].nowStack;
                                        DestroyBagGoods(depotAllList[i][ff].exBagDic, gg);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        return outNum;
    }
}
