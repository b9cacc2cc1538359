/*
 * Saves game state from CurrentDataHub as LitJson documents in text files under
 * Application.dataPath plus the active save folder nowFile: quest progress goes to mq.txt, pc
 * values to oc.txt, skill and skin data to sk.txt, and pet bag slots to ptbg.txt. Each Save method
 * reads the live CurrentDataHub collections; if its main collection is null, it logs through
 * DebugController and writes nothing. The Reset methods write a default document covering the same
 * fixed id ranges. The plain Reset variants then parse that file back into the matching *_JD
 * field, while the ByFile variants write into the folder from GetSomeFileString(ps) and leave
 * memory unchanged. The Load methods parse the current folder's file into questDataSource_JD,
 * pcDataSource_JD or skillDataSource_JD, so that file must already exist.
 */
using UnityEngine;
using LitJson;
using System.IO;

public partial class JsonManager : ManagerBase<JsonManager>
{
    #region Quest
    /// <summary>
    /// Builds one JSON object holding the active mission list under "lst" plus one entry per quest
    /// id in three fixed ranges, then writes it to mq.txt in the current folder. Each quest entry
    /// has the shape [qstID, qstState, [nowCount of each term]].
    /// </summary>
    public void SaveMainQuest()
    {
        // The whole save depends on allMissionDic; if it is null, nothing is written and the
        // existing mq.txt stays as it was.
        if (CurrentDataHub.Instance.allMissionDic!=null)
        {
            JsonData json_SaveData = new JsonData();

            json_SaveData["lst"] = new JsonData();
            // Setting the type explicitly keeps "lst" an array even when no mission is added, so
            // it serializes as [] rather than as an untyped value.
            json_SaveData["lst"].SetJsonType(JsonType.Array);

            // 当前任务
            if (CurrentDataHub.Instance.myMission != null)
            {
                for (int i1 = 0; i1 < CurrentDataHub.Instance.myMission.Count; i1++)
                {
                    // Adding the index first creates the slot, because the array indexer only
                    // replaces existing elements; the next line then overwrites that placeholder
                    // with the mission value.
                    json_SaveData["lst"].Add(i1);
                    json_SaveData["lst"][i1] = CurrentDataHub.Instance.myMission[i1];
                }
            }
            else
            {
                // A null myMission only leaves "lst" empty; the quest ranges below are still
                // saved.
                DebugController.Instance.WriteDebugContent(1, "'myMission' is Null!");
            }

            // First range: ids 60000 to 60079, which is 80 quests. The JSON key comes from the
            // entry's qstID rather than from i. ResetMainQuest keys by i itself, so the two
            // layouts match only while each entry's qstID equals its dictionary key. The loop
            // expects allMissionDic to contain every id in the range.
            for (int i = 60000; i < 60080; i++)
            {
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].SetJsonType(JsonType.Array);
                // Three placeholders reserve indexes 0, 1 and 2 so that the indexed assignments
                // below can fill them.
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(0);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(1);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(2);

                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][0] = CurrentDataHub.Instance.allMissionDic[i].qstID;
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][1] = CurrentDataHub.Instance.allMissionDic[i].qstState;

                // Index 2 is replaced by a nested array of term progress. A quest with no terms
                // keeps an empty [] here.
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].SetJsonType(JsonType.Array);
                for (int j = 0; j < CurrentDataHub.Instance.allMissionDic[i].qstTermsList.Count; j++)
                {
                    // Each term gets a placeholder before its nowCount is stored, so with three
                    // terms counting 2, 0 and 5 the result is [2,0,5].
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].Add(j);
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2][j] = CurrentDataHub.Instance.allMissionDic[i].qstTermsList[j].nowCount;
                }
            }
            // Second range: ids 61000 to 61079, 80 quests, with the same entry layout as above.
            for (int i = 61000; i < 61080; i++)
            {
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].SetJsonType(JsonType.Array);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(0);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(1);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(2);

                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][0] = CurrentDataHub.Instance.allMissionDic[i].qstID;
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][1] = CurrentDataHub.Instance.allMissionDic[i].qstState;

                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].SetJsonType(JsonType.Array);
                for (int j = 0; j < CurrentDataHub.Instance.allMissionDic[i].qstTermsList.Count; j++)
                {
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].Add(j);
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2][j] = CurrentDataHub.Instance.allMissionDic[i].qstTermsList[j].nowCount;
                }
            }
            // Third range: ids 62000 to 62029, only 30 quests, again with the same layout.
            for (int i = 62000; i < 62030; i++)
            {
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].SetJsonType(JsonType.Array);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(0);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(1);
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()].Add(2);

                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][0] = CurrentDataHub.Instance.allMissionDic[i].qstID;
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][1] = CurrentDataHub.Instance.allMissionDic[i].qstState;

                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2] = new JsonData();
                json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].SetJsonType(JsonType.Array);
                for (int j = 0; j < CurrentDataHub.Instance.allMissionDic[i].qstTermsList.Count; j++)
                {
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2].Add(j);
                    json_SaveData[CurrentDataHub.Instance.allMissionDic[i].qstID.ToString()][2][j] = CurrentDataHub.Instance.allMissionDic[i].qstTermsList[j].nowCount;
                }
            }     

            // Constructing the StreamWriter with a path creates mq.txt or truncates an existing
            // one before anything is serialized.
            StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.nowFile + "/mq.txt");
            string json_SD = JsonMapper.ToJson(json_SaveData);
            // Because "lst" is always present, the serialized object is never just "{}" and always
            // passes this length check.
            if (json_SD.Length > 1)
            {
                fileJson_SD.WriteLine(json_SD);
                // Close flushes the remaining buffer and releases the file, so a later
                // StreamReader on the same path sees the complete text.
                fileJson_SD.AutoFlush = true;
                fileJson_SD.Close();
                fileJson_SD.Dispose();
            }
        }
        else
        {
            // When allMissionDic is missing, only this log entry is produced.
            DebugController.Instance.WriteDebugContent(1, "'allMissionDic' is Null!");
        }
    }
    /// <summary>
    /// Writes a fresh quest file to the current folder with an empty "lst" and every quest id at
    /// state 0 with no term counts, then loads it as questDataSource_JD.
    /// </summary>
    private void ResetMainQuest()
    {
        JsonData json_SaveData = new JsonData();

        json_SaveData["lst"] = new JsonData();
        json_SaveData["lst"].SetJsonType(JsonType.Array);        

        // Covers the same three ranges as SaveMainQuest (80 + 80 + 30 = 190 entries). Here the key
        // is the loop index, so 60005 becomes the key "60005" holding [60005, 0, []].
        for (int i = 60000; i < 60080; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            // State 0 is written for every quest; index 2 stays an empty array, so no term
            // progress is recorded.
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }
        for (int i = 61000; i < 61080; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }
        for (int i = 62000; i < 62030; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }

        // The path is kept in a local variable because the file is written and then read back from
        // the same location.
        string filePath = Application.dataPath + this.nowFile + "/mq.txt";
        StreamWriter fileJson_SD = new StreamWriter(filePath);
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();

        // Reading the written text back means questDataSource_JD holds exactly what LoadMainQuest
        // would parse from disk.
        StreamReader file = new StreamReader(filePath);
        string jsonStr = file.ReadToEnd();
        file.Close();

        questDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    /// <summary>
    /// Writes the same default quest document as ResetMainQuest, but into the folder that
    /// GetSomeFileString(ps) returns. Neither nowFile nor questDataSource_JD is changed.
    /// </summary>
    private void ResetMainQuestByFile(int ps)
    {
        JsonData json_SaveData = new JsonData();

        json_SaveData["lst"] = new JsonData();
        json_SaveData["lst"].SetJsonType(JsonType.Array);

        for (int i = 60000; i < 60080; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }
        for (int i = 61000; i < 61080; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }
        for (int i = 62000; i < 62030; i++)
        {
            json_SaveData[i.ToString()] = new JsonData();
            json_SaveData[i.ToString()].SetJsonType(JsonType.Array);
            json_SaveData[i.ToString()].Add(0);
            json_SaveData[i.ToString()].Add(1);
            json_SaveData[i.ToString()].Add(2);

            json_SaveData[i.ToString()][0] = i;
            json_SaveData[i.ToString()][1] = 0;
            json_SaveData[i.ToString()][2] = new JsonData();
            json_SaveData[i.ToString()][2].SetJsonType(JsonType.Array);
        }

        // Only the folder part of the path differs from ResetMainQuest; the file name is still
        // mq.txt.
        StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.GetSomeFileString(ps) + "/mq.txt");
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();
    }
    /// <summary>
    /// Parses the current folder's mq.txt into questDataSource_JD. The file has to exist, which a
    /// previous save or reset ensures.
    /// </summary>
    private void LoadMainQuest()
    {
        StreamReader file = new StreamReader(Application.dataPath + this.nowFile + "/mq.txt");
        string jsonStr = file.ReadToEnd();
        file.Close();

        this.questDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    #endregion

    #region PC
    /// <summary>
    /// Saves pcDic values for keys 100 through 299 into oc.txt as a flat object keyed by the number
    /// as a string.
    /// </summary>
    public void SavePCData()
    {
        if (CurrentDataHub.Instance.pcDic != null)
        {
            JsonData json_SaveData = new JsonData();

            // 200 keys are always written, whatever pcDic contains; keys outside 100 to 299 are
            // not saved.
            for (int i1 = 100; i1 < 300; i1++)
            {
                if (CurrentDataHub.Instance.pcDic.ContainsKey(i1))
                {
                    json_SaveData[i1.ToString()] = CurrentDataHub.Instance.pcDic[i1];
                }
                else
                {
                    // Absent keys get the same filler 1214 that ResetPCData writes, so a saved
                    // file and a reset file share one shape.
                    json_SaveData[i1.ToString()] = 1214;
                }
            }

            // Opening the writer replaces any existing oc.txt in the current folder.
            StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.nowFile + "/oc.txt");
            string json_SD = JsonMapper.ToJson(json_SaveData);
            if (json_SD.Length > 1)
            {
                fileJson_SD.WriteLine(json_SD);
                fileJson_SD.AutoFlush = true;
                fileJson_SD.Close();
                fileJson_SD.Dispose();
            }
        }
        else
        {
            DebugController.Instance.WriteDebugContent(1, "'pcDic' is Null!");
        }
    }
    /// <summary>
    /// Writes oc.txt with all 200 keys set to 1214, then parses it back into pcDataSource_JD.
    /// </summary>
    private void ResetPCData()
    {
        JsonData json_SaveData = new JsonData();

        for (int i1 = 100; i1 < 300; i1++)
        {
            json_SaveData[i1.ToString()] = 1214;
        }

        string filePath = Application.dataPath + this.nowFile + "/oc.txt";
        StreamWriter fileJson_SD = new StreamWriter(filePath);
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();

        // Parsing the file just written keeps pcDataSource_JD identical to what LoadPCData would
        // produce.
        StreamReader file = new StreamReader(filePath);
        string jsonStr = file.ReadToEnd();
        file.Close();

        this.pcDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    /// <summary>
    /// Same default pc document as ResetPCData, written into the folder from GetSomeFileString(ps);
    /// pcDataSource_JD is not touched.
    /// </summary>
    private void ResetPCDataByFile(int ps)
    {
        JsonData json_SaveData = new JsonData();

        for (int i1 = 100; i1 < 300; i1++)
        {
            json_SaveData[i1.ToString()] = 1214;
        }

        StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.GetSomeFileString(ps) + "/oc.txt");
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();
    }
    /// <summary>
    /// Parses the current folder's oc.txt into pcDataSource_JD; the file must already exist.
    /// </summary>
    private void LoadPCData()
    {
        StreamReader file = new StreamReader(Application.dataPath + this.nowFile + "/oc.txt");
        string jsonStr = file.ReadToEnd();
        file.Close();

        this.pcDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    #endregion

    #region Skill
    /// <summary>
    /// Saves skill values for ids 80100 to 80199 with an offset of 50, plus three skin lists under
    /// the keys "871", "c8171" and "3646", into sk.txt.
    /// </summary>
    public void SaveSkillData()
    {
        if (CurrentDataHub.Instance.skillDic != null)
        {
            JsonData json_SaveData = new JsonData();

            // 100 skill ids are always written; values in skillDic outside this range are not
            // saved.
            for (int i1 = 80100; i1 < 80200; i1++)
            {
                if (CurrentDataHub.Instance.skillDic.ContainsKey(i1))
                {
                    // Each stored value is shifted by 50, so skillDic[80105] = 3 is written as 53.
                    json_SaveData[i1.ToString()] = CurrentDataHub.Instance.skillDic[i1] + 50;
                }
                else
                {
                    // A missing skill is written as 50, the same number a present skill with value
                    // 0 produces and the value ResetSkillData uses.
                    json_SaveData[i1.ToString()] = 50;
                }
            }

            // "871" is created as an array before the null check, so it serializes as [] when
            // weaponSkinDic is null or empty.
            json_SaveData["871"] = new JsonData();
            json_SaveData["871"].SetJsonType(JsonType.Array);
            if (CurrentDataHub.Instance.weaponSkinDic != null)
            {
                // Reads weaponSkinDic by position 0 to Count-1, so its keys must run contiguously
                // from 0.
                for (int i1 = 0; i1 < CurrentDataHub.Instance.weaponSkinDic.Count; i1++)
                {
                    json_SaveData["871"].Add(CurrentDataHub.Instance.weaponSkinDic[i1]);
                }
            }

            // "c8171" holds ten values taken from charaSkinNowDic.
            json_SaveData["c8171"] = new JsonData();
            json_SaveData["c8171"].SetJsonType(JsonType.Array);
            if (CurrentDataHub.Instance.charaSkinNowDic != null)
            {
                // A fixed count of 10 is read regardless of charaSkinNowDic's size, so indexes 0
                // to 9 must all exist; ResetSkillData writes ten zeros to match.
                for (int i1 = 0; i1 < 10; i1++)
                {
                    json_SaveData["c8171"].Add(i1);
                    json_SaveData["c8171"][i1] = CurrentDataHub.Instance.charaSkinNowDic[i1];
                }
            }

            // "3646" copies charaSkinDic by position, with the same contiguous-from-0 expectation
            // as "871".
            json_SaveData["3646"] = new JsonData();
            json_SaveData["3646"].SetJsonType(JsonType.Array);
            if (CurrentDataHub.Instance.charaSkinDic != null)
            {
                for (int i1 = 0; i1 < CurrentDataHub.Instance.charaSkinDic.Count; i1++)
                {
                    json_SaveData["3646"].Add(CurrentDataHub.Instance.charaSkinDic[i1]);
                }
            }

            // Opening the writer replaces any existing sk.txt in the current folder.
            StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.nowFile + "/sk.txt");
            string json_SD = JsonMapper.ToJson(json_SaveData);
            if (json_SD.Length > 1)
            {
                fileJson_SD.WriteLine(json_SD);
                fileJson_SD.AutoFlush = true;
                fileJson_SD.Close();
                fileJson_SD.Dispose();
            }
        }
        else
        {
            DebugController.Instance.WriteDebugContent(1, "'skillDic' is Null!");
        }
    }
    /// <summary>
    /// Writes a default sk.txt to the current folder, with every skill at 50, empty "871" and
    /// "3646", and ten zeros in "c8171", then parses it into skillDataSource_JD.
    /// </summary>
    private void ResetSkillData()
    {
        JsonData json_SaveData = new JsonData();

        for (int i1 = 80100; i1 < 80200; i1++)
        {
            // 50 corresponds to a skill value of 0 after the +50 offset that SaveSkillData
            // applies.
            json_SaveData[i1.ToString()] = 50;
        }

        json_SaveData["871"] = new JsonData();
        json_SaveData["871"].SetJsonType(JsonType.Array);

        json_SaveData["c8171"] = new JsonData();
        json_SaveData["c8171"].SetJsonType(JsonType.Array);
        // Ten zero entries give "c8171" the same length that SaveSkillData always writes when
        // charaSkinNowDic exists.
        for (int i = 0; i < 10; i++)
        {
            json_SaveData["c8171"].Add(i);
            json_SaveData["c8171"][i] = 0;
        }

        json_SaveData["3646"] = new JsonData();
        json_SaveData["3646"].SetJsonType(JsonType.Array);

        string filePath = Application.dataPath + this.nowFile + "/sk.txt";
        StreamWriter fileJson_SD = new StreamWriter(filePath);
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();

        // Reading back the file just written keeps skillDataSource_JD consistent with what
        // LoadSkillData would parse.
        StreamReader file = new StreamReader(filePath);
        string jsonStr = file.ReadToEnd();
        file.Close();

        this.skillDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    /// <summary>
    /// Same default skill document as ResetSkillData, written into the folder from
    /// GetSomeFileString(ps) without updating skillDataSource_JD.
    /// </summary>
    private void ResetSkillDataByFile(int ps)
    {
        JsonData json_SaveData = new JsonData();

        for (int i1 = 80100; i1 < 80200; i1++)
        {
            json_SaveData[i1.ToString()] = 50;
        }

        json_SaveData["871"] = new JsonData();
        json_SaveData["871"].SetJsonType(JsonType.Array);

        json_SaveData["c8171"] = new JsonData();
        json_SaveData["c8171"].SetJsonType(JsonType.Array);
        for (int i = 0; i < 10; i++)
        {
            json_SaveData["c8171"].Add(i);
            json_SaveData["c8171"][i] = 0;
        }

        json_SaveData["3646"] = new JsonData();
        json_SaveData["3646"].SetJsonType(JsonType.Array);

        StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.GetSomeFileString(ps) + "/sk.txt");
        string json_SD = JsonMapper.ToJson(json_SaveData);
        fileJson_SD.WriteLine(json_SD);
        fileJson_SD.AutoFlush = true;
        fileJson_SD.Close();
        fileJson_SD.Dispose();
    }
    /// <summary>
    /// Parses the current folder's sk.txt into skillDataSource_JD; the file must already exist.
    /// </summary>
    private void LoadSkillData()
    {
        StreamReader file = new StreamReader(Application.dataPath + this.nowFile + "/sk.txt");
        string jsonStr = file.ReadToEnd();
        file.Close();

        this.skillDataSource_JD = JsonMapper.ToObject(jsonStr);
    }
    #endregion

    /// <summary>
    /// Saves pet bag slots 0 to 116 into ptbg.txt. Each slot becomes a 26-element array, and its
    /// nested exBagDic items are saved one level deep inside element 14.
    /// </summary>
    public void SavePetBagData()
    {
        if (CurrentDataHub.Instance.petBag != null)
        {
            JsonData json_SaveData = new JsonData();

            // 117 slots are read by integer index, so petBag must hold every index from 0 to 116.
            for (int i1 = 0; i1 < 117; i1++)
            {
                json_SaveData[i1.ToString()] = new JsonData();
                json_SaveData[i1.ToString()].SetJsonType(JsonType.Array);
                // 26 placeholders reserve indexes 0 to 25 so that the fields below can be assigned
                // by position.
                for (int i = 0; i < 26; i++)
                {
                    json_SaveData[i1.ToString()].Add(i);
                }

                json_SaveData[i1.ToString()][0] = CurrentDataHub.Instance.petBag[i1].modelID;
                json_SaveData[i1.ToString()][1] = CurrentDataHub.Instance.petBag[i1].nowStack;
                json_SaveData[i1.ToString()][2] = CurrentDataHub.Instance.petBag[i1].nowDurability;
                json_SaveData[i1.ToString()][3] = CurrentDataHub.Instance.petBag[i1].nowAmmoType;
                json_SaveData[i1.ToString()][4] = CurrentDataHub.Instance.petBag[i1].nowAmmoCount;
                json_SaveData[i1.ToString()][5] = CurrentDataHub.Instance.petBag[i1].nowShotMode;
                // The bool is stored as 1 or 0 to keep every field numeric or plain.
                json_SaveData[i1.ToString()][6] = CurrentDataHub.Instance.petBag[i1].isRotate ? 1:0;
                json_SaveData[i1.ToString()][7] = CurrentDataHub.Instance.petBag[i1].partsA;
                json_SaveData[i1.ToString()][8] = CurrentDataHub.Instance.petBag[i1].partsB;
                json_SaveData[i1.ToString()][9] = CurrentDataHub.Instance.petBag[i1].partsC;
                json_SaveData[i1.ToString()][10] = CurrentDataHub.Instance.petBag[i1].partsD;
                json_SaveData[i1.ToString()][11] = CurrentDataHub.Instance.petBag[i1].partsE;
                json_SaveData[i1.ToString()][12] = CurrentDataHub.Instance.petBag[i1].partsF;
                json_SaveData[i1.ToString()][13] = CurrentDataHub.Instance.petBag[i1].partsG;
                // Index 14 is skipped here because it is reserved for the nested item array set
                // just below.
                json_SaveData[i1.ToString()][15] = CurrentDataHub.Instance.petBag[i1].downAmmoType;
                json_SaveData[i1.ToString()][16] = CurrentDataHub.Instance.petBag[i1].downAmmoCount;
                json_SaveData[i1.ToString()][17] = CurrentDataHub.Instance.petBag[i1].notes;
                json_SaveData[i1.ToString()][18] = CurrentDataHub.Instance.petBag[i1].skin;
                json_SaveData[i1.ToString()][19] = CurrentDataHub.Instance.petBag[i1].skinA;
                json_SaveData[i1.ToString()][20] = CurrentDataHub.Instance.petBag[i1].skinB;
                json_SaveData[i1.ToString()][21] = CurrentDataHub.Instance.petBag[i1].skinC;
                json_SaveData[i1.ToString()][22] = CurrentDataHub.Instance.petBag[i1].skinD;
                json_SaveData[i1.ToString()][23] = CurrentDataHub.Instance.petBag[i1].skinE;
                json_SaveData[i1.ToString()][24] = CurrentDataHub.Instance.petBag[i1].skinF;
                json_SaveData[i1.ToString()][25] = CurrentDataHub.Instance.petBag[i1].skinG;
                // Element 14 replaces its placeholder with an array, which stays [] when exBagDic
                // has no entries.
                json_SaveData[i1.ToString()][14] = new JsonData();
                json_SaveData[i1.ToString()][14].SetJsonType(JsonType.Array);

                if (CurrentDataHub.Instance.petBag[i1].exBagDic.Count > 0)
                {
                    // jsonCount gives the next array position, since exBagDic keys are not
                    // necessarily contiguous.
                    int jsonCount = 0;
                    // Nested items are written in the dictionary's enumeration order, and each one
                    // carries its own key in element 14.
                    foreach (int keyLoc in CurrentDataHub.Instance.petBag[i1].exBagDic.Keys)
                    {
                        json_SaveData[i1.ToString()][14].Add(jsonCount);
                        // The freshly added number becomes an empty array here, ready to take its
                        // own 26 placeholders.
                        json_SaveData[i1.ToString()][14][jsonCount].SetJsonType(JsonType.Array);
                        for (int i = 0; i < 26; i++)
                        {
                            // Same 26-field layout as a top-level slot, so a nested item can be
                            // read with the same field positions.
                            json_SaveData[i1.ToString()][14][jsonCount].Add(i);
                        }

                        json_SaveData[i1.ToString()][14][jsonCount][0] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].modelID;
                        json_SaveData[i1.ToString()][14][jsonCount][1] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].nowStack;
                        json_SaveData[i1.ToString()][14][jsonCount][2] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].nowDurability;
                        json_SaveData[i1.ToString()][14][jsonCount][3] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].nowAmmoType;
                        json_SaveData[i1.ToString()][14][jsonCount][4] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].nowAmmoCount;
                        json_SaveData[i1.ToString()][14][jsonCount][5] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].nowShotMode;
                        json_SaveData[i1.ToString()][14][jsonCount][6] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].isRotate ? 1 : 0;
                        json_SaveData[i1.ToString()][14][jsonCount][7] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsA;
                        json_SaveData[i1.ToString()][14][jsonCount][8] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsB;
                        json_SaveData[i1.ToString()][14][jsonCount][9] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsC;
                        json_SaveData[i1.ToString()][14][jsonCount][10] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsD;
                        json_SaveData[i1.ToString()][14][jsonCount][11] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsE;
                        json_SaveData[i1.ToString()][14][jsonCount][12] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsF;
                        json_SaveData[i1.ToString()][14][jsonCount][13] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].partsG;
                        json_SaveData[i1.ToString()][14][jsonCount][15] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].downAmmoType;
                        json_SaveData[i1.ToString()][14][jsonCount][16] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].downAmmoCount;
                        json_SaveData[i1.ToString()][14][jsonCount][17] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].notes;
                        json_SaveData[i1.ToString()][14][jsonCount][18] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skin;
                        json_SaveData[i1.ToString()][14][jsonCount][19] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinA;
                        json_SaveData[i1.ToString()][14][jsonCount][20] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinB;
                        json_SaveData[i1.ToString()][14][jsonCount][21] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinC;
                        json_SaveData[i1.ToString()][14][jsonCount][22] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinD;
                        json_SaveData[i1.ToString()][14][jsonCount][23] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinE;
                        json_SaveData[i1.ToString()][14][jsonCount][24] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinF;
                        json_SaveData[i1.ToString()][14][jsonCount][25] = CurrentDataHub.Instance.petBag[i1].exBagDic[keyLoc].skinG;
                        // For nested items, element 14 holds the exBagDic key instead of an array,
                        // so the item's position in the bag can be rebuilt; deeper nesting is not
                        // saved.
                        json_SaveData[i1.ToString()][14][jsonCount][14] = keyLoc;

                        jsonCount++;
                    }
                }
            }

            // Opening the writer replaces any existing ptbg.txt in the current folder.
            StreamWriter fileJson_SD = new StreamWriter(Application.dataPath + this.nowFile + "/ptbg.txt");
            string json_SD = JsonMapper.ToJson(json_SaveData);
            if (json_SD.Length > 1)
            {
                fileJson_SD.WriteLine(json_SD);
                fileJson_SD.AutoFlush = true;
                fileJson_SD.Close();
                fileJson_SD.Dispose();
            }
        }
        else
        {
            // With no pet bag, only this log entry is produced and ptbg.txt is left unchanged.
            DebugController.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.petBag' is Null!");
        }
    }
}
