using UnityEngine;
using LitJson;
using System.IO;

public partial class JsonManager : ManagerBase<JsonManager>
{

    /// <summary>
    /// Writes depot D as one JSON object whose keys are the slot numbers "0" to "116". Each key
    /// maps to a 26-element array, and depotD_Bag must hold at least 117 entries. SaveDepotE and
    /// SaveDepotF write the same layout to their own files, so a field moved to a new position here
    /// must move in all three.
    /// </summary>
    public void SaveDepotD()
    {
        if (CurrentDataHub.Instance.depotD_Bag != null)
        {
            JsonData loadDepotD = new JsonData();
            // The slot count is fixed at 117, whatever depotD_Bag actually holds. Changing it
            // changes how many keys the saved file contains.
            for (int i = 0; i < 117; i++)
            {
                loadDepotD[i.ToString()] = new JsonData();
                // LitJson indexes by position only on arrays. Setting the type here makes the
                // numeric indexers below address array elements rather than object keys.
                loadDepotD[i.ToString()].SetJsonType(JsonType.Array);
                // The array is first filled with 26 placeholder ints, because LitJson's positional
                // setter only replaces existing elements. Without this, writing [0] to [25] would
                // fail. For example, Add(0) to Add(25) gives 26 slots, and each one is overwritten
                // below.
                for (int j = 0; j < 26; j++)
                {
                    loadDepotD[i.ToString()].Add(j);
                }

                loadDepotD[i.ToString()][0] = CurrentDataHub.Instance.depotD_Bag[i].modelID;
                loadDepotD[i.ToString()][1] = CurrentDataHub.Instance.depotD_Bag[i].nowStack;
                loadDepotD[i.ToString()][2] = CurrentDataHub.Instance.depotD_Bag[i].nowDurability;
                loadDepotD[i.ToString()][3] = CurrentDataHub.Instance.depotD_Bag[i].nowAmmoType;
                loadDepotD[i.ToString()][4] = CurrentDataHub.Instance.depotD_Bag[i].nowAmmoCount;
                loadDepotD[i.ToString()][5] = CurrentDataHub.Instance.depotD_Bag[i].nowShotMode;
                // JSON gets a number here, not a bool: true is stored as 1 and false as 0. A
                // reader must compare against 1.
                loadDepotD[i.ToString()][6] = CurrentDataHub.Instance.depotD_Bag[i].isRotate ? 1 : 0;
                loadDepotD[i.ToString()][7] = CurrentDataHub.Instance.depotD_Bag[i].partsA;
                loadDepotD[i.ToString()][8] = CurrentDataHub.Instance.depotD_Bag[i].partsB;
                loadDepotD[i.ToString()][9] = CurrentDataHub.Instance.depotD_Bag[i].partsC;
                loadDepotD[i.ToString()][10] = CurrentDataHub.Instance.depotD_Bag[i].partsD;
                loadDepotD[i.ToString()][11] = CurrentDataHub.Instance.depotD_Bag[i].partsE;
                loadDepotD[i.ToString()][12] = CurrentDataHub.Instance.depotD_Bag[i].partsF;
                loadDepotD[i.ToString()][13] = CurrentDataHub.Instance.depotD_Bag[i].partsG;
                // Position 14 is skipped on purpose. It is reserved for the nested-items array
                // built after the skins.
                loadDepotD[i.ToString()][15] = CurrentDataHub.Instance.depotD_Bag[i].downAmmoType;
                loadDepotD[i.ToString()][16] = CurrentDataHub.Instance.depotD_Bag[i].downAmmoCount;
                loadDepotD[i.ToString()][17] = CurrentDataHub.Instance.depotD_Bag[i].notes;

                loadDepotD[i.ToString()][18] = CurrentDataHub.Instance.depotD_Bag[i].skin;
                loadDepotD[i.ToString()][19] = CurrentDataHub.Instance.depotD_Bag[i].skinA;
                loadDepotD[i.ToString()][20] = CurrentDataHub.Instance.depotD_Bag[i].skinB;
                loadDepotD[i.ToString()][21] = CurrentDataHub.Instance.depotD_Bag[i].skinC;
                loadDepotD[i.ToString()][22] = CurrentDataHub.Instance.depotD_Bag[i].skinD;
                loadDepotD[i.ToString()][23] = CurrentDataHub.Instance.depotD_Bag[i].skinE;
                loadDepotD[i.ToString()][24] = CurrentDataHub.Instance.depotD_Bag[i].skinF;
                loadDepotD[i.ToString()][25] = CurrentDataHub.Instance.depotD_Bag[i].skinG;

                // This replaces the placeholder int at position 14 with an array of nested items.
                // It is always written, even when exBagDic is empty, so every slot has the same
                // 26-element shape and position 14 is never a bare number.
                loadDepotD[i.ToString()][14] = new JsonData();
                loadDepotD[i.ToString()][14].SetJsonType(JsonType.Array);
                // With an empty exBagDic, position 14 stays an empty array.
                if (CurrentDataHub.Instance.depotD_Bag[i].exBagDic.Count > 0)
                {
                    // z is the dense position in the nested array, and x is the dictionary key.
                    // They differ whenever the keys are not 0, 1, 2, and so on. For example, keys
                    // 3 and 7 are saved at positions 0 and 1.
                    int z = 0;
                    // Nested items come out in the dictionary's enumeration order, so the order in
                    // the file follows that order rather than key order.
                    foreach (int x in CurrentDataHub.Instance.depotD_Bag[i].exBagDic.Keys)
                    {
                        // Add(z) appends a placeholder, which is then turned into an array. This
                        // is the same fill-then-overwrite pattern the outer slot uses. It only
                        // works because z always equals the current length of the nested array.
                        loadDepotD[i.ToString()][14].Add(z);
                        loadDepotD[i.ToString()][14][z].SetJsonType(JsonType.Array);
                        // Nested items use the same 26-position layout as a top-level slot. A
                        // reader can therefore decode both with one routine, apart from position
                        // 14.
                        for (int j = 0; j < 26; j++)
                        {
                            loadDepotD[i.ToString()][14][z].Add(j);
                        }

                        loadDepotD[i.ToString()][14][z][0] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].modelID;
                        loadDepotD[i.ToString()][14][z][1] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].nowStack;
                        loadDepotD[i.ToString()][14][z][2] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].nowDurability;
                        loadDepotD[i.ToString()][14][z][3] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].nowAmmoType;
                        loadDepotD[i.ToString()][14][z][4] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].nowAmmoCount;
                        loadDepotD[i.ToString()][14][z][5] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].nowShotMode;
                        loadDepotD[i.ToString()][14][z][6] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].isRotate ? 1 : 0;
                        loadDepotD[i.ToString()][14][z][7] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsA;
                        loadDepotD[i.ToString()][14][z][8] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsB;
                        loadDepotD[i.ToString()][14][z][9] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsC;
                        loadDepotD[i.ToString()][14][z][10] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsD;
                        loadDepotD[i.ToString()][14][z][11] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsE;
                        loadDepotD[i.ToString()][14][z][12] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsF;
                        loadDepotD[i.ToString()][14][z][13] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].partsG;
                        // Position 14 is skipped here as well, but for nested items it holds the
                        // dictionary key rather than a further array.
                        loadDepotD[i.ToString()][14][z][15] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].downAmmoType;
                        loadDepotD[i.ToString()][14][z][16] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].downAmmoCount;
                        loadDepotD[i.ToString()][14][z][17] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].notes;

                        loadDepotD[i.ToString()][14][z][18] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skin;
                        loadDepotD[i.ToString()][14][z][19] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinA;
                        loadDepotD[i.ToString()][14][z][20] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinB;
                        loadDepotD[i.ToString()][14][z][21] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinC;
                        loadDepotD[i.ToString()][14][z][22] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinD;
                        loadDepotD[i.ToString()][14][z][23] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinE;
                        loadDepotD[i.ToString()][14][z][24] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinF;
                        loadDepotD[i.ToString()][14][z][25] = CurrentDataHub.Instance.depotD_Bag[i].exBagDic[x].skinG;

                        // Inside a nested item, position 14 is the int key from exBagDic. A loader
                        // needs it to put the item back under its original key, since z only
                        // records the order.
                        loadDepotD[i.ToString()][14][z][14] = x;
                        z++;
                    }
                }
            }
            // The path is Application.dataPath followed by nowFile and then "/dpD.txt". This makes
            // nowFile a subpath that must begin with a separator, or the file lands beside the
            // data folder. Opening the writer creates or truncates the file right away, before
            // content is checked.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpD.txt");
            string content = JsonMapper.ToJson(loadDepotD);
            // ToJson of the built object always has more than one character, because it holds 117
            // keys. In practice this branch always runs.
            if (content.Length > 1)
            {
                // The whole depot is written as a single line of JSON, followed by a newline.
                sw.WriteLine(content);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // No file is written when the depot is null. Any earlier dpD.txt is left as it was.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotD_Bag' is Null!");
        }
    }


    /// <summary>
    /// Writes depot E to dpE.txt, using the same 117-slot, 26-position layout as SaveDepotD.
    /// </summary>
    public void SaveDepotE()
    {
        if (CurrentDataHub.Instance.depotE_Bag != null)
        {
            JsonData loadDepotE = new JsonData();
            // This uses the same fixed 117-slot count as depot D, and depotE_Bag must hold at
            // least that many entries.
            for (int i = 0; i < 117; i++)
            {
                loadDepotE[i.ToString()] = new JsonData();
                loadDepotE[i.ToString()].SetJsonType(JsonType.Array);
                // These 26 placeholders let positional assignment work on the LitJson array.
                for (int j = 0; j < 26; j++)
                {
                    loadDepotE[i.ToString()].Add(j);
                }

                loadDepotE[i.ToString()][0] = CurrentDataHub.Instance.depotE_Bag[i].modelID;
                loadDepotE[i.ToString()][1] = CurrentDataHub.Instance.depotE_Bag[i].nowStack;
                loadDepotE[i.ToString()][2] = CurrentDataHub.Instance.depotE_Bag[i].nowDurability;
                loadDepotE[i.ToString()][3] = CurrentDataHub.Instance.depotE_Bag[i].nowAmmoType;
                loadDepotE[i.ToString()][4] = CurrentDataHub.Instance.depotE_Bag[i].nowAmmoCount;
                loadDepotE[i.ToString()][5] = CurrentDataHub.Instance.depotE_Bag[i].nowShotMode;
                loadDepotE[i.ToString()][6] = CurrentDataHub.Instance.depotE_Bag[i].isRotate ? 1 : 0;
                loadDepotE[i.ToString()][7] = CurrentDataHub.Instance.depotE_Bag[i].partsA;
                loadDepotE[i.ToString()][8] = CurrentDataHub.Instance.depotE_Bag[i].partsB;
                loadDepotE[i.ToString()][9] = CurrentDataHub.Instance.depotE_Bag[i].partsC;
                loadDepotE[i.ToString()][10] = CurrentDataHub.Instance.depotE_Bag[i].partsD;
                loadDepotE[i.ToString()][11] = CurrentDataHub.Instance.depotE_Bag[i].partsE;
                loadDepotE[i.ToString()][12] = CurrentDataHub.Instance.depotE_Bag[i].partsF;
                loadDepotE[i.ToString()][13] = CurrentDataHub.Instance.depotE_Bag[i].partsG;
                loadDepotE[i.ToString()][15] = CurrentDataHub.Instance.depotE_Bag[i].downAmmoType;
                loadDepotE[i.ToString()][16] = CurrentDataHub.Instance.depotE_Bag[i].downAmmoCount;
                loadDepotE[i.ToString()][17] = CurrentDataHub.Instance.depotE_Bag[i].notes;

                loadDepotE[i.ToString()][18] = CurrentDataHub.Instance.depotE_Bag[i].skin;
                loadDepotE[i.ToString()][19] = CurrentDataHub.Instance.depotE_Bag[i].skinA;
                loadDepotE[i.ToString()][20] = CurrentDataHub.Instance.depotE_Bag[i].skinB;
                loadDepotE[i.ToString()][21] = CurrentDataHub.Instance.depotE_Bag[i].skinC;
                loadDepotE[i.ToString()][22] = CurrentDataHub.Instance.depotE_Bag[i].skinD;
                loadDepotE[i.ToString()][23] = CurrentDataHub.Instance.depotE_Bag[i].skinE;
                loadDepotE[i.ToString()][24] = CurrentDataHub.Instance.depotE_Bag[i].skinF;
                loadDepotE[i.ToString()][25] = CurrentDataHub.Instance.depotE_Bag[i].skinG;

                // Position 14 always becomes an array of nested items, and it stays empty when
                // exBagDic has none.
                loadDepotE[i.ToString()][14] = new JsonData();
                loadDepotE[i.ToString()][14].SetJsonType(JsonType.Array);
                if (CurrentDataHub.Instance.depotE_Bag[i].exBagDic.Count > 0)
                {
                    // z is the position in the file and x is the original dictionary key.
                    int z = 0;
                    foreach (int x in CurrentDataHub.Instance.depotE_Bag[i].exBagDic.Keys)
                    {
                        loadDepotE[i.ToString()][14].Add(z);
                        loadDepotE[i.ToString()][14][z].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            loadDepotE[i.ToString()][14][z].Add(j);
                        }

                        loadDepotE[i.ToString()][14][z][0] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].modelID;
                        loadDepotE[i.ToString()][14][z][1] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].nowStack;
                        loadDepotE[i.ToString()][14][z][2] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].nowDurability;
                        loadDepotE[i.ToString()][14][z][3] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].nowAmmoType;
                        loadDepotE[i.ToString()][14][z][4] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].nowAmmoCount;
                        loadDepotE[i.ToString()][14][z][5] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].nowShotMode;
                        loadDepotE[i.ToString()][14][z][6] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].isRotate ? 1 : 0;
                        loadDepotE[i.ToString()][14][z][7] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsA;
                        loadDepotE[i.ToString()][14][z][8] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsB;
                        loadDepotE[i.ToString()][14][z][9] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsC;
                        loadDepotE[i.ToString()][14][z][10] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsD;
                        loadDepotE[i.ToString()][14][z][11] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsE;
                        loadDepotE[i.ToString()][14][z][12] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsF;
                        loadDepotE[i.ToString()][14][z][13] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].partsG;
                        loadDepotE[i.ToString()][14][z][15] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].downAmmoType;
                        loadDepotE[i.ToString()][14][z][16] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].downAmmoCount;
                        loadDepotE[i.ToString()][14][z][17] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].notes;

                        loadDepotE[i.ToString()][14][z][18] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skin;
                        loadDepotE[i.ToString()][14][z][19] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinA;
                        loadDepotE[i.ToString()][14][z][20] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinB;
                        loadDepotE[i.ToString()][14][z][21] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinC;
                        loadDepotE[i.ToString()][14][z][22] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinD;
                        loadDepotE[i.ToString()][14][z][23] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinE;
                        loadDepotE[i.ToString()][14][z][24] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinF;
                        loadDepotE[i.ToString()][14][z][25] = CurrentDataHub.Instance.depotE_Bag[i].exBagDic[x].skinG;

                        // The dictionary key is kept at position 14 of each nested item.
                        loadDepotE[i.ToString()][14][z][14] = x;
                        z++;
                    }
                }
            }
            // Opening the writer truncates dpE.txt under Application.dataPath plus nowFile before
            // anything is written.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpE.txt");
            string content = JsonMapper.ToJson(loadDepotE);
            if (content.Length > 1)
            {
                sw.WriteLine(content);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Depot E is null, so the existing dpE.txt is left untouched.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotE_Bag' is Null!");
        }
    }
    /// <summary>
    /// Writes depot F to dpF.txt, using the same 117-slot, 26-position layout as SaveDepotD.
    /// </summary>
    public void SaveDepotF()
    {
        if (CurrentDataHub.Instance.depotF_Bag != null)
        {
            JsonData loadDepotF = new JsonData();
            // The slot count of 117 matches the other depots, and depotF_Bag must hold at least
            // 117 entries.
            for (int i = 0; i < 117; i++)
            {
                loadDepotF[i.ToString()] = new JsonData();
                loadDepotF[i.ToString()].SetJsonType(JsonType.Array);
                // These placeholders make indices 0 to 25 exist before they are assigned.
                for (int j = 0; j < 26; j++)
                {
                    loadDepotF[i.ToString()].Add(j);
                }

                loadDepotF[i.ToString()][0] = CurrentDataHub.Instance.depotF_Bag[i].modelID;
                loadDepotF[i.ToString()][1] = CurrentDataHub.Instance.depotF_Bag[i].nowStack;
                loadDepotF[i.ToString()][2] = CurrentDataHub.Instance.depotF_Bag[i].nowDurability;
                loadDepotF[i.ToString()][3] = CurrentDataHub.Instance.depotF_Bag[i].nowAmmoType;
                loadDepotF[i.ToString()][4] = CurrentDataHub.Instance.depotF_Bag[i].nowAmmoCount;
                loadDepotF[i.ToString()][5] = CurrentDataHub.Instance.depotF_Bag[i].nowShotMode;
                loadDepotF[i.ToString()][6] = CurrentDataHub.Instance.depotF_Bag[i].isRotate ? 1 : 0;
                loadDepotF[i.ToString()][7] = CurrentDataHub.Instance.depotF_Bag[i].partsA;
                loadDepotF[i.ToString()][8] = CurrentDataHub.Instance.depotF_Bag[i].partsB;
                loadDepotF[i.ToString()][9] = CurrentDataHub.Instance.depotF_Bag[i].partsC;
                loadDepotF[i.ToString()][10] = CurrentDataHub.Instance.depotF_Bag[i].partsD;
                loadDepotF[i.ToString()][11] = CurrentDataHub.Instance.depotF_Bag[i].partsE;
                loadDepotF[i.ToString()][12] = CurrentDataHub.Instance.depotF_Bag[i].partsF;
                loadDepotF[i.ToString()][13] = CurrentDataHub.Instance.depotF_Bag[i].partsG;
                loadDepotF[i.ToString()][15] = CurrentDataHub.Instance.depotF_Bag[i].downAmmoType;
                loadDepotF[i.ToString()][16] = CurrentDataHub.Instance.depotF_Bag[i].downAmmoCount;
                loadDepotF[i.ToString()][17] = CurrentDataHub.Instance.depotF_Bag[i].notes;

                loadDepotF[i.ToString()][18] = CurrentDataHub.Instance.depotF_Bag[i].skin;
                loadDepotF[i.ToString()][19] = CurrentDataHub.Instance.depotF_Bag[i].skinA;
                loadDepotF[i.ToString()][20] = CurrentDataHub.Instance.depotF_Bag[i].skinB;
                loadDepotF[i.ToString()][21] = CurrentDataHub.Instance.depotF_Bag[i].skinC;
                loadDepotF[i.ToString()][22] = CurrentDataHub.Instance.depotF_Bag[i].skinD;
                loadDepotF[i.ToString()][23] = CurrentDataHub.Instance.depotF_Bag[i].skinE;
                loadDepotF[i.ToString()][24] = CurrentDataHub.Instance.depotF_Bag[i].skinF;
                loadDepotF[i.ToString()][25] = CurrentDataHub.Instance.depotF_Bag[i].skinG;

                // Every slot gets an array at position 14, and it is empty when exBagDic has no
                // entries.
                loadDepotF[i.ToString()][14] = new JsonData();
                loadDepotF[i.ToString()][14].SetJsonType(JsonType.Array);
                if (CurrentDataHub.Instance.depotF_Bag[i].exBagDic.Count > 0)
                {
                    // z counts the nested items written so far, while x is the key they were
                    // stored under.
                    int z = 0;
                    foreach (int x in CurrentDataHub.Instance.depotF_Bag[i].exBagDic.Keys)
                    {
                        loadDepotF[i.ToString()][14].Add(z);
                        loadDepotF[i.ToString()][14][z].SetJsonType(JsonType.Array);
                        for (int j = 0; j < 26; j++)
                        {
                            loadDepotF[i.ToString()][14][z].Add(j);
                        }

                        loadDepotF[i.ToString()][14][z][0] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].modelID;
                        loadDepotF[i.ToString()][14][z][1] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].nowStack;
                        loadDepotF[i.ToString()][14][z][2] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].nowDurability;
                        loadDepotF[i.ToString()][14][z][3] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].nowAmmoType;
                        loadDepotF[i.ToString()][14][z][4] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].nowAmmoCount;
                        loadDepotF[i.ToString()][14][z][5] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].nowShotMode;
                        loadDepotF[i.ToString()][14][z][6] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].isRotate ? 1 : 0;
                        loadDepotF[i.ToString()][14][z][7] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsA;
                        loadDepotF[i.ToString()][14][z][8] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsB;
                        loadDepotF[i.ToString()][14][z][9] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsC;
                        loadDepotF[i.ToString()][14][z][10] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsD;
                        loadDepotF[i.ToString()][14][z][11] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsE;
                        loadDepotF[i.ToString()][14][z][12] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsF;
                        loadDepotF[i.ToString()][14][z][13] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].partsG;
                        loadDepotF[i.ToString()][14][z][15] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].downAmmoType;
                        loadDepotF[i.ToString()][14][z][16] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].downAmmoCount;
                        loadDepotF[i.ToString()][14][z][17] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].notes;

                        loadDepotF[i.ToString()][14][z][18] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skin;
                        loadDepotF[i.ToString()][14][z][19] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinA;
                        loadDepotF[i.ToString()][14][z][20] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinB;
                        loadDepotF[i.ToString()][14][z][21] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinC;
                        loadDepotF[i.ToString()][14][z][22] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinD;
                        loadDepotF[i.ToString()][14][z][23] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinE;
                        loadDepotF[i.ToString()][14][z][24] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinF;
                        loadDepotF[i.ToString()][14][z][25] = CurrentDataHub.Instance.depotF_Bag[i].exBagDic[x].skinG;

                        // Position 14 of a nested item stores its exBagDic key for reloading.
                        loadDepotF[i.ToString()][14][z][14] = x;
                        z++;
                    }
                }
            }
            // Opening the writer truncates dpF.txt under Application.dataPath plus nowFile before
            // the content is serialized.
            StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpF.txt");
            string content = JsonMapper.ToJson(loadDepotF);
            if (content.Length > 1)
            {
                sw.WriteLine(content);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // Depot F is null, so nothing is written and the previous dpF.txt stays as it was.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotF_Bag' is Null!");
        }
    }

}
