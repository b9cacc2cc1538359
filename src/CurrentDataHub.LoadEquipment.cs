/*
 * Rebuilds the player's equipped items and character stats from the parsed save held in
 * JsonManager.fileDataSource_JD, and writes them into this hub's fields. LoadEquipment reads
 * fifteen slot records, each a positional array, and rebuilds every item together with the items
 * stored inside it. LoadCharaData reads attribute points and depot unlock values, derives maximum
 * stats from those points, restores current stats, and registers the character in
 * currentMonsterDic. Missing or malformed entries fall back to defaults through try/catch instead
 * of stopping the load. RefreshShootMode sets totalShootMode from the item currently chosen.
 */
using System;
using LitJson;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// Slot i reads save key (i + 19), so the slots 0 to 14 use keys "19" to "33". A record whose
    /// item id at index 0 is 1 or less leaves equipmentBag[i] untouched, so the slot keeps whatever
    /// it held before this call.
    /// </summary>
    public void LoadEquipment()
    {
        //装备
        for (int i = 0; i < 15; i++)
        {
            // Any exception in this slot is caught below: a missing key, a value that is not an
            // int, a short array, or a failure while loading a nested item. The whole slot is then
            // replaced by an empty item, and the loop moves on to the next slot.
            try
            {
                // Example: with i = 3 the record is read from key "22", and its element [0] must
                // be greater than 1 to count as an item.
                if ((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][0]) > 1)
                {
                    // The item is created with a count of 1, and the saved fields then overwrite
                    // its state one index at a time. Index 14 is skipped in this run because it
                    // holds the list of nested items.
                    equipmentBag[i] = CreateNewItem((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][0]), 1);
                    equipmentBag[i].nowStack = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][1]);
                    equipmentBag[i].nowDurability = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][2]);
                    equipmentBag[i].nowAmmoType = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][3]);
                    equipmentBag[i].nowAmmoCount = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][4]);
                    equipmentBag[i].nowShotMode = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][5]);
                    equipmentBag[i].isRotate = ((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][6]) == 1);
                    equipmentBag[i].partsA = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][7]);
                    equipmentBag[i].partsB = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][8]);
                    equipmentBag[i].partsC = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][9]);
                    equipmentBag[i].partsD = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][10]);
                    equipmentBag[i].partsE = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][11]);
                    equipmentBag[i].partsF = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][12]);
                    equipmentBag[i].partsG = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][13]);
                    // Indices 15 and 16 come after the nested item list at index 14, so the
                    // down-ammo fields are read out of sequence.
                    equipmentBag[i].downAmmoType = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][15]);
                    equipmentBag[i].downAmmoCount = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][16]);
                    equipmentBag[i].notes = "";
                    // Index 17 is optional. When the record ends before it, the empty catch leaves
                    // notes as the "" set just above.
                    try { equipmentBag[i].notes = (ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][17]).ToString(); } catch { }

                    // The skins are zeroed before the try so that older records without indices 18
                    // to 25 still load. If a record ends partway, the fields already read keep
                    // their values and the rest stay 0. Example: a record of length 21 sets skin,
                    // skinA and skinB, and leaves skinC to skinG at 0.
                    equipmentBag[i].skin = 0;
                    equipmentBag[i].skinA = 0;
                    equipmentBag[i].skinB = 0;
                    equipmentBag[i].skinC = 0;
                    equipmentBag[i].skinD = 0;
                    equipmentBag[i].skinE = 0;
                    equipmentBag[i].skinF = 0;
                    equipmentBag[i].skinG = 0;
                    try
                    {
                        equipmentBag[i].skin = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][18]);
                        equipmentBag[i].skinA = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][19]);
                        equipmentBag[i].skinB = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][20]);
                        equipmentBag[i].skinC = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][21]);
                        equipmentBag[i].skinD = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][22]);
                        equipmentBag[i].skinE = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][23]);
                        equipmentBag[i].skinF = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][24]);
                        equipmentBag[i].skinG = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][25]);
                    }
                    catch
                    {
                    }
                    // Index 14 is an array of nested item records that use the same positional
                    // layout. An empty array leaves the item's container as CreateNewItem built
                    // it.
                    if (ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14].Count > 0)
                    {
                        for (int g = 0; g < ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14].Count; g++)
                        {
                            // A nested entry is loaded only when its id is greater than 1, so
                            // entries of 1 or less are skipped without touching exBagDic.
                            if ((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][0]) > 1)
                            {
                                // A nested record is filled in the same order as the outer one.
                                // The difference is that its index 14 holds the position inside
                                // the parent container, not another list.
                                CurrentItemData exitem = CreateNewItem((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][0]), 1);
                                exitem.nowStack = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][1]);
                                exitem.nowDurability = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][2]);
                                exitem.nowAmmoType = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][3]);
                                exitem.nowAmmoCount = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][4]);
                                exitem.nowShotMode = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][5]);
                                exitem.isRotate = ((int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][6]) == 1);
                                exitem.partsA = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][7]);
                                exitem.partsB = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][8]);
                                exitem.partsC = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][9]);
                                exitem.partsD = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][10]);
                                exitem.partsE = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][11]);
                                exitem.partsF = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][12]);
                                exitem.partsG = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][13]);
                                exitem.downAmmoType = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][15]);
                                exitem.downAmmoCount = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][16]);
                                exitem.notes = "";
                                // Notes and skins for a nested item use the same optional-tail
                                // fallbacks as the outer item.
                                try { exitem.notes = (ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][17]).ToString(); } catch { }
                                exitem.skin = 0;
                                exitem.skinA = 0;
                                exitem.skinB = 0;
                                exitem.skinC = 0;
                                exitem.skinD = 0;
                                exitem.skinE = 0;
                                exitem.skinF = 0;
                                exitem.skinG = 0;
                                try
                                {
                                    exitem.skin = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][18]);
                                    exitem.skinA = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][19]);
                                    exitem.skinB = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][20]);
                                    exitem.skinC = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][21]);
                                    exitem.skinD = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][22]);
                                    exitem.skinE = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][23]);
                                    exitem.skinF = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][24]);
                                    exitem.skinG = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][25]);
                                }
                                catch
                                {
                                }

                                // Index 14 of the nested record is the key at which the item sits
                                // in the parent's exBagDic. A repeated key overwrites the earlier
                                // item stored at that key.
                                int exitemBag = (int)(ManagerBase<JsonManager>.Instance.fileDataSource_JD[(i + 19).ToString()][14][g][14]);
                                // The item must be stored before the next line runs, because
                                // GetGoodsOccupy receives the dictionary and this key rather than
                                // the item itself.
                                equipmentBag[i].exBagDic[exitemBag] = exitem;                     
                                // The area this item covers is computed from exBagDic and turned
                                // into grid indices, and those grid cells are then marked as taken
                                // for this key within the same container.
                                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(equipmentBag[i].exBagDic, exitemBag)), exitemBag, equipmentBag[i].exBagDic);
                            }
                        }
                    }
                }
            }
            catch
            {
                // A fresh CurrentItemData is created and GetNull is called on it, so a broken
                // record yields a defined slot value rather than a stale or null one.
                equipmentBag[i] = new CurrentItemData();
                equipmentBag[i].GetNull();
                // The message contains the literal text "fileDataSource_JD[i]" and does not
                // include the slot number.
                Debug.LogError("Error: fileDataSource_JD[i] is Null");
            }
        }

    }

    /// <summary>
    /// Keys "50" to "56" hold attribute points, and keys "57" to "62" hold depot unlock values.
    /// Each read falls back to 0 when the key is missing or is not an int.
    /// </summary>
    public void LoadCharaData()
    {
        // The field is set to 0 before each try, and the catch sets it to 0 again, so a failed
        // read never leaves a value from an earlier load.
        states_Phy = 0;
        try
        {
            states_Phy = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["50"]);
        }
        catch (Exception)
        {
            states_Phy = 0;
        }
        states_Pow = 0;
        try
        {
            states_Pow = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["51"]);
        }
        catch (Exception)
        {
            states_Pow = 0;
        }
        states_Wil = 0;
        try
        {
            states_Wil = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["52"]);
        }
        catch (Exception)
        {
            states_Wil = 0;
        }
        states_Met = 0;
        try
        {
            states_Met = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["53"]);
        }
        catch (Exception)
        {
            states_Met = 0;
        }
        states_Imm = 0;
        try
        {
            states_Imm = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["54"]);
        }
        catch (Exception)
        {
            states_Imm = 0;
        }
        states_Agi = 0;
        try
        {
            states_Agi = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["55"]);
        }
        catch (Exception)
        {
            states_Agi = 0;
        }
        states_Dex = 0;
        try
        {
            states_Dex = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["56"]);
        }
        catch (Exception)
        {
            states_Dex = 0;
        }
        depotUnlockA = 0;
        try
        {
            depotUnlockA = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["57"]);
        }
        catch (Exception)
        {
            depotUnlockA = 0;
        }
        depotUnlockB = 0;
        try
        {
            depotUnlockB = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["58"]);
        }
        catch (Exception)
        {
            depotUnlockB = 0;
        }
        depotUnlockC = 0;
        try
        {
            depotUnlockC = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["59"]);
        }
        catch (Exception)
        {
            depotUnlockC = 0;
        }
        depotUnlockD = 0;
        try
        {
            depotUnlockD = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["60"]);
        }
        catch (Exception)
        {
            depotUnlockD = 0;
        }
        depotUnlockE = 0;
        try
        {
            depotUnlockE = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["61"]);
        }
        catch (Exception)
        {
            depotUnlockE = 0;
        }
        depotUnlockF = 0;
        try
        {
            depotUnlockF = ((int)ManagerBase<JsonManager>.Instance.fileDataSource_JD["62"]);
        }
        catch (Exception)
        {
            depotUnlockF = 0;
        }

        // A new character record is created with the fixed id 10000, modelID 0 and party 0. Its
        // maximum values are derived from the attribute points, and its current values come from
        // the save.
        nowCharaData = new CharaData();
        nowCharaData.GetNew();
        nowCharaData.id = 10000;
        nowCharaData.modelID = 0;
        nowCharaData.party = 0;
        nowCharaData.maxHP = 1000;
        try
        {
            // The maximum is 1000 plus 100 per point of the attribute, passed through
            // ToolManager.FloatToInt_ByUp. Example: states_Phy = 5 gives 1000 * 0.5 = 500, so
            // maxHP = 1500. Zero points leave the base of 1000.
            nowCharaData.maxHP = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Phy * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxHP = 1000;
        }
        nowCharaData.maxStamina = 1000;
        try
        {
            // Stamina is derived from states_Pow, hunger and thirst both from states_Met, fatigue
            // from states_Wil, and infection from states_Imm. states_Agi and states_Dex are loaded
            // above but are not used in this method.
            nowCharaData.maxStamina = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Pow * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxStamina = 1000;
        }
        nowCharaData.maxHunger = 1000;
        try
        {
            nowCharaData.maxHunger = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Met * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxHunger = 1000;
        }
        nowCharaData.maxThirst = 1000;
        try
        {
            nowCharaData.maxThirst = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Met * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxThirst = 1000;
        }
        nowCharaData.maxFatigue = 1000;
        try
        {
            nowCharaData.maxFatigue = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Wil * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxFatigue = 1000;
        }
        nowCharaData.maxInfection = 1000;
        try
        {
            nowCharaData.maxInfection = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Imm * 0.1f));
        }
        catch (Exception)
        {
            nowCharaData.maxInfection = 1000;
        }

        nowCharaData.currentMaxHp = 1000;
        try
        {
            // These current-value reads use the int indexer with SaveDataPos positions, unlike the
            // string keys used above. When the read fails, currentMaxHp ends as 1, not the 1000
            // assigned just before the try.
            nowCharaData.currentMaxHp = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaHpMax];
        }
        catch (Exception)
        {
            nowCharaData.currentMaxHp = 1;
        }
        // When a current value cannot be read it falls back to 10, except temperature, which falls
        // back to 2500. Each stat has its own try, so one bad entry does not reset the others.
        nowCharaData.currentHP = 10;
        try
        {
            nowCharaData.currentHP = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaHp];
        }
        catch (Exception)
        {
            nowCharaData.currentHP = 10;
        }
        nowCharaData.currentStamina = 10;
        nowCharaData.currentHunger = 10;
        nowCharaData.currentThirst = 10;
        nowCharaData.currentFatigue = 10;
        // Temperature is kept on a different scale from the other stats, so its default is 2500
        // rather than 10.
        nowCharaData.currentTemperature = 2500;
        try
        {
            // currentStamina is not clamped to maxStamina, and neither is any other current value
            // here. The stored values are taken exactly as saved.
            nowCharaData.currentStamina = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaStamina];
        }
        catch (Exception)
        {
            nowCharaData.currentStamina = 10;
        }
        try
        {
            nowCharaData.currentHunger = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaHunger];
        }
        catch (Exception)
        {
            nowCharaData.currentHunger = 10;
        }
        try
        {
            nowCharaData.currentThirst = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaThirst];
        }
        catch (Exception)
        {
            nowCharaData.currentThirst = 10;
        }
        try
        {
            nowCharaData.currentFatigue = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaFatigue];
        }
        catch (Exception)
        {
            nowCharaData.currentFatigue = 10;
        }
        try
        {
            nowCharaData.currentTemperature = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaTemperature];
        }
        catch (Exception)
        {
            nowCharaData.currentTemperature = 2500;
        }
        // Infection and radiation follow the same pattern: a default of 10, each overwritten by
        // its own SaveDataPos entry when that entry can be read.
        nowCharaData.currentInfection = 10;
        nowCharaData.currentRadiation = 10;
        try
        {
            nowCharaData.currentInfection = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaInfection];
        }
        catch (Exception)
        {
            nowCharaData.currentInfection = 10;
        }
        try
        {
            nowCharaData.currentRadiation = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[(int)SaveDataPos.CharaRadiation];
        }
        catch (Exception)
        {
            nowCharaData.currentRadiation = 10;
        }

        // Movement speed is fixed at 100 and is not read from the save.
        nowCharaData.movSpd = 100;

        // Dictionary.Add throws if id 10000 is already present. currentMonsterDic must therefore
        // not hold the player before this call, and a repeat load needs that entry removed first.
        currentMonsterDic.Add(nowCharaData.id, nowCharaData);


    }


    /// <summary>
    /// totalShootMode is 0 unless the chosen item's modelID is greater than 1 and appears in
    /// DataHub's autoWeaponList, in which case it is 1. Example: a chosen item with modelID 1
    /// always gives 0, because the list is not checked at all.
    /// </summary>
    public void RefreshShootMode()
    {
        totalShootMode = 0;
        // GetNowChoiceData is called twice, so both checks see the same item only if the current
        // choice does not change between the calls.
        if (GetNowChoiceData().modelID > 1 && ManagerBase<DataHub>.Instance.autoWeaponList.Contains(GetNowChoiceData().modelID))
        {
            totalShootMode = 1;
        }
    }
}
