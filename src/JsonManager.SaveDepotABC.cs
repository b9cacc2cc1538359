/*
 * Serializes the three storage depots held by CurrentDataHub into JSON text files in the current
 * save folder, with one method per depot and the same logic in each. Each method walks 117 slots
 * of its bag and writes every slot as a fixed 26-element array, keyed by the slot index as a
 * string. The slot's exBagDic contents are nested one level deep at element 14, using the same
 * 26-element layout. The finished object goes through LitJson's JsonMapper and is written to
 * dpA.txt, dpB.txt or dpC.txt under Application.dataPath plus nowFile. The methods share only
 * nowFile and the CurrentDataHub singleton, and each writes its own file, so each depot is saved
 * independently of the others.
 */
using System.IO;
using LitJson;
using UnityEngine;

public partial class JsonManager : ManagerBase<JsonManager>
{
    #region 内存→文件

    /// <summary>
    /// 储存仓a
    /// </summary>
    public void SaveDepotA()
    {
        // A null bag skips serialization entirely and only logs, so an existing dpA.txt is not
        // opened or changed.
        if (CurrentDataHub.Instance.depotA_Bag != null)
        {
            // This is the root value. Assigning string keys below turns it into a JSON object
            // whose property names are the slot indices "0" through "116".
            JsonData data = new JsonData();
            string dataAsJsonString;

            // The slot count is fixed at 117, so depotA_Bag must provide entries for indices 0
            // through 116 or the indexing below throws. Entries beyond index 116 are never
            // written.
            for (int i = 0; i < 117; i++)
            {
                data[$"{i}"] = new JsonData();
                // Each slot is a JSON array rather than an object, so fields are identified only
                // by position. The index-to-field mapping below is therefore the file format that
                // any reader must match.
                data[$"{i}"].SetJsonType(JsonType.Array);
                // Placeholder values 0 to 25 are appended first because LitJson's integer indexer
                // replaces an existing element of an array. All 26 positions must exist before the
                // assignments by index that follow.
                for (int j = 0; j < 26; j++)
                {
                    data[$"{i}"].Add(j);
                }

                // Positions 0 to 13 and 15 to 25 hold the item's own fields in a fixed order, and
                // position 14 is reserved for contained items. No range check is made on any
                // value.
                data[$"{i}"][0] = CurrentDataHub.Instance.depotA_Bag[i].modelID;
                data[$"{i}"][1] = CurrentDataHub.Instance.depotA_Bag[i].nowStack;
                data[$"{i}"][2] = CurrentDataHub.Instance.depotA_Bag[i].nowDurability;
                data[$"{i}"][3] = CurrentDataHub.Instance.depotA_Bag[i].nowAmmoType;
                data[$"{i}"][4] = CurrentDataHub.Instance.depotA_Bag[i].nowAmmoCount;
                data[$"{i}"][5] = CurrentDataHub.Instance.depotA_Bag[i].nowShotMode;
                // The boolean is stored as an integer: a rotated item writes 1 and an unrotated
                // one writes 0.
                data[$"{i}"][6] = CurrentDataHub.Instance.depotA_Bag[i].isRotate ? 1 : 0;
                data[$"{i}"][7] = CurrentDataHub.Instance.depotA_Bag[i].partsA;
                data[$"{i}"][8] = CurrentDataHub.Instance.depotA_Bag[i].partsB;
                data[$"{i}"][9] = CurrentDataHub.Instance.depotA_Bag[i].partsC;
                data[$"{i}"][10] = CurrentDataHub.Instance.depotA_Bag[i].partsD;
                data[$"{i}"][11] = CurrentDataHub.Instance.depotA_Bag[i].partsE;
                data[$"{i}"][12] = CurrentDataHub.Instance.depotA_Bag[i].partsF;
                data[$"{i}"][13] = CurrentDataHub.Instance.depotA_Bag[i].partsG;
                // Numbering resumes after the gap left for position 14, so downAmmoType lands at
                // 15 and skinG at 25.
                data[$"{i}"][15] = CurrentDataHub.Instance.depotA_Bag[i].downAmmoType;
                data[$"{i}"][16] = CurrentDataHub.Instance.depotA_Bag[i].downAmmoCount;
                data[$"{i}"][17] = CurrentDataHub.Instance.depotA_Bag[i].notes;
                data[$"{i}"][18] = CurrentDataHub.Instance.depotA_Bag[i].skin;
                data[$"{i}"][19] = CurrentDataHub.Instance.depotA_Bag[i].skinA;
                data[$"{i}"][20] = CurrentDataHub.Instance.depotA_Bag[i].skinB;
                data[$"{i}"][21] = CurrentDataHub.Instance.depotA_Bag[i].skinC;
                data[$"{i}"][22] = CurrentDataHub.Instance.depotA_Bag[i].skinD;
                data[$"{i}"][23] = CurrentDataHub.Instance.depotA_Bag[i].skinE;
                data[$"{i}"][24] = CurrentDataHub.Instance.depotA_Bag[i].skinF;
                data[$"{i}"][25] = CurrentDataHub.Instance.depotA_Bag[i].skinG;
                // Position 14 is replaced with an empty array for every slot. A slot with no
                // contained items therefore serializes as [] there instead of keeping the
                // placeholder 14.
                data[$"{i}"][14] = new JsonData();
                data[$"{i}"][14].SetJsonType(JsonType.Array);
                // exBagDic is read for every one of the 117 slots, so each entry needs a non-null
                // dictionary, even an empty one.
                if (CurrentDataHub.Instance.depotA_Bag[i].exBagDic.Count > 0)
                {
                    // count gives each nested entry a dense 0-based position that does not depend
                    // on the dictionary keys. The keys themselves are stored separately at
                    // position 14 of each entry.
                    int count = 0;
                    // Nested entries appear in the order in which the dictionary enumerates its
                    // keys.
                    foreach (var key in CurrentDataHub.Instance.depotA_Bag[i].exBagDic.Keys)
                    {
                        // Appending count and then retyping that element as an array creates the
                        // nested entry at index count. For example, the second contained item is
                        // appended at index 1 and is then addressed as [14][1].
                        data[$"{i}"][14].Add(count);
                        // SetJsonType turns the appended number into an empty array, which then
                        // receives its own 26 placeholders so that it can be filled by index.
                        data[$"{i}"][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            data[$"{i}"][14][count].Add(j);
                        }

                        // Nested entries use the same 26-position layout as a top-level slot, so
                        // one reader routine can decode both.
                        data[$"{i}"][14][count][0] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].modelID;
                        data[$"{i}"][14][count][1] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].nowStack;
                        data[$"{i}"][14][count][2] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].nowDurability;
                        data[$"{i}"][14][count][3] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].nowAmmoType;
                        data[$"{i}"][14][count][4] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].nowAmmoCount;
                        data[$"{i}"][14][count][5] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].nowShotMode;
                        data[$"{i}"][14][count][6] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[$"{i}"][14][count][7] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsA;
                        data[$"{i}"][14][count][8] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsB;
                        data[$"{i}"][14][count][9] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsC;
                        data[$"{i}"][14][count][10] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsD;
                        data[$"{i}"][14][count][11] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsE;
                        data[$"{i}"][14][count][12] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsF;
                        data[$"{i}"][14][count][13] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].partsG;
                        data[$"{i}"][14][count][15] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].downAmmoType;
                        data[$"{i}"][14][count][16] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].downAmmoCount;
                        data[$"{i}"][14][count][17] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].notes;
                        data[$"{i}"][14][count][18] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skin;
                        data[$"{i}"][14][count][19] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinA;
                        data[$"{i}"][14][count][20] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinB;
                        data[$"{i}"][14][count][21] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinC;
                        data[$"{i}"][14][count][22] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinD;
                        data[$"{i}"][14][count][23] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinE;
                        data[$"{i}"][14][count][24] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinF;
                        data[$"{i}"][14][count][25] = CurrentDataHub.Instance.depotA_Bag[i].exBagDic[key].skinG;
                        // In a nested entry, position 14 holds the dictionary key instead of
                        // another array, which limits nesting to one level. For example, a slot
                        // holding items under keys k1 and k2 writes [14] as two 26-element arrays
                        // with k1 and k2 at their own position 14. The contained items' own
                        // exBagDic, if any, is not written.
                        data[$"{i}"][14][count][14] = key;
                        // count is advanced only after the entry is filled, so the next key
                        // appends at the following index.
                        count++;
                    }
                }
            }

            // Passing a path to StreamWriter creates the file or truncates an existing one, using
            // the default UTF-8 encoding.
            StreamWriter sw;
            // The target path is built by plain concatenation, so nowFile must supply its own
            // leading separator for the result to land inside the save folder.
            sw = new StreamWriter(Application.dataPath + nowFile + "/dpA.txt");
            // JsonMapper.ToJson emits the whole object as one line of text, for example
            // {"0":[...],"1":[...],...}.
            dataAsJsonString = JsonMapper.ToJson(data);
            // The text is written only when it is longer than one character.
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                // Setting AutoFlush after WriteLine flushes the buffered text, and Close then
                // releases the file handle. The Dispose call that follows Close has no further
                // effect on a StreamWriter.
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Only the message is logged, with code 1 through DebugController. Nothing is written
            // to disk.
            DebugController.Instance.WriteDebugContent(1, $"'CurrentDataHub.Instance.depotA_Bag' is Null!");
        }
    }

    /// <summary>
    /// 储存仓b
    /// </summary>
    public void SaveDepotB()
    {
        // Same flow as SaveDepotA, but it reads depotB_Bag and writes dpB.txt. A null bag leaves
        // the file alone and logs.
        if (CurrentDataHub.Instance.depotB_Bag != null)
        {
            JsonData data = new JsonData();
            string dataAsJsonString;

            // depotB_Bag must cover slots 0 to 116, and each slot becomes an array property named
            // by its index.
            for (int i = 0; i < 117; i++)
            {
                data[$"{i}"] = new JsonData();
                data[$"{i}"].SetJsonType(JsonType.Array);
                // The 26 placeholders must exist before the assignments by index below, exactly as
                // in the A depot.
                for (int j = 0; j < 26; j++)
                {
                    data[$"{i}"].Add(j);
                }

                data[$"{i}"][0] = CurrentDataHub.Instance.depotB_Bag[i].modelID;
                data[$"{i}"][1] = CurrentDataHub.Instance.depotB_Bag[i].nowStack;
                data[$"{i}"][2] = CurrentDataHub.Instance.depotB_Bag[i].nowDurability;
                data[$"{i}"][3] = CurrentDataHub.Instance.depotB_Bag[i].nowAmmoType;
                data[$"{i}"][4] = CurrentDataHub.Instance.depotB_Bag[i].nowAmmoCount;
                data[$"{i}"][5] = CurrentDataHub.Instance.depotB_Bag[i].nowShotMode;
                // The rotation flag is stored as 1 or 0.
                data[$"{i}"][6] = CurrentDataHub.Instance.depotB_Bag[i].isRotate ? 1 : 0;
                data[$"{i}"][7] = CurrentDataHub.Instance.depotB_Bag[i].partsA;
                data[$"{i}"][8] = CurrentDataHub.Instance.depotB_Bag[i].partsB;
                data[$"{i}"][9] = CurrentDataHub.Instance.depotB_Bag[i].partsC;
                data[$"{i}"][10] = CurrentDataHub.Instance.depotB_Bag[i].partsD;
                data[$"{i}"][11] = CurrentDataHub.Instance.depotB_Bag[i].partsE;
                data[$"{i}"][12] = CurrentDataHub.Instance.depotB_Bag[i].partsF;
                data[$"{i}"][13] = CurrentDataHub.Instance.depotB_Bag[i].partsG;
                // Positions 15 to 25 follow the gap kept for the contained-items array at 14.
                data[$"{i}"][15] = CurrentDataHub.Instance.depotB_Bag[i].downAmmoType;
                data[$"{i}"][16] = CurrentDataHub.Instance.depotB_Bag[i].downAmmoCount;
                data[$"{i}"][17] = CurrentDataHub.Instance.depotB_Bag[i].notes;
                data[$"{i}"][18] = CurrentDataHub.Instance.depotB_Bag[i].skin;
                data[$"{i}"][19] = CurrentDataHub.Instance.depotB_Bag[i].skinA;
                data[$"{i}"][20] = CurrentDataHub.Instance.depotB_Bag[i].skinB;
                data[$"{i}"][21] = CurrentDataHub.Instance.depotB_Bag[i].skinC;
                data[$"{i}"][22] = CurrentDataHub.Instance.depotB_Bag[i].skinD;
                data[$"{i}"][23] = CurrentDataHub.Instance.depotB_Bag[i].skinE;
                data[$"{i}"][24] = CurrentDataHub.Instance.depotB_Bag[i].skinF;
                data[$"{i}"][25] = CurrentDataHub.Instance.depotB_Bag[i].skinG;
                // Every slot gets an empty array at position 14, which is filled only when
                // exBagDic has entries.
                data[$"{i}"][14] = new JsonData();
                data[$"{i}"][14].SetJsonType(JsonType.Array);
                // Each slot's exBagDic must be non-null because Count is read unconditionally.
                if (CurrentDataHub.Instance.depotB_Bag[i].exBagDic.Count > 0)
                {
                    int count = 0;
                    // Entries follow the dictionary's key order, each at the next dense index
                    // counted from 0.
                    foreach (var key in CurrentDataHub.Instance.depotB_Bag[i].exBagDic.Keys)
                    {
                        // The appended number is converted into an array and padded to 26
                        // positions before it is filled.
                        data[$"{i}"][14].Add(count);
                        data[$"{i}"][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            data[$"{i}"][14][count].Add(j);
                        }

                        data[$"{i}"][14][count][0] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].modelID;
                        data[$"{i}"][14][count][1] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].nowStack;
                        data[$"{i}"][14][count][2] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].nowDurability;
                        data[$"{i}"][14][count][3] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].nowAmmoType;
                        data[$"{i}"][14][count][4] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].nowAmmoCount;
                        data[$"{i}"][14][count][5] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].nowShotMode;
                        data[$"{i}"][14][count][6] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[$"{i}"][14][count][7] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsA;
                        data[$"{i}"][14][count][8] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsB;
                        data[$"{i}"][14][count][9] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsC;
                        data[$"{i}"][14][count][10] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsD;
                        data[$"{i}"][14][count][11] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsE;
                        data[$"{i}"][14][count][12] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsF;
                        data[$"{i}"][14][count][13] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].partsG;
                        data[$"{i}"][14][count][15] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].downAmmoType;
                        data[$"{i}"][14][count][16] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].downAmmoCount;
                        data[$"{i}"][14][count][17] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].notes;
                        data[$"{i}"][14][count][18] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skin;
                        data[$"{i}"][14][count][19] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinA;
                        data[$"{i}"][14][count][20] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinB;
                        data[$"{i}"][14][count][21] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinC;
                        data[$"{i}"][14][count][22] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinD;
                        data[$"{i}"][14][count][23] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinE;
                        data[$"{i}"][14][count][24] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinF;
                        data[$"{i}"][14][count][25] = CurrentDataHub.Instance.depotB_Bag[i].exBagDic[key].skinG;
                        // Position 14 of a nested entry stores its dictionary key, so nesting does
                        // not go deeper than one level.
                        data[$"{i}"][14][count][14] = key;
                        count++;
                    }
                }
            }

            StreamWriter sw;
            // Opening the writer truncates any previous dpB.txt in the same save folder.
            sw = new StreamWriter(Application.dataPath + nowFile + "/dpB.txt");
            dataAsJsonString = JsonMapper.ToJson(data);
            // The text is written only when the serialized JSON is longer than one character.
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                // The flush and Close after WriteLine push the text to disk and release the
                // handle.
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Only the message is logged, with code 1. Nothing is written for depot B.
            DebugController.Instance.WriteDebugContent(1, $"'CurrentDataHub.Instance.depotB_Bag' is Null!");
        }
    }

    /// <summary>
    /// 储存仓c
    /// </summary>
    public void SaveDepotC()
    {
        // Same flow as the other two depots, but it reads depotC_Bag and writes dpC.txt.
        if (CurrentDataHub.Instance.depotC_Bag != null)
        {
            JsonData data = new JsonData();
            string dataAsJsonString;

            // depotC_Bag must provide all 117 slot entries, indices 0 to 116, for the indexing to
            // succeed.
            for (int i = 0; i < 117; i++)
            {
                data[$"{i}"] = new JsonData();
                data[$"{i}"].SetJsonType(JsonType.Array);
                // The placeholders make positions 0 to 25 addressable before the fields overwrite
                // them.
                for (int j = 0; j < 26; j++)
                {
                    data[$"{i}"].Add(j);
                }

                data[$"{i}"][0] = CurrentDataHub.Instance.depotC_Bag[i].modelID;
                data[$"{i}"][1] = CurrentDataHub.Instance.depotC_Bag[i].nowStack;
                data[$"{i}"][2] = CurrentDataHub.Instance.depotC_Bag[i].nowDurability;
                data[$"{i}"][3] = CurrentDataHub.Instance.depotC_Bag[i].nowAmmoType;
                data[$"{i}"][4] = CurrentDataHub.Instance.depotC_Bag[i].nowAmmoCount;
                data[$"{i}"][5] = CurrentDataHub.Instance.depotC_Bag[i].nowShotMode;
                // true becomes 1 and false becomes 0, so readers must convert the value back to a
                // boolean.
                data[$"{i}"][6] = CurrentDataHub.Instance.depotC_Bag[i].isRotate ? 1 : 0;
                data[$"{i}"][7] = CurrentDataHub.Instance.depotC_Bag[i].partsA;
                data[$"{i}"][8] = CurrentDataHub.Instance.depotC_Bag[i].partsB;
                data[$"{i}"][9] = CurrentDataHub.Instance.depotC_Bag[i].partsC;
                data[$"{i}"][10] = CurrentDataHub.Instance.depotC_Bag[i].partsD;
                data[$"{i}"][11] = CurrentDataHub.Instance.depotC_Bag[i].partsE;
                data[$"{i}"][12] = CurrentDataHub.Instance.depotC_Bag[i].partsF;
                data[$"{i}"][13] = CurrentDataHub.Instance.depotC_Bag[i].partsG;
                // Positions 15 to 25 follow the gap at 14, matching the A and B layouts exactly.
                data[$"{i}"][15] = CurrentDataHub.Instance.depotC_Bag[i].downAmmoType;
                data[$"{i}"][16] = CurrentDataHub.Instance.depotC_Bag[i].downAmmoCount;
                data[$"{i}"][17] = CurrentDataHub.Instance.depotC_Bag[i].notes;
                data[$"{i}"][18] = CurrentDataHub.Instance.depotC_Bag[i].skin;
                data[$"{i}"][19] = CurrentDataHub.Instance.depotC_Bag[i].skinA;
                data[$"{i}"][20] = CurrentDataHub.Instance.depotC_Bag[i].skinB;
                data[$"{i}"][21] = CurrentDataHub.Instance.depotC_Bag[i].skinC;
                data[$"{i}"][22] = CurrentDataHub.Instance.depotC_Bag[i].skinD;
                data[$"{i}"][23] = CurrentDataHub.Instance.depotC_Bag[i].skinE;
                data[$"{i}"][24] = CurrentDataHub.Instance.depotC_Bag[i].skinF;
                data[$"{i}"][25] = CurrentDataHub.Instance.depotC_Bag[i].skinG;
                // An empty array is always placed at position 14, even for slots with no contained
                // items.
                data[$"{i}"][14] = new JsonData();
                data[$"{i}"][14].SetJsonType(JsonType.Array);
                // Count is read on every slot's exBagDic, so none of them may be null.
                if (CurrentDataHub.Instance.depotC_Bag[i].exBagDic.Count > 0)
                {
                    int count = 0;
                    foreach (var key in CurrentDataHub.Instance.depotC_Bag[i].exBagDic.Keys)
                    {
                        // count indexes the new nested entry, which starts as a number and is then
                        // retyped as an array.
                        data[$"{i}"][14].Add(count);
                        data[$"{i}"][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            data[$"{i}"][14][count].Add(j);
                        }

                        data[$"{i}"][14][count][0] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].modelID;
                        data[$"{i}"][14][count][1] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].nowStack;
                        data[$"{i}"][14][count][2] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].nowDurability;
                        data[$"{i}"][14][count][3] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].nowAmmoType;
                        data[$"{i}"][14][count][4] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].nowAmmoCount;
                        data[$"{i}"][14][count][5] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].nowShotMode;
                        data[$"{i}"][14][count][6] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[$"{i}"][14][count][7] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsA;
                        data[$"{i}"][14][count][8] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsB;
                        data[$"{i}"][14][count][9] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsC;
                        data[$"{i}"][14][count][10] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsD;
                        data[$"{i}"][14][count][11] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsE;
                        data[$"{i}"][14][count][12] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsF;
                        data[$"{i}"][14][count][13] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].partsG;
                        data[$"{i}"][14][count][15] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].downAmmoType;
                        data[$"{i}"][14][count][16] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].downAmmoCount;
                        data[$"{i}"][14][count][17] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].notes;
                        data[$"{i}"][14][count][18] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skin;
                        data[$"{i}"][14][count][19] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinA;
                        data[$"{i}"][14][count][20] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinB;
                        data[$"{i}"][14][count][21] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinC;
                        data[$"{i}"][14][count][22] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinD;
                        data[$"{i}"][14][count][23] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinE;
                        data[$"{i}"][14][count][24] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinF;
                        data[$"{i}"][14][count][25] = CurrentDataHub.Instance.depotC_Bag[i].exBagDic[key].skinG;
                        // The dictionary key goes into position 14 of the nested entry, which
                        // keeps the contained item linked to its key.
                        data[$"{i}"][14][count][14] = key;
                        count++;
                    }
                }
            }

            StreamWriter sw;
            // Any existing dpC.txt is truncated when the writer opens it.
            sw = new StreamWriter(Application.dataPath + nowFile + "/dpC.txt");
            dataAsJsonString = JsonMapper.ToJson(data);
            // The text is written only when the serialized JSON exceeds one character.
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                // The flush and Close release the file once the line has been written.
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Only the message is logged, with code 1. dpC.txt is not opened.
            DebugController.Instance.WriteDebugContent(1, $"'CurrentDataHub.Instance.depotC_Bag' is Null!");
        }
    }

    #endregion
}
