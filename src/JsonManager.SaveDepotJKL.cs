/*
 * Saves three depot bags held by the CurrentDataHub singleton (J, K and L) to their own text files
 * as LitJson JSON. Each Save method reads slots 0 to 116 of its bag and turns each item into a
 * fixed 26-position array. It writes the object holding all slots to dpJ.txt, dpK.txt or dpL.txt,
 * under Application.dataPath plus nowFile. Position 14 of each item array holds the entries of
 * that item's exBagDic, each laid out in the same 26 positions but with its dictionary key at 14,
 * so nesting stops at one level. The methods write to different files and touch none of each
 * other's data, so they can be called in any order.
 */
using LitJson;
using System.IO;
using UnityEngine;
public partial class JsonManager : ManagerBase<JsonManager>
{
	/// <summary>
	/// Rebuilds the whole depot J save from the current contents of depotJ_Bag on each call and
	/// replaces dpJ.txt; nothing is merged with what the file held before.
	/// </summary>
	public void SaveDepotJ()
	{
		// A null bag is only logged: no file is opened, so any earlier dpJ.txt stays as it was.
		if (ManagerBase<CurrentDataHub>.Instance.depotJ_Bag != null)
		{
			// The root becomes a JSON object once its first string key is assigned below, with
			// keys "0" to "116" matching the bag indices.
			JsonData data = new JsonData();
			// The bound 117 is fixed, so depotJ_Bag must hold at least 117 entries, and any entry
			// past index 116 is not saved.
			for (int i = 0; i < 117; i++)
			{
				// Each slot gets a fresh node that SetJsonType turns into an empty array.
				data[i.ToString()] = new JsonData();
				data[i.ToString()].SetJsonType(JsonType.Array);
				// The values 0 to 25 are only placeholders: a LitJson array must already hold an
				// element at an index before that index can be set, so all 26 positions are
				// created first and then overwritten.
				for (int j = 0; j < 26; j++)
				{
					data[i.ToString()].Add(j);
				}
				// Positions 0 to 13 and 15 to 25 take the item's fields in a fixed order, and
				// reading the file back depends on those positions; inserting or reordering a
				// field shifts every later one.
				data[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].modelID;
				data[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowStack;
				data[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowDurability;
				data[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowAmmoType;
				data[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowAmmoCount;
				data[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowShotMode;
				// The bool isRotate is saved as 1 for true and 0 for false rather than as a JSON
				// boolean.
				data[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].isRotate) ? 0 : 1);
				data[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsA;
				data[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsB;
				data[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsC;
				data[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsD;
				data[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsE;
				data[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsF;
				data[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsG;
				// Position 14 is passed over here and filled after the other fields, because it
				// holds a nested array rather than a single value.
				data[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].downAmmoType;
				data[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].downAmmoCount;
				data[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].notes;
				data[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skin;
				data[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinA;
				data[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinB;
				data[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinC;
				data[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinD;
				data[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinE;
				data[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinF;
				data[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinG;
				// This replaces placeholder 14 with an array that stays empty when exBagDic has no
				// entries, so every saved item has an array at position 14, serialized as [] in
				// the empty case.
				data[i.ToString()][14] = new JsonData();
				data[i.ToString()][14].SetJsonType(JsonType.Array);
				// With an empty dictionary the loop would add nothing anyway; the check only skips
				// setting up count.
				if (ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic.Count > 0)
				{
					// count is the position in the saved array and runs 0, 1, 2, and so on, while
					// key is the dictionary key; a dictionary with keys 5 and 9 saves them at
					// positions 0 and 1, with 5 and 9 kept at index 14.
					int count = 0;
					// Entries are written in the dictionary's enumeration order; the key saved at
					// position 14 ties each entry back to its dictionary key, whatever its place
					// in the array.
					foreach (int key in ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic.Keys)
					{
						// Appends a placeholder at index count, which SetJsonType then turns into
						// an empty array before its own 26 placeholders are added, the same steps
						// as for a top-level slot.
						data[i.ToString()][14].Add(count);
						data[i.ToString()][14][count].SetJsonType(JsonType.Array);
						for (int j = 0; j < 26; j++)
						{
							data[i.ToString()][14][count].Add(j);
						}
						data[i.ToString()][14][count][0] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].modelID;
						data[i.ToString()][14][count][1] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].nowStack;
						data[i.ToString()][14][count][2] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].nowDurability;
						data[i.ToString()][14][count][3] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].nowAmmoType;
						data[i.ToString()][14][count][4] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].nowAmmoCount;
						data[i.ToString()][14][count][5] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].nowShotMode;
						// As for the slot itself, isRotate becomes 1 or 0.
						data[i.ToString()][14][count][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].isRotate) ? 0 : 1);
						data[i.ToString()][14][count][7] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsA;
						data[i.ToString()][14][count][8] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsB;
						data[i.ToString()][14][count][9] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsC;
						data[i.ToString()][14][count][10] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsD;
						data[i.ToString()][14][count][11] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsE;
						data[i.ToString()][14][count][12] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsF;
						data[i.ToString()][14][count][13] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].partsG;
						data[i.ToString()][14][count][15] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].downAmmoType;
						data[i.ToString()][14][count][16] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].downAmmoCount;
						data[i.ToString()][14][count][17] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].notes;
						data[i.ToString()][14][count][18] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skin;
						data[i.ToString()][14][count][19] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinA;
						data[i.ToString()][14][count][20] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinB;
						data[i.ToString()][14][count][21] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinC;
						data[i.ToString()][14][count][22] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinD;
						data[i.ToString()][14][count][23] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinE;
						data[i.ToString()][14][count][24] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinF;
						data[i.ToString()][14][count][25] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[key].skinG;
						// For nested entries, position 14 holds the dictionary key instead of a
						// further array, so only one level of sub-items is read from the bag.
						data[i.ToString()][14][count][14] = key;
						// count advances only after an entry is complete, so it always equals the
						// nested array's length and the next Add lands exactly at index count.
						count++;
					}
				}
			}
			// The StreamWriter constructor creates dpJ.txt, or truncates an existing one, at once,
			// before the JSON is turned into a string; the path joins Application.dataPath,
			// nowFile and "/dpJ.txt" with no separator added after dataPath.
			StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpJ.txt");
			// ToJson writes the whole tree as one string: the root object with keys "0" to "116",
			// each holding its 26-position array.
			string dataAsJsonString = JsonMapper.ToJson(data);
			// With 117 keys always present, the string is far longer than one character, so this
			// branch runs whenever serialization returns.
			if (dataAsJsonString.Length > 1)
			{
				sw.WriteLine(dataAsJsonString);
				// Setting AutoFlush to true flushes the text already written; Close then releases
				// the file so a later save can open it again, and Dispose after Close has nothing
				// left to release.
				sw.AutoFlush = true;
				sw.Close();
				sw.Dispose();
			}
		}
		else
		{
			// The message names the bag so the log shows which of the three saves was skipped.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotJ_Bag' is Null!");
		}
	}
	/// <summary>
	/// Same steps as SaveDepotJ, reading depotK_Bag and writing dpK.txt; the slot count, the 26
	/// positions and the nesting at 14 match, so all three files share one layout.
	/// </summary>
	public void SaveDepotK()
	{
		// A null depotK_Bag only leads to a log entry, leaving any earlier dpK.txt unchanged.
		if (ManagerBase<CurrentDataHub>.Instance.depotK_Bag != null)
		{
			JsonData data = new JsonData();
			// depotK_Bag must also hold at least 117 entries, saved under keys "0" to "116".
			for (int i = 0; i < 117; i++)
			{
				data[i.ToString()] = new JsonData();
				data[i.ToString()].SetJsonType(JsonType.Array);
				// Placeholders 0 to 25 exist so that the indexed writes below have positions to
				// overwrite.
				for (int j = 0; j < 26; j++)
				{
					data[i.ToString()].Add(j);
				}
				data[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].modelID;
				data[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowStack;
				data[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowDurability;
				data[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowAmmoType;
				data[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowAmmoCount;
				data[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowShotMode;
				// isRotate is saved as 1 or 0.
				data[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].isRotate) ? 0 : 1);
				data[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsA;
				data[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsB;
				data[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsC;
				data[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsD;
				data[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsE;
				data[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsF;
				data[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsG;
				data[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].downAmmoType;
				data[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].downAmmoCount;
				data[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].notes;
				data[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skin;
				data[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinA;
				data[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinB;
				data[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinC;
				data[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinD;
				data[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinE;
				data[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinF;
				data[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinG;
				// An item with no sub-items still gets an empty array here at position 14.
				data[i.ToString()][14] = new JsonData();
				data[i.ToString()][14].SetJsonType(JsonType.Array);
				if (ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic.Count > 0)
				{
					// count counts saved positions from 0, while the dictionary key, key, goes to
					// index 14 of each nested item.
					int count = 0;
					foreach (int key in ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic.Keys)
					{
						// Each sub-item is appended at index count and turned into its own
						// 26-position array before being filled.
						data[i.ToString()][14].Add(count);
						data[i.ToString()][14][count].SetJsonType(JsonType.Array);
						for (int j = 0; j < 26; j++)
						{
							data[i.ToString()][14][count].Add(j);
						}
						data[i.ToString()][14][count][0] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].modelID;
						data[i.ToString()][14][count][1] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].nowStack;
						data[i.ToString()][14][count][2] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].nowDurability;
						data[i.ToString()][14][count][3] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].nowAmmoType;
						data[i.ToString()][14][count][4] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].nowAmmoCount;
						data[i.ToString()][14][count][5] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].nowShotMode;
						data[i.ToString()][14][count][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].isRotate) ? 0 : 1);
						data[i.ToString()][14][count][7] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsA;
						data[i.ToString()][14][count][8] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsB;
						data[i.ToString()][14][count][9] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsC;
						data[i.ToString()][14][count][10] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsD;
						data[i.ToString()][14][count][11] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsE;
						data[i.ToString()][14][count][12] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsF;
						data[i.ToString()][14][count][13] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].partsG;
						data[i.ToString()][14][count][15] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].downAmmoType;
						data[i.ToString()][14][count][16] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].downAmmoCount;
						data[i.ToString()][14][count][17] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].notes;
						data[i.ToString()][14][count][18] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skin;
						data[i.ToString()][14][count][19] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinA;
						data[i.ToString()][14][count][20] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinB;
						data[i.ToString()][14][count][21] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinC;
						data[i.ToString()][14][count][22] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinD;
						data[i.ToString()][14][count][23] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinE;
						data[i.ToString()][14][count][24] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinF;
						data[i.ToString()][14][count][25] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[key].skinG;
						// The dictionary key goes to position 14 in place of a nested array, so
						// sub-items are saved only one level deep.
						data[i.ToString()][14][count][14] = key;
						// Keeping count equal to the array length makes the next Add land at index
						// count.
						count++;
					}
				}
			}
			// Opening the writer creates or truncates dpK.txt before the JSON string is built.
			StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpK.txt");
			string dataAsJsonString = JsonMapper.ToJson(data);
			// With 117 keys always present, this check passes whenever ToJson returns.
			if (dataAsJsonString.Length > 1)
			{
				sw.WriteLine(dataAsJsonString);
				sw.AutoFlush = true;
				sw.Close();
				// The file is released after Close, so a later SaveDepotK can reopen it.
				sw.Dispose();
			}
		}
		else
		{
			// The message names depotK_Bag, and nothing is written on this path.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotK_Bag' is Null!");
		}
	}
	/// <summary>
	/// Same steps as SaveDepotJ, reading depotL_Bag and writing dpL.txt in the same 117-slot,
	/// 26-position layout.
	/// </summary>
	public void SaveDepotL()
	{
		// A null depotL_Bag leaves any earlier dpL.txt untouched and only writes a log line.
		if (ManagerBase<CurrentDataHub>.Instance.depotL_Bag != null)
		{
			JsonData data = new JsonData();
			// depotL_Bag must hold at least 117 entries; keys "0" to "116" mirror the indices.
			for (int i = 0; i < 117; i++)
			{
				data[i.ToString()] = new JsonData();
				data[i.ToString()].SetJsonType(JsonType.Array);
				// The 26 placeholders let each field be set by index in the assignments that
				// follow.
				for (int j = 0; j < 26; j++)
				{
					data[i.ToString()].Add(j);
				}
				data[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].modelID;
				data[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowStack;
				data[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowDurability;
				data[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowAmmoType;
				data[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowAmmoCount;
				data[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowShotMode;
				// isRotate is saved as 1 or 0.
				data[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].isRotate) ? 0 : 1);
				data[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsA;
				data[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsB;
				data[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsC;
				data[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsD;
				data[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsE;
				data[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsF;
				data[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsG;
				data[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].downAmmoType;
				data[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].downAmmoCount;
				data[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].notes;
				data[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skin;
				data[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinA;
				data[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinB;
				data[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinC;
				data[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinD;
				data[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinE;
				data[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinF;
				data[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinG;
				// Position 14 starts as an empty array and stays so when the item has no
				// sub-items.
				data[i.ToString()][14] = new JsonData();
				data[i.ToString()][14].SetJsonType(JsonType.Array);
				if (ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic.Count > 0)
				{
					// count counts saved positions from 0; the dictionary key, key, is kept at index 14 of each
					// nested item.
					int count = 0;
					foreach (int key in ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic.Keys)
					{
						// Each sub-item is appended at index count, then made an array of 26
						// placeholders before its fields are copied.
						data[i.ToString()][14].Add(count);
						data[i.ToString()][14][count].SetJsonType(JsonType.Array);
						for (int j = 0; j < 26; j++)
						{
							data[i.ToString()][14][count].Add(j);
						}
						data[i.ToString()][14][count][0] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].modelID;
						data[i.ToString()][14][count][1] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].nowStack;
						data[i.ToString()][14][count][2] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].nowDurability;
						data[i.ToString()][14][count][3] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].nowAmmoType;
						data[i.ToString()][14][count][4] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].nowAmmoCount;
						data[i.ToString()][14][count][5] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].nowShotMode;
						data[i.ToString()][14][count][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].isRotate) ? 0 : 1);
						data[i.ToString()][14][count][7] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsA;
						data[i.ToString()][14][count][8] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsB;
						data[i.ToString()][14][count][9] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsC;
						data[i.ToString()][14][count][10] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsD;
						data[i.ToString()][14][count][11] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsE;
						data[i.ToString()][14][count][12] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsF;
						data[i.ToString()][14][count][13] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].partsG;
						data[i.ToString()][14][count][15] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].downAmmoType;
						data[i.ToString()][14][count][16] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].downAmmoCount;
						data[i.ToString()][14][count][17] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].notes;
						data[i.ToString()][14][count][18] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skin;
						data[i.ToString()][14][count][19] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinA;
						data[i.ToString()][14][count][20] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinB;
						data[i.ToString()][14][count][21] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinC;
						data[i.ToString()][14][count][22] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinD;
						data[i.ToString()][14][count][23] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinE;
						data[i.ToString()][14][count][24] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinF;
						data[i.ToString()][14][count][25] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[key].skinG;
						// Position 14 of a sub-item holds its dictionary key, which is what ties
						// the saved entry back to exBagDic.
						data[i.ToString()][14][count][14] = key;
						// count tracks the nested array's length, so positions in the saved array
						// run 0, 1, 2 and so on with no gaps.
						count++;
					}
				}
			}
			// Opening the writer creates or truncates dpL.txt; the path is Application.dataPath,
			// then nowFile, then "/dpL.txt".
			StreamWriter sw = new StreamWriter(Application.dataPath + nowFile + "/dpL.txt");
			string dataAsJsonString = JsonMapper.ToJson(data);
			// The 117 slot keys make the string far longer than one character, so this check
			// passes whenever ToJson returns.
			if (dataAsJsonString.Length > 1)
			{
				sw.WriteLine(dataAsJsonString);
				sw.AutoFlush = true;
				// Close releases dpL.txt so later saves can open it again.
				sw.Close();
				sw.Dispose();
			}
		}
		else
		{
			// The message names depotL_Bag, and this path writes no file.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotL_Bag' is Null!");
		}
	}
}
