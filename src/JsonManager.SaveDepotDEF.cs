/*
 * Writes three storage bags to disk as JSON text, one file per bag, all in the same layout. Each
 * save method reads 117 slots from a bag held by CurrentDataHub.Instance. It turns every slot into
 * a 26-element JSON array and puts that slot's extra items, as a nested array, at position 14. The
 * result is written to a path built from Application.dataPath and the class member nowFile. Apart
 * from nowFile and the hub, the methods share no state, so they can run in any order and each
 * touches only its own file. A null bag is logged instead of saved.
 */
using UnityEngine;
using LitJson;
using System.IO;

public partial class JsonManager : ManagerBase<JsonManager>
{

    /// <summary>
    /// Builds the whole JSON tree in memory before opening the file, so an exception while reading
    /// a slot happens before dpD.txt is opened and leaves it as it was.
    /// </summary>
    public void SaveDepotD()
    {
        // Only the bag reference is tested here; every entry and every entry's exBagDic is read
        // directly below, so the caller must supply non-null ones.
        if (CurrentDataHub.Instance.depotD_Bag != null)
        {
            // The root turns into a JSON object on its first string-keyed use, so slots are saved
            // under the keys "0" to "116" rather than as array positions.
            JsonData data = new JsonData();
            // The bound is fixed, so all 117 slots are written whether empty or not, and the bag
            // must supply entries 0 to 116; any entries past 116 are not saved.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                // A fresh JsonData has no type until it is used, so it is set to an array here
                // before elements are appended.
                data[i.ToString()].SetJsonType(JsonType.Array);
                // Appending 26 placeholder ints (0 to 25) gives the array its final length first,
                // because positions in a LitJson array can only be assigned by index once they
                // exist.
                for (int j = 0; j < 26; j++)
                {
                    data[i.ToString()].Add(j);
                }

                // Positions 0 to 13 and 15 to 25 form a fixed field layout that any reader of
                // dpD.txt has to match, while position 14 is kept for the nested items.
                data[i.ToString()][0] = CurrentDataHub.Instance.depotD_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotD_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotD_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotD_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotD_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotD_Bag[i].nowShotMode;
                // isRotate is stored as the number 1 or 0, not as a JSON boolean, so a true flag
                // appears in the file as 1.
                data[i.ToString()][6] = CurrentDataHub.Instance.depotD_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotD_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotD_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotD_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotD_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotD_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotD_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotD_Bag[i].partsG;
                // The numbering skips from 13 to 15 because position 14 is filled with the nested
                // array further down.
                data[i.ToString()][15] = CurrentDataHub.Instance.depotD_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotD_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotD_Bag[i].notes;

                // Positions 18 to 25 hold skin and then skinA to skinG, the same A to G order the
                // parts use at positions 7 to 13.
                data[i.ToString()][18] = CurrentDataHub.Instance.depotD_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotD_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotD_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotD_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotD_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotD_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotD_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotD_Bag[i].skinG;

                // Replacing the placeholder value 14 with a new array means a slot with no nested
                // items still stores [] at position 14, never a number, so position 14 is an array
                // in every saved slot.
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                // With an empty dictionary the loop is skipped and position 14 stays the empty
                // array created just above.
                if (CurrentDataHub.Instance.depotD_Bag[i].exBagDic.Count > 0)
                {
                    // count is the dense position in the nested array, and key is the dictionary key.
                    // They differ whenever the keys are not 0, 1, 2, and so on. For example, keys
                    // 3 and 7 are saved at positions 0 and 1.
                    int count = 0;
                    // Nested items are written in the order the dictionary enumerates its keys,
                    // and that order becomes their array order in the file.
                    foreach (int key in CurrentDataHub.Instance.depotD_Bag[i].exBagDic.Keys)
                    {
                        // Add(count) appends a placeholder, which is then turned into an array. This
                        // is the same fill-then-overwrite pattern the outer slot uses. It only
                        // works because count always equals the current length of the nested array.
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        // Each nested item gets the same 26 placeholders as a top-level slot, so
                        // the same position layout applies at both levels.
                        for (int j = 0; j < 26; j++)
                        {
                            data[i.ToString()][14][count].Add(j);
                        }

                        // Fields go to the same positions as in the outer slot, except that
                        // position 14 receives the key rather than a further nested list, so
                        // nested items carry no nested items of their own in this file.
                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].notes;

                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[key].skinG;

                        // Inside a nested item, position 14 is the int key from exBagDic. A loader
                        // needs it to put the item back under its original key, since count only
                        // records the order.
                        data[i.ToString()][14][count][14] = key;
                        // count is raised only after the item is complete, so it equals the nested
                        // array's length at the next Add; after keys 3 and 7, count is 2 and the
                        // array holds two items.
                        count++;
                    }
                }
            }
            // The parts are joined by plain concatenation, so any separator between
            // Application.dataPath and nowFile has to come from nowFile itself. A StreamWriter
            // opened with only a path replaces the existing contents of dpD.txt.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpD.txt");
            // JsonMapper.ToJson writes the tree as one line of text, each slot appearing as
            // "n":[...] with its nested array inside.
            string dataAsJsonString = JsonMapper.ToJson(data);
            if (dataAsJsonString.Length > 1)
            {
                // WriteLine puts a line break after the JSON text, so the file ends with a
                // newline.
                sw.WriteLine(dataAsJsonString);
                sw.AutoFlush = true;
                // Close flushes any buffered text to the file before releasing it, so the saved
                // data is complete once this line returns.
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // In the null case dpD.txt is never opened, so whatever an earlier save wrote there
            // stays in place.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotD_Bag' is Null!");
        }
    }


    /// <summary>
    /// Follows the same steps and layout as SaveDepotD but reads depotE_Bag and writes dpE.txt; a
    /// change to the slot layout has to be made in all three methods for the files to keep one
    /// format.
    /// </summary>
    public void SaveDepotE()
    {
        if (CurrentDataHub.Instance.depotE_Bag != null)
        {
            JsonData data = new JsonData();
            // As for bag D, exactly 117 slots are saved under the string keys "0" to "116", so
            // depotE_Bag must supply entries 0 to 116.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                data[i.ToString()].SetJsonType(JsonType.Array);
                for (int j = 0; j < 26; j++)
                {
                    // The 26 placeholders set the array length; each is overwritten below, so none
                    // of these values reaches the file.
                    data[i.ToString()].Add(j);
                }

                data[i.ToString()][0] = CurrentDataHub.Instance.depotE_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotE_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotE_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotE_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotE_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotE_Bag[i].nowShotMode;
                // The flag is turned into 1 or 0 here too, so all three files encode it the same
                // way.
                data[i.ToString()][6] = CurrentDataHub.Instance.depotE_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotE_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotE_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotE_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotE_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotE_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotE_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotE_Bag[i].partsG;
                data[i.ToString()][15] = CurrentDataHub.Instance.depotE_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotE_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotE_Bag[i].notes;

                data[i.ToString()][18] = CurrentDataHub.Instance.depotE_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotE_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotE_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotE_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotE_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotE_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotE_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotE_Bag[i].skinG;

                // Positions are fixed by index, so setting 14 after 15 to 25 does not change where
                // anything lands in the output.
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                // An empty dictionary leaves position 14 as [], which matches how bag D stores a
                // slot without nested items.
                if (CurrentDataHub.Instance.depotE_Bag[i].exBagDic.Count > 0)
                {
                    // count is the position in the file and key is the original dictionary key.
                    int count = 0;
                    foreach (int key in CurrentDataHub.Instance.depotE_Bag[i].exBagDic.Keys)
                    {
                        // The element appended here takes position count, which is why count must
                        // stay equal to the nested array's current length.
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            data[i.ToString()][14][count].Add(j);
                        }

                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].notes;

                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[key].skinG;

                        // Example: if a slot's dictionary yields keys 5 and then 2, position 14
                        // holds two arrays, the first with 5 at its position 14 and the second
                        // with 2.
                        data[i.ToString()][14][count][14] = key;
                        count++;
                    }
                }
            }
            // dpE.txt sits in the same folder as dpD.txt and dpF.txt, since all three paths share
            // the same prefix.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpE.txt");
            string dataAsJsonString = JsonMapper.ToJson(data);
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Only bag E is reported here; the other two bags are saved or logged by their own
            // methods.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotE_Bag' is Null!");
        }
    }
    /// <summary>
    /// Same process again for depotF_Bag, writing dpF.txt; it does not depend on SaveDepotD or
    /// SaveDepotE having run.
    /// </summary>
    public void SaveDepotF()
    {
        if (CurrentDataHub.Instance.depotF_Bag != null)
        {
            JsonData data = new JsonData();
            // Slot keys run from "0" to "116", so depotF_Bag must supply entries 0 to 116, and any
            // later entries are not saved.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                data[i.ToString()].SetJsonType(JsonType.Array);
                for (int j = 0; j < 26; j++)
                {
                    data[i.ToString()].Add(j);
                }

                // Positions 0 to 13 and 15 to 25 use the same field order as in dpD.txt and
                // dpE.txt, so one reader layout fits all three files.
                data[i.ToString()][0] = CurrentDataHub.Instance.depotF_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotF_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotF_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotF_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotF_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotF_Bag[i].nowShotMode;
                data[i.ToString()][6] = CurrentDataHub.Instance.depotF_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotF_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotF_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotF_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotF_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotF_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotF_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotF_Bag[i].partsG;
                data[i.ToString()][15] = CurrentDataHub.Instance.depotF_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotF_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotF_Bag[i].notes;

                data[i.ToString()][18] = CurrentDataHub.Instance.depotF_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotF_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotF_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotF_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotF_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotF_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotF_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotF_Bag[i].skinG;

                // Position 14 always ends up as an array, empty when the slot has no nested items.
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                if (CurrentDataHub.Instance.depotF_Bag[i].exBagDic.Count > 0)
                {
                    // count counts the nested items written so far, while key is the key they were
                    // stored under.
                    int count = 0;
                    // The loop reads every key once, so each nested item appears exactly once in
                    // the file in enumeration order.
                    foreach (int key in CurrentDataHub.Instance.depotF_Bag[i].exBagDic.Keys)
                    {
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            // These placeholders give the nested item 26 positions before its
                            // fields are assigned by index.
                            data[i.ToString()][14][count].Add(j);
                        }

                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].notes;

                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[key].skinG;

                        // Storing the key inside the item keeps the mapping back to the dictionary
                        // even when keys are sparse or enumerated out of numeric order.
                        data[i.ToString()][14][count][14] = key;
                        // After this increment count matches the nested array's length, ready for
                        // the next Add.
                        count++;
                    }
                }
            }
            // The path is built as for dpD.txt, so nowFile again supplies the folder between
            // Application.dataPath and the file name.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpF.txt");
            string dataAsJsonString = JsonMapper.ToJson(data);
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Logged with the same level, 1, as the other two bags, and nothing is written to
            // dpF.txt in this case.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotF_Bag' is Null!");
        }
    }

}
