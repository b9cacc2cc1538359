/*
 * Loads the pet, pet backpack, lock and mark lists, handbook, skill, skin, PC and hard-core tables
 * from the JsonManager's parsed JSON roots into this hub's fields, and provides small accessors
 * that change those fields. Each loader sets defaults first and wraps reads in empty catch blocks,
 * so a missing or malformed key keeps its default instead of stopping the load. Pet backpack slots
 * depend on ReSetBag having filled petBag with keys 0–116. Their visible area is then trimmed by
 * RefreshPetBag using petPorjectDic[7]. PC values are stored with an offset of 1214 that CheckPC
 * removes. Most mutators change only memory; the separate Save* methods persist.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
	/// <summary>
	/// Replaces every bag with a new dictionary. Keys 0–116 for each bag except equipmentBag, which
	/// gets keys 0–14, and every slot starts as DataHub's nullItemData. LoadPetBag and
	/// RefreshPetBag index petBag[i] for i below 117 without checking, so they need this to have
	/// run first.
	/// </summary>
	public void ReSetBag()
	{
		myBag = new Dictionary<int, CurrentItemData>();
		targetBag = new Dictionary<int, CurrentItemData>();
		equipmentBag = new Dictionary<int, CurrentItemData>();
		scavBag = new Dictionary<int, CurrentItemData>();
		petBag = new Dictionary<int, CurrentItemData>();
		depotA_Bag = new Dictionary<int, CurrentItemData>();
		depotB_Bag = new Dictionary<int, CurrentItemData>();
		depotC_Bag = new Dictionary<int, CurrentItemData>();
		depotD_Bag = new Dictionary<int, CurrentItemData>();
		depotE_Bag = new Dictionary<int, CurrentItemData>();
		depotF_Bag = new Dictionary<int, CurrentItemData>();
		depotG_Bag = new Dictionary<int, CurrentItemData>();
		depotH_Bag = new Dictionary<int, CurrentItemData>();
		depotI_Bag = new Dictionary<int, CurrentItemData>();
		depotJ_Bag = new Dictionary<int, CurrentItemData>();
		depotK_Bag = new Dictionary<int, CurrentItemData>();
		depotL_Bag = new Dictionary<int, CurrentItemData>();
		for (int i = 0; i < 117; i++)
		{
			myBag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			targetBag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			scavBag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			petBag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotA_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotB_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotC_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotD_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotE_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotF_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotG_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotH_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotI_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotJ_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotK_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
			depotL_Bag.Add(i, ManagerBase<DataHub>.Instance.nullItemData);
		}
		for (int j = 0; j < 15; j++)
		{
			equipmentBag.Add(j, ManagerBase<DataHub>.Instance.nullItemData);
		}
	}

	private void FirstOpenSet()
	{
		// The record entry is written before both saves run, so the saves that follow can include
		// it.
		ManagerBase<DataHub>.Instance.recordDataDic[39] = 1;
		ManagerBase<DataHub>.Instance.SaveDepot(0);
		ManagerBase<DataHub>.Instance.SaveBaseData();
	}

	private void LoadPet()
	{
		// When there is no pet JSON, the method returns before the defaults below are applied, so
		// the pet fields keep whatever values they already had.
		if (!(ManagerBase<JsonManager>.Instance.petDataSource_JD != null))
		{
			return;
		}
		// Defaults are set first; each read below is in its own try, so a missing or non-integer
		// key leaves only that field at its default.
		petUnlock = false;
		petID = 900;
		petName = " ";
		petHouseLV = 0;
		// Ten project slots, 0–9, are filled from JSON keys "100" to "109" in order; RefreshPetBag
		// later reads slot 7 to size the pet backpack.
		petPorjectDic = new Dictionary<int, int>();
		petPorjectDic.Add(0, 0);
		petPorjectDic.Add(1, 0);
		petPorjectDic.Add(2, 0);
		petPorjectDic.Add(3, 0);
		petPorjectDic.Add(4, 0);
		petPorjectDic.Add(5, 0);
		petPorjectDic.Add(6, 0);
		petPorjectDic.Add(7, 0);
		petPorjectDic.Add(8, 0);
		petPorjectDic.Add(9, 0);
		petFood = false;
		petLive = false;
		petNowMode = 0;
		try
		{
			petUnlock = (((int)ManagerBase<JsonManager>.Instance.petDataSource_JD["unlock"] == 1) ? true : false);
		}
		catch
		{
		}
		try
		{
			petID = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["type"];
		}
		catch
		{
		}
		try
		{
			petName = ManagerBase<JsonManager>.Instance.petDataSource_JD["name"].ToString();
		}
		catch
		{
		}
		try
		{
			petHouseLV = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["house"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[0] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["100"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[1] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["101"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[2] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["102"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[3] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["103"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[4] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["104"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[5] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["105"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[6] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["106"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[7] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["107"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[8] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["108"];
		}
		catch
		{
		}
		try
		{
			petPorjectDic[9] = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["109"];
		}
		catch
		{
		}
		// Any petID read from "type" above is discarded here, so the final id comes only from
		// "nw". For example, nw = 1924 gives 1924 − 1024 = 900; a missing or unreadable "nw" also
		// gives 900.
		petID = 900;
		try
		{
			petID = (int)ManagerBase<JsonManager>.Instance.petDataSource_JD["nw"] - 1024;
		}
		catch
		{
			petID = 900;
		}
		petSkinList = new List<int>();
		// If reading "ul" throws partway, the skins added before the failure remain and 900 is
		// appended only if it is not already present. With no exception, 900 is not added
		// automatically.
		try
		{
			if (ManagerBase<JsonManager>.Instance.petDataSource_JD["ul"] != null)
			{
				for (int i = 0; i < ManagerBase<JsonManager>.Instance.petDataSource_JD["ul"].Count; i++)
				{
					petSkinList.Add((int)ManagerBase<JsonManager>.Instance.petDataSource_JD["ul"][i]);
				}
			}
		}
		catch
		{
			if (!petSkinList.Contains(900))
			{
				petSkinList.Add(900);
			}
		}
	}

	/// <summary>
	/// Each slot i is an array under key i.ToString(). Element 0 is the model id, elements 1–13 and
	/// 15–16 are required fields, 17 is optional notes, 18–25 are optional skins, and 14 is a list
	/// of nested items that use the same layout. Any failure in a required read replaces the whole
	/// slot with an empty item and logs an error. After the loop, RefreshPetBag applies the
	/// backpack size limit.
	/// </summary>
	private void LoadPetBag()
	{
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// A model id of 0 or 1 leaves the slot as ReSetBag set it and skips all further
				// reads for it.
				if ((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][0] <= 1)
				{
					continue;
				}
				petBag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][0], 1);
				petBag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][1];
				petBag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][2];
				petBag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][3];
				petBag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][4];
				petBag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][5];
				petBag[i].isRotate = (((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][6] == 1) ? true : false);
				petBag[i].partsA = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][7];
				petBag[i].partsB = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][8];
				petBag[i].partsC = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][9];
				petBag[i].partsD = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][10];
				petBag[i].partsE = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][11];
				petBag[i].partsF = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][12];
				petBag[i].partsG = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][13];
				petBag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][15];
				petBag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][16];
				petBag[i].notes = "";
				try
				{
					petBag[i].notes = ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][17].ToString();
				}
				catch
				{
				}
				petBag[i].skin = 0;
				petBag[i].skinA = 0;
				petBag[i].skinB = 0;
				petBag[i].skinC = 0;
				petBag[i].skinD = 0;
				petBag[i].skinE = 0;
				petBag[i].skinF = 0;
				petBag[i].skinG = 0;
				// The skins are read in one try and in order, so a record that stops early keeps
				// the skins read so far. For example, if element 20 is missing, skin and skinA are
				// set and skinB to skinG stay 0.
				try
				{
					petBag[i].skin = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][18];
					petBag[i].skinA = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][19];
					petBag[i].skinB = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][20];
					petBag[i].skinC = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][21];
					petBag[i].skinD = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][22];
					petBag[i].skinE = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][23];
					petBag[i].skinF = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][24];
					petBag[i].skinG = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][25];
				}
				catch
				{
				}
				// Nested items go into the parent item's exBagDic. An exception here, as with any
				// required read, discards the whole parent slot.
				if (ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14].Count > 0)
				{
					for (int j = 0; j < ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14].Count; j++)
					{
						if ((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][0] <= 1)
						{
							continue;
						}
						CurrentItemData currentItemData = CreateNewItem((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][0], 1);
						currentItemData.nowStack = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][1];
						currentItemData.nowDurability = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][2];
						currentItemData.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][3];
						currentItemData.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][4];
						currentItemData.nowShotMode = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][5];
						currentItemData.isRotate = (((int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][6] == 1) ? true : false);
						currentItemData.partsA = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][7];
						currentItemData.partsB = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][8];
						currentItemData.partsC = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][9];
						currentItemData.partsD = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][10];
						currentItemData.partsE = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][11];
						currentItemData.partsF = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][12];
						currentItemData.partsG = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][13];
						currentItemData.downAmmoType = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][15];
						currentItemData.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][16];
						currentItemData.notes = "";
						try
						{
							currentItemData.notes = ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][17].ToString();
						}
						catch
						{
						}
						currentItemData.skin = 0;
						currentItemData.skinA = 0;
						currentItemData.skinB = 0;
						currentItemData.skinC = 0;
						currentItemData.skinD = 0;
						currentItemData.skinE = 0;
						currentItemData.skinF = 0;
						currentItemData.skinG = 0;
						try
						{
							currentItemData.skin = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][18];
							currentItemData.skinA = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][19];
							currentItemData.skinB = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][20];
							currentItemData.skinC = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][21];
							currentItemData.skinD = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][22];
							currentItemData.skinE = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][23];
							currentItemData.skinF = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][24];
							currentItemData.skinG = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][25];
						}
						catch
						{
						}
						// For a nested item, element 14 is its key in the parent's exBagDic rather
						// than a further list. The grid occupation is then computed inside that
						// dictionary.
						int key = (int)ManagerBase<JsonManager>.Instance.petBagDataSource_JD[i.ToString()][14][j][14];
						petBag[i].exBagDic[key] = currentItemData;
						AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(petBag[i].exBagDic, key)), key, petBag[i].exBagDic);
					}
				}
				// The grid is marked for the outer item only after its nested items are placed.
				AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(petBag, i)), i, petBag);
			}
			catch
			{
				petBag[i] = new CurrentItemData();
				petBag[i].GetNull();
				Debug.LogError("Error: petBagDataSource_JD[i] is Null");
			}
		}
		RefreshPetBag();
	}

	/// <summary>
	/// Slots whose grid coordinate is outside the size GetPetBackpackSize returns for
	/// petPorjectDic[7] become new occupied items with modelID −1. Slots inside the size that still
	/// carry modelID −1 are reset through GetNull, so a larger size reopens them. Example: with
	/// size [4,3], a cell at x = 5 is blocked and a cell at (2,2) stays usable.
	/// </summary>
	public void RefreshPetBag()
	{
		for (int i = 0; i < 117; i++)
		{
			if (ManagerBase<DataHub>.Instance.bagGridDic[i].x > ManagerBase<DataHub>.Instance.GetPetBackpackSize(petPorjectDic[7])[0] || ManagerBase<DataHub>.Instance.bagGridDic[i].y > ManagerBase<DataHub>.Instance.GetPetBackpackSize(petPorjectDic[7])[1])
			{
				petBag[i] = new CurrentItemData();
				petBag[i].GetOccupy();
				petBag[i].modelID = -1;
			}
			else if (petBag[i].modelID == -1)
			{
				petBag[i].GetNull();
			}
		}
	}

	/// <summary>
	/// Unlike most mutators in this class, this saves the pet data at once, but only when the skin
	/// is new.
	/// </summary>
	public void GetNewPetSkin(int skinID)
	{
		if (petSkinList != null && !petSkinList.Contains(skinID))
		{
			petSkinList.Add(skinID);
			ManagerBase<JsonManager>.Instance.SavePetData();
		}
	}

	public void OpenPetBag()
	{
		if (!ManagerBase<MyBagControl>.Instance.isOpen)
		{
			ManagerBase<MyBagControl>.Instance.BeOpened();
		}
		// The bag window is opened first if it is closed, then its target side is switched to
		// petBag using the id −12.
		ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, petBag, -12);
	}

	/// <summary>
	/// Rebuilds lockList from the settings key "103k". Entries that cannot be read as int are
	/// skipped. If the key itself fails to read, a debug message is written and the list stays
	/// empty but not null.
	/// </summary>
	private void LoadLockList()
	{
		lockList = new List<int>();
		try
		{
			if (ManagerBase<JsonManager>.Instance.settingDataSource_JD["103k"].Count <= 0)
			{
				return;
			}
			for (int i = 0; i < ManagerBase<JsonManager>.Instance.settingDataSource_JD["103k"].Count; i++)
			{
				try
				{
					lockList.Add((int)ManagerBase<JsonManager>.Instance.settingDataSource_JD["103k"][i]);
				}
				catch
				{
				}
			}
		}
		catch
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: lockList is Null");
		}
	}

	/// <summary>
	/// Toggles membership: a present id is removed and an absent one added. It does nothing before
	/// LoadLockList has created the list.
	/// </summary>
	public void LockSomeThing(int modelID)
	{
		if (lockList == null)
		{
			return;
		}
		if (lockList.Contains(modelID))
		{
			lockList.Remove(modelID);
		}
		else
		{
			lockList.Add(modelID);
		}
	}

	/// <summary>
	/// Same load pattern as LoadLockList, reading markList from the settings key "m87k".
	/// </summary>
	private void LoadMarkList()
	{
		markList = new List<int>();
		try
		{
			if (ManagerBase<JsonManager>.Instance.settingDataSource_JD["m87k"].Count <= 0)
			{
				return;
			}
			for (int i = 0; i < ManagerBase<JsonManager>.Instance.settingDataSource_JD["m87k"].Count; i++)
			{
				try
				{
					markList.Add((int)ManagerBase<JsonManager>.Instance.settingDataSource_JD["m87k"][i]);
				}
				catch
				{
				}
			}
		}
		catch
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: markList is Null");
		}
	}

	/// <summary>
	/// Toggles the id in markList the same way LockSomeThing does, and likewise does nothing while
	/// the list is null.
	/// </summary>
	public void MarkSomeThing(int modelID)
	{
		if (markList == null)
		{
			return;
		}
		if (markList.Contains(modelID))
		{
			markList.Remove(modelID);
		}
		else
		{
			markList.Add(modelID);
		}
	}

	/// <summary>
	/// Appends to handBookList, priceUnlockList and monsterManualList without creating or clearing
	/// them, so those lists must already exist. The three sections are independent: a failure in
	/// one only logs a message and the next still runs.
	/// </summary>
	private void LoadHandBook()
	{
		if (!(ManagerBase<JsonManager>.Instance.handBookDataSource_JD != null))
		{
			return;
		}
		try
		{
			if (ManagerBase<JsonManager>.Instance.handBookDataSource_JD["hv"].Count > 0)
			{
				for (int i = 0; i < ManagerBase<JsonManager>.Instance.handBookDataSource_JD["hv"].Count; i++)
				{
					try
					{
						handBookList.Add((int)ManagerBase<JsonManager>.Instance.handBookDataSource_JD["hv"][i]);
					}
					catch
					{
					}
				}
			}
		}
		catch
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: handBookDataSource[hv] is cant load");
		}
		try
		{
			if (ManagerBase<JsonManager>.Instance.handBookDataSource_JD["pc"].Count > 0)
			{
				for (int j = 0; j < ManagerBase<JsonManager>.Instance.handBookDataSource_JD["pc"].Count; j++)
				{
					try
					{
						priceUnlockList.Add((int)ManagerBase<JsonManager>.Instance.handBookDataSource_JD["pc"][j]);
					}
					catch
					{
					}
				}
			}
		}
		catch
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: handBookDataSource[pc] is cant load");
		}
		try
		{
			if (ManagerBase<JsonManager>.Instance.handBookDataSource_JD["mst"].Count <= 0)
			{
				return;
			}
			for (int k = 0; k < ManagerBase<JsonManager>.Instance.handBookDataSource_JD["mst"].Count; k++)
			{
				try
				{
					monsterManualList.Add((int)ManagerBase<JsonManager>.Instance.handBookDataSource_JD["mst"][k]);
				}
				catch
				{
				}
			}
		}
		catch
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: handBookDataSource[mst] is cant load");
		}
	}

	/// <summary>
	/// Adds the id only once. Nothing is saved until SaveHandBookData is called.
	/// </summary>
	public void UnlockHandBook(int modelID)
	{
		if (handBookList != null && !handBookList.Contains(modelID))
		{
			handBookList.Add(modelID);
		}
	}

	public void UnlockPrice(int modelID)
	{
		if (priceUnlockList != null && !priceUnlockList.Contains(modelID))
		{
			priceUnlockList.Add(modelID);
		}
	}

	public void SaveHandBookData()
	{
		ManagerBase<JsonManager>.Instance.SaveHandBookData();
	}

	private void LoadSkill()
	{
		if (!(ManagerBase<JsonManager>.Instance.skillDataSource_JD != null))
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: skillDataSource_JD is Null");
			return;
		}
		// Skill ids are the 100 keys from 80100 to 80199. Each stored value has 50 subtracted, so
		// a stored 53 loads as level 3. A missing key gives 0, and values below 50 load as
		// negative levels, which CheckSkill reports as 0.
		for (int i = 80100; i < 80200; i++)
		{
			skillDic.Add(i, 0);
			try
			{
				skillDic[i] = (int)ManagerBase<JsonManager>.Instance.skillDataSource_JD[i.ToString()] - 50;
			}
			catch
			{
				skillDic[i] = 0;
			}
		}
		if (weaponSkinDic != null)
		{
			weaponSkinDic.Clear();
		}
		weaponSkinDic = new List<int>();
		try
		{
			// A failure partway keeps the weapon skins read before it. The same holds for the
			// character skin list below.
			for (int j = 0; j < ManagerBase<JsonManager>.Instance.skillDataSource_JD["871"].Count; j++)
			{
				weaponSkinDic.Add((int)ManagerBase<JsonManager>.Instance.skillDataSource_JD["871"][j]);
			}
		}
		catch
		{
		}
		if (charaSkinDic != null)
		{
			charaSkinDic.Clear();
		}
		charaSkinDic = new List<int>();
		try
		{
			for (int k = 0; k < ManagerBase<JsonManager>.Instance.skillDataSource_JD["3646"].Count; k++)
			{
				charaSkinDic.Add((int)ManagerBase<JsonManager>.Instance.skillDataSource_JD["3646"][k]);
			}
		}
		catch
		{
		}
		if (charaSkinNowDic != null)
		{
			charaSkinNowDic.Clear();
		}
		charaSkinNowDic = new Dictionary<int, int>();
		// Ten current-skin slots, 0–9, each default to 0 when the "c8171" array is missing or
		// shorter.
		for (int l = 0; l < 10; l++)
		{
			charaSkinNowDic.Add(l, 0);
			try
			{
				charaSkinNowDic[l] = (int)ManagerBase<JsonManager>.Instance.skillDataSource_JD["c8171"][l];
			}
			catch
			{
			}
		}
		// Builds the pool of character skins not yet owned. Each category id is a base plus an
		// index below that category's max from DataHub. For example, with a hair max of 3 and
		// 910001 owned, the pool gets 910000 and 910002.
		allCharaSkin = new List<int>();
		for (int hairIndex = 0; hairIndex < ManagerBase<DataHub>.Instance.charaSkin_HairMax; hairIndex++)
		{
			int hairSkin = 910000 + hairIndex;
			if (!charaSkinDic.Contains(hairSkin))
			{
				allCharaSkin.Add(hairSkin);
			}
		}
		for (int capIndex = 0; capIndex < ManagerBase<DataHub>.Instance.charaSkin_CapMax; capIndex++)
		{
			int capSkin = 920000 + capIndex;
			if (!charaSkinDic.Contains(capSkin))
			{
				allCharaSkin.Add(capSkin);
			}
		}
		for (int eyeIndex = 0; eyeIndex < ManagerBase<DataHub>.Instance.charaSkin_EyeMax; eyeIndex++)
		{
			int eyeSkin = 930000 + eyeIndex;
			if (!charaSkinDic.Contains(eyeSkin))
			{
				allCharaSkin.Add(eyeSkin);
			}
		}
		for (int faceIndex = 0; faceIndex < ManagerBase<DataHub>.Instance.charaSkin_FaceMax; faceIndex++)
		{
			int faceSkin = 940000 + faceIndex;
			if (!charaSkinDic.Contains(faceSkin))
			{
				allCharaSkin.Add(faceSkin);
			}
		}
		for (int backHairIndex = 0; backHairIndex < ManagerBase<DataHub>.Instance.charaSkin_BackHairMax; backHairIndex++)
		{
			int backHairSkin = 950000 + backHairIndex;
			if (!charaSkinDic.Contains(backHairSkin))
			{
				allCharaSkin.Add(backHairSkin);
			}
		}
		for (int bodyIndex = 0; bodyIndex < ManagerBase<DataHub>.Instance.charaSkin_BodyMax; bodyIndex++)
		{
			int bodySkin = 960000 + bodyIndex;
			if (!charaSkinDic.Contains(bodySkin))
			{
				allCharaSkin.Add(bodySkin);
			}
		}
		for (int footIndex = 0; footIndex < ManagerBase<DataHub>.Instance.charaSkin_FootMax; footIndex++)
		{
			int footSkin = 970000 + footIndex;
			if (!charaSkinDic.Contains(footSkin))
			{
				allCharaSkin.Add(footSkin);
			}
		}
		ClearNewGet();
	}

	public void SaveSkill()
	{
		ManagerBase<JsonManager>.Instance.SaveSkillData();
	}

	/// <summary>
	/// Raises the level by one up to GetSkillMaxLevel and plays two UI sounds. At the max it shows
	/// a text message instead, and an unknown id only writes a debug line. The change is not saved
	/// here; SaveSkill does that.
	/// </summary>
	public void GetSkill(int skillID)
	{
		if (skillDic != null)
		{
			if (skillDic.ContainsKey(skillID))
			{
				if (skillDic[skillID] < ManagerBase<DataHub>.Instance.GetSkillMaxLevel(skillID))
				{
					skillDic[skillID]++;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9012);
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9277);
				}
				else
				{
					ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(19));
				}
			}
			else
			{
				ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: skillDic[tempID] is Null");
			}
		}
	}

	/// <summary>
	/// Negative stored levels, for example from a stored value below 50, are reported as 0, as are
	/// unknown ids.
	/// </summary>
	public int CheckSkill(int skillID)
	{
		int result = 0;
		if (skillDic != null && skillDic.ContainsKey(skillID))
		{
			result = skillDic[skillID];
			if (result < 0)
			{
				result = 0;
			}
		}
		return result;
	}

	public bool CheckWeaponSkin(int skinID)
	{
		bool result = false;
		if (weaponSkinDic != null && weaponSkinDic.Contains(skinID))
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Returns true only when the skin was newly added, so a caller can tell a first unlock from a
	/// duplicate.
	/// </summary>
	public bool GetWeaponSkin(int skinID)
	{
		bool result = false;
		if (weaponSkinDic != null && !weaponSkinDic.Contains(skinID))
		{
			result = true;
			weaponSkinDic.Add(skinID);
		}
		return result;
	}

	public bool CheckCharaSkin(int skinID)
	{
		bool result = false;
		if (charaSkinDic != null && charaSkinDic.Contains(skinID))
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// On a first unlock the skin is also passed to AddNewGet and taken out of allCharaSkin, so
	/// GetRandomCharaSkin can no longer return an owned skin.
	/// </summary>
	public bool GetCharaSkin(int skinID)
	{
		bool result = false;
		if (charaSkinDic != null && !charaSkinDic.Contains(skinID))
		{
			result = true;
			charaSkinDic.Add(skinID);
			AddNewGet(skinID);
			if (allCharaSkin != null && allCharaSkin.Contains(skinID))
			{
				allCharaSkin.Remove(skinID);
			}
		}
		return result;
	}

	public int GetRandomCharaSkin()
	{
		if (CheckCharaSkinListIsNotNull())
		{
			// UnityEngine.Random.Range with int arguments excludes the upper bound, so the index
			// is always between 0 and Count − 1. The method returns 0 when the pool is null or
			// empty.
			return allCharaSkin[UnityEngine.Random.Range(0, allCharaSkin.Count)];
		}
		return 0;
	}

	public bool CheckCharaSkinListIsNotNull()
	{
		if (allCharaSkin != null)
		{
			if (allCharaSkin.Count > 0)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	private void LoadPC()
	{
		// pcDic is recreated before the null check, so with no source it stays empty and every
		// Check/Get/Set call falls through to its not-found path.
		pcDic = new Dictionary<int, int>();
		if (!(ManagerBase<JsonManager>.Instance.pcDataSource_JD != null))
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: pcDataSource_JD is Null");
			return;
		}
		// Keys 100–299 start at 1214, the stored form of 0. A key that is missing or unreadable
		// also gets 1214.
		for (int i = 100; i < 300; i++)
		{
			pcDic.Add(i, 1214);
			try
			{
				pcDic[i] = (int)ManagerBase<JsonManager>.Instance.pcDataSource_JD[i.ToString()];
			}
			catch
			{
				pcDic[i] = 1214;
			}
		}
	}

	public void SavePC()
	{
		ManagerBase<JsonManager>.Instance.SavePCData();
	}

	public void GetPC(int pcID)
	{
		if (pcDic != null)
		{
			if (pcDic.ContainsKey(pcID))
			{
				// Increments the stored value, so one call raises CheckPC's result by one. For
				// example, 1214 becomes 1215 and CheckPC returns 1.
				pcDic[pcID]++;
			}
			else
			{
				ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: GetPC.pcDic[tempID] is Null");
			}
		}
	}

	public int CheckPC(int pcID)
	{
		int result = 0;
		if (pcDic != null && pcDic.ContainsKey(pcID))
		{
			result = pcDic[pcID];
			// Removes the 1214 offset and clamps at 0. For example, a stored 1300 reads as 86, and
			// a stored 1200 reads as 0.
			result -= 1214;
			if (result < 0)
			{
				result = 0;
			}
		}
		return result;
	}

	public void ClearPC(int pcID)
	{
		if (pcDic != null)
		{
			if (pcDic.ContainsKey(pcID))
			{
				pcDic[pcID] = 1214;
			}
			else
			{
				ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: ClearPC.pcDic[tempID] is Null");
			}
		}
	}

	public void SetPC(int pcID, int targetID)
	{
		if (pcDic != null)
		{
			if (pcDic.ContainsKey(pcID))
			{
				// The target value is stored with the 1214 offset, so CheckPC(pcID) afterwards
				// returns targetID when targetID is not negative.
				pcDic[pcID] = 1214 + targetID;
			}
			else
			{
				ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: SetPC.pcDic[tempID] is Null");
			}
		}
	}

	/// <summary>
	/// Indexes key 102 directly and relies on LoadPC's 100–299 range to provide it. The stored
	/// value is capped at 99999999 and saved immediately. AddWP does the same for key 103.
	/// </summary>
	public void AddBP(int count)
	{
		pcDic[102] += count;
		if (pcDic[102] > 99999999)
		{
			pcDic[102] = 99999999;
		}
		SavePC();
	}

	public void AddWP(int count)
	{
		pcDic[103] += count;
		if (pcDic[103] > 99999999)
		{
			pcDic[103] = 99999999;
		}
		SavePC();
	}

	/// <summary>
	/// The floor is the stored 1214, so CheckPC never goes below 0. For example, 1300 minus 100
	/// gives 1200, which is raised back to 1214. DelWP does the same for key 103.
	/// </summary>
	public void DelBP(int count)
	{
		pcDic[102] -= count;
		if (pcDic[102] <= 1214)
		{
			pcDic[102] = 1214;
		}
		SavePC();
	}

	public void DelWP(int count)
	{
		pcDic[103] -= count;
		if (pcDic[103] <= 1214)
		{
			pcDic[103] = 1214;
		}
		SavePC();
	}

	private void LoadHardCore()
	{
		if (!(ManagerBase<JsonManager>.Instance.haCoreDataSource_JD != null))
		{
			ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: haCoreDataSource_JD is Null");
			return;
		}
		// Keys 0–29 are written into hardCoreDic by index. An unreadable entry gets 3 for keys
		// 0–12 and 0 for keys 13–29. A null source logs a message and leaves the dictionary
		// unchanged.
		for (int i = 0; i < 30; i++)
		{
			try
			{
				hardCoreDic[i] = (int)ManagerBase<JsonManager>.Instance.haCoreDataSource_JD[i.ToString()];
			}
			catch
			{
				if (i < 13)
				{
					hardCoreDic[i] = 3;
					continue;
				}
				hardCoreDic[i] = 0;
			}
		}
	}
}
