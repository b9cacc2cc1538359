/*
 * Converts two 117-slot item containers, myBag and scavBag on CurrentDataHub, into LitJson objects
 * and writes them as text files under the current save folder. It also reads those files back into
 * myBagDataSource_JD and scavBagDataSource_JD. Each slot is stored under its index as a string key
 * and holds a fixed 26-element array. Index 14 of that array is a nested array of inner-bag
 * entries, which use the same 26-element layout but keep their dictionary key at their own index
 * 14. The Reset methods write the all-zero form of this layout: the plain variants then reload it
 * into memory, while the ByFile variants only write to the folder GetSomeFileString gives for ps.
 */
using System.IO;
using LitJson;
using UnityEngine;

public partial class JsonManager : ManagerBase<JsonManager>
{
    /// <summary>
    /// Turns each slot of CurrentDataHub.Instance.myBag into a 26-element array under keys "0" to
    /// "116" and overwrites dpDef.txt in the nowFile folder. myBag must hold at least 117 entries,
    /// since every index from 0 to 116 is read. When myBag is null, nothing is written and a debug
    /// line is logged instead.
    /// </summary>
    public void SaveMyBag()
    {
        if (CurrentDataHub.Instance.myBag != null)
        {
            // MY_LIST becomes a JSON object as soon as the first string key is assigned, and each
            // key is the decimal string of the slot index, so slot 5 is stored under "5".
            JsonData MY_LIST = new JsonData();
            for (int i = 0; i < 117; i++)
            {
                MY_LIST[i.ToString()] = new JsonData();
                // Each slot starts as an empty array padded with the placeholder values 0 to 25,
                // because the int indexer below only replaces elements that already exist.
                MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
                for (int a = 0; a < 26; a++)
                {
                    MY_LIST[i.ToString()].Add(a);
                }
                // Indexes 0 to 13 and 15 to 25 take item fields in a fixed order, the same
                // positions the Reset methods build, so any reader of dpDef.txt depends on this
                // order.
                MY_LIST[i.ToString()][0] = CurrentDataHub.Instance.myBag[i].modelID;
                MY_LIST[i.ToString()][1] = CurrentDataHub.Instance.myBag[i].nowStack;
                MY_LIST[i.ToString()][2] = CurrentDataHub.Instance.myBag[i].nowDurability;
                MY_LIST[i.ToString()][3] = CurrentDataHub.Instance.myBag[i].nowAmmoType;
                MY_LIST[i.ToString()][4] = CurrentDataHub.Instance.myBag[i].nowAmmoCount;
                MY_LIST[i.ToString()][5] = CurrentDataHub.Instance.myBag[i].nowShotMode;
                // The bool is stored as 1 or 0, so this position stays numeric like its
                // neighbours.
                MY_LIST[i.ToString()][6] = CurrentDataHub.Instance.myBag[i].isRotate ? 1 : 0;

                MY_LIST[i.ToString()][7] = CurrentDataHub.Instance.myBag[i].partsA;
                MY_LIST[i.ToString()][8] = CurrentDataHub.Instance.myBag[i].partsB;
                MY_LIST[i.ToString()][9] = CurrentDataHub.Instance.myBag[i].partsC;
                MY_LIST[i.ToString()][10] = CurrentDataHub.Instance.myBag[i].partsD;
                MY_LIST[i.ToString()][11] = CurrentDataHub.Instance.myBag[i].partsE;
                MY_LIST[i.ToString()][12] = CurrentDataHub.Instance.myBag[i].partsF;
                MY_LIST[i.ToString()][13] = CurrentDataHub.Instance.myBag[i].partsG;


                // Index 14 is skipped here and filled with the nested inner-bag array further
                // down.
                MY_LIST[i.ToString()][15] = CurrentDataHub.Instance.myBag[i].downAmmoType;
                MY_LIST[i.ToString()][16] = CurrentDataHub.Instance.myBag[i].downAmmoCount;
                // Reset writes an empty string at index 17, so a reader should expect text rather
                // than a number here.
                MY_LIST[i.ToString()][17] = CurrentDataHub.Instance.myBag[i].notes;

                // Indexes 18 to 25 hold skin and skinA to skinG in that order.
                MY_LIST[i.ToString()][18] = CurrentDataHub.Instance.myBag[i].skin;
                MY_LIST[i.ToString()][19] = CurrentDataHub.Instance.myBag[i].skinA;
                MY_LIST[i.ToString()][20] = CurrentDataHub.Instance.myBag[i].skinB;
                MY_LIST[i.ToString()][21] = CurrentDataHub.Instance.myBag[i].skinC;
                MY_LIST[i.ToString()][22] = CurrentDataHub.Instance.myBag[i].skinD;
                MY_LIST[i.ToString()][23] = CurrentDataHub.Instance.myBag[i].skinE;
                MY_LIST[i.ToString()][24] = CurrentDataHub.Instance.myBag[i].skinF;
                MY_LIST[i.ToString()][25] = CurrentDataHub.Instance.myBag[i].skinG;


                // This replaces the placeholder at index 14 with a new empty array, so index 14 is
                // an array even when the item has no inner bag and is then written as [].
                MY_LIST[i.ToString()][14] = new JsonData();
                MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
                //Inner Bag
                if (CurrentDataHub.Instance.myBag[i].exBagDic.Count > 0)
                {
                    // m is the next free position in the inner array and is independent of the
                    // dictionary key, so keys {3, 7} produce entries at positions 0 and 1.
                    int m = 0;
                    // Entries are written in the dictionary's enumeration order, which is why the
                    // key itself is stored with each entry instead of being implied by its
                    // position.
                    foreach (int k in CurrentDataHub.Instance.myBag[i].exBagDic.Keys)
                    {
                        // Add(m) only appends a placeholder, and SetJsonType then turns that new
                        // element into an empty array that is padded to 26 like a top-level slot.
                        MY_LIST[i.ToString()][14].Add(m);
                        MY_LIST[i.ToString()][14][m].SetJsonType(JsonType.Array);
                        for (int a = 0; a < 26; a++)
                        {
                            MY_LIST[i.ToString()][14][m].Add(a);
                        }
                        // Inner entries use the same positions as top-level slots, so the same
                        // decoding works for both.
                        MY_LIST[i.ToString()][14][m][0] = CurrentDataHub.Instance.myBag[i].exBagDic[k].modelID;
                        MY_LIST[i.ToString()][14][m][1] = CurrentDataHub.Instance.myBag[i].exBagDic[k].nowStack;
                        MY_LIST[i.ToString()][14][m][2] = CurrentDataHub.Instance.myBag[i].exBagDic[k].nowDurability;
                        MY_LIST[i.ToString()][14][m][3] = CurrentDataHub.Instance.myBag[i].exBagDic[k].nowAmmoType;
                        MY_LIST[i.ToString()][14][m][4] = CurrentDataHub.Instance.myBag[i].exBagDic[k].nowAmmoCount;
                        MY_LIST[i.ToString()][14][m][5] = CurrentDataHub.Instance.myBag[i].exBagDic[k].nowShotMode;
                        MY_LIST[i.ToString()][14][m][6] = CurrentDataHub.Instance.myBag[i].exBagDic[k].isRotate ? 1 : 0;

                        MY_LIST[i.ToString()][14][m][7] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsA;
                        MY_LIST[i.ToString()][14][m][8] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsB;
                        MY_LIST[i.ToString()][14][m][9] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsC;
                        MY_LIST[i.ToString()][14][m][10] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsD;
                        MY_LIST[i.ToString()][14][m][11] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsE;
                        MY_LIST[i.ToString()][14][m][12] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsF;
                        MY_LIST[i.ToString()][14][m][13] = CurrentDataHub.Instance.myBag[i].exBagDic[k].partsG;


                        MY_LIST[i.ToString()][14][m][15] = CurrentDataHub.Instance.myBag[i].exBagDic[k].downAmmoType;
                        MY_LIST[i.ToString()][14][m][16] = CurrentDataHub.Instance.myBag[i].exBagDic[k].downAmmoCount;
                        MY_LIST[i.ToString()][14][m][17] = CurrentDataHub.Instance.myBag[i].exBagDic[k].notes;

                        MY_LIST[i.ToString()][14][m][18] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skin;
                        MY_LIST[i.ToString()][14][m][19] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinA;
                        MY_LIST[i.ToString()][14][m][20] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinB;
                        MY_LIST[i.ToString()][14][m][21] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinC;
                        MY_LIST[i.ToString()][14][m][22] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinD;
                        MY_LIST[i.ToString()][14][m][23] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinE;
                        MY_LIST[i.ToString()][14][m][24] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinF;
                        MY_LIST[i.ToString()][14][m][25] = CurrentDataHub.Instance.myBag[i].exBagDic[k].skinG;
                        // This is set after the padding loop, so with keys {3, 7} the two entries
                        // end with 3 and 7 at index 14. Because index 14 holds a key here rather
                        // than an array, only one level of inner bags is written.
                        MY_LIST[i.ToString()][14][m][14] = k;
                        m += 1;
                    }


                }

            }
            // No separator is added between Application.dataPath and nowFile; whatever nowFile
            // holds is inserted as it is.
            string jsonPath = Application.dataPath + nowFile + "/dpDef.txt";
            // StreamWriter with a path creates the file or overwrites an existing one, so the
            // previous save is replaced rather than appended to.
            StreamWriter sw2 = new StreamWriter(jsonPath);
            // JsonMapper.ToJson produces the whole object as one line of text, and WriteLine
            // appends a line break after it.
            string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
            if (datastr.Length > 1)
            {
                sw2.WriteLine(datastr);
                sw2.AutoFlush = true;
                // Close writes any buffered text to disk and releases the file handle.
                sw2.Close();
                sw2.Dispose();
            }
        }
        else
        {
            // Only a debug entry is produced on this path, and dpDef.txt is left as it was.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.myBag' is Null!");

        }
    }
    /// <summary>
    /// Builds the empty form of the dpDef.txt layout for all 117 slots, overwrites the file in the
    /// nowFile folder, then parses it back so myBagDataSource_JD matches what is on disk. Every
    /// value is 0 except index 14, which is an empty array, and index 17, which is an empty string.
    /// </summary>
    private void ResetMyBag()
    {
        JsonData MY_LIST = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            MY_LIST[i.ToString()] = new JsonData();
            MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
            // Indexes 0 to 13 are appended one at a time, and each placeholder is overwritten with
            // 0 straight away.
            for (int a = 0; a < 14; a++)
            {
                MY_LIST[i.ToString()].Add(a);
                MY_LIST[i.ToString()][a] = 0;
            }
            // Add(14) appends a placeholder at position 14, and SetJsonType turns it into an empty
            // inner-bag array, the same shape SaveMyBag writes for an item without an inner bag.
            MY_LIST[i.ToString()].Add(14);
            MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
            // Each Add appends at the next position, so these calls must stay in this order for
            // every value to land at the index it is then assigned through.
            MY_LIST[i.ToString()].Add(15);
            MY_LIST[i.ToString()][15] = 0;
            MY_LIST[i.ToString()].Add(16);
            MY_LIST[i.ToString()][16] = 0;
            MY_LIST[i.ToString()].Add(17);
            MY_LIST[i.ToString()][17] = "";
            // Positions 18 to 25 are appended first and zeroed below; the numbers passed to Add
            // are only placeholders.
            MY_LIST[i.ToString()].Add(18);
            MY_LIST[i.ToString()].Add(19);
            MY_LIST[i.ToString()].Add(20);
            MY_LIST[i.ToString()].Add(21);
            MY_LIST[i.ToString()].Add(22);
            MY_LIST[i.ToString()].Add(23);
            MY_LIST[i.ToString()].Add(24);
            MY_LIST[i.ToString()].Add(25);
            MY_LIST[i.ToString()][18] = 0;
            MY_LIST[i.ToString()][19] = 0;
            MY_LIST[i.ToString()][20] = 0;
            MY_LIST[i.ToString()][21] = 0;
            MY_LIST[i.ToString()][22] = 0;
            MY_LIST[i.ToString()][23] = 0;
            MY_LIST[i.ToString()][24] = 0;
            MY_LIST[i.ToString()][25] = 0;
        }
        // The path is built the same way as in SaveMyBag, so a reset replaces the same file a save
        // writes.
        string jsonPath = Application.dataPath + nowFile + "/dpDef.txt";
        StreamWriter sw2 = new StreamWriter(jsonPath);
        string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
        sw2.WriteLine(datastr);
        sw2.AutoFlush = true;
        sw2.Close();
        sw2.Dispose();
        // The file is read back and parsed instead of reusing MY_LIST, so the in-memory data is
        // filled the same way LoadMyBag fills it.
        StreamReader sr = new StreamReader(jsonPath);
        string jsonstr = sr.ReadToEnd();
        sr.Close();
        myBagDataSource_JD = JsonMapper.ToObject(jsonstr);
    }
    /// <summary>
    /// Writes the same empty layout as ResetMyBag, but to the folder GetSomeFileString returns for
    /// ps, and leaves myBagDataSource_JD unchanged. LoadMyBag sees this reset only when that folder
    /// string equals nowFile.
    /// </summary>
    private void ResetMyBagByFile(int ps)
    {
        JsonData MY_LIST = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            MY_LIST[i.ToString()] = new JsonData();
            MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
            for (int a = 0; a < 14; a++)
            {
                MY_LIST[i.ToString()].Add(a);
                MY_LIST[i.ToString()][a] = 0;
            }
            MY_LIST[i.ToString()].Add(14);
            MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
            MY_LIST[i.ToString()].Add(15);
            MY_LIST[i.ToString()][15] = 0;
            MY_LIST[i.ToString()].Add(16);
            MY_LIST[i.ToString()][16] = 0;
            MY_LIST[i.ToString()].Add(17);
            MY_LIST[i.ToString()][17] = "";
            MY_LIST[i.ToString()].Add(18);
            MY_LIST[i.ToString()].Add(19);
            MY_LIST[i.ToString()].Add(20);
            MY_LIST[i.ToString()].Add(21);
            MY_LIST[i.ToString()].Add(22);
            MY_LIST[i.ToString()].Add(23);
            MY_LIST[i.ToString()].Add(24);
            MY_LIST[i.ToString()].Add(25);
            MY_LIST[i.ToString()][18] = 0;
            MY_LIST[i.ToString()][19] = 0;
            MY_LIST[i.ToString()][20] = 0;
            MY_LIST[i.ToString()][21] = 0;
            MY_LIST[i.ToString()][22] = 0;
            MY_LIST[i.ToString()][23] = 0;
            MY_LIST[i.ToString()][24] = 0;
            MY_LIST[i.ToString()][25] = 0;
        }
        // ps is used only to choose the folder, and the string GetSomeFileString returns takes the
        // place of nowFile in the path.
        string jsonPath = Application.dataPath + GetSomeFileString(ps) + "/dpDef.txt";
        StreamWriter sw2 = new StreamWriter(jsonPath);
        string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
        sw2.WriteLine(datastr);
        sw2.AutoFlush = true;
        sw2.Close();
        sw2.Dispose();
    }
    /// <summary>
    /// Parses dpDef.txt from the nowFile folder into myBagDataSource_JD, replacing the previous
    /// value. StreamReader throws if the file does not exist, so a save or reset must have written
    /// it first.
    /// </summary>
    private void LoadMyBag()
    {
        string jsonPath = Application.dataPath + nowFile + "/dpDef.txt";
        StreamReader sr = new StreamReader(jsonPath);
        string jsonstr = sr.ReadToEnd();
        sr.Close();
        myBagDataSource_JD = JsonMapper.ToObject(jsonstr);
    }





    /// <summary>
    /// Follows the same steps and 26-position layout as SaveMyBag, but reads
    /// CurrentDataHub.Instance.scavBag and writes scbg.txt in the nowFile folder. scavBag must
    /// likewise hold at least 117 entries.
    /// </summary>
    public void SaveScavBag()
    {
        if (CurrentDataHub.Instance.scavBag != null)
        {
            JsonData MY_LIST = new JsonData();
            for (int i = 0; i < 117; i++)
            {
                MY_LIST[i.ToString()] = new JsonData();
                // As in SaveMyBag, the array is padded to 26 placeholders first so the indexer
                // below can replace each position.
                MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
                for (int a = 0; a < 26; a++)
                {
                    MY_LIST[i.ToString()].Add(a);
                }
                MY_LIST[i.ToString()][0] = CurrentDataHub.Instance.scavBag[i].modelID;
                MY_LIST[i.ToString()][1] = CurrentDataHub.Instance.scavBag[i].nowStack;
                MY_LIST[i.ToString()][2] = CurrentDataHub.Instance.scavBag[i].nowDurability;
                MY_LIST[i.ToString()][3] = CurrentDataHub.Instance.scavBag[i].nowAmmoType;
                MY_LIST[i.ToString()][4] = CurrentDataHub.Instance.scavBag[i].nowAmmoCount;
                MY_LIST[i.ToString()][5] = CurrentDataHub.Instance.scavBag[i].nowShotMode;
                // The bool is stored as 1 or 0, matching the encoding used for myBag.
                MY_LIST[i.ToString()][6] = CurrentDataHub.Instance.scavBag[i].isRotate ? 1 : 0;

                MY_LIST[i.ToString()][7] = CurrentDataHub.Instance.scavBag[i].partsA;
                MY_LIST[i.ToString()][8] = CurrentDataHub.Instance.scavBag[i].partsB;
                MY_LIST[i.ToString()][9] = CurrentDataHub.Instance.scavBag[i].partsC;
                MY_LIST[i.ToString()][10] = CurrentDataHub.Instance.scavBag[i].partsD;
                MY_LIST[i.ToString()][11] = CurrentDataHub.Instance.scavBag[i].partsE;
                MY_LIST[i.ToString()][12] = CurrentDataHub.Instance.scavBag[i].partsF;
                MY_LIST[i.ToString()][13] = CurrentDataHub.Instance.scavBag[i].partsG;


                // Index 14 is again left for the inner-bag array, which is built after the skin
                // fields.
                MY_LIST[i.ToString()][15] = CurrentDataHub.Instance.scavBag[i].downAmmoType;
                MY_LIST[i.ToString()][16] = CurrentDataHub.Instance.scavBag[i].downAmmoCount;
                MY_LIST[i.ToString()][17] = CurrentDataHub.Instance.scavBag[i].notes;

                MY_LIST[i.ToString()][18] = CurrentDataHub.Instance.scavBag[i].skin;
                MY_LIST[i.ToString()][19] = CurrentDataHub.Instance.scavBag[i].skinA;
                MY_LIST[i.ToString()][20] = CurrentDataHub.Instance.scavBag[i].skinB;
                MY_LIST[i.ToString()][21] = CurrentDataHub.Instance.scavBag[i].skinC;
                MY_LIST[i.ToString()][22] = CurrentDataHub.Instance.scavBag[i].skinD;
                MY_LIST[i.ToString()][23] = CurrentDataHub.Instance.scavBag[i].skinE;
                MY_LIST[i.ToString()][24] = CurrentDataHub.Instance.scavBag[i].skinF;
                MY_LIST[i.ToString()][25] = CurrentDataHub.Instance.scavBag[i].skinG;


                // Index 14 always becomes an array, so an item with an empty exBagDic is written
                // with [] at that position.
                MY_LIST[i.ToString()][14] = new JsonData();
                MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
                //Inner Bag
                if (CurrentDataHub.Instance.scavBag[i].exBagDic.Count > 0)
                {
                    // The inner position m counts from 0 per item, whatever values the dictionary
                    // keys have.
                    int m = 0;
                    foreach (int k in CurrentDataHub.Instance.scavBag[i].exBagDic.Keys)
                    {
                        MY_LIST[i.ToString()][14].Add(m);
                        // This turns the placeholder just added into an empty array before it is
                        // padded to 26 positions.
                        MY_LIST[i.ToString()][14][m].SetJsonType(JsonType.Array);
                        for (int a = 0; a < 26; a++)
                        {
                            MY_LIST[i.ToString()][14][m].Add(a);
                        }
                        MY_LIST[i.ToString()][14][m][0] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].modelID;
                        MY_LIST[i.ToString()][14][m][1] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].nowStack;
                        MY_LIST[i.ToString()][14][m][2] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].nowDurability;
                        MY_LIST[i.ToString()][14][m][3] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].nowAmmoType;
                        MY_LIST[i.ToString()][14][m][4] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].nowAmmoCount;
                        MY_LIST[i.ToString()][14][m][5] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].nowShotMode;
                        MY_LIST[i.ToString()][14][m][6] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].isRotate ? 1 : 0;

                        MY_LIST[i.ToString()][14][m][7] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsA;
                        MY_LIST[i.ToString()][14][m][8] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsB;
                        MY_LIST[i.ToString()][14][m][9] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsC;
                        MY_LIST[i.ToString()][14][m][10] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsD;
                        MY_LIST[i.ToString()][14][m][11] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsE;
                        MY_LIST[i.ToString()][14][m][12] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsF;
                        MY_LIST[i.ToString()][14][m][13] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].partsG;


                        MY_LIST[i.ToString()][14][m][15] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].downAmmoType;
                        MY_LIST[i.ToString()][14][m][16] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].downAmmoCount;
                        MY_LIST[i.ToString()][14][m][17] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].notes;

                        MY_LIST[i.ToString()][14][m][18] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skin;
                        MY_LIST[i.ToString()][14][m][19] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinA;
                        MY_LIST[i.ToString()][14][m][20] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinB;
                        MY_LIST[i.ToString()][14][m][21] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinC;
                        MY_LIST[i.ToString()][14][m][22] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinD;
                        MY_LIST[i.ToString()][14][m][23] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinE;
                        MY_LIST[i.ToString()][14][m][24] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinF;
                        MY_LIST[i.ToString()][14][m][25] = CurrentDataHub.Instance.scavBag[i].exBagDic[k].skinG;
                        // The dictionary key goes to index 14 of the inner entry, because
                        // dictionary order does not preserve keys by position.
                        MY_LIST[i.ToString()][14][m][14] = k;
                        m += 1;
                    }


                }

            }
            // This file sits next to dpDef.txt in the same nowFile folder, so both bags are saved
            // and loaded from one folder.
            string jsonPath = Application.dataPath + nowFile + "/scbg.txt";
            // Opening the writer replaces any existing scbg.txt.
            StreamWriter sw2 = new StreamWriter(jsonPath);
            string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
            if (datastr.Length > 1)
            {
                sw2.WriteLine(datastr);
                sw2.AutoFlush = true;
                sw2.Close();
                sw2.Dispose();
            }
        }
        else
        {
            // Only a debug entry is produced on this path, and scbg.txt is left as it was.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.scbg' is Null!");

        }
    }
    /// <summary>
    /// Writes the all-zero scbg.txt layout for 117 slots, with an empty array at index 14 and an
    /// empty string at index 17, then reloads it into scavBagDataSource_JD.
    /// </summary>
    private void ResetScavBag()
    {
        JsonData MY_LIST = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            MY_LIST[i.ToString()] = new JsonData();
            MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
            for (int a = 0; a < 14; a++)
            {
                MY_LIST[i.ToString()].Add(a);
                MY_LIST[i.ToString()][a] = 0;
            }
            // The placeholder added here becomes the empty inner-bag array, matching SaveScavBag's
            // output for an item without an inner bag.
            MY_LIST[i.ToString()].Add(14);
            MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
            MY_LIST[i.ToString()].Add(15);
            MY_LIST[i.ToString()][15] = 0;
            MY_LIST[i.ToString()].Add(16);
            MY_LIST[i.ToString()][16] = 0;
            MY_LIST[i.ToString()].Add(17);
            MY_LIST[i.ToString()][17] = "";
            MY_LIST[i.ToString()].Add(18);
            MY_LIST[i.ToString()].Add(19);
            MY_LIST[i.ToString()].Add(20);
            MY_LIST[i.ToString()].Add(21);
            MY_LIST[i.ToString()].Add(22);
            MY_LIST[i.ToString()].Add(23);
            MY_LIST[i.ToString()].Add(24);
            MY_LIST[i.ToString()].Add(25);
            MY_LIST[i.ToString()][18] = 0;
            MY_LIST[i.ToString()][19] = 0;
            MY_LIST[i.ToString()][20] = 0;
            MY_LIST[i.ToString()][21] = 0;
            MY_LIST[i.ToString()][22] = 0;
            MY_LIST[i.ToString()][23] = 0;
            MY_LIST[i.ToString()][24] = 0;
            MY_LIST[i.ToString()][25] = 0;
        }
        string jsonPath = Application.dataPath + nowFile + "/scbg.txt";
        StreamWriter sw2 = new StreamWriter(jsonPath);
        string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
        sw2.WriteLine(datastr);
        sw2.AutoFlush = true;
        sw2.Close();
        sw2.Dispose();
        // Parsing the written text keeps scavBagDataSource_JD in step with the file, just as
        // LoadScavBag would.
        StreamReader sr = new StreamReader(jsonPath);
        string jsonstr = sr.ReadToEnd();
        sr.Close();
        scavBagDataSource_JD = JsonMapper.ToObject(jsonstr);
    }
    /// <summary>
    /// Writes the empty scbg.txt layout only to the folder chosen by GetSomeFileString(ps) and does
    /// not reload scavBagDataSource_JD.
    /// </summary>
    private void ResetScavBagByFile(int ps)
    {
        JsonData MY_LIST = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            MY_LIST[i.ToString()] = new JsonData();
            MY_LIST[i.ToString()].SetJsonType(JsonType.Array);
            for (int a = 0; a < 14; a++)
            {
                MY_LIST[i.ToString()].Add(a);
                MY_LIST[i.ToString()][a] = 0;
            }
            MY_LIST[i.ToString()].Add(14);
            MY_LIST[i.ToString()][14].SetJsonType(JsonType.Array);
            MY_LIST[i.ToString()].Add(15);
            MY_LIST[i.ToString()][15] = 0;
            MY_LIST[i.ToString()].Add(16);
            MY_LIST[i.ToString()][16] = 0;
            MY_LIST[i.ToString()].Add(17);
            MY_LIST[i.ToString()][17] = "";
            MY_LIST[i.ToString()].Add(18);
            MY_LIST[i.ToString()].Add(19);
            MY_LIST[i.ToString()].Add(20);
            MY_LIST[i.ToString()].Add(21);
            MY_LIST[i.ToString()].Add(22);
            MY_LIST[i.ToString()].Add(23);
            MY_LIST[i.ToString()].Add(24);
            MY_LIST[i.ToString()].Add(25);
            MY_LIST[i.ToString()][18] = 0;
            MY_LIST[i.ToString()][19] = 0;
            MY_LIST[i.ToString()][20] = 0;
            MY_LIST[i.ToString()][21] = 0;
            MY_LIST[i.ToString()][22] = 0;
            MY_LIST[i.ToString()][23] = 0;
            MY_LIST[i.ToString()][24] = 0;
            MY_LIST[i.ToString()][25] = 0;
        }
        // Because the folder comes from ps, calling this does not affect the nowFile folder unless
        // both strings are the same.
        string jsonPath = Application.dataPath + GetSomeFileString(ps) + "/scbg.txt";
        StreamWriter sw2 = new StreamWriter(jsonPath);
        string datastr = LitJson.JsonMapper.ToJson(MY_LIST);
        sw2.WriteLine(datastr);

        sw2.AutoFlush = true;
        sw2.Close();
        sw2.Dispose();
    }
    /// <summary>
    /// Parses scbg.txt from the nowFile folder into scavBagDataSource_JD. The file must already
    /// exist, or StreamReader throws.
    /// </summary>
    private void LoadScavBag()
    {
        string jsonPath = Application.dataPath + nowFile + "/scbg.txt";
        StreamReader sr = new StreamReader(jsonPath);
        string jsonstr = sr.ReadToEnd();
        sr.Close();
        scavBagDataSource_JD = JsonMapper.ToObject(jsonstr);
    }
}
