/*
 * Rebuilds the myBag and scavBag slot arrays from the parsed JSON in myBagDataSource_JD and
 * scavBagDataSource_JD on the JsonManager singleton. LoadMyBag walks keys "0" to "116" in each
 * source. An entry whose first element is greater than 1 becomes an item from CreateNewItem, whose
 * fields are then overwritten from fixed array positions; any other entry leaves the slot as it
 * was. Position 14 of an entry holds a list of contained items with the same layout, except that
 * their own position 14 names a key in the parent's exBagDic. Each stored item then has its cells
 * claimed through GetGoodsOccupy, BagVectorTransToIndex and AutoOccupyBagGrid, contained items
 * before their parent, and any exception on an outer entry resets that slot through GetNull and
 * logs an error.
 */
using UnityEngine;
using LitJson;
using Steamworks;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// Fills myBag first and scavBag second with the same steps, so a change to the entry layout
    /// has to be made in both loops and in both nested loops. Neither array is cleared beforehand,
    /// so slots whose entry is skipped keep their earlier contents.
    /// </summary>
    public void LoadMyBag()
    {
        // Keys are the slot numbers as strings, "0" through "116", so the JSON object is looked up
        // by text rather than by list position.
        for (int i = 0; i < 117; i++)
        {
            // This outer try covers the whole entry: a missing key, an entry shorter than 17
            // elements, a value that LitJson cannot convert to int, or a failure in a contained
            // item all jump to the catch, which discards everything read so far for this slot.
            try
            {
                // Only a first element above 1 creates an item; 0, 1 or a negative value skips the
                // slot without touching myBag[i].
                if ((int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][0] > 1)
                {
                    // CreateNewItem is called with the id and 1, and the stack count it sets is
                    // replaced on the next line by the saved value at position 1.
                    myBag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][0], 1);
                    myBag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][1];
                    myBag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][2];
                    myBag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][3];
                    myBag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][4];
                    myBag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][5];
                    // Only an exact stored value of 1 sets isRotate; 0, 2 or any other integer
                    // reads as false.
                    myBag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][6] == 1;
                    myBag[i].partsA = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][7];
                    myBag[i].partsB = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][8];
                    myBag[i].partsC = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][9];
                    myBag[i].partsD = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][10];
                    myBag[i].partsE = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][11];
                    myBag[i].partsF = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][12];
                    myBag[i].partsG = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][13];
                    // Position 14 is skipped here because it holds the list of contained items,
                    // read further down, so down ammo comes from positions 15 and 16.
                    myBag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][15];
                    myBag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][16];
                    // Notes default to an empty string and are read from position 17 inside their
                    // own try, so an entry of exactly 17 elements still loads with empty notes
                    // instead of reaching the outer catch.
                    myBag[i].notes = "";
                    try
                    {
                        myBag[i].notes = ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][17].ToString();
                    }
                    catch
                    {
                        
                    }

                    // All eight skin fields are zeroed before the optional read so that a short
                    // entry never leaves values from CreateNewItem in place.
                    myBag[i].skin = 0;
                    myBag[i].skinA = 0;
                    myBag[i].skinB = 0;
                    myBag[i].skinC = 0;
                    myBag[i].skinD = 0;
                    myBag[i].skinE = 0;
                    myBag[i].skinF = 0;
                    myBag[i].skinG = 0;
                    // The skin reads stop at the first missing position and the empty catch keeps
                    // what was already set. For example, an entry of 20 elements (positions 0 to
                    // 19) sets skin from 18 and skinA from 19, then fails on 20, leaving skinB to
                    // skinG at 0.
                    try
                    {
                        myBag[i].skin = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][18];
                        myBag[i].skinA = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][19];
                        myBag[i].skinB = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][20];
                        myBag[i].skinC = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][21];
                        myBag[i].skinD = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][22];
                        myBag[i].skinE = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][23];
                        myBag[i].skinF = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][24];
                        myBag[i].skinG = (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][25];
                    }
                    catch
                    {
                        
                    }
                    
                    // Position 14 must be a list; if it is absent or not a collection, reading
                    // Count throws and the outer catch resets the whole slot, discarding the outer
                    // item as well.
                    if (ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][14].Count > 0)
                    {
                        for (int j = 0; j < ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][14].Count; j++)
                        {
                            // Contained items use the same rule as outer slots: a first element of
                            // 1 or less is skipped, and nothing is written to exBagDic for it.
                            if ((int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][14][j][0] > 1)
                            {
                                // A contained item uses the same positions 0 to 13 and 15 to 25 as
                                // an outer entry, so the reads below mirror the outer ones field
                                // for field.
                                CurrentItemData data = CreateNewItem((int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][0], 1);
                                data.nowStack = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][1];
                                data.nowDurability = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][2];
                                data.nowAmmoType = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][3];
                                data.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][4];
                                data.nowShotMode = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][5];
                                data.isRotate = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][6] == 1;
                                data.partsA = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][7];
                                data.partsB = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][8];
                                data.partsC = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][9];
                                data.partsD = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][10];
                                data.partsE = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][11];
                                data.partsF = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][12];
                                data.partsG = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][13];
                                data.downAmmoType = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][15];
                                data.downAmmoCount = (int)ManagerBase<JsonManager>.Instance
                                    .myBagDataSource_JD[i.ToString()][14][j][16];
                                // As for the outer item, notes at position 17 are optional and
                                // fall back to an empty string when the inner array is shorter.
                                data.notes = "";
                                try
                                {
                                    data.notes = ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][17].ToString();
                                }
                                catch
                                {
                                    
                                }

                                // Skins are zeroed first and then read from positions 18 to 25,
                                // with the same partial result when the inner array ends partway
                                // through.
                                data.skin = 0;
                                data.skinA = 0;
                                data.skinB = 0;
                                data.skinC = 0;
                                data.skinD = 0;
                                data.skinE = 0;
                                data.skinF = 0;
                                data.skinG = 0;
                                try
                                {
                                    data.skin = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][18];
                                    data.skinA = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][19];
                                    data.skinB = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][20];
                                    data.skinC = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][21];
                                    data.skinD = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][22];
                                    data.skinE = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][23];
                                    data.skinF = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][24];
                                    data.skinG = (int)ManagerBase<JsonManager>.Instance
                                        .myBagDataSource_JD[i.ToString()][14][j][25];
                                }
                                catch
                                {
                                    
                                }
                                // Inside a contained item, position 14 is not a nested list but
                                // the key under which the item is stored in the parent's exBagDic.
                                // For example, an inner array whose element 14 is 3 is stored at
                                // exBagDic[3].
                                var bagindex =  (int)ManagerBase<JsonManager>.Instance.myBagDataSource_JD[i.ToString()][14][j][14];
                                // Assigning through the indexer writes to the key read just above,
                                // so a second contained item carrying the same key is assigned to
                                // that same key.
                                myBag[i].exBagDic[bagindex] = data;
                                // GetGoodsOccupy receives the collection and the key rather than
                                // the item, so this call comes only after the item is stored; its
                                // result passes through BagVectorTransToIndex before
                                // AutoOccupyBagGrid claims those cells in exBagDic.
                                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(myBag[i].exBagDic, bagindex)),
                                    bagindex, myBag[i].exBagDic);
                            }
                        }
                    }
                    // The outer item claims its cells in myBag only after all of its contained
                    // items are loaded. An exception thrown before this line skips it, and the
                    // catch then replaces the slot.
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(myBag, i)), i, myBag);
                }
            }
            catch
            {
                // The slot gets a new CurrentItemData reset by GetNull, so a malformed entry loads
                // as the same kind of value the rest of the code receives from GetNull, not as a
                // half-filled item.
                myBag[i] = new CurrentItemData();
                myBag[i].GetNull();
                // The message is logged once per failing slot and the loop carries on with the
                // next key, so one bad entry does not stop the rest of the bag from loading.
                Debug.LogError("Error: myBagDataSource_JD[i] is Null");
            }
        }

        // Repeats the load for scavBag from scavBagDataSource_JD with the same keys, positions and
        // fallbacks; it runs after myBag has been filled, and an error in myBag does not prevent
        // it.
        for (int i = 0; i < 117; i++)
        {
            try
            {
                // As in the first loop, a first element of 1 or less leaves scavBag[i] untouched
                // rather than clearing it.
                if ((int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][0] > 1)
                {
                    // The stack count given to CreateNewItem is overwritten at once by position 1,
                    // exactly as for myBag.
                    scavBag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][0], 1);
                    scavBag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][1];
                    scavBag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][2];
                    scavBag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][3];
                    scavBag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][4];
                    scavBag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][5];
                    scavBag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][6] == 1;
                    scavBag[i].partsA = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][7];
                    scavBag[i].partsB = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][8];
                    scavBag[i].partsC = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][9];
                    scavBag[i].partsD = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][10];
                    scavBag[i].partsE = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][11];
                    scavBag[i].partsF = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][12];
                    scavBag[i].partsG = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][13];
                    // Position 14 is skipped again because it holds the contained-item list, so
                    // down ammo is read from 15 and 16.
                    scavBag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][15];
                    scavBag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][16];
                    // Notes at position 17 are optional here too; a shorter entry keeps the empty
                    // string instead of resetting the slot.
                    scavBag[i].notes = "";
                    try
                    {
                        scavBag[i].notes = ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][17].ToString();
                    }
                    catch
                    {
                        
                    }
                    // The skin fields are zeroed before the optional read, so missing positions 18
                    // to 25 leave zeros.
                    scavBag[i].skin = 0;
                    scavBag[i].skinA = 0;
                    scavBag[i].skinB = 0;
                    scavBag[i].skinC = 0;
                    scavBag[i].skinD = 0;
                    scavBag[i].skinE = 0;
                    scavBag[i].skinF = 0;
                    scavBag[i].skinG = 0;
                    // Reading stops at the first missing skin position, keeping any values set
                    // before it, as in the myBag loop.
                    try
                    {
                        scavBag[i].skin = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][18];
                        scavBag[i].skinA = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][19];
                        scavBag[i].skinB = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][20];
                        scavBag[i].skinC = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][21];
                        scavBag[i].skinD = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][22];
                        scavBag[i].skinE = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][23];
                        scavBag[i].skinF = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][24];
                        scavBag[i].skinG = (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][25];
                    }
                    catch
                    {
                        
                    }
                    // If position 14 is missing or not a list, Count throws and the whole scavBag
                    // slot is reset by the outer catch.
                    if (ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][14].Count > 0)
                    {
                        for (int j = 0; j < ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][14].Count; j++)
                        {
                            // Contained items whose first element is 1 or less are skipped and
                            // leave no key in exBagDic.
                            if ((int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][14][j][0] > 1)
                            {
                                // The inner array uses the same layout as an outer scavBag entry
                                // apart from position 14.
                                CurrentItemData data = CreateNewItem((int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][0], 1);
                                data.nowStack = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][1];
                                data.nowDurability = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][2];
                                data.nowAmmoType = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][3];
                                data.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][4];
                                data.nowShotMode = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][5];
                                data.isRotate = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][6] == 1;
                                data.partsA = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][7];
                                data.partsB = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][8];
                                data.partsC = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][9];
                                data.partsD = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][10];
                                data.partsE = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][11];
                                data.partsF = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][12];
                                data.partsG = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][13];
                                data.downAmmoType = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][15];
                                data.downAmmoCount = (int)ManagerBase<JsonManager>.Instance
                                    .scavBagDataSource_JD[i.ToString()][14][j][16];
                                // Notes at position 17 are optional for contained items and
                                // default to an empty string.
                                data.notes = "";
                                try
                                {
                                    data.notes = ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][17].ToString();
                                }
                                catch
                                {
                                    
                                }

                                // Skins are zeroed first so that a short inner array keeps zeros
                                // for every position it lacks.
                                data.skin = 0;
                                data.skinA = 0;
                                data.skinB = 0;
                                data.skinC = 0;
                                data.skinD = 0;
                                data.skinE = 0;
                                data.skinF = 0;
                                data.skinG = 0;
                                try
                                {
                                    data.skin = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][18];
                                    data.skinA = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][19];
                                    data.skinB = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][20];
                                    data.skinC = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][21];
                                    data.skinD = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][22];
                                    data.skinE = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][23];
                                    data.skinF = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][24];
                                    data.skinG = (int)ManagerBase<JsonManager>.Instance
                                        .scavBagDataSource_JD[i.ToString()][14][j][25];
                                }
                                catch
                                {
                                    
                                }
                                // Position 14 of a contained item is its key in the parent's
                                // exBagDic, not a nested list.
                                var bagindex =  (int)ManagerBase<JsonManager>.Instance.scavBagDataSource_JD[i.ToString()][14][j][14];
                                // The item is stored before its grid is claimed, because
                                // GetGoodsOccupy on the next line is given the collection and key,
                                // not the item.
                                scavBag[i].exBagDic[bagindex] = data;
                                // Claims the contained item's cells inside scavBag[i].exBagDic,
                                // translated by BagVectorTransToIndex from what GetGoodsOccupy
                                // returns.
                                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(scavBag[i].exBagDic, bagindex)),
                                    bagindex, scavBag[i].exBagDic);
                            }
                        }
                    }
                    // The outer scavBag item claims its cells only after all of its contents load
                    // without an exception.
                    AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(scavBag, i)), i, scavBag);
                }
            }
            catch
            {
                // A failed scavBag entry is replaced by a fresh CurrentItemData reset through
                // GetNull, and the loop continues with the next key.
                scavBag[i] = new CurrentItemData();
                scavBag[i].GetNull();
                Debug.LogError("Error: scavBagDataSource_JD[i] is Null");
            }
        }
    }
}
