/*
 * Serialises three depot bags held by the CurrentDataHub singleton (depotG_Bag, depotH_Bag and
 * depotI_Bag) into LitJson trees and writes each one to its own text file, dpG.txt, dpH.txt or
 * dpI.txt, under Application.dataPath joined with the class's nowFile field. The three methods
 * follow one shape. Each checks its bag for null, then builds a JSON object keyed "0" to "116"
 * whose values are 26-element arrays of item fields. Each item's exBagDic entries are nested as
 * further 26-element arrays at position 14, and the tree is then serialised and written. The
 * methods only read shared state and don't depend on one another, so any call order works.
 */
using UnityEngine;
using LitJson;
using System.IO;
public partial class JsonManager : ManagerBase<JsonManager>
{
    /// <summary>
    /// Writes depotG_Bag to dpG.txt. Each slot becomes a 26-element array: 0 modelID, 1 nowStack, 2
    /// nowDurability, 3 nowAmmoType, 4 nowAmmoCount, 5 nowShotMode, 6 isRotate as 1 or 0, 7 to 13
    /// partsA to partsG, 14 the array of nested exBagDic items, 15 downAmmoType, 16 downAmmoCount,
    /// 17 notes, 18 skin, 19 to 25 skinA to skinG. Anything that reads the file has to use these
    /// same positions.
    /// </summary>
    public void SaveDepotG()
    {
        // Only the bag itself is checked here. Each of the 117 entries and each entry's exBagDic
        // are dereferenced below without checks, so a null slot or a null exBagDic throws
        // NullReferenceException partway through, before any file is opened.
        if (CurrentDataHub.Instance.depotG_Bag != null)
        {
            // Indexing a fresh JsonData with a string key makes it a JSON object, so the root is
            // written as {"0": [...], "1": [...], ...}, with slot numbers as string keys rather
            // than as an array.
            JsonData data = new JsonData();
            // The slot count is fixed at 117, so the bag must be indexable from 0 to 116, and a
            // shorter bag throws at its first missing index. Every slot is written in full
            // whatever it holds, so the file always contains 117 entries.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                data[i.ToString()].SetJsonType(JsonType.Array);
                // LitJson's integer indexer replaces existing list elements and does not grow the
                // list, so positions 0 to 25 are filled first. Without these 26 entries the
                // assignments below would go out of range. Example: after the loop the array is
                // [0, 1, ..., 25], and each position is then overwritten with a field.
                for (int j = 0; j < 26; j++)
                {
                    data[i.ToString()].Add(j);
                }
                data[i.ToString()][0] = CurrentDataHub.Instance.depotG_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotG_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotG_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotG_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotG_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotG_Bag[i].nowShotMode;
                // The bool is stored as an integer: a rotated item writes 1 and an unrotated one
                // writes 0.
                data[i.ToString()][6] = CurrentDataHub.Instance.depotG_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotG_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotG_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotG_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotG_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotG_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotG_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotG_Bag[i].partsG;
                // Position 14 is skipped in this run of writes and filled below with the nested
                // array. Until then it still holds the fill value 14.
                data[i.ToString()][15] = CurrentDataHub.Instance.depotG_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotG_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotG_Bag[i].notes;
                data[i.ToString()][18] = CurrentDataHub.Instance.depotG_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotG_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotG_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotG_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotG_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotG_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotG_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotG_Bag[i].skinG;
                // Position 14 gets a fresh node typed as an array, so a slot with an empty
                // exBagDic still writes [] there instead of the number 14.
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                // Nested items use the same 26-position layout as the slot that holds them, one
                // array per dictionary entry.
                if (CurrentDataHub.Instance.depotG_Bag[i].exBagDic.Count > 0)
                {
                    // count is the position of the next nested array and has nothing to do with
                    // the dictionary keys, so nested entries are packed densely from 0. Example:
                    // keys 7 and 2, enumerated in that order, land at positions 0 and 1.
                    int count = 0;
                    // Nested entries follow the dictionary's enumeration order, not key order, so
                    // an item is matched to its key by the value stored in it, not by its position
                    // in the array.
                    foreach (int key in CurrentDataHub.Instance.depotG_Bag[i].exBagDic.Keys)
                    {
                        // Appending count grows the nested list by one element. The next line
                        // turns that new element into an empty array, so the number itself is
                        // never written.
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        // As at the top level, 26 fill values are appended so that the indexed
                        // writes below land on positions that already exist.
                        for (int j = 0; j < 26; j++)
                        {
                            data[i.ToString()][14][count].Add(j);
                        }
                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].notes;
                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotG_Bag[i].exBagDic[key].skinG;
                        // In a nested entry, index 14 holds the exBagDic key instead of a further
                        // array. Nesting therefore goes only one level deep. Example: key 3 in
                        // slot 10 gives data["10"][14][n][14] == 3.
                        data[i.ToString()][14][count][14] = key;
                        // Advancing count after each key makes the next Add and the next indexer
                        // point at the same newly appended element.
                        count++;
                    }
                }
            }
            // The output path is Application.dataPath, then nowFile, then "/dpG.txt". The
            // resulting directory must already exist, because StreamWriter does not create
            // folders. Opening the writer this way starts the file from empty and replaces any
            // earlier contents.
            var sw = new StreamWriter(Application.dataPath + nowFile + "/dpG.txt");
            // ToJson serialises the whole tree in one call, so the full depot is held in memory as
            // a single string before anything reaches disk.
            var dataAsJsonString = JsonMapper.ToJson(data);
            // The text is written only when it is longer than one character, and WriteLine puts
            // the whole JSON on one line followed by a newline.
            if (dataAsJsonString.Length > 1)
            {
                sw.WriteLine(dataAsJsonString);
                sw.AutoFlush = true;
                // Close flushes the buffered text to disk and releases the file handle, so a later
                // save to the same path can open it again.
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // A null bag is reported at level 1 through DebugController. No writer is created on
            // this branch, so an existing dpG.txt is left as it was.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotG_Bag' is Null!");
        }
    }
    /// <summary>
    /// Writes depotH_Bag to dpH.txt with exactly the layout of SaveDepotG. A change to any field
    /// position has to be made in all three methods, or the three files would no longer share one
    /// format.
    /// </summary>
    public void SaveDepotH()
    {
        // As for depot G, only the bag reference is checked, not its individual slots or their
        // exBagDic dictionaries.
        if (CurrentDataHub.Instance.depotH_Bag != null)
        {
            JsonData data = new JsonData();
            // The same fixed count of 117 slots applies, so depotH_Bag needs at least that many
            // entries.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                data[i.ToString()].SetJsonType(JsonType.Array);
                // The 26 fill values make positions 0 to 25 exist before the indexed writes that
                // follow.
                for (int j = 0; j < 26; j++)
                {
                    data[i.ToString()].Add(j);
                }
                // For slot 3, these writes fill data["3"][0] through data["3"][25], all but
                // position 14, which receives the nested array below.
                data[i.ToString()][0] = CurrentDataHub.Instance.depotH_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotH_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotH_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotH_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotH_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotH_Bag[i].nowShotMode;
                data[i.ToString()][6] = CurrentDataHub.Instance.depotH_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotH_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotH_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotH_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotH_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotH_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotH_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotH_Bag[i].partsG;
                data[i.ToString()][15] = CurrentDataHub.Instance.depotH_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotH_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotH_Bag[i].notes;
                data[i.ToString()][18] = CurrentDataHub.Instance.depotH_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotH_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotH_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotH_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotH_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotH_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotH_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotH_Bag[i].skinG;
                // Replacing position 14 with an empty array means a slot with no nested items
                // writes [] there.
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                if (CurrentDataHub.Instance.depotH_Bag[i].exBagDic.Count > 0)
                {
                    int count = 0;
                    // Example: a slot holding nested items with keys 5 and 9 gives data[...][14] a
                    // length of 2, and each element is a 26-element array carrying its own key.
                    foreach (int key in CurrentDataHub.Instance.depotH_Bag[i].exBagDic.Keys)
                    {
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        // Each nested array is padded to 26 entries before its fields are written,
                        // as at the top level.
                        for (int j = 0; j < 26; j++)
                        {
                            data[i.ToString()][14][count].Add(j);
                        }
                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].notes;
                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotH_Bag[i].exBagDic[key].skinG;
                        data[i.ToString()][14][count][14] = key;
                        count++;
                    }
                }
            }
            // dpH.txt sits in the same folder as dpG.txt, and opening the writer replaces its
            // previous contents in the same way.
            var sw = new StreamWriter(Application.dataPath + nowFile + "/dpH.txt");
            var dataAsJsonString = JsonMapper.ToJson(data);
            // The write and close happen only when the JSON text is longer than one character.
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
            // A null depotH_Bag is logged at level 1, and nothing is written for this depot.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotH_Bag' is Null!");
        }
    }
    /// <summary>
    /// Writes depotI_Bag to dpI.txt with the same 26-position slot layout, 117-slot count and
    /// nesting at position 14 as the other two methods.
    /// </summary>
    public void SaveDepotI()
    {
        // Slots and their exBagDic dictionaries are used below without null checks, as in the
        // other depots.
        if (CurrentDataHub.Instance.depotI_Bag != null)
        {
            JsonData data = new JsonData();
            // depotI_Bag must be indexable from 0 to 116, or this loop throws before the file is
            // opened.
            for (int i = 0; i < 117; i++)
            {
                data[i.ToString()] = new JsonData();
                data[i.ToString()].SetJsonType(JsonType.Array);
                for (int j = 0; j < 26; j++)
                {
                    // Fill values make positions 0 to 25 exist, so the assignments below replace
                    // elements rather than indexing past the end.
                    data[i.ToString()].Add(j);
                }
                data[i.ToString()][0] = CurrentDataHub.Instance.depotI_Bag[i].modelID;
                data[i.ToString()][1] = CurrentDataHub.Instance.depotI_Bag[i].nowStack;
                data[i.ToString()][2] = CurrentDataHub.Instance.depotI_Bag[i].nowDurability;
                data[i.ToString()][3] = CurrentDataHub.Instance.depotI_Bag[i].nowAmmoType;
                data[i.ToString()][4] = CurrentDataHub.Instance.depotI_Bag[i].nowAmmoCount;
                data[i.ToString()][5] = CurrentDataHub.Instance.depotI_Bag[i].nowShotMode;
                data[i.ToString()][6] = CurrentDataHub.Instance.depotI_Bag[i].isRotate ? 1 : 0;
                data[i.ToString()][7] = CurrentDataHub.Instance.depotI_Bag[i].partsA;
                data[i.ToString()][8] = CurrentDataHub.Instance.depotI_Bag[i].partsB;
                data[i.ToString()][9] = CurrentDataHub.Instance.depotI_Bag[i].partsC;
                data[i.ToString()][10] = CurrentDataHub.Instance.depotI_Bag[i].partsD;
                data[i.ToString()][11] = CurrentDataHub.Instance.depotI_Bag[i].partsE;
                data[i.ToString()][12] = CurrentDataHub.Instance.depotI_Bag[i].partsF;
                data[i.ToString()][13] = CurrentDataHub.Instance.depotI_Bag[i].partsG;
                data[i.ToString()][15] = CurrentDataHub.Instance.depotI_Bag[i].downAmmoType;
                data[i.ToString()][16] = CurrentDataHub.Instance.depotI_Bag[i].downAmmoCount;
                data[i.ToString()][17] = CurrentDataHub.Instance.depotI_Bag[i].notes;
                data[i.ToString()][18] = CurrentDataHub.Instance.depotI_Bag[i].skin;
                data[i.ToString()][19] = CurrentDataHub.Instance.depotI_Bag[i].skinA;
                data[i.ToString()][20] = CurrentDataHub.Instance.depotI_Bag[i].skinB;
                data[i.ToString()][21] = CurrentDataHub.Instance.depotI_Bag[i].skinC;
                data[i.ToString()][22] = CurrentDataHub.Instance.depotI_Bag[i].skinD;
                data[i.ToString()][23] = CurrentDataHub.Instance.depotI_Bag[i].skinE;
                data[i.ToString()][24] = CurrentDataHub.Instance.depotI_Bag[i].skinF;
                data[i.ToString()][25] = CurrentDataHub.Instance.depotI_Bag[i].skinG;
                data[i.ToString()][14] = new JsonData();
                data[i.ToString()][14].SetJsonType(JsonType.Array);
                // Slots with no nested items skip this block and keep the empty array set just
                // above.
                if (CurrentDataHub.Instance.depotI_Bag[i].exBagDic.Count > 0)
                {
                    int count = 0;
                    // Nested arrays are written in dictionary enumeration order, with count giving
                    // each one its position from 0 upward.
                    foreach (int key in CurrentDataHub.Instance.depotI_Bag[i].exBagDic.Keys)
                    {
                        data[i.ToString()][14].Add(count);
                        data[i.ToString()][14][count].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            data[i.ToString()][14][count].Add(j);
                        }
                        data[i.ToString()][14][count][0] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].modelID;
                        data[i.ToString()][14][count][1] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].nowStack;
                        data[i.ToString()][14][count][2] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].nowDurability;
                        data[i.ToString()][14][count][3] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].nowAmmoType;
                        data[i.ToString()][14][count][4] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].nowAmmoCount;
                        data[i.ToString()][14][count][5] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].nowShotMode;
                        data[i.ToString()][14][count][6] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].isRotate ? 1 : 0;
                        data[i.ToString()][14][count][7] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsA;
                        data[i.ToString()][14][count][8] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsB;
                        data[i.ToString()][14][count][9] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsC;
                        data[i.ToString()][14][count][10] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsD;
                        data[i.ToString()][14][count][11] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsE;
                        data[i.ToString()][14][count][12] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsF;
                        data[i.ToString()][14][count][13] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].partsG;
                        data[i.ToString()][14][count][15] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].downAmmoType;
                        data[i.ToString()][14][count][16] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].downAmmoCount;
                        data[i.ToString()][14][count][17] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].notes;
                        data[i.ToString()][14][count][18] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skin;
                        data[i.ToString()][14][count][19] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinA;
                        data[i.ToString()][14][count][20] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinB;
                        data[i.ToString()][14][count][21] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinC;
                        data[i.ToString()][14][count][22] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinD;
                        data[i.ToString()][14][count][23] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinE;
                        data[i.ToString()][14][count][24] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinF;
                        data[i.ToString()][14][count][25] = CurrentDataHub.Instance.depotI_Bag[i].exBagDic[key].skinG;
                        data[i.ToString()][14][count][14] = key;
                        count++;
                    }
                }
            }
            // The path is built as for the other depots, here ending in "/dpI.txt", and opening
            // the writer empties any existing file.
            var sw = new StreamWriter(Application.dataPath + nowFile + "/dpI.txt");
            var dataAsJsonString = JsonMapper.ToJson(data);
            // The JSON is written as one line only when its text is longer than one character.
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
            // A null depotI_Bag is logged at level 1 through DebugController, and dpI.txt is not
            // touched.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotI_Bag' is Null!");
        }
    }
}
