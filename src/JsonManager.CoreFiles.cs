/*
 * Reads and writes the JSON text files that hold core data, settings, gun wall slots and hard-core
 * values, all under Application.dataPath. Save methods copy state from the GameManager,
 * CurrentDataHub and MenuMessage singletons into a LitJson JsonData object and write it as one
 * line. Reset methods write fixed defaults. The variants without ps also read the file back into
 * their matching *_JD field. Load methods parse an existing file into those same fields. Per-slot
 * files are found through nowFile, or through GetSomeFileString(ps) in the ByFile/ByPos variants,
 * so a Load on a slot works only once a Save or Reset has created that file.
 */
using System.IO;
using UnityEngine;
using LitJson;

public partial class JsonManager : ManagerBase<JsonManager>
{
    /// <summary>
    /// 载入核心文件A
    /// </summary>
    public void LoadCoreFileA()
    {
        // The path is fixed and does not depend on nowFile. StreamReader throws if the file is
        // missing, so the file has to be present before this runs. The whole text is parsed and
        // replaces fileADataSource_JD.
        string p = Application.dataPath + "/C1201/fI.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        fileADataSource_JD = JsonMapper.ToObject(js);
    }

    /// <summary>
    /// 载入核心文件B
    /// </summary>
    public void LoadCoreFileB()
    {
        // Works the same way as LoadCoreFileA, with a different fixed file, and fills
        // fileBDataSource_JD.
        string p = Application.dataPath + "/C1201/I2.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        fileBDataSource_JD = JsonMapper.ToObject(js);
    }

    /// <summary>
    /// 载入核心文件C
    /// </summary>
    public void LoadCoreFileC()
    {
        // Works the same way as LoadCoreFileA, with a different fixed file, and fills
        // fileCDataSource_JD.
        string p = Application.dataPath + "/C1201/LS.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        fileCDataSource_JD = JsonMapper.ToObject(js);
    }
    /// <summary>
    /// 保存核心设置
    /// </summary>
    public void SaveCoreSet()
    {
        // Builds a flat JSON object with one key per setting. Its key names and value encodings
        // must match what ResetCoreSet writes and what readers of setDataSource_JD expect.
        JsonData data = new JsonData();
        // The explicit double cast makes each volume go through JsonData's double conversion, so
        // it is stored as a JSON number.
        data["volume_BGM"] = (double)GameManager.Instance.volume_BGM;
        data["volume_Audio"] = (double)GameManager.Instance.volume_Audio;
        data["volume_UI"] = (double)GameManager.Instance.volume_UI;

        // Every boolean setting is stored as the integer 1 or 0, not as a JSON boolean. The same
        // convention is used for each flag below and in ResetCoreSet.
        if (GameManager.Instance.fullScreen)
        {
            data["fullScreen"] = 1;
        }
        else
        {
            data["fullScreen"] = 0;
        }

        data["screenSize"] = GameManager.Instance.screenSize;
        data["language"] = GameManager.Instance.language;

        if (GameManager.Instance.screenSwitch_Mute)
        {
            data["screenSwitch_Mute"] = 1;
        }
        else
        {
            data["screenSwitch_Mute"] = 0;
        }

        if (GameManager.Instance.screenSwitch_Pause)
        {
            data["screenSwitch_Pause"] = 1;
        }
        else
        {
            data["screenSwitch_Pause"] = 0;
        }


        if (GameManager.Instance.damageDisplay)
        {
            data["damageDisplay"] = 1;
        }
        else
        {
            data["damageDisplay"] = 0;
        }

        if (GameManager.Instance.enemyHPBar)
        {
            data["enemyHPBar"] = 1;
        }
        else
        {
            data["enemyHPBar"] = 0;
        }

        if (GameManager.Instance.yourHPBar)
        {
            data["yourHPBar"] = 1;
        }
        else
        {
            data["yourHPBar"] = 0;
        }

        if (GameManager.Instance.bossHPBar)
        {
            data["bossHPBar"] = 1;
        }
        else
        {
            data["bossHPBar"] = 0;
        }

        if (GameManager.Instance.flashEffect)
        {
            data["flashEffect"] = 1;
        }
        else
        {
            data["flashEffect"] = 0;
        }

        if (GameManager.Instance.screenShake)
        {
            data["screenShake"] = 1;
        }
        else
        {
            data["screenShake"] = 0;
        }

        // The key "dyingEffect" receives GameManager.Instance.mouseStopMessageTime. ResetCoreSet
        // writes 10 under this same key.
        data["dyingEffect"] = GameManager.Instance.mouseStopMessageTime;
        // These two numeric-named keys take nowVersionCode and GameManager.Instance.hd.
        // ResetCoreSet fills the same keys with its own defaults.
        data["2251991514"] = nowVersionCode;
        data["81184"] = GameManager.Instance.hd;

        //写入
        string p = Application.dataPath + "/C1201/set.txt";
        // A StreamWriter built from a path alone creates the file or truncates an existing one.
        // The C1201 folder must already exist, or the constructor throws.
        StreamWriter sw = new StreamWriter(p);
        string jsonStr = JsonMapper.ToJson(data);
        // The data object always holds keys at this point, so its serialized text is longer than
        // one character and the write runs.
        if (jsonStr.Length > 1)
        {
            sw.WriteLine(jsonStr);
            // AutoFlush pushes the buffered line out, and Close releases the file handle so that
            // later readers can open the file.
            sw.AutoFlush = true;
            sw.Close();
            sw.Dispose();
        }
    }
    /// <summary>
    /// 重置核心设置文件
    /// </summary>
    private void ResetCoreSet()
    {
        // Writes the default settings and then reloads them, so setDataSource_JD ends up holding
        // exactly what a later LoadCoreSet would parse.
        JsonData data = new JsonData();
        // The float literal widens to double through JsonData's double conversion, so 0.75 is
        // stored as a JSON number.
        data["volume_BGM"] = 0.75f;
        data["volume_Audio"] = 0.75f;
        data["volume_UI"] = 0.75f;
        // Flags use 0 for false and 1 for true, matching the encoding in SaveCoreSet.
        data["fullScreen"] = 0;
        data["screenSize"] = 1;
        data["language"] = 1;

        data["screenSwitch_Mute"] = 1;
        data["screenSwitch_Pause"] = 1;

        data["damageDisplay"] = 1;
        data["enemyHPBar"] = 0;
        data["yourHPBar"] = 1;
        data["bossHPBar"] = 1;
        data["flashEffect"] = 1;
        data["screenShake"] = 1;
        data["dyingEffect"] = 10;
        data["2251991514"] = 188;
        data["81184"] = 0;

        string p = Application.dataPath + "/C1201/set.txt";
        StreamWriter sw = new StreamWriter(p);

        string jsonStr = JsonMapper.ToJson(data);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;//保存当前值
        // The writer must be closed before the StreamReader below opens the same path, so that the
        // text is on disk and the handle is free.
        sw.Close();
        sw.Dispose();
        //载入刚才重置的文件并且塞入变量
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        // The field is filled from the parsed file, not from the in-memory data object.
        setDataSource_JD = JsonMapper.ToObject(js);
    }
    /// <summary>
    /// 读取核心配置文件
    /// </summary>
    private void LoadCoreSet()
    {
        // Reads the settings file into setDataSource_JD. StreamReader throws if set.txt does not
        // exist yet, and ResetCoreSet or SaveCoreSet are the calls that create it.
        string p = Application.dataPath + "/C1201/set.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        setDataSource_JD = JsonMapper.ToObject(js);
    }

    /// <summary>
    /// 保存枪械墙数据
    /// </summary>
    public void SaveGunWallData()
    {
        // When gunWallDic is null, nothing is written: the existing gw.txt stays unchanged, and
        // only a debug line at level 1 is logged.
        if (CurrentDataHub.Instance.gunWallDic != null)
        {
            JsonData data = new JsonData();
            // Produces an object with keys "0" to "23". Each key holds one slot as a positional
            // array, and gunWallDic is indexed with the same x for every slot.
            for (int x = 0; x < 24; x++)
            {
                data[x + ""] = new JsonData();
                data[x + ""].SetJsonType(JsonType.Array);
                // LitJson's array indexer only replaces existing elements. Adding 26 placeholders
                // first (values 0 to 25) gives every index below a slot to write into.
                for (int y = 0; y < 26; y++)
                {
                    data[x + ""].Add(y);
                }
                // Slot layout: 0 is modelID, 1 nowStack, 2 nowDurability, 3 nowAmmoType, 4
                // nowAmmoCount, 5 nowShotMode, 6 isRotate as 1/0, 7 to 13 partsA to partsG.
                data[x + ""][0] = CurrentDataHub.Instance.gunWallDic[x].modelID;
                data[x + ""][1] = CurrentDataHub.Instance.gunWallDic[x].nowStack;
                data[x + ""][2] = CurrentDataHub.Instance.gunWallDic[x].nowDurability;
                data[x + ""][3] = CurrentDataHub.Instance.gunWallDic[x].nowAmmoType;
                data[x + ""][4] = CurrentDataHub.Instance.gunWallDic[x].nowAmmoCount;
                data[x + ""][5] = CurrentDataHub.Instance.gunWallDic[x].nowShotMode;

                if (CurrentDataHub.Instance.gunWallDic[x].isRotate)
                {
                    data[x + ""][6] = 1;
                }
                else
                {
                    data[x + ""][6] = 0;
                }

                data[x + ""][7] = CurrentDataHub.Instance.gunWallDic[x].partsA;
                data[x + ""][8] = CurrentDataHub.Instance.gunWallDic[x].partsB;
                data[x + ""][9] = CurrentDataHub.Instance.gunWallDic[x].partsC;
                data[x + ""][10] = CurrentDataHub.Instance.gunWallDic[x].partsD;
                data[x + ""][11] = CurrentDataHub.Instance.gunWallDic[x].partsE;
                data[x + ""][12] = CurrentDataHub.Instance.gunWallDic[x].partsF;
                data[x + ""][13] = CurrentDataHub.Instance.gunWallDic[x].partsG;
                // Index 15 is downAmmoType, 16 downAmmoCount, 17 notes, 18 skin, and 19 to 25
                // skinA to skinG.
                data[x + ""][15] = CurrentDataHub.Instance.gunWallDic[x].downAmmoType;
                data[x + ""][16] = CurrentDataHub.Instance.gunWallDic[x].downAmmoCount;
                data[x + ""][17] = CurrentDataHub.Instance.gunWallDic[x].notes;
                data[x + ""][18] = CurrentDataHub.Instance.gunWallDic[x].skin;
                data[x + ""][19] = CurrentDataHub.Instance.gunWallDic[x].skinA;
                data[x + ""][20] = CurrentDataHub.Instance.gunWallDic[x].skinB;
                data[x + ""][21] = CurrentDataHub.Instance.gunWallDic[x].skinC;
                data[x + ""][22] = CurrentDataHub.Instance.gunWallDic[x].skinD;
                data[x + ""][23] = CurrentDataHub.Instance.gunWallDic[x].skinE;
                data[x + ""][24] = CurrentDataHub.Instance.gunWallDic[x].skinF;
                data[x + ""][25] = CurrentDataHub.Instance.gunWallDic[x].skinG;
            }




            //写入

            string p = Application.dataPath + nowFile + "/gw.txt";

            // The target folder is the current save folder taken from nowFile, and the gw.txt file
            // there is overwritten.
            StreamWriter sw = new StreamWriter(p);
            string jsonStr = JsonMapper.ToJson(data);
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // The null case only logs at level 1 and does not throw, so the caller gets no signal
            // that the save was skipped.
            DebugController.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.gunWallDic' is Null!");
        }



    }
    /// <summary>
    /// 重置枪械墙数据文件
    /// </summary>
    private void ResetGunWallData()
    {
        // Writes 24 default slots with the same 26-index layout that SaveGunWallData uses, then
        // reloads the file into gunWallDataSource_JD.
        JsonData data = new JsonData();

        for (int x = 0; x < 24; x++)
        {
            data[x + ""] = new JsonData();
            data[x + ""].SetJsonType(JsonType.Array);
            // Each Add appends a placeholder that is then set to 0, so indices 0 to 13 all start
            // at zero.
            for (int y = 0; y < 14; y++)
            {
                data[x + ""].Add(y);
                data[x + ""][y] = 0;
            }

            data[x + ""].Add(14);
            // Add(14) appends an integer element, and SetJsonType then turns that element into an
            // empty JSON array.
            data[x + ""][14].SetJsonType(JsonType.Array);
            data[x + ""].Add(15);
            data[x + ""][15] = 0;
            data[x + ""].Add(16);
            data[x + ""][16] = 0;
            data[x + ""].Add(17);
            // Index 17, where SaveGunWallData stores notes, starts as a string rather than a
            // number.
            data[x + ""][17] = "";
            // Indices 18 to 25 are first appended as placeholders and then zeroed below. The
            // assignments only work once these elements exist.
            data[x + ""].Add(18);
            data[x + ""].Add(19);
            data[x + ""].Add(20);
            data[x + ""].Add(21);
            data[x + ""].Add(22);
            data[x + ""].Add(23);
            data[x + ""].Add(24);
            data[x + ""].Add(25);
            data[x + ""][18] = 0;
            data[x + ""][19] = 0;
            data[x + ""][20] = 0;
            data[x + ""][21] = 0;
            data[x + ""][22] = 0;
            data[x + ""][23] = 0;
            data[x + ""][24] = 0;
            data[x + ""][25] = 0;
        }
        //强制清空gun1
        string p = Application.dataPath + nowFile + "/gw.txt";
        StreamWriter sw = new StreamWriter(p);

        string jsonStr = JsonMapper.ToJson(data);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;//保存当前值
        sw.Close();
        // The writer is closed before the read-back so that the reader sees the complete file.
        sw.Dispose();
        //载入刚才重置的文件并且塞入变量
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        // The field now holds the freshly written defaults for the current nowFile folder.
        gunWallDataSource_JD = JsonMapper.ToObject(js);
    }

    /// <summary>
    /// 重置枪械墙数据（基于File文件夹子ID）
    /// </summary>
    /// <param name="ps">02/03/04/05</param>
    private void ResetGunWallDataByFile(int ps)
    {
        // Builds the same default slots as ResetGunWallData but writes them into the folder from
        // GetSomeFileString(ps). It does not reload them, so gunWallDataSource_JD stays unchanged.
        JsonData data = new JsonData();


        for (int x = 0; x < 24; x++)
        {
            data[x + ""] = new JsonData();
            data[x + ""].SetJsonType(JsonType.Array);
            for (int y = 0; y < 14; y++)
            {
                data[x + ""].Add(y);
                data[x + ""][y] = 0;
            }

            data[x + ""].Add(14);
            data[x + ""][14].SetJsonType(JsonType.Array);
            data[x + ""].Add(15);
            data[x + ""][15] = 0;
            data[x + ""].Add(16);
            data[x + ""][16] = 0;
            data[x + ""].Add(17);
            data[x + ""][17] = "";
            data[x + ""].Add(18);
            data[x + ""].Add(19);
            data[x + ""].Add(20);
            data[x + ""].Add(21);
            data[x + ""].Add(22);
            data[x + ""].Add(23);
            data[x + ""].Add(24);
            data[x + ""].Add(25);
            data[x + ""][18] = 0;
            data[x + ""][19] = 0;
            data[x + ""][20] = 0;
            data[x + ""][21] = 0;
            data[x + ""][22] = 0;
            data[x + ""][23] = 0;
            data[x + ""][24] = 0;
            data[x + ""][25] = 0;
        }
        //强制清空gun1
        string p = Application.dataPath + GetSomeFileString(ps) + "/gw.txt";
        StreamWriter sw = new StreamWriter(p);

        string jsonStr = JsonMapper.ToJson(data);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;//保存当前值
        sw.Close();
        sw.Dispose();
    }
    /// <summary>
    /// 读取枪械墙数据文件
    /// </summary>
    private void LoadGunWallData()
    {
        // Reads gw.txt from the current nowFile folder. It throws if neither SaveGunWallData nor a
        // reset has created that file.
        string p = Application.dataPath + nowFile + "/gw.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        gunWallDataSource_JD = JsonMapper.ToObject(js);
    }
    /// <summary>
    /// 保存重置之地核心
    /// </summary>
    public void SaveHardCore()
    {
        // Writes hardCoreDic as an object with keys "0" to "29". If the dictionary is null, only a
        // debug line is logged and cor.txt stays as it was.
        if (CurrentDataHub.Instance.hardCoreDic != null)
        {
            JsonData data = new JsonData();

            for (int x = 0; x < 30; x++)
            {
                // Keys missing from the dictionary are written as 0. For example, a dictionary
                // holding only {1: 4} produces "1": 4 and 0 for each of the other 29 keys.
                if (CurrentDataHub.Instance.hardCoreDic.ContainsKey(x))
                {
                    data[x + ""] = CurrentDataHub.Instance.hardCoreDic[x];
                }
                else
                {
                    data[x + ""] = 0;
                }

            }




            //写入

            string p = Application.dataPath + nowFile + "/cor.txt";

            // The file is overwritten in the current nowFile folder, and the length guard always
            // passes because the object has 30 keys.
            StreamWriter sw = new StreamWriter(p);
            string jsonStr = JsonMapper.ToJson(data);
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // The null case only logs at level 1 and does not throw, and nothing is written.
            DebugController.Instance.WriteDebugContent(1, "'core' is Null!");
        }



    }
    /// <summary>
    /// 保存重置之地核心(基于文件夹子标识)
    /// </summary>
    /// <param name="ps">02/03/04/05</param>
    public void SaveHardCoreByPos(int ps)
    {
        // Same encoding as SaveHardCore, with the folder chosen by GetSomeFileString(ps) instead
        // of nowFile.
        if (CurrentDataHub.Instance.hardCoreDic != null)
        {
            JsonData data = new JsonData();

            for (int x = 0; x < 30; x++)
            {
                if (CurrentDataHub.Instance.hardCoreDic.ContainsKey(x))
                {
                    data[x + ""] = CurrentDataHub.Instance.hardCoreDic[x];
                }
                else
                {
                    data[x + ""] = 0;
                }

            }




            //写入

            string p = Application.dataPath + GetSomeFileString(ps) + "/cor.txt";

            StreamWriter sw = new StreamWriter(p);
            string jsonStr = JsonMapper.ToJson(data);
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // The null case only logs at level 1 and does not throw, and nothing is written.
            DebugController.Instance.WriteDebugContent(1, "'core' is Null!");
        }



    }
    /// <summary>
    /// 重置重置之地核心
    /// </summary>
    private void ResetHardCore()
    {
        // Builds 30 keys that start at 0, applies fixed defaults, overrides them from
        // MenuMessage's hardLevelDic, writes cor.txt in nowFile, and reloads it into
        // haCoreDataSource_JD.
        JsonData data = new JsonData();

        for (int x = 0; x < 30; x++)
        {
            data[x + ""] = 0;
        }

        // Defaults before any override: keys "1" to "12" become 3, key "13" becomes 1, and keys
        // "0" and "14" to "29" stay 0.
        data["1"] = 3;
        data["2"] = 3;
        data["3"] = 3;
        data["4"] = 3;
        data["5"] = 3;
        data["6"] = 3;
        data["7"] = 3;
        data["8"] = 3;
        data["9"] = 3;
        data["10"] = 3;
        data["11"] = 3;
        data["12"] = 3;
        data["13"] = 1;
        // Any exception in this block is swallowed. Entries copied before the failure are kept,
        // and the rest keep the defaults above.
        try
        {
            if (MenuMessage.Instance.hardLevelDic != null)
            {
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(0))
                {
                    // Dictionary key k maps to JSON key k+1. For example, hardLevelDic[0] = 5
                    // gives data["1"] = 5, and a missing key 12 leaves data["13"] at 1.
                    data["1"] = MenuMessage.Instance.hardLevelDic[0];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(1))
                {
                    data["2"] = MenuMessage.Instance.hardLevelDic[1];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(2))
                {
                    data["3"] = MenuMessage.Instance.hardLevelDic[2];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(3))
                {
                    data["4"] = MenuMessage.Instance.hardLevelDic[3];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(4))
                {
                    data["5"] = MenuMessage.Instance.hardLevelDic[4];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(5))
                {
                    data["6"] = MenuMessage.Instance.hardLevelDic[5];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(6))
                {
                    data["7"] = MenuMessage.Instance.hardLevelDic[6];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(7))
                {
                    data["8"] = MenuMessage.Instance.hardLevelDic[7];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(8))
                {
                    data["9"] = MenuMessage.Instance.hardLevelDic[8];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(9))
                {
                    data["10"] = MenuMessage.Instance.hardLevelDic[9];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(10))
                {
                    data["11"] = MenuMessage.Instance.hardLevelDic[10];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(11))
                {
                    data["12"] = MenuMessage.Instance.hardLevelDic[11];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(12))
                {
                    data["13"] = MenuMessage.Instance.hardLevelDic[12];
                }
            }
        }
        catch
        {
        }




        //强制清空
        string p = Application.dataPath + nowFile + "/cor.txt";
        // The writer is closed before the read-back below opens the same path.
        StreamWriter sw = new StreamWriter(p);

        string jsonStr = JsonMapper.ToJson(data);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;//保存当前值
        sw.Close();
        sw.Dispose();
        //载入刚才重置的文件并且塞入变量
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        // The field holds the parsed file for the current nowFile folder.
        haCoreDataSource_JD = JsonMapper.ToObject(js);
    }

    /// <summary>
    /// 重置重置之地核心
    /// </summary>
    private void ResetHardCoreByFile(int ps)
    {
        // Same defaults and hardLevelDic overrides as ResetHardCore, but written to the folder
        // from GetSomeFileString(ps). It does not reload the file, so haCoreDataSource_JD is
        // untouched.
        JsonData data = new JsonData();

        for (int x = 0; x < 30; x++)
        {
            data[x + ""] = 0;
        }

        data["1"] = 3;
        data["2"] = 3;
        data["3"] = 3;
        data["4"] = 3;
        data["5"] = 3;
        data["6"] = 3;
        data["7"] = 3;
        data["8"] = 3;
        data["9"] = 3;
        data["10"] = 3;
        data["11"] = 3;
        data["12"] = 3;
        data["13"] = 1;
        // As in ResetHardCore, any exception in this block is swallowed, and the keys that were
        // not copied keep their defaults.
        try
        {
            if (MenuMessage.Instance.hardLevelDic != null)
            {
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(0))
                {
                    data["1"] = MenuMessage.Instance.hardLevelDic[0];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(1))
                {
                    data["2"] = MenuMessage.Instance.hardLevelDic[1];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(2))
                {
                    data["3"] = MenuMessage.Instance.hardLevelDic[2];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(3))
                {
                    data["4"] = MenuMessage.Instance.hardLevelDic[3];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(4))
                {
                    data["5"] = MenuMessage.Instance.hardLevelDic[4];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(5))
                {
                    data["6"] = MenuMessage.Instance.hardLevelDic[5];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(6))
                {
                    data["7"] = MenuMessage.Instance.hardLevelDic[6];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(7))
                {
                    data["8"] = MenuMessage.Instance.hardLevelDic[7];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(8))
                {
                    data["9"] = MenuMessage.Instance.hardLevelDic[8];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(9))
                {
                    data["10"] = MenuMessage.Instance.hardLevelDic[9];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(10))
                {
                    data["11"] = MenuMessage.Instance.hardLevelDic[10];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(11))
                {
                    data["12"] = MenuMessage.Instance.hardLevelDic[11];
                }
                if (MenuMessage.Instance.hardLevelDic.ContainsKey(12))
                {
                    data["13"] = MenuMessage.Instance.hardLevelDic[12];
                }
            }
        }
        catch
        {
        }




        //强制清空
        string p = Application.dataPath + GetSomeFileString(ps) + "/cor.txt";
        // The file in the chosen folder is created or truncated, and the directory must already
        // exist.
        StreamWriter sw = new StreamWriter(p);

        string jsonStr = JsonMapper.ToJson(data);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;//保存当前值
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// 载入重置之地核心
    /// </summary>
    public void LoadHardCore()
    {
        // Reads cor.txt from the current nowFile folder into haCoreDataSource_JD. It throws if no
        // save or reset has created that file yet.
        string p = Application.dataPath + nowFile + "/cor.txt";
        StreamReader re = new StreamReader(p);
        string js = re.ReadToEnd();
        re.Close();
        haCoreDataSource_JD = JsonMapper.ToObject(js);
    }
}
