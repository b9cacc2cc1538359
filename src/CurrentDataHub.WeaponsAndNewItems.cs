/*
 * Creates item instances, stores them in currentItemDic under the lowest free key from 20000
 * upward, and edits the part slots of weapon instances. Each new weapon gets its per-slot defaults
 * from the model record in DataHub's itemDataDic. It may also get a fixed slot-G value by model,
 * or random whitelisted parts. Fitting a part is a two-step call: WeaponAddPartsCheck decides,
 * then WeaponAddParts writes and returns what it displaced. WeaponRemoveParts restores the model
 * default. The last four methods add to or zero per-key counters in statesResDic and medicDic.
 */
using UnityEngine;
using System;
using LitJson;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    //生成武器
    public CurrentItemData CreateCompWeapon(int mdID)
    {
        // Each new instance gets the lowest free key from 20000 up, so keys freed by removed items
        // are reused. The search is linear in the number of taken keys.
        var weapon = new CurrentItemData();
        // GetNew runs before any field below is assigned, so each later assignment replaces
        // whatever GetNew put in that field.
        weapon.GetNew(mdID);
        int idOffset = 0;
        weapon.id = 20000 + idOffset;
        // Example: with keys 20000 and 20001 taken and 20002 free, the loop runs twice and the
        // weapon gets id 20002.
        while (currentItemDic.ContainsKey(weapon.id))
        {
            idOffset += 1;
            weapon.id = 20000 + idOffset;
        }
        // Set before the itemDataDic lookups below, which all index by weapon.modelID.
        weapon.modelID = mdID;
        // The stack count is fixed at 1 and maxStack is never consulted, unlike CreateNewItem.
        weapon.nowStack = 1;
        // Throws KeyNotFoundException if mdID has no entry in itemDataDic. Every later itemDataDic
        // lookup in this method has the same precondition.
        weapon.nowDurability = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].maxDurability;
        weapon.nowAmmoCount = 0;
        weapon.downAmmoType = 0;
        weapon.downAmmoCount = 0;
        weapon.nowShotMode = 0;
        if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].singleShot)
        {
            weapon.nowShotMode = (int)Weapon.ShotMode.single;
        }
        else
        {
            if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].barrageShot)
            {
                weapon.nowShotMode = (int)Weapon.ShotMode.barrage;
            }
            else
            {
                if (ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].TripleShot)
                {
                    weapon.nowShotMode = (int)Weapon.ShotMode.triple;
                }
                else
                {
                    weapon.nowShotMode = (int)Weapon.ShotMode.cycle;
                }
            }
        }
        weapon.nowShotMode=0;
        // Slot encoding: 0 means the model allows this slot and it is empty, and 1 means the model
        // has no such slot. Any value above 1 is treated as a fitted part by the add, check and
        // remove methods below.
        weapon.partsA = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsA ? 0 : 1;
        weapon.partsB = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsB ? 0 : 1;
        weapon.partsC = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsC ? 0 : 1;
        weapon.partsD = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsD ? 0 : 1;
        weapon.partsE = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsE ? 0 : 1;
        weapon.partsF = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsF ? 0 : 1;
        weapon.partsG = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsG ? 0 : 1;
        // Some models start with a fixed value in slot G. This replaces the 0 or 1 set above, even
        // for a model whose data says it has no G slot. Models not listed here, including the bare
        // case labels, keep the value from the data.
        switch (weapon.modelID)
        {
            // Example: model 1011 returns with partsG 2079, not the 0 or 1 taken from its model
            // data.
            case 1011:
                weapon.partsG = 2079;
                break;
            case 1012:
                weapon.partsG = 2083;
                break;
            case 1013:
                weapon.partsG = 2098;
                break;
            case 1014:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
                break;
            case 1021:
                weapon.partsG = 2085;
                break;
            case 1022:
            case 1023:
                break;
            case 1024:
            // Two case labels share one body, so models 1024 and 1039 both get 2087. Label order
            // in a switch does not affect which case matches.
            case 1039:
                weapon.partsG = 2087;
                break;
            case 1025:
                break;
            case 1026:
                weapon.partsG = 2105;
                break;
            case 1027:
                break;
            case 1028:
            case 1029:
            case 1031:
            case 1034:
            case 1035:
                weapon.partsG = 2089;
                break;
            case 1030:
                weapon.partsG = 2085;
                break;
            case 1032:
            case 1033:
                break;
            case 1036:
                break;
            case 1037:
                weapon.partsG = 2090;
                break;
            case 1038:
                break;
            case 1040:
                weapon.partsG = 2095;
                break;
            case 1041:
                weapon.partsG = 2102;
                break;
            case 1042:
                weapon.partsG = 2092;
                break;
            case 1043:
            case 1044:
            case 1045:
                break;
            case 1046:
                weapon.partsG = 2096;
                break;
            case 1047:
                break;
            case 1048:
                weapon.partsG = 2104;
                break;
            case 1049:
                weapon.partsG = 2102;
                break;
            // The same value 2191 is set for six models: 1063, 1066, 1068, 1071, 1072 and 1090.
            case 1063:
                weapon.partsG = 2191;
                break;
            case 1064:
                weapon.partsG = 2079;
                break;
            case 1065:
                break;
            case 1066:
                weapon.partsG = 2191;
                break;
            case 1067:
                break;
            case 1068:
                weapon.partsG = 2191;
                break;
            case 1069:
            case 1070:
                break;
            case 1071:
                weapon.partsG = 2191;
                break;
            case 1072:
                weapon.partsG = 2191;
                break;
            case 1080:
                weapon.partsG = 2085;
                break;
            case 1081:
            case 1082:
                break;
            case 1083:
                weapon.partsG = 2227;
                break;
            case 1084:
                weapon.partsG = 2077;
                break;
            case 1085:
                break;
            case 1086:
                weapon.partsG = 2089;
                break;
            case 1087:
                weapon.partsG = 2228;
                break;
            case 1088:
            case 1089:
                weapon.partsG = 2090;
                break;
            case 1090:
                weapon.partsG = 2191;
                break;
            case 1091:
            case 1092:
            case 1093:
                break;
            case 1094:
                weapon.partsG = 2231;
                break;
            case 1095:
                break;
            case 1096:
                weapon.partsG = 2233;
                break;
            case 1097:
                weapon.partsG = 2232;
                break;
            case 1098:
            case 1099:
                break;
            case 1100:
                weapon.partsG = 2235;
                break;
            case 1101:
                break;
            case 1102:
                weapon.partsG = 2236;
                break;
            case 1103:
            case 1104:
            case 1105:
                break;
            case 1106:
            case 1107:
                weapon.partsG = 2230;
                break;
            case 1108:
                weapon.partsG = 2231;
                break;
        }

        // Add throws on a duplicate key. The loop above guarantees the key is free unless
        // something else inserts into currentItemDic between the search and this call.
        currentItemDic.Add(weapon.id, weapon);
        // CurrentItemData is a class, so the returned object is the one stored in currentItemDic.
        // Changes the caller makes to it show up in the dictionary.
        return weapon;
    }
    //生成有配件武器
    public CurrentItemData CreateWeaponFullParts(int mdID, int level)
    {
        // Builds the weapon as CreateCompWeapon does, with the same key search and the same 0/1
        // slot defaults. It then may fill the empty slots with random parts.
        var weapon = new CurrentItemData();
        weapon.GetNew(mdID);
        int idOffset = 0;
        weapon.id = 20000 + idOffset;
        while (currentItemDic.ContainsKey(weapon.id))
        {
            idOffset += 1;
            weapon.id = 20000 + idOffset;
        }
        weapon.modelID = mdID;
        weapon.nowStack = 1;
        // Same precondition as in CreateCompWeapon: mdID must be a key in itemDataDic.
        weapon.nowDurability = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].maxDurability;
        weapon.nowAmmoCount = 0;
        weapon.downAmmoType = 0;
        weapon.downAmmoCount = 0;
        weapon.nowShotMode = 0;
        weapon.nowShotMode = 0;
        // These defaults decide which slots the rolls below may touch. Only a slot left at 0 here
        // is rolled.
        weapon.partsA = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsA ? 0 : 1;
        weapon.partsB = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsB ? 0 : 1;
        weapon.partsC = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsC ? 0 : 1;
        weapon.partsD = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsD ? 0 : 1;
        weapon.partsE = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsE ? 0 : 1;
        weapon.partsF = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsF ? 0 : 1;
        weapon.partsG = ManagerBase<DataHub>.Instance.itemDataDic[weapon.modelID].partsG ? 0 : 1;
        // A level of 0 or below leaves every available slot empty (0).
        if (level >= 1)
        {
            // Each slot gets up to two rolls from its own random table. A roll counts only if the
            // part is on this model's whitelist, so the slot can still stay 0 after both rolls. A
            // slot marked 1 (absent) is never rolled.
            if (weapon.partsA == 0)
            {
                // Level is only compared with 1. Every positive level draws from the same _Low
                // tables, so level 1 and level 10 give the same odds.
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.muzzleRandom_Low);
                // Example: if the roll returns a part the whitelist lacks, partsA stays 0 and the
                // second roll below gets its chance. If both miss, the slot is left empty.
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsA = partsID;
                }
            }
            // Second roll, reached only when the first roll missed the whitelist.
            if (weapon.partsA == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.muzzleRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsA = partsID;
                }
            }
            if (weapon.partsB == 0)
            {
                // Each slot draws from its own table and writes only its own field. A roll for one
                // slot never changes the value of another.
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.topPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsB = partsID;
                }
            }
            if (weapon.partsB == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.topPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsB = partsID;
                }
            }
            if (weapon.partsC == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.midPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsC = partsID;
                }
            }
            if (weapon.partsC == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.midPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsC = partsID;
                }
            }
            if (weapon.partsD == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.downPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsD = partsID;
                }
            }
            if (weapon.partsD == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.downPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsD = partsID;
                }
            }
            if (weapon.partsE == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.magazinePartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsE = partsID;
                }
            }
            if (weapon.partsE == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.magazinePartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsE = partsID;
                }
            }
            if (weapon.partsF == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.scopePartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsF = partsID;
                }
            }
            if (weapon.partsF == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.scopePartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsF = partsID;
                }
            }
            if (weapon.partsG == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.stockPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsG = partsID;
                }
            }
            if (weapon.partsG == 0)
            {
                int partsID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.stockPartsRandom_Low);
                if (ManagerBase<DataHub>.Instance.GetPartsWhiteList(weapon.modelID).Contains(partsID))
                {
                    weapon.partsG = partsID;
                }
            }
        }

        // Applied after the random rolls, so model 1026 always ends with this slot-G value and any
        // rolled stock is discarded.
        switch (weapon.modelID)
        {
            case 1026:
                weapon.partsG = 2105;
                break;
            // Model 1031 keeps whatever the rolls gave slot G. This method does not set the fixed
            // value that CreateCompWeapon gives that model.
            case 1031:
                break;
        }
        // Same rule as in CreateCompWeapon: Add throws if the key was taken after the search.
        currentItemDic.Add(weapon.id, weapon);
        return weapon;
    }


    //武器加配件？
    public bool WeaponAddPartsCheck(int wpID, int pos, int ptsID)
    {
        // Returns true only when the weapon model's whitelist holds the part's model and the
        // item-type rule passes. A weapon whose itemTyep is neither 1 nor 2 always gets false.
        bool canset = false;
        // ptsID is used as a key in currentItemDic here, so an id missing there throws before any
        // other test.
        if (GetItemModel(wpID).partsWhiteList.Contains(currentItemDic[ptsID].modelID))
        {
            // Item type 1: the part's itemPos must equal the requested slot number.
            if (GetItemModel(wpID).itemTyep == 1)
            {
                // A pos outside 1 to 7 matches no case and leaves canset false. Example: a part
                // with itemPos 3 passes for pos 3 and fails for pos 4.
                switch (pos)
                {
                    case 1:
                        if (GetItemModel(ptsID).itemPos == 1)
                        {
                            canset = true;
                        }
                        break;
                    case 2:
                        if (GetItemModel(ptsID).itemPos == 2)
                        {
                            canset = true;
                        }
                        break;
                    case 3:
                        if (GetItemModel(ptsID).itemPos == 3)
                        {
                            canset = true;
                        }
                        break;
                    case 4:
                        if (GetItemModel(ptsID).itemPos == 4)
                        {
                            canset = true;
                        }
                        break;
                    case 5:
                        if (GetItemModel(ptsID).itemPos == 5)
                        {
                            canset = true;
                        }
                        break;
                    case 6:
                        if (GetItemModel(ptsID).itemPos == 6)
                        {
                            canset = true;
                        }
                        break;
                    case 7:
                        if (GetItemModel(ptsID).itemPos == 7)
                        {
                            canset = true;
                        }
                        break;
                }
            }
            // Item type 2 ignores pos. It refuses only when some slot already holds a part with
            // the same modelID. Slot values above 1 must be keys in currentItemDic, or the lookup
            // throws. ptsID must be a key there too.
            if (GetItemModel(wpID).itemTyep == 2)
            {
                // Example: if slot B already holds an item of the same model as ptsID, this
                // returns false for any pos, even an empty one.
                canset = true;
                // The test against 1 skips empty (0) and absent (1) slots, so those values are
                // never used as keys in currentItemDic.
                if (currentItemDic[wpID].partsA > 1 &&
                    currentItemDic[currentItemDic[wpID].partsA].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsB > 1 &&
                    currentItemDic[currentItemDic[wpID].partsB].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsC > 1 &&
                    currentItemDic[currentItemDic[wpID].partsC].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsD > 1 &&
                    currentItemDic[currentItemDic[wpID].partsD].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsE > 1 &&
                    currentItemDic[currentItemDic[wpID].partsE].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsF > 1 &&
                    currentItemDic[currentItemDic[wpID].partsF].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }

                if (currentItemDic[wpID].partsG > 1 &&
                    currentItemDic[currentItemDic[wpID].partsG].modelID == currentItemDic[ptsID].modelID)
                {
                    canset = false;
                }
            }
        }

        // The two item-type blocks are separate ifs, but itemTyep holds one value, so at most one
        // of them runs.
        return canset;
    }

    /// <summary>
    /// Writes ptsID into slot pos without validation, so call WeaponAddPartsCheck first. Returns
    /// the id that was displaced, or 0 when the slot held 0 or 1. A pos outside 1 to 7 changes
    /// nothing and returns 0.
    /// </summary>
    public int WeaponAddParts(int wpID, int pos, int ptsID)
    {
        // Stays 0 unless the targeted slot held a value above 1.
        int oldID = 0;
        // Both item-type branches do the same thing. Other item types are left untouched and
        // return 0.
        if (GetItemModel(wpID).itemTyep == 1)
        {
            // Example: partsC holds 20004 and the call has pos 3 and ptsID 20005. The method
            // returns 20004 and leaves partsC at 20005. Nothing here reads the whitelist or
            // itemPos.
            switch (pos)
            {
                case 1:
                    if (currentItemDic[wpID].partsA > 1)
                    {
                        oldID = currentItemDic[wpID].partsA;
                    }
                    currentItemDic[wpID].partsA = ptsID;
                    break;
                case 2:
                    if (currentItemDic[wpID].partsB > 1)
                    {
                        oldID = currentItemDic[wpID].partsB;
                    }
                    currentItemDic[wpID].partsB = ptsID;
                    break;
                case 3:
                    if (currentItemDic[wpID].partsC > 1)
                    {
                        oldID = currentItemDic[wpID].partsC;
                    }
                    currentItemDic[wpID].partsC = ptsID;
                    break;
                case 4:
                    if (currentItemDic[wpID].partsD > 1)
                    {
                        oldID = currentItemDic[wpID].partsD;
                    }
                    currentItemDic[wpID].partsD = ptsID;
                    break;
                case 5:
                    if (currentItemDic[wpID].partsE > 1)
                    {
                        oldID = currentItemDic[wpID].partsE;
                    }
                    currentItemDic[wpID].partsE = ptsID;
                    break;
                case 6:
                    if (currentItemDic[wpID].partsF > 1)
                    {
                        oldID = currentItemDic[wpID].partsF;
                    }
                    currentItemDic[wpID].partsF = ptsID;
                    break;
                case 7:
                    if (currentItemDic[wpID].partsG > 1)
                    {
                        oldID = currentItemDic[wpID].partsG;
                    }
                    currentItemDic[wpID].partsG = ptsID;
                    break;
            }
        }

        if (GetItemModel(wpID).itemTyep == 2)
        {
            switch (pos)
            {
                case 1:
                    if (currentItemDic[wpID].partsA > 1)
                    {
                        oldID = currentItemDic[wpID].partsA;
                    }
                    currentItemDic[wpID].partsA = ptsID;
                    break;
                case 2:
                    if (currentItemDic[wpID].partsB > 1)
                    {
                        oldID = currentItemDic[wpID].partsB;
                    }
                    currentItemDic[wpID].partsB = ptsID;
                    break;
                case 3:
                    if (currentItemDic[wpID].partsC > 1)
                    {
                        oldID = currentItemDic[wpID].partsC;
                    }
                    currentItemDic[wpID].partsC = ptsID;
                    break;
                case 4:
                    if (currentItemDic[wpID].partsD > 1)
                    {
                        oldID = currentItemDic[wpID].partsD;
                    }
                    currentItemDic[wpID].partsD = ptsID;
                    break;
                case 5:
                    if (currentItemDic[wpID].partsE > 1)
                    {
                        oldID = currentItemDic[wpID].partsE;
                    }
                    currentItemDic[wpID].partsE = ptsID;
                    break;
                case 6:
                    if (currentItemDic[wpID].partsF > 1)
                    {
                        oldID = currentItemDic[wpID].partsF;
                    }
                    currentItemDic[wpID].partsF = ptsID;
                    break;
                case 7:
                    if (currentItemDic[wpID].partsG > 1)
                    {
                        oldID = currentItemDic[wpID].partsG;
                    }
                    currentItemDic[wpID].partsG = ptsID;
                    break;
            }
        }

        // The displaced item stays in currentItemDic, because this method neither adds nor removes
        // keys.
        return oldID;
    }

    /// <summary>
    /// Restores the slot to its model default (0 if available, 1 if absent) and returns whatever
    /// was there before. The return value can be 0 or 1, so callers must test for a value above 1
    /// before treating it as a removed part.
    /// </summary>
    public int WeaponRemoveParts(int wpID, int ptsPos)
    {
        // A ptsPos outside 1 to 7 matches no case, changes nothing and returns 0.
        int oldID = 0;
        switch (ptsPos)
        {
            case 1:
                oldID = currentItemDic[wpID].partsA;
                // Example: a model whose data allows slot A, with partsA 20007, returns 20007 and
                // resets partsA to 0. The same call on an empty slot returns 0.
                currentItemDic[wpID].partsA = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsA ? 0 : 1;
                break;
            case 2:
                oldID = currentItemDic[wpID].partsB;
                currentItemDic[wpID].partsB = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsB ? 0 : 1;
                break;
            case 3:
                oldID = currentItemDic[wpID].partsC;
                currentItemDic[wpID].partsC = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsC ? 0 : 1;
                break;
            case 4:
                oldID = currentItemDic[wpID].partsD;
                currentItemDic[wpID].partsD = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsD ? 0 : 1;
                break;
            case 5:
                oldID = currentItemDic[wpID].partsE;
                currentItemDic[wpID].partsE = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsE ? 0 : 1;
                break;
            case 6:
                oldID = currentItemDic[wpID].partsF;
                currentItemDic[wpID].partsF = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsF ? 0 : 1;
                break;
            case 7:
                oldID = currentItemDic[wpID].partsG;
                currentItemDic[wpID].partsG = ManagerBase<DataHub>.Instance.itemDataDic[currentItemDic[wpID].modelID].partsG ? 0 : 1;
                break;
        }

        // As with WeaponAddParts, the removed item stays in currentItemDic. The caller decides
        // what happens to it.
        return oldID;
    }
    //创建新物品
    public CurrentItemData CreateNewItem(int mdID, int count = 1)
    {
        // Uses the same key search as the weapon methods, so weapons and other items share one key
        // range in currentItemDic.
        var item = new CurrentItemData();
        item.GetNew(mdID);
        int idOffset = 0;
        item.id = 20000 + idOffset;
        while (currentItemDic.ContainsKey(item.id))
        {
            idOffset += 1;
            item.id = 20000 + idOffset;
        }

        // Only an upper bound is applied below. Example: count 150 with maxStack 99 stores 99, and
        // the surplus 51 is not reported. A count of 0 or less is kept as given.
        item.nowStack = count;

        // Relies on GetNew having set modelID, since it is not assigned here. An unknown model
        // throws KeyNotFoundException.
        if (item.nowStack > ManagerBase<DataHub>.Instance.itemDataDic[item.modelID].maxStack)
        {
            item.nowStack = ManagerBase<DataHub>.Instance.itemDataDic[item.modelID].maxStack;
        }

        // Ammo items record their own model as their ammo type.
        if (ManagerBase<DataHub>.Instance.ammoList.Contains(item.modelID))
        {
            // No slot, durability or ammo-count field is assigned in this method. Only the stack
            // and this ammo type are set after GetNew.
            item.nowAmmoType = item.modelID;
        }

        // Same duplicate-key rule as the weapon methods.
        currentItemDic.Add(item.id, item);
        return item;
    }

    /// <summary>
    /// Adds tm scaled by 50 and converted to an int by the helper. For example, tm 0.3 adds 15. The
    /// compound assignment throws if stateID is not already a key in statesResDic.
    /// </summary>
    public void GetRes(int stateID, float tm)
    {
        statesResDic[stateID] += ToolManager.FloatToInt_ByUp(tm * 50);
    }

    /// <summary>
    /// Zeroes the counters that GetRes adds to but keeps their keys. Later GetRes calls for those
    /// ids therefore still find an existing entry.
    /// </summary>
    public void ClearRes()
    {
        // Assumes statesResDic keys are exactly 0 to Count-1. Assigning to any other index adds a
        // new key and raises Count, so the loop would never reach some existing keys.
        for (int i = 0; i < statesResDic.Count; i++)
        {
            statesResDic[i] = 0;
        }
    }

    public void GetMedic(int medicID, float tm)
    {
        // Same scaling as GetRes. medicID must already be a key in medicDic.
        medicDic[medicID] += ToolManager.FloatToInt_ByUp(tm * 50);
    }

    /// <summary>
    /// Zeroes the counters that GetMedic adds to, keeping the keys so later GetMedic calls do not
    /// throw for ids in the covered range.
    /// </summary>
    public void ClearMedic()
    {
        // Assumes medicDic keys run contiguously from 3000. With 4 entries, keys 3000 to 3003 are
        // zeroed. A gap would add new keys and leave the higher existing ones unchanged.
        for (int i = 0; i < medicDic.Count; i++)
        {
            medicDic[i + 3000] = 0;
        }
    }
}
