/*
 * Builds, writes and reads four JSON save files for a save slot: a 117-entry pet bag (ptbg.txt),
 * the pet record (pt.txt), the handbook unlock lists (hb.txt) and the game settings (st.txt). Each
 * file is serialized with LitJson and written with StreamWriter under Application.dataPath. Save*
 * copies live values from CurrentDataHub.Instance or GameManager.Instance into the slot named by
 * nowFile. Reset* writes defaults there and parses them back into the matching *_JD field.
 * Reset*ByFile writes the same defaults into the slot from GetSomeFileString(ps) and leaves every
 * field untouched. Load* only parses an existing file, so a new slot needs a Reset first, or the
 * StreamReader constructor throws.
 */
using System;
using UnityEngine;
using LitJson;
using System.IO;


public partial class JsonManager : ManagerBase<JsonManager>
{

    #region 初始化道具栏

    /// <summary> 重置道具栏数据存档 </summary>
    private void ResetPetBagData()
    {
        // The root is indexed by string keys "0" to "116", which makes it a JSON object. Each
        // value is an array of 26 elements: 0–13 are zeros, 14 is an empty array, 15 and 16 are
        // zeros, 17 is an empty string, and 18–25 are zeros.
        JsonData petDataJD = new JsonData();
        // The loop runs 117 times. For example, i = 5 produces the key "5", so the keys are
        // decimal strings rather than integer indices.
        for (int i = 0; i < 117; i++)
        {
            // The entry is fixed as an array before anything is appended, so the Add calls below
            // append elements in order instead of setting named keys.
            petDataJD[i.ToString()] = new JsonData();
            petDataJD[i.ToString()].SetJsonType(JsonType.Array);

            // ID 0
            for (int j = 0; j < 14; j++)
            {
                // Add appends at the end of the array. Because the array started empty, appending
                // j lands at index j, and the next line overwrites that placeholder with 0. Every
                // later Add(n)/[n] pair depends on this count staying in step, so inserting or
                // removing a slot shifts all following indices.
                petDataJD[i.ToString()].Add(j);
                petDataJD[i.ToString()][j] = 0;
            }

            // 技能 14
            petDataJD[i.ToString()].Add(14);
            // Index 14 holds the placeholder appended just above. Changing its type to Array turns
            // it into an empty list, so the entry starts with no skills.
            petDataJD[i.ToString()][14].SetJsonType(JsonType.Array);

            // 技能转速 15
            petDataJD[i.ToString()].Add(15);
            petDataJD[i.ToString()][15] = 0;

            // 蓝量 16
            petDataJD[i.ToString()].Add(16);
            petDataJD[i.ToString()][16] = 0;

            // 属性名 17
            petDataJD[i.ToString()].Add(17);
            // Index 17 starts as an empty string rather than a number, so readers of this slot
            // must treat it as text.
            petDataJD[i.ToString()][17] = "";


            // 详细数据 18~25
            for (int k = 18; k <= 25; k++)
            {
                // Runs for k = 18 through 25, which adds eight more zeros and leaves each entry
                // with exactly 26 elements.
                petDataJD[i.ToString()].Add(k);
                petDataJD[i.ToString()][k] = 0;
            }



        }

        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + nowFile + "/ptbg.txt";
        // Creating the writer creates the file or truncates an existing one. It throws if the slot
        // folder under Application.dataPath does not exist.
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(petDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        // Closing releases the file handle and writes out any buffered text before the same path
        // is reopened for reading below.
        sw.Close();
        sw.Dispose();

        // 读取存档
        StreamReader streamReader = new StreamReader(targetFilePath);
        // The default data is read back from disk instead of reusing petDataJD. This gives
        // petBagDataSource_JD exactly what LoadPetBagData would produce for the same file.
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        petBagDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }
    /// <summary> 重置道具栏数据存档 </summary>
    private void ResetPetBagDataByFile(int ps)
    {
        // Builds the same 26-element layout as ResetPetBagData, so any change to the entry layout
        // must be made in both methods.
        JsonData petDataJD = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            petDataJD[i.ToString()] = new JsonData();
            petDataJD[i.ToString()].SetJsonType(JsonType.Array);

            // ID 0
            for (int j = 0; j < 14; j++)
            {
                petDataJD[i.ToString()].Add(j);
                petDataJD[i.ToString()][j] = 0;
            }

            // 技能 14
            petDataJD[i.ToString()].Add(14);
            petDataJD[i.ToString()][14].SetJsonType(JsonType.Array);

            // 技能转速 15
            petDataJD[i.ToString()].Add(15);
            petDataJD[i.ToString()][15] = 0;

            // 蓝量 16
            petDataJD[i.ToString()].Add(16);
            petDataJD[i.ToString()][16] = 0;

            // 属性名 17
            petDataJD[i.ToString()].Add(17);
            petDataJD[i.ToString()][17] = "";


            // 详细数据 18~25
            for (int k = 18; k <= 25; k++)
            {
                petDataJD[i.ToString()].Add(k);
                petDataJD[i.ToString()][k] = 0;
            }


        }

        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + GetSomeFileString(ps) + "/ptbg.txt";
        // The folder comes from GetSomeFileString(ps) instead of nowFile, and nothing is read back
        // afterwards. petBagDataSource_JD therefore keeps describing the current slot while
        // another slot is reset.
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(petDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }
    /// <summary> 加载道具栏数据存档 </summary>
    private void LoadPetBagData()
    {
        // 读取存档
        StreamReader streamReader = new StreamReader(Application.dataPath + nowFile + "/ptbg.txt");
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        // Replaces petBagDataSource_JD with a new parse. A missing file fails in the StreamReader
        // constructor, and malformed text fails in ToObject, before the field changes.
        petBagDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }

    #endregion


    /// <summary>
    /// Writes the pet state from CurrentDataHub.Instance into pt.txt of the current slot. It uses
    /// the same keys that ResetPetData gives as defaults.
    /// </summary>
    public void SavePetData()
    {
        JsonData petDataJD = new JsonData();
        // The boolean is stored as 1 or 0, so readers compare it with an integer rather than a
        // JSON bool.
        petDataJD["unlock"] = CurrentDataHub.Instance.petUnlock ? 1 : 0;
        petDataJD["type"] = CurrentDataHub.Instance.petID;
        petDataJD["name"] = CurrentDataHub.Instance.petName;
        petDataJD["house"] = CurrentDataHub.Instance.petHouseLV;

        // Entries 0 to 9 of petPorjectDic are stored under keys "100" to "109", so key "10n" holds
        // entry n. Any reader must undo the same offset.
        petDataJD["100"] = CurrentDataHub.Instance.petPorjectDic[0];
        petDataJD["101"] = CurrentDataHub.Instance.petPorjectDic[1];
        petDataJD["102"] = CurrentDataHub.Instance.petPorjectDic[2];
        petDataJD["103"] = CurrentDataHub.Instance.petPorjectDic[3];
        petDataJD["104"] = CurrentDataHub.Instance.petPorjectDic[4];
        petDataJD["105"] = CurrentDataHub.Instance.petPorjectDic[5];
        petDataJD["106"] = CurrentDataHub.Instance.petPorjectDic[6];
        petDataJD["107"] = CurrentDataHub.Instance.petPorjectDic[7];
        petDataJD["108"] = CurrentDataHub.Instance.petPorjectDic[8];
        petDataJD["109"] = CurrentDataHub.Instance.petPorjectDic[9];

        // "nw" is derived from the pet type: petID 3 gives 3 + 1024 = 1027.
        petDataJD["nw"] = CurrentDataHub.Instance.petID + 1024;

        petDataJD["ul"] = new JsonData();
        petDataJD["ul"].SetJsonType(JsonType.Array);
        // A null petSkinList leaves "ul" as an empty array, which still serializes as [].
        if (CurrentDataHub.Instance.petSkinList != null)
        {
            for (int i = 0; i < CurrentDataHub.Instance.petSkinList.Count; i++)
            {
                petDataJD["ul"].Add(CurrentDataHub.Instance.petSkinList[i]);
            }
        }

        // 写入存档
        StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/pt.txt");
        var jsonText = JsonMapper.ToJson(petDataJD);
        // An object with these keys always serializes to more than one character, so this branch
        // runs on every save.
        if (jsonText.Length > 1)
        {
            sw.WriteLine(jsonText);
            sw.AutoFlush = true;
            sw.Close();
            sw.Dispose();
        }
    }
    /// <summary>
    /// Writes the pet defaults and parses them back into petDataSource_JD. The pet starts locked
    /// with type 0, a name of one space, house level 0, all ten "10x" entries at 0, "nw" at 1924
    /// and "ul" holding the single value 900.
    /// </summary>
    private void ResetPetData()
    {
        JsonData petDataJD = new JsonData();
        petDataJD["unlock"] = 0;
        petDataJD["type"] = 0;
        petDataJD["name"] = " ";
        petDataJD["house"] = 0;

        petDataJD["100"] = 0;
        petDataJD["101"] = 0;
        petDataJD["102"] = 0;
        petDataJD["103"] = 0;
        petDataJD["104"] = 0;
        petDataJD["105"] = 0;
        petDataJD["106"] = 0;
        petDataJD["107"] = 0;
        petDataJD["108"] = 0;
        petDataJD["109"] = 0;

        petDataJD["nw"] = 1924;

        petDataJD["ul"] = new JsonData();
        petDataJD["ul"].SetJsonType(JsonType.Array);
        petDataJD["ul"].Add(900);



        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + nowFile + "/pt.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(petDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        // 读取存档
        StreamReader streamReader = new StreamReader(targetFilePath);
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        petDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }
    /// <summary>
    /// Writes the same defaults as ResetPetData into slot ps, without reading them back.
    /// </summary>
    private void ResetPetDataByFile(int ps)
    {
        JsonData petDataJD = new JsonData();
        petDataJD["unlock"] = 0;
        petDataJD["type"] = 0;
        petDataJD["name"] = " ";
        petDataJD["house"] = 0;

        petDataJD["100"] = 0;
        petDataJD["101"] = 0;
        petDataJD["102"] = 0;
        petDataJD["103"] = 0;
        petDataJD["104"] = 0;
        petDataJD["105"] = 0;
        petDataJD["106"] = 0;
        petDataJD["107"] = 0;
        petDataJD["108"] = 0;
        petDataJD["109"] = 0;

        petDataJD["nw"] = 1924;

        petDataJD["ul"] = new JsonData();
        petDataJD["ul"].SetJsonType(JsonType.Array);
        petDataJD["ul"].Add(900);



        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + GetSomeFileString(ps) + "/pt.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(petDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }
    private void LoadPetData()
    {
        // 读取存档
        StreamReader streamReader = new StreamReader(Application.dataPath + nowFile + "/pt.txt");
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        // Overwrites petDataSource_JD with the parsed pet file of the current slot.
        petDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }


    /// <summary>
    /// Copies three lists from CurrentDataHub.Instance into hb.txt: handBookList into "hv",
    /// priceUnlockList into "pc" and monsterManualList into "mst".
    /// </summary>
    public void SaveHandBookData()
    {
        JsonData handBookDataJD = new JsonData();

        // 解锁的词条
        handBookDataJD["hv"] = new JsonData();
        handBookDataJD["hv"].SetJsonType(JsonType.Array);
        // A null list skips the copy, so the key stays an empty array and loading still finds all
        // three keys.
        if (CurrentDataHub.Instance.handBookList != null)
        {
            for (int i = 0; i < CurrentDataHub.Instance.handBookList.Count; i++)
            {
                handBookDataJD["hv"].Add(CurrentDataHub.Instance.handBookList[i]);
            }
        }


        // 解锁的词条
        handBookDataJD["pc"] = new JsonData();
        handBookDataJD["pc"].SetJsonType(JsonType.Array);
        if (CurrentDataHub.Instance.priceUnlockList != null)
        {
            for (int i = 0; i < CurrentDataHub.Instance.priceUnlockList.Count; i++)
            {
                handBookDataJD["pc"].Add(CurrentDataHub.Instance.priceUnlockList[i]);
            }
        }

        // 解锁的词条
        handBookDataJD["mst"] = new JsonData();
        handBookDataJD["mst"].SetJsonType(JsonType.Array);
        if (CurrentDataHub.Instance.monsterManualList != null)
        {
            for (int i = 0; i < CurrentDataHub.Instance.monsterManualList.Count; i++)
            {
                handBookDataJD["mst"].Add(CurrentDataHub.Instance.monsterManualList[i]);
            }
        }


        // 写入存档
        StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/hb.txt");
        var jsonText = JsonMapper.ToJson(handBookDataJD);
        if (jsonText.Length > 1)
        {
            sw.WriteLine(jsonText);
            sw.AutoFlush = true;
            sw.Close();
            sw.Dispose();
        }
    }
    /// <summary>
    /// Writes {"hv":[],"pc":[],"mst":[]} to the current slot and parses it back into
    /// handBookDataSource_JD, so nothing starts unlocked.
    /// </summary>
    private void ResetHandBookData()
    {
        JsonData handBookDataJD = new JsonData();

        // 解锁的词条
        handBookDataJD["hv"] = new JsonData();
        handBookDataJD["hv"].SetJsonType(JsonType.Array);

        // 解锁的词条
        handBookDataJD["pc"] = new JsonData();
        handBookDataJD["pc"].SetJsonType(JsonType.Array);

        // 解锁的词条
        handBookDataJD["mst"] = new JsonData();
        handBookDataJD["mst"].SetJsonType(JsonType.Array);

        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + nowFile + "/hb.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(handBookDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        // 读取存档
        StreamReader streamReader = new StreamReader(targetFilePath);
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        handBookDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }
    /// <summary>
    /// Writes the same three empty arrays into slot ps, without touching handBookDataSource_JD.
    /// </summary>
    private void ResetHandBookDataByFile(int ps)
    {
        JsonData handBookDataJD = new JsonData();

        // 解锁的词条
        handBookDataJD["hv"] = new JsonData();
        handBookDataJD["hv"].SetJsonType(JsonType.Array);

        // 解锁的词条
        handBookDataJD["pc"] = new JsonData();
        handBookDataJD["pc"].SetJsonType(JsonType.Array);

        // 解锁的词条
        handBookDataJD["mst"] = new JsonData();
        handBookDataJD["mst"].SetJsonType(JsonType.Array);

        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + GetSomeFileString(ps) + "/hb.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(handBookDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }
    private void LoadHandBookData()
    {
        // 读取存档
        StreamReader streamReader = new StreamReader(Application.dataPath + nowFile + "/hb.txt");
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        // Overwrites handBookDataSource_JD with the parsed handbook file of the current slot.
        handBookDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }


    /// <summary>
    /// Writes GameManager.Instance options and two CurrentDataHub.Instance lists into st.txt of the
    /// current slot, using the keys ResetSettingData gives as defaults.
    /// </summary>
    public void SaveSettingData()
    {
        JsonData settingDataJD = new JsonData();

        // The volumes are cast to double because LitJson's JsonData converts implicitly from
        // double but not from float.
        settingDataJD["volume_BGM"] = (double)GameManager.Instance.volume_BGM;
        settingDataJD["volume_Audio"] = (double)GameManager.Instance.volume_Audio;
        settingDataJD["volume_UI"] = (double)GameManager.Instance.volume_UI;

        // Each on/off option is stored as 1 or 0, matching the integer defaults written by
        // ResetSettingData.
        settingDataJD["fullScreen"] = GameManager.Instance.fullScreen ? 1 : 0;
        settingDataJD["screenSize"] = GameManager.Instance.screenSize;


        settingDataJD["language"] = GameManager.Instance.language;
        settingDataJD["screenSwitch_Mute"] = GameManager.Instance.screenSwitch_Mute ? 1 : 0;
        settingDataJD["screenSwitch_Pause"] = GameManager.Instance.screenSwitch_Pause ? 1 : 0;
        settingDataJD["damageDisplay"] = GameManager.Instance.damageDisplay ? 1 : 0;
        settingDataJD["enemyHPBar"] = GameManager.Instance.enemyHPBar ? 1 : 0;
        settingDataJD["yourHPBar"] = GameManager.Instance.yourHPBar ? 1 : 0;
        settingDataJD["bossHPBar"] = GameManager.Instance.bossHPBar ? 1 : 0;
        settingDataJD["flashEffect"] = GameManager.Instance.flashEffect ? 1 : 0;
        settingDataJD["screenShake"] = GameManager.Instance.screenShake ? 1 : 0;
        // The key "dyingEffect" holds mouseStopMessageTime, and its default is 10.
        settingDataJD["dyingEffect"] = GameManager.Instance.mouseStopMessageTime;
        // The key "2251991514" holds nowVersionCode, and ResetSettingData writes 188 there.
        settingDataJD["2251991514"] = nowVersionCode;
        // The key "81184" holds GameManager.Instance.hd, and its default is 0.
        settingDataJD["81184"] = GameManager.Instance.hd;

        settingDataJD["103k"] = new JsonData();
        settingDataJD["103k"].SetJsonType(JsonType.Array);
        // The array is filled only when lockList is non-null and non-empty; otherwise "103k" stays
        // [].
        if (CurrentDataHub.Instance.lockList != null && CurrentDataHub.Instance.lockList.Count > 0)
        {
            for (int i = 0; i < CurrentDataHub.Instance.lockList.Count; i++)
            {
                // This uses the same append-then-overwrite step as the pet bag: appending i lands
                // at index i, which then receives lockList[i].
                settingDataJD["103k"].Add(i);
                settingDataJD["103k"][i] = CurrentDataHub.Instance.lockList[i];
            }
        }
        // "m87k" mirrors "103k" but is filled from markList, with the same null and empty rules.
        settingDataJD["m87k"] = new JsonData();
        settingDataJD["m87k"].SetJsonType(JsonType.Array);
        if (CurrentDataHub.Instance.markList != null && CurrentDataHub.Instance.markList.Count > 0)
        {
            for (int i = 0; i < CurrentDataHub.Instance.markList.Count; i++)
            {
                settingDataJD["m87k"].Add(i);
                settingDataJD["m87k"][i] = CurrentDataHub.Instance.markList[i];
            }
        }


        // 写入存档
        StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/st.txt");
        var jsonText = JsonMapper.ToJson(settingDataJD);
        if (jsonText.Length > 1)
        {
            sw.WriteLine(jsonText);
            sw.AutoFlush = true;
            sw.Close();
            sw.Dispose();
        }
    }
    /// <summary>
    /// Writes the default settings and parses them back into settingDataSource_JD. Volumes start at
    /// 0.75, full screen is off, screenSize and language are 1, and every listed toggle is on
    /// except enemyHPBar.
    /// </summary>
    private void ResetSettingData()
    {
        JsonData settingDataJD = new JsonData();

        // 0.75 is a double literal, so these defaults have the same JSON number type as the
        // volumes SaveSettingData writes.
        settingDataJD["volume_BGM"] = 0.75;
        settingDataJD["volume_Audio"] = 0.75;
        settingDataJD["volume_UI"] = 0.75;

        settingDataJD["fullScreen"] = 0;
        settingDataJD["screenSize"] = 1;


        settingDataJD["language"] = 1;
        settingDataJD["screenSwitch_Mute"] = 1;
        settingDataJD["screenSwitch_Pause"] = 1;
        settingDataJD["damageDisplay"] = 1;
        settingDataJD["enemyHPBar"] = 0;
        settingDataJD["yourHPBar"] = 1;
        settingDataJD["bossHPBar"] = 1;
        settingDataJD["flashEffect"] = 1;
        settingDataJD["screenShake"] = 1;
        settingDataJD["dyingEffect"] = 10;
        settingDataJD["2251991514"] = 188;
        settingDataJD["81184"] = 0;

        settingDataJD["103k"] = new JsonData();
        settingDataJD["103k"].SetJsonType(JsonType.Array);
        settingDataJD["m87k"] = new JsonData();
        settingDataJD["m87k"].SetJsonType(JsonType.Array);


        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + nowFile + "/st.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(settingDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        // 读取存档
        StreamReader streamReader = new StreamReader(targetFilePath);
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        settingDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }
    /// <summary>
    /// Writes the same settings defaults as ResetSettingData into slot ps, without reading them
    /// back.
    /// </summary>
    private void ResetSettingDataByFile(int ps)
    {
        JsonData settingDataJD = new JsonData();

        settingDataJD["volume_BGM"] = 0.75;
        settingDataJD["volume_Audio"] = 0.75;
        settingDataJD["volume_UI"] = 0.75;

        settingDataJD["fullScreen"] = 0;
        settingDataJD["screenSize"] = 1;


        settingDataJD["language"] = 1;
        settingDataJD["screenSwitch_Mute"] = 1;
        settingDataJD["screenSwitch_Pause"] = 1;
        settingDataJD["damageDisplay"] = 1;
        settingDataJD["enemyHPBar"] = 0;
        settingDataJD["yourHPBar"] = 1;
        settingDataJD["bossHPBar"] = 1;
        settingDataJD["flashEffect"] = 1;
        settingDataJD["screenShake"] = 1;
        settingDataJD["dyingEffect"] = 10;
        settingDataJD["2251991514"] = 188;
        settingDataJD["81184"] = 0;

        settingDataJD["103k"] = new JsonData();
        settingDataJD["103k"].SetJsonType(JsonType.Array);
        settingDataJD["m87k"] = new JsonData();
        settingDataJD["m87k"].SetJsonType(JsonType.Array);


        // 设置目标文件的路径
        string targetFilePath = Application.dataPath + GetSomeFileString(ps) + "/st.txt";
        StreamWriter sw = new StreamWriter(targetFilePath);
        // 将JsonData转换为字符串形式
        string jsonText = JsonMapper.ToJson(settingDataJD);
        //写入文件
        sw.WriteLine(jsonText);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }
    private void LoadSettingData()
    {
        // 读取存档
        StreamReader streamReader = new StreamReader(Application.dataPath + nowFile + "/st.txt");
        string currentInfoText = streamReader.ReadToEnd();
        streamReader.Close();
        // Overwrites settingDataSource_JD with the parsed settings file of the current slot.
        settingDataSource_JD = JsonMapper.ToObject(currentInfoText);
    }


}
