using LitJson;
using System.IO;
using UnityEngine;
public partial class JsonManager : ManagerBase<JsonManager>
{
	/// <summary>
	/// Serializes depot J into dpJ.txt as an object of 117 slot arrays, each laid out by position,
	/// with items held inside a slot nested one level down.
	/// </summary>
	public void SaveDepotJ()
	{
		if (ManagerBase<CurrentDataHub>.Instance.depotJ_Bag != null)
		{
			JsonData jsonData = new JsonData();
			// Writes exactly 117 slots keyed "0" to "116"; depotJ_Bag must have at least 117
			// entries, or indexing it throws before anything is written.
			for (int i = 0; i < 117; i++)
			{
				// Each slot becomes a fixed 26-entry array whose position, not a name, identifies
				// the field, so the load side must read the same indices in the same order.
				jsonData[i.ToString()] = new JsonData();
				jsonData[i.ToString()].SetJsonType(JsonType.Array);
				// Fill the slot with 26 integer placeholders first so that the indexed assignments
				// below have positions to write into; a JSON array here cannot be assigned past
				// its current length.
				for (int j = 0; j < 26; j++)
				{
					jsonData[i.ToString()].Add(j);
				}
				jsonData[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].modelID;
				jsonData[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowStack;
				jsonData[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowDurability;
				jsonData[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowAmmoType;
				jsonData[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowAmmoCount;
				jsonData[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].nowShotMode;
				// The rotation flag is stored as 1 for rotated and 0 otherwise, keeping the whole
				// array numeric apart from notes and skins.
				jsonData[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].isRotate) ? 0 : 1);
				jsonData[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsA;
				jsonData[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsB;
				jsonData[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsC;
				jsonData[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsD;
				jsonData[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsE;
				jsonData[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsF;
				jsonData[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].partsG;
				jsonData[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].downAmmoType;
				jsonData[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].downAmmoCount;
				jsonData[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].notes;
				jsonData[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skin;
				jsonData[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinA;
				jsonData[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinB;
				jsonData[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinC;
				jsonData[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinD;
				jsonData[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinE;
				jsonData[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinF;
				jsonData[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].skinG;
				// Index 14 is replaced last with an array of contained items, overwriting the
				// integer placeholder put there by the fill loop; it stays an empty array when the
				// slot holds nothing.
				jsonData[i.ToString()][14] = new JsonData();
				jsonData[i.ToString()][14].SetJsonType(JsonType.Array);
				// exBagDic must be non-null for every slot, since Count is read unconditionally.
				if (ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic.Count > 0)
				{
					// num is the position in the saved array and runs 0, 1, 2, and so on, while
					// num2 is the dictionary key; a dictionary with keys 5 and 9 saves them at
					// positions 0 and 1, with 5 and 9 kept at index 14.
					int num = 0;
					// Contained items are written in the dictionary's enumeration order, so their
					// positions in the file need not follow key order.
					foreach (int num2 in ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic.Keys)
					{
						// Append a placeholder for this item, then turn it into an array before
						// filling it, the same 26-entry layout as a top-level slot.
						jsonData[i.ToString()][14].Add(num);
						jsonData[i.ToString()][14][num].SetJsonType(JsonType.Array);
						for (int k = 0; k < 26; k++)
						{
							jsonData[i.ToString()][14][num].Add(k);
						}
						jsonData[i.ToString()][14][num][0] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].modelID;
						jsonData[i.ToString()][14][num][1] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].nowStack;
						jsonData[i.ToString()][14][num][2] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].nowDurability;
						jsonData[i.ToString()][14][num][3] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].nowAmmoType;
						jsonData[i.ToString()][14][num][4] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].nowAmmoCount;
						jsonData[i.ToString()][14][num][5] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].nowShotMode;
						jsonData[i.ToString()][14][num][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].isRotate) ? 0 : 1);
						jsonData[i.ToString()][14][num][7] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsA;
						jsonData[i.ToString()][14][num][8] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsB;
						jsonData[i.ToString()][14][num][9] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsC;
						jsonData[i.ToString()][14][num][10] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsD;
						jsonData[i.ToString()][14][num][11] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsE;
						jsonData[i.ToString()][14][num][12] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsF;
						jsonData[i.ToString()][14][num][13] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].partsG;
						jsonData[i.ToString()][14][num][15] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].downAmmoType;
						jsonData[i.ToString()][14][num][16] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].downAmmoCount;
						jsonData[i.ToString()][14][num][17] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].notes;
						jsonData[i.ToString()][14][num][18] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skin;
						jsonData[i.ToString()][14][num][19] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinA;
						jsonData[i.ToString()][14][num][20] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinB;
						jsonData[i.ToString()][14][num][21] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinC;
						jsonData[i.ToString()][14][num][22] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinD;
						jsonData[i.ToString()][14][num][23] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinE;
						jsonData[i.ToString()][14][num][24] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinF;
						jsonData[i.ToString()][14][num][25] = ManagerBase<CurrentDataHub>.Instance.depotJ_Bag[i].exBagDic[num2].skinG;
						// Inside a nested item, index 14 holds the dictionary key rather than a
						// further array, so nesting stops at one level; a reader must treat index
						// 14 differently for top-level slots and for contained items.
						jsonData[i.ToString()][14][num][14] = num2;
						num++;
					}
				}
			}
			// The file path is Application.dataPath followed by nowFile and "/dpJ.txt", so nowFile
			// supplies the save folder part between them; an existing file at that path is
			// overwritten.
			StreamWriter streamWriter = new StreamWriter(Application.dataPath + nowFile + "/dpJ.txt");
			string text = JsonMapper.ToJson(jsonData);
			// Text is written only when serialization produced more than a single character.
			if (text.Length > 1)
			{
				streamWriter.WriteLine(text);
				streamWriter.AutoFlush = true;
				streamWriter.Close();
				streamWriter.Dispose();
			}
		}
		else
		{
			// A null depot writes no file, so any previous dpJ.txt stays as it was.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotJ_Bag' is Null!");
		}
	}
	/// <summary>
	/// Serializes depot K into dpK.txt with the same slot layout as dpJ.txt.
	/// </summary>
	public void SaveDepotK()
	{
		if (ManagerBase<CurrentDataHub>.Instance.depotK_Bag != null)
		{
			JsonData jsonData = new JsonData();
			// Same layout as dpJ.txt: 117 slots keyed "0" to "116", so depotK_Bag needs at least
			// 117 entries.
			for (int i = 0; i < 117; i++)
			{
				jsonData[i.ToString()] = new JsonData();
				jsonData[i.ToString()].SetJsonType(JsonType.Array);
				// Placeholders give the 26 positions that the assignments below overwrite.
				for (int j = 0; j < 26; j++)
				{
					jsonData[i.ToString()].Add(j);
				}
				jsonData[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].modelID;
				jsonData[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowStack;
				jsonData[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowDurability;
				jsonData[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowAmmoType;
				jsonData[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowAmmoCount;
				jsonData[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].nowShotMode;
				// 1 for rotated, 0 otherwise.
				jsonData[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].isRotate) ? 0 : 1);
				jsonData[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsA;
				jsonData[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsB;
				jsonData[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsC;
				jsonData[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsD;
				jsonData[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsE;
				jsonData[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsF;
				jsonData[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].partsG;
				jsonData[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].downAmmoType;
				jsonData[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].downAmmoCount;
				jsonData[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].notes;
				jsonData[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skin;
				jsonData[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinA;
				jsonData[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinB;
				jsonData[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinC;
				jsonData[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinD;
				jsonData[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinE;
				jsonData[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinF;
				jsonData[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].skinG;
				// Index 14 holds the contained items and overwrites its placeholder; an empty
				// array means nothing is stored inside.
				jsonData[i.ToString()][14] = new JsonData();
				jsonData[i.ToString()][14].SetJsonType(JsonType.Array);
				// exBagDic must be non-null for every slot.
				if (ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic.Count > 0)
				{
					// num counts saved positions from 0, while the dictionary key num2 goes to
					// index 14 of each nested item.
					int num = 0;
					foreach (int num2 in ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic.Keys)
					{
						jsonData[i.ToString()][14].Add(num);
						jsonData[i.ToString()][14][num].SetJsonType(JsonType.Array);
						for (int k = 0; k < 26; k++)
						{
							jsonData[i.ToString()][14][num].Add(k);
						}
						jsonData[i.ToString()][14][num][0] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].modelID;
						jsonData[i.ToString()][14][num][1] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].nowStack;
						jsonData[i.ToString()][14][num][2] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].nowDurability;
						jsonData[i.ToString()][14][num][3] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].nowAmmoType;
						jsonData[i.ToString()][14][num][4] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].nowAmmoCount;
						jsonData[i.ToString()][14][num][5] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].nowShotMode;
						jsonData[i.ToString()][14][num][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].isRotate) ? 0 : 1);
						jsonData[i.ToString()][14][num][7] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsA;
						jsonData[i.ToString()][14][num][8] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsB;
						jsonData[i.ToString()][14][num][9] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsC;
						jsonData[i.ToString()][14][num][10] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsD;
						jsonData[i.ToString()][14][num][11] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsE;
						jsonData[i.ToString()][14][num][12] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsF;
						jsonData[i.ToString()][14][num][13] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].partsG;
						jsonData[i.ToString()][14][num][15] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].downAmmoType;
						jsonData[i.ToString()][14][num][16] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].downAmmoCount;
						jsonData[i.ToString()][14][num][17] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].notes;
						jsonData[i.ToString()][14][num][18] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skin;
						jsonData[i.ToString()][14][num][19] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinA;
						jsonData[i.ToString()][14][num][20] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinB;
						jsonData[i.ToString()][14][num][21] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinC;
						jsonData[i.ToString()][14][num][22] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinD;
						jsonData[i.ToString()][14][num][23] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinE;
						jsonData[i.ToString()][14][num][24] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinF;
						jsonData[i.ToString()][14][num][25] = ManagerBase<CurrentDataHub>.Instance.depotK_Bag[i].exBagDic[num2].skinG;
						// Index 14 of a nested item is its dictionary key, not a further list of
						// items.
						jsonData[i.ToString()][14][num][14] = num2;
						num++;
					}
				}
			}
			// Same path rule as dpJ.txt, with the file name dpK.txt.
			StreamWriter streamWriter = new StreamWriter(Application.dataPath + nowFile + "/dpK.txt");
			string text = JsonMapper.ToJson(jsonData);
			if (text.Length > 1)
			{
				streamWriter.WriteLine(text);
				streamWriter.AutoFlush = true;
				streamWriter.Close();
				streamWriter.Dispose();
			}
		}
		else
		{
			// A null depot leaves any earlier dpK.txt untouched.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotK_Bag' is Null!");
		}
	}
	/// <summary>
	/// Serializes depot L into dpL.txt with the same slot layout as dpJ.txt.
	/// </summary>
	public void SaveDepotL()
	{
		if (ManagerBase<CurrentDataHub>.Instance.depotL_Bag != null)
		{
			JsonData jsonData = new JsonData();
			// Same layout again: 117 slots keyed "0" to "116", so depotL_Bag needs at least 117
			// entries.
			for (int i = 0; i < 117; i++)
			{
				jsonData[i.ToString()] = new JsonData();
				jsonData[i.ToString()].SetJsonType(JsonType.Array);
				// Placeholders give the 26 positions that the assignments below overwrite.
				for (int j = 0; j < 26; j++)
				{
					jsonData[i.ToString()].Add(j);
				}
				jsonData[i.ToString()][0] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].modelID;
				jsonData[i.ToString()][1] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowStack;
				jsonData[i.ToString()][2] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowDurability;
				jsonData[i.ToString()][3] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowAmmoType;
				jsonData[i.ToString()][4] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowAmmoCount;
				jsonData[i.ToString()][5] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].nowShotMode;
				// 1 for rotated, 0 otherwise.
				jsonData[i.ToString()][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].isRotate) ? 0 : 1);
				jsonData[i.ToString()][7] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsA;
				jsonData[i.ToString()][8] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsB;
				jsonData[i.ToString()][9] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsC;
				jsonData[i.ToString()][10] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsD;
				jsonData[i.ToString()][11] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsE;
				jsonData[i.ToString()][12] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsF;
				jsonData[i.ToString()][13] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].partsG;
				jsonData[i.ToString()][15] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].downAmmoType;
				jsonData[i.ToString()][16] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].downAmmoCount;
				jsonData[i.ToString()][17] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].notes;
				jsonData[i.ToString()][18] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skin;
				jsonData[i.ToString()][19] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinA;
				jsonData[i.ToString()][20] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinB;
				jsonData[i.ToString()][21] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinC;
				jsonData[i.ToString()][22] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinD;
				jsonData[i.ToString()][23] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinE;
				jsonData[i.ToString()][24] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinF;
				jsonData[i.ToString()][25] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].skinG;
				// Index 14 holds the contained items and overwrites its placeholder; an empty
				// array means nothing is stored inside.
				jsonData[i.ToString()][14] = new JsonData();
				jsonData[i.ToString()][14].SetJsonType(JsonType.Array);
				// exBagDic must be non-null for every slot.
				if (ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic.Count > 0)
				{
					// num counts saved positions from 0; the key num2 is kept at index 14 of each
					// nested item.
					int num = 0;
					foreach (int num2 in ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic.Keys)
					{
						jsonData[i.ToString()][14].Add(num);
						jsonData[i.ToString()][14][num].SetJsonType(JsonType.Array);
						for (int k = 0; k < 26; k++)
						{
							jsonData[i.ToString()][14][num].Add(k);
						}
						jsonData[i.ToString()][14][num][0] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].modelID;
						jsonData[i.ToString()][14][num][1] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].nowStack;
						jsonData[i.ToString()][14][num][2] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].nowDurability;
						jsonData[i.ToString()][14][num][3] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].nowAmmoType;
						jsonData[i.ToString()][14][num][4] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].nowAmmoCount;
						jsonData[i.ToString()][14][num][5] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].nowShotMode;
						jsonData[i.ToString()][14][num][6] = ((!ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].isRotate) ? 0 : 1);
						jsonData[i.ToString()][14][num][7] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsA;
						jsonData[i.ToString()][14][num][8] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsB;
						jsonData[i.ToString()][14][num][9] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsC;
						jsonData[i.ToString()][14][num][10] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsD;
						jsonData[i.ToString()][14][num][11] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsE;
						jsonData[i.ToString()][14][num][12] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsF;
						jsonData[i.ToString()][14][num][13] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].partsG;
						jsonData[i.ToString()][14][num][15] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].downAmmoType;
						jsonData[i.ToString()][14][num][16] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].downAmmoCount;
						jsonData[i.ToString()][14][num][17] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].notes;
						jsonData[i.ToString()][14][num][18] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skin;
						jsonData[i.ToString()][14][num][19] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinA;
						jsonData[i.ToString()][14][num][20] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinB;
						jsonData[i.ToString()][14][num][21] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinC;
						jsonData[i.ToString()][14][num][22] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinD;
						jsonData[i.ToString()][14][num][23] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinE;
						jsonData[i.ToString()][14][num][24] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinF;
						jsonData[i.ToString()][14][num][25] = ManagerBase<CurrentDataHub>.Instance.depotL_Bag[i].exBagDic[num2].skinG;
						// Index 14 of a nested item is its dictionary key, not a further list of
						// items.
						jsonData[i.ToString()][14][num][14] = num2;
						num++;
					}
				}
			}
			// Same path rule as dpJ.txt, with the file name dpL.txt.
			StreamWriter streamWriter = new StreamWriter(Application.dataPath + nowFile + "/dpL.txt");
			string text = JsonMapper.ToJson(jsonData);
			if (text.Length > 1)
			{
				streamWriter.WriteLine(text);
				streamWriter.AutoFlush = true;
				streamWriter.Close();
				streamWriter.Dispose();
			}
		}
		else
		{
			// A null depot leaves any earlier dpL.txt untouched.
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'CurrentDataHub.Instance.depotL_Bag' is Null!");
		}
	}
}
