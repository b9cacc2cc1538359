/*
 * Turns the current character, equipment and record state into JSON save files under
 * Application.dataPath, writes default versions of those files, and reads them back into the
 * fileDataSource_JD and recordDataSource_JD fields. fl.txt holds one JSON object whose property
 * names are decimal strings: "0" for nowVersionCode, "1" to "18" for character stats, "19" to "33"
 * for the 15 equipment slots, then "50" to "56" and "57" to "62" for the remaining numbers. rc.txt
 * is a flat object with keys "0" to "199". The Save methods read live values from CurrentDataHub
 * and DataHub, the Reset methods write fixed defaults, and the Load methods only parse. Files go
 * to the nowFile folder, except in the ByFile variants, which use GetSomeFileString(ps).
 */
using UnityEngine;
using LitJson;
using System.IO;

public partial class JsonManager : ManagerBase<JsonManager>
{
    #region Json - File
    /// <summary>
    /// 储存 档案资料
    /// </summary>
    public void SaveFileData()
    {
        // Nothing is written when DataHub's fileDataDic is null; an E1 debug entry is logged
        // instead. The check only gates the save, because no value written below comes from
        // fileDataDic itself.
        if (ManagerBase<DataHub>.Instance.fileDataDic != null)
        {
            // The root is filled through string keys, so it becomes a JSON object, and each field
            // is found by its decimal key rather than by its position.
            JsonData saveContent = new JsonData();

            //资料版本号 0
            saveContent["0"] = nowVersionCode;

            //角色资料
            //最大Hp 1
            saveContent["1"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp;
            //Hp 2
            saveContent["2"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP;
            //最大护甲 3
            saveContent["3"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxAmor;
            //护甲 4
            saveContent["4"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentAmor;
            //最大体力 5
            saveContent["5"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxStamina;
            //最大体力上限 6
            saveContent["6"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxStamina;
            //体力 7
            saveContent["7"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina;
            //最大饱食度 8
            saveContent["8"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger;
            //饱食度 9
            saveContent["9"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger;
            //最大饥渴度 10
            saveContent["10"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst;
            //饥渴度 11
            saveContent["11"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst;
            //最大疲劳度 12
            saveContent["12"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue;
            //疲劳度 13
            saveContent["13"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue;
            //温度 14
            saveContent["14"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature;
            //最大感染度 15
            saveContent["15"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection;
            //感染度 16
            saveContent["16"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection;
            //最大辐射度 17
            saveContent["17"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation;
            //辐射度 18
            saveContent["18"] = ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation;

            //背包资料

            //给予角色的装备栏
            for (int i = 0; i < 15; i++)
            {
                //Index 存取方式
                saveContent[(i + 19).ToString()] = new JsonData();
                // The fresh JsonData is converted to an array before anything is added, so the
                // slot serializes as a JSON array. Example: i = 0 stores the first equipment slot
                // under key "19", and i = 14 stores the last under "33".
                saveContent[(i + 19).ToString()].SetJsonType(JsonType.Array);
                // LitJson's integer indexer only replaces elements that already exist in an array,
                // so 26 placeholder elements, positions 0 to 25, are appended first and then
                // overwritten below. The field writes skip position 14, which becomes the nested
                // container array.
                for (int j = 0; j < 26; j++)
                {
                    saveContent[(i + 19).ToString()].Add(j);
                }

                //储存器Id 0
                saveContent[(i + 19).ToString()][0] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID;
                //储存器数量 1
                saveContent[(i + 19).ToString()][1] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowStack;
                //储存器耐久度 2
                saveContent[(i + 19).ToString()][2] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability;
                //储存器弹药类型 3
                saveContent[(i + 19).ToString()][3] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowAmmoType;
                //储存器弹药剩余数量(弹匣) 4
                saveContent[(i + 19).ToString()][4] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowAmmoCount;
                //储存器射击状态 5
                saveContent[(i + 19).ToString()][5] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowShotMode;
                //是否横放 6
                saveContent[(i + 19).ToString()][6] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].isRotate ? 1 : 0;
                //配件A 7
                saveContent[(i + 19).ToString()][7] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsA;
                //配件B 8
                saveContent[(i + 19).ToString()][8] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsB;
                //配件C 9
                saveContent[(i + 19).ToString()][9] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsC;
                //配件D 10
                saveContent[(i + 19).ToString()][10] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsD;
                //配件E 11
                saveContent[(i + 19).ToString()][11] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsE;
                //配件F 12
                saveContent[(i + 19).ToString()][12] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsF;
                //配件G 13
                saveContent[(i + 19).ToString()][13] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].partsG;
                //下挂弹药类型 15
                saveContent[(i + 19).ToString()][15] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].downAmmoType;
                //下挂弹药数量 16
                saveContent[(i + 19).ToString()][16] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].downAmmoCount;
                //储存器命中记录 17
                saveContent[(i + 19).ToString()][17] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].notes;
                //皮肤 18
                saveContent[(i + 19).ToString()][18] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skin;
                //皮肤A 19
                saveContent[(i + 19).ToString()][19] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinA;
                //皮肤B 20
                saveContent[(i + 19).ToString()][20] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinB;
                //皮肤C 21
                saveContent[(i + 19).ToString()][21] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinC;
                //皮肤D 22
                saveContent[(i + 19).ToString()][22] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinD;
                //皮肤E 23
                saveContent[(i + 19).ToString()][23] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinE;
                //皮肤F 24
                saveContent[(i + 19).ToString()][24] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinF;
                //皮肤G 25
                saveContent[(i + 19).ToString()][25] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].skinG;

                //储存器容器 14
                saveContent[(i + 19).ToString()][14] = new JsonData();
                // Position 14 of the slot is turned into an empty array, so a slot with no
                // contents still serializes as [] at that position.
                saveContent[(i + 19).ToString()][14].SetJsonType(JsonType.Array);
                // Nested records are written only when the slot's exBagDic has entries. Each
                // nested record uses the same 26-position field order as the slot itself, except
                // that position 14 holds the dictionary key.
                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic.Count > 0)
                {
                    // count is the position inside the nested array, counting 0, 1, 2 and so on
                    // in enumeration order. It is not the dictionary key. The key itself is stored
                    // at position 14 of each nested entry, so a loader can rebuild the dictionary
                    // with its original keys.
                    int count = 0;
                    // Example: an exBagDic with keys 3 and 7, enumerated in that order, gives
                    // nested[0] with position 14 set to 3 and nested[1] with position 14 set to 7.
                    // Only each nested item's own fields are saved; its own exBagDic is never
                    // read, so contents inside contents are not written.
                    foreach (int key in ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic.Keys)
                    {
                        // A placeholder is appended at position count first, because the
                        // indexer cannot create a new position. It is then turned into a 26-entry
                        // array in the same way as the outer slot.
                        saveContent[(i + 19).ToString()][14].Add(count);
                        // The placeholder just appended at position count is an integer, and
                        // SetJsonType converts it in place into an empty array.
                        saveContent[(i + 19).ToString()][14][count].SetJsonType(JsonType.Array);
                        // Again 26 placeholders, positions 0 to 25, so every indexer write below
                        // replaces an element that already exists.
                        for (int j = 0; j < 26; j++)
                        {
                            saveContent[(i + 19).ToString()][14][count].Add(j);
                        }

                        //储存器Id 0
                        saveContent[(i + 19).ToString()][14][count][0] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].modelID;
                        //储存器数量 1
                        saveContent[(i + 19).ToString()][14][count][1] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].nowStack;
                        //储存器耐久度 2
                        saveContent[(i + 19).ToString()][14][count][2] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].nowDurability;
                        //储存器弹药类型 3
                        saveContent[(i + 19).ToString()][14][count][3] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].nowAmmoType;
                        //储存器弹药剩余数量(弹匣) 4
                        saveContent[(i + 19).ToString()][14][count][4] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].nowAmmoCount;
                        //储存器射击状态 5
                        saveContent[(i + 19).ToString()][14][count][5] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].nowShotMode;
                        //是否横放 6
                        saveContent[(i + 19).ToString()][14][count][6] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].isRotate ? 1 : 0;
                        //配件A 7
                        saveContent[(i + 19).ToString()][14][count][7] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsA;
                        //配件B 8
                        saveContent[(i + 19).ToString()][14][count][8] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsB;
                        //配件C 9
                        saveContent[(i + 19).ToString()][14][count][9] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsC;
                        //配件D 10
                        saveContent[(i + 19).ToString()][14][count][10] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsD;
                        //配件E 11
                        saveContent[(i + 19).ToString()][14][count][11] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsE;
                        //配件F 12
                        saveContent[(i + 19).ToString()][14][count][12] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsF;
                        //配件G 13
                        saveContent[(i + 19).ToString()][14][count][13] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].partsG;
                        //下挂弹药类型 15
                        saveContent[(i + 19).ToString()][14][count][15] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].downAmmoType;
                        //下挂弹药数量 16
                        saveContent[(i + 19).ToString()][14][count][16] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].downAmmoCount;
                        //储存器命中记录 17
                        saveContent[(i + 19).ToString()][14][count][17] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].notes;
                        //皮肤 18
                        saveContent[(i + 19).ToString()][14][count][18] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skin;
                        //皮肤A 19
                        saveContent[(i + 19).ToString()][14][count][19] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinA;
                        //皮肤B 20
                        saveContent[(i + 19).ToString()][14][count][20] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinB;
                        //皮肤C 21
                        saveContent[(i + 19).ToString()][14][count][21] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinC;
                        //皮肤D 22
                        saveContent[(i + 19).ToString()][14][count][22] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinD;
                        //皮肤E 23
                        saveContent[(i + 19).ToString()][14][count][23] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinE;
                        //皮肤F 24
                        saveContent[(i + 19).ToString()][14][count][24] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinF;
                        //皮肤G 25
                        saveContent[(i + 19).ToString()][14][count][25] = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].exBagDic[key].skinG;
                        //Index 14
                        saveContent[(i + 19).ToString()][14][count][14] = key;
                        // count goes up once per key, so nested positions stay dense from 0 even
                        // when the dictionary keys are sparse, e.g. keys 3 and 7 still land at
                        // positions 0 and 1.
                        count++;
                    }
                }
            }


            //可配置
            saveContent["50"] = ManagerBase<CurrentDataHub>.Instance.states_Phy;
            // Together with "50" above, keys "50" to "56" hold the seven states_ values in the
            // fixed order Phy, Pow, Wil, Met, Imm, Agi, Dex. Keys "34" to "49" are never written,
            // so the object jumps from the last slot, "33", to "50".
            saveContent["51"] = ManagerBase<CurrentDataHub>.Instance.states_Pow;
            saveContent["52"] = ManagerBase<CurrentDataHub>.Instance.states_Wil;
            saveContent["53"] = ManagerBase<CurrentDataHub>.Instance.states_Met;
            saveContent["54"] = ManagerBase<CurrentDataHub>.Instance.states_Imm;
            saveContent["55"] = ManagerBase<CurrentDataHub>.Instance.states_Agi;
            saveContent["56"] = ManagerBase<CurrentDataHub>.Instance.states_Dex;

            //已解锁车库空间
            saveContent["57"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockA;
            // Together with "57" above, keys "57" to "62" hold the six depotUnlock values, A
            // through F in order.
            saveContent["58"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockB;
            saveContent["59"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockC;
            saveContent["60"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockD;
            saveContent["61"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockE;
            saveContent["62"] = ManagerBase<CurrentDataHub>.Instance.depotUnlockF;

            //储存字串写入档案
            StreamWriter sw;
            string saveString;
            // Creating the StreamWriter opens fl.txt and replaces any content it already had,
            // before the JSON string is even built. The path is Application.dataPath followed
            // directly by nowFile and then "/fl.txt", with no separator added between the first
            // two.
            sw = new StreamWriter(Application.dataPath + nowFile + "/fl.txt");
            saveString = JsonMapper.ToJson(saveContent);

            if (saveString.Length > 1)
            {
                sw.WriteLine(saveString);
                // Close flushes the buffered text and releases the file handle; the AutoFlush
                // setting and the Dispose call after Close change nothing further.
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(DebugController.ErrorCodeType.E1, "'fileDataDic' is Null!");
        }
    }


    /// <summary>
    /// Builds a fresh default character in the same key layout as SaveFileData, writes it to
    /// nowFile's fl.txt, and then reads that file back into fileDataSource_JD. The in-memory data
    /// therefore comes from the same text that LoadFileData would parse. Defaults: all maximum
    /// values are 1000, HP and both stamina values start full at 1000, hunger, thirst, fatigue,
    /// infection and radiation start at 0, armor is 0 and temperature is 2500.
    /// </summary>
    private void ResetFileAData()
    {
        JsonData resultJson = new JsonData();

        //资料版本号 0
        resultJson["0"] = nowVersionCode;

        //角色资料
        //最大Hp 1
        resultJson["1"] = 1000;
        //Hp 2
        resultJson["2"] = 1000;
        //最大护甲 3
        resultJson["3"] = 0;
        //护甲 4
        resultJson["4"] = 0;
        //最大体力 5
        resultJson["5"] = 1000;
        //当前最大体力 6
        resultJson["6"] = 1000;
        //体力 7
        resultJson["7"] = 1000;
        //最大饱食度 8
        resultJson["8"] = 1000;
        //饱食度 9
        resultJson["9"] = 0;
        //最大饥渴度 10
        resultJson["10"] = 1000;
        //饥渴度 11
        resultJson["11"] = 0;
        //最大疲劳度 12
        resultJson["12"] = 1000;
        //疲劳度 13
        resultJson["13"] = 0;
        //温度 14
        resultJson["14"] = 2500;
        //最大感染度 15
        resultJson["15"] = 1000;
        //感染度 16
        resultJson["16"] = 0;
        //最大辐射度 17
        resultJson["17"] = 1000;
        //辐射度 18
        resultJson["18"] = 0;


        //背包资料

        //给予角色的装备栏
        for (int i = 0; i < 15; i++)
        {
            //Index 存取方式
            resultJson[(i + 19).ToString()] = new JsonData();
            resultJson[(i + 19).ToString()].SetJsonType(JsonType.Array);
            // Each slot starts as 15 zeros at positions 0 to 14. Every Add appends one element,
            // and the indexer write that follows sets that same new element, at position j, to 0.
            for (int j = 0; j < 15; j++)
            {
                resultJson[(i + 19).ToString()].Add(j);
                resultJson[(i + 19).ToString()][j] = 0;
            }

            //储存器容器 14
            resultJson[(i + 19).ToString()].Add(14);
            // The zero at position 14 is converted into an empty array for the container contents,
            // which matches the [] that SaveFileData writes for a slot with no exBagDic entries.
            resultJson[(i + 19).ToString()][14].SetJsonType(JsonType.Array);

            //储存器弹药类型 15
            resultJson[(i + 19).ToString()].Add(15);
            resultJson[(i + 19).ToString()][15] = 0;
            //储存器弹药剩余数量(弹匣) 16
            resultJson[(i + 19).ToString()].Add(16);
            resultJson[(i + 19).ToString()][16] = 0;
            //储存器命中记录 17
            resultJson[(i + 19).ToString()].Add(17);
            // Position 17 is the only default written as a string rather than a number.
            resultJson[(i + 19).ToString()][17] = "";

            //皮肤 18
            resultJson[(i + 19).ToString()].Add(18);
            //皮肤A 19
            resultJson[(i + 19).ToString()].Add(19);
            //皮肤B 20
            resultJson[(i + 19).ToString()].Add(20);
            //皮肤C 21
            resultJson[(i + 19).ToString()].Add(21);
            //皮肤D 22
            resultJson[(i + 19).ToString()].Add(22);
            //皮肤E 23
            resultJson[(i + 19).ToString()].Add(23);
            //皮肤F 24
            resultJson[(i + 19).ToString()].Add(24);
            //皮肤G 25
            resultJson[(i + 19).ToString()].Add(25);

            // Positions 18 to 25, the skin fields, are each set to 0 once the appends above have
            // created them.
            resultJson[(i + 19).ToString()][18] = 0;
            resultJson[(i + 19).ToString()][19] = 0;
            resultJson[(i + 19).ToString()][20] = 0;
            resultJson[(i + 19).ToString()][21] = 0;
            resultJson[(i + 19).ToString()][22] = 0;
            resultJson[(i + 19).ToString()][23] = 0;
            resultJson[(i + 19).ToString()][24] = 0;
            resultJson[(i + 19).ToString()][25] = 0;
        }

        //可配置
        resultJson["50"] = 0;
        // Together with "50" above, the seven configurable values "50" to "56" start at 0, and so
        // do the six values "57" to "62" below.
        resultJson["51"] = 0;
        resultJson["52"] = 0;
        resultJson["53"] = 0;
        resultJson["54"] = 0;
        resultJson["55"] = 0;
        resultJson["56"] = 0;

        //已解锁车库空间
        resultJson["57"] = 0;
        resultJson["58"] = 0;
        resultJson["59"] = 0;
        resultJson["60"] = 0;
        resultJson["61"] = 0;
        resultJson["62"] = 0;

        //储存字串写入档案
        string fileName = Application.dataPath + nowFile + "/fl.txt";
        // Writing the defaults replaces whatever fl.txt already held in the nowFile folder.
        StreamWriter sw = new StreamWriter(fileName);
        string saveString = JsonMapper.ToJson(resultJson);
        sw.WriteLine(saveString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        //存档载入
        StreamReader sr = new StreamReader(fileName);
        // The text is read back from disk instead of reusing resultJson, so fileDataSource_JD gets
        // a freshly parsed tree rather than the builder object.
        string toString = sr.ReadToEnd();
        sr.Close();
        fileDataSource_JD = JsonMapper.ToObject(toString);
    }

    /// <summary>
    /// Writes the same defaults as ResetFileAData, but to the folder chosen by
    /// GetSomeFileString(ps) instead of nowFile. Nothing is read back, so fileDataSource_JD stays
    /// as it was.
    /// </summary>
    private void ResetFileADataByFile(int ps)
    {
        JsonData resultJson = new JsonData();

        //资料版本号 0
        resultJson["0"] = nowVersionCode;

        //角色资料
        //最大Hp 1
        resultJson["1"] = 1000;
        //Hp 2
        resultJson["2"] = 1000;
        //最大护甲 3
        resultJson["3"] = 0;
        //护甲 4
        resultJson["4"] = 0;
        //最大体力 5
        resultJson["5"] = 1000;
        //当前最大体力 6
        resultJson["6"] = 1000;
        //体力 7
        resultJson["7"] = 1000;
        //最大饱食度 8
        resultJson["8"] = 1000;
        //饱食度 9
        resultJson["9"] = 0;
        //最大饥渴度 10
        resultJson["10"] = 1000;
        //饥渴度 11
        resultJson["11"] = 0;
        //最大疲劳度 12
        resultJson["12"] = 1000;
        //疲劳度 13
        resultJson["13"] = 0;
        //温度 14
        resultJson["14"] = 2500;
        //最大感染度 15
        resultJson["15"] = 1000;
        //感染度 16
        resultJson["16"] = 0;
        //最大辐射度 17
        resultJson["17"] = 1000;
        //辐射度 18
        resultJson["18"] = 0;

        //背包资料
        //给予角色的装备栏
        for (int i = 0; i < 15; i++)
        {
            //Index 存取方式
            resultJson[(i + 19).ToString()] = new JsonData();
            resultJson[(i + 19).ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 15; j++)
            {
                resultJson[(i + 19).ToString()].Add(j);
                resultJson[(i + 19).ToString()][j] = 0;
            }

            //储存器容器 14
            resultJson[(i + 19).ToString()].Add(14);
            resultJson[(i + 19).ToString()][14].SetJsonType(JsonType.Array);

            //储存器弹药类型 15
            resultJson[(i + 19).ToString()].Add(15);
            resultJson[(i + 19).ToString()][15] = 0;
            //储存器弹药剩余数量(弹匣) 16
            resultJson[(i + 19).ToString()].Add(16);
            resultJson[(i + 19).ToString()][16] = 0;
            //储存器命中记录 17
            resultJson[(i + 19).ToString()].Add(17);
            resultJson[(i + 19).ToString()][17] = "";

            //皮肤 18
            resultJson[(i + 19).ToString()].Add(18);
            //皮肤A 19
            resultJson[(i + 19).ToString()].Add(19);
            //皮肤B 20
            resultJson[(i + 19).ToString()].Add(20);
            //皮肤C 21
            resultJson[(i + 19).ToString()].Add(21);
            //皮肤D 22
            resultJson[(i + 19).ToString()].Add(22);
            //皮肤E 23
            resultJson[(i + 19).ToString()].Add(23);
            //皮肤F 24
            resultJson[(i + 19).ToString()].Add(24);
            //皮肤G 25
            resultJson[(i + 19).ToString()].Add(25);

            resultJson[(i + 19).ToString()][18] = 0;
            resultJson[(i + 19).ToString()][19] = 0;
            resultJson[(i + 19).ToString()][20] = 0;
            resultJson[(i + 19).ToString()][21] = 0;
            resultJson[(i + 19).ToString()][22] = 0;
            resultJson[(i + 19).ToString()][23] = 0;
            resultJson[(i + 19).ToString()][24] = 0;
            resultJson[(i + 19).ToString()][25] = 0;
        }

        //可配置
        resultJson["50"] = 0;
        resultJson["51"] = 0;
        resultJson["52"] = 0;
        resultJson["53"] = 0;
        resultJson["54"] = 0;
        resultJson["55"] = 0;
        resultJson["56"] = 0;

        //已解锁车库空间
        resultJson["57"] = 0;
        resultJson["58"] = 0;
        resultJson["59"] = 0;
        resultJson["60"] = 0;
        resultJson["61"] = 0;
        resultJson["62"] = 0;

        //储存字串写入档案
        string fileName = Application.dataPath + GetSomeFileString(ps) + "/fl.txt";
        // Only the fl.txt in the folder named by GetSomeFileString(ps) is overwritten; the nowFile
        // folder is not touched.
        StreamWriter sw = new StreamWriter(fileName);
        string saveString = JsonMapper.ToJson(resultJson);
        sw.WriteLine(saveString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// 载入档案
    /// </summary>
    private void LoadFileData()
    {
        // Replaces fileDataSource_JD with the parsed contents of nowFile's fl.txt. The
        // StreamReader constructor throws if the file or its folder is missing, and
        // JsonMapper.ToObject throws on text that is not valid JSON; in both cases the field keeps
        // its old value.
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/fl.txt");
        string toString = sr.ReadToEnd();
        sr.Close();
        fileDataSource_JD = JsonMapper.ToObject(toString);
    }
    #endregion


    #region Json - Record
    /// <summary>
    /// 储存纪录
    /// </summary>
    public void SaveRecord()
    {
        // As in SaveFileData, a null recordDataDic skips the write and logs an E1 entry instead.
        if (ManagerBase<DataHub>.Instance.recordDataDic != null)
        {
            JsonData saveContent = new JsonData();

            // Exactly 200 keys, "0" to "199", are written. An id found in recordDataDic gets its
            // value and any other id gets 0, so dictionary entries with keys outside 0 to 199 are
            // dropped. Example: a dictionary holding only {5: 12} produces "5": 12 and 199 zeros.
            for (int i = 0; i < 200; i++)
            {
                if (ManagerBase<DataHub>.Instance.recordDataDic.ContainsKey(i))
                {
                    saveContent[i.ToString()] = ManagerBase<DataHub>.Instance.recordDataDic[i];
                }
                else
                {
                    saveContent[i.ToString()] = 0;
                }
            }

            //储存字串写入档案
            StreamWriter sw;
            string saveString;
            // rc.txt in the nowFile folder is opened and emptied here, before serialization, just
            // as fl.txt is in SaveFileData.
            sw = new StreamWriter(Application.dataPath + nowFile + "/rc.txt");
            saveString = JsonMapper.ToJson(saveContent);

            if (saveString.Length > 1)
            {
                sw.WriteLine(saveString);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(DebugController.ErrorCodeType.E1, "'recordDataDic' is Null!");
        }
    }

    /// <summary>
    /// Writes an all-zero record of 200 keys to nowFile's rc.txt and loads it back into
    /// recordDataSource_JD, the record counterpart of ResetFileAData.
    /// </summary>
    private void ResetRecord()
    {
        JsonData resultJson = new JsonData();

        for (int i = 0; i < 200; i++)
        {
            resultJson[i.ToString()] = 0;
        }

        // On a JsonData object, LitJson's integer indexer addresses properties by insertion
        // position, so this sets the first property, "0", which already holds 0.
        resultJson[0] = 0;


        //储存字串写入档案
        string fileName = Application.dataPath + nowFile + "/rc.txt";
        StreamWriter sw = new StreamWriter(fileName);
        string saveString = JsonMapper.ToJson(resultJson);
        sw.WriteLine(saveString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        //存档载入
        StreamReader sr = new StreamReader(fileName);
        string toString = sr.ReadToEnd();
        sr.Close();
        recordDataSource_JD = JsonMapper.ToObject(toString);
    }

    /// <summary>
    /// Record counterpart of ResetFileADataByFile: writes the zeroed 200-key record into the folder
    /// from GetSomeFileString(ps) and leaves recordDataSource_JD as it was.
    /// </summary>
    private void ResetRecordByFile(int ps)
    {
        JsonData resultJson = new JsonData();

        for (int i = 0; i < 200; i++)
        {
            resultJson[i.ToString()] = 0;
        }

        resultJson[0] = 0;


        //储存字串写入档案
        string fileName = Application.dataPath + GetSomeFileString(ps) + "/rc.txt";
        StreamWriter sw = new StreamWriter(fileName);
        string saveString = JsonMapper.ToJson(resultJson);
        sw.WriteLine(saveString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// 载入纪录
    /// </summary>
    private void LoadRecord()
    {
        // Replaces recordDataSource_JD with the parsed rc.txt from the nowFile folder. A missing
        // file makes the StreamReader constructor throw, and unparseable text makes
        // JsonMapper.ToObject throw, so the field keeps its old value in either case.
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/rc.txt");
        string toString = sr.ReadToEnd();
        sr.Close();
        recordDataSource_JD = JsonMapper.ToObject(toString);

    }
    #endregion
}
