/*
 * Rebuilds the contents of twelve depots, A through L, from saved JSON records held by the
 * JsonManager singleton, with 117 slots read per depot. Each slot's record is looked up under its
 * index written as a decimal string. It is turned into a CurrentItemData by CreateNewItem, filled
 * from fixed positions of the record, and then passed through GetGoodsOccupy,
 * BagVectorTransToIndex and AutoOccupyBagGrid for its own bag. Items listed at a record's position
 * 14 are built the same way and stored in the parent's exBagDic before the parent itself goes
 * through that chain. A slot whose loading throws is reset to a fresh item, GetNull is called on
 * it, an error is logged, and loading goes on with the next slot.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
	/// <summary>
	/// Must run after JsonManager has filled depotADataSource_JD through depotLDataSource_JD, and
	/// after depotA_Bag through depotL_Bag exist with at least 117 entries each, because every slot
	/// is written by index. The twelve loops run in order A to L and are independent: each reads
	/// one source and writes only its own bag, so an error in one depot does not stop the others.
	/// Calling this again overwrites only slots whose saved id is above 1 or whose loading fails.
	/// Every other slot keeps what it already held.
	/// </summary>
	public void LoadDepot()
	{
		// Slot keys are the strings "0" to "116". Each record uses this layout: 0 item id, 1
		// stack, 2 durability, 3 ammo type, 4 ammo count, 5 shot mode, 6 rotation flag, 7 to 13
		// parts A to G, 14 list of nested item records, 15 down ammo type, 16 down ammo count, 17
		// notes, 18 to 25 skin and skins A to G. Positions 0 to 16 are required. Positions 17 to
		// 25 are optional.
		for (int i = 0; i < 117; i++)
		{
			// One try per slot keeps a bad record local. A missing key, a value that is not stored
			// as an integer where an int cast is done, an absent position, or an exception from
			// any called helper sends only this slot to the catch below, and the loop then moves
			// on to i + 1.
			try
			{
				// An id of 1 or lower skips the slot. Nothing is created, and depotA_Bag[i] keeps
				// exactly what it held before the call, so this method does not clear such slots.
				// Example: position 0 equal to 0 skips the slot; position 0 equal to 2 loads it.
				if ((int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][0] > 1)
				{

					// CreateNewItem builds the item from its id before any other field is read.
					// The stack of 1 passed here is only a starting value, because position 1 of
					// the record overwrites nowStack on the next line.
					depotA_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][0], 1);

					depotA_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][1];
					depotA_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][2];
					depotA_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][3];
					depotA_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][4];
					depotA_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][5];
					// Only the exact value 1 sets isRotate. A saved 0, 2 or any other integer
					// leaves it false. Rotation is set before the occupancy call at the end of
					// this slot, so anything that call reads from the item already holds the saved
					// value.
					depotA_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][6] == 1;
					depotA_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][7];
					depotA_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][8];
					depotA_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][9];
					depotA_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][10];
					depotA_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][11];
					depotA_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][12];
					depotA_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][13];
					// Positions 15 and 16 are read here, and 14 is skipped because it holds the
					// nested list handled further down. Unlike notes and skins these two positions
					// are unguarded, so a record shorter than 17 entries throws here and the whole
					// slot falls to the catch.
					depotA_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][15];
					depotA_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][16];
					// Notes are cleared before the guarded read. A record of exactly 17 entries
					// (positions 0 to 16) therefore still loads, and its notes end cleared rather
					// than keeping whatever CreateNewItem put there.
					depotA_Bag[i].notes = "";
					// ToString gives the text form of whatever position 17 holds, so a number
					// stored there still becomes the notes. The empty catch accepts a missing
					// position 17 silently, and the cleared value stays.
					try
					{
						depotA_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}
					// All eight skin fields are zeroed before the guarded block. Skins missing
					// from a short record therefore end as 0, not as the values CreateNewItem gave
					// the item.
					depotA_Bag[i].skin = 0;
					depotA_Bag[i].skinA = 0;
					depotA_Bag[i].skinB = 0;
					depotA_Bag[i].skinC = 0;
					depotA_Bag[i].skinD = 0;
					depotA_Bag[i].skinE = 0;
					depotA_Bag[i].skinF = 0;
					depotA_Bag[i].skinG = 0;
					// The eight reads share one try, so they stop at the first failure and there
					// is no skipping over a gap. Trace with a 22-entry record: positions 18 to 21
					// fill skin, skinA, skinB and skinC; the read of position 22 throws; skinD to
					// skinG keep the 0 set above.
					try
					{
						depotA_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][18];
						depotA_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][19];
						depotA_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][20];
						depotA_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][21];
						depotA_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][22];
						depotA_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][23];
						depotA_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][24];
						depotA_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Reading Count requires position 14 to be a JSON list or object. If it is
					// missing or a plain value, the access throws, and the whole slot, including
					// the fields already read, is discarded by the catch. An empty list skips
					// nested loading and goes straight to placing the parent.
					if (ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14].Count > 0)
					{
						// The loop bound is read again through the singleton on every pass, as is
						// each field below. Nothing is cached, so each access walks down from
						// depotADataSource_JD again.
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested entries use the same id rule as slots. An entry whose
							// position 0 is 1 or lower is skipped and adds nothing to exBagDic.
							if ((int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][0] > 1)
							{
								// tempItem is a fresh item for each nested entry. It is attached
								// to the parent only after all of its fields have been read.
								CurrentItemData tempItem;
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][0], 1);
								// Nested records use the parent layout for positions 0 to 13 and
								// 15 to 25. No try wraps a single nested entry, so a failing
								// required field here abandons the entire slot, not just this
								// entry.
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][16];
								// As on the parent, nested notes are cleared first, so a nested
								// record of 17 entries loads with blank notes instead of failing.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								// Nested skins are zeroed first. The guarded block below then
								// fills them in order until the first read that throws.
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// For a nested record, position 14 is its key inside the parent's
								// exBagDic rather than a further list, so nesting goes only one
								// level deep. Example: a nested entry whose position 14 is 3 is
								// stored at exBagDic[3] and placed under key 3.
								int index = (int)ManagerBase<JsonManager>.Instance.depotADataSource_JD[i.ToString()][14][j][14];
								// Assigning through the indexer puts tempItem under that key. If
								// two nested entries carry the same position 14, the later one
								// replaces the earlier in the container.
								depotA_Bag[i].exBagDic[index] = tempItem;

								// The nested item goes through the occupancy chain right after
								// being stored. GetGoodsOccupy is called on exBagDic with this
								// key, its result passes through BagVectorTransToIndex, and
								// AutoOccupyBagGrid receives that with the same key and the same
								// exBagDic, not depotA_Bag.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotA_Bag[i].exBagDic, index)), index, depotA_Bag[i].exBagDic);
							}
						}
					}
					// The parent reaches the occupancy chain only after every nested item is in
					// its exBagDic and every field, rotation included, is set. The chain works on
					// depotA_Bag with key i, the slot the record came from.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotA_Bag, i)), i, depotA_Bag);
				}

			}
			catch
			{
				// The catch replaces the slot with a new CurrentItemData and calls GetNull on it,
				// dropping any partly filled item from depotA_Bag[i]. This method does not undo
				// AutoOccupyBagGrid calls that already ran for nested items of this slot before
				// the failure.
				depotA_Bag[i] = new CurrentItemData();
				depotA_Bag[i].GetNull();
				// Logged once per failing slot. The text is the same for every failing slot of
				// depot A and does not contain the value of i.
				Debug.LogError("Error: depotADataSource_JD[i] is Null");
			}
		}
		// Depot B follows depot A's steps on depotBDataSource_JD and depotB_Bag. It starts only
		// after all 117 slots of A are done, and it reads nothing that A wrote.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Example: a record at key "0" whose position 0 is 2 passes and is created. One
				// whose position 0 is 1 is skipped, and depotB_Bag[0] keeps its earlier value.
				if ((int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][0] > 1)
				{

					// The id at position 0 is read twice, once for the test and once here for
					// CreateNewItem. Each read goes through the singleton and the int cast again.
					depotB_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][0], 1);

					depotB_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][1];
					depotB_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][2];
					depotB_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][3];
					depotB_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][4];
					depotB_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][5];
					// The rotation flag is cast to int before the comparison. A boolean true or
					// false saved at position 6 fails the cast and sends the whole slot to the
					// catch rather than loading as a rotation.
					depotB_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][6] == 1;
					depotB_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][7];
					depotB_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][8];
					depotB_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][9];
					depotB_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][10];
					depotB_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][11];
					depotB_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][12];
					depotB_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][13];
					// The parts fields above and these two down-ammo fields are all unguarded int
					// casts. Any one stored as text or a boolean ends the slot.
					depotB_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][15];
					depotB_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][16];
					depotB_Bag[i].notes = "";
					// Notes are read with ToString rather than an int cast, so text stored at
					// position 17 does not trip the casts used for every other field.
					try
					{
						depotB_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}
					depotB_Bag[i].skin = 0;
					depotB_Bag[i].skinA = 0;
					depotB_Bag[i].skinB = 0;
					depotB_Bag[i].skinC = 0;
					depotB_Bag[i].skinD = 0;
					depotB_Bag[i].skinE = 0;
					depotB_Bag[i].skinF = 0;
					depotB_Bag[i].skinG = 0;
					// A record of exactly 26 entries fills all eight skins. A record of 18 entries
					// throws on the first skin read and leaves all eight at 0.
					try
					{
						depotB_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][18];
						depotB_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][19];
						depotB_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][20];
						depotB_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][21];
						depotB_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][22];
						depotB_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][23];
						depotB_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][24];
						depotB_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// An empty list at position 14, or a list whose entries all have id 1 or
					// lower, adds nothing to depotB_Bag[i].exBagDic during this call.
					if (ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Each nested entry is tested on its own position 0. A skipped entry
							// does not stop later entries in the same list from loading.
							if ((int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][16];
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Position 14 of the nested record is read last, after all its
								// other fields. A nested failure before this point leaves nothing
								// of that entry in exBagDic, though the slot as a whole still goes
								// to the catch.
								int index = (int)ManagerBase<JsonManager>.Instance.depotBDataSource_JD[i.ToString()][14][j][14];
								depotB_Bag[i].exBagDic[index] = tempItem;
								// The nested chain runs once per stored entry, in list order, so
								// entries earlier in the saved list go through AutoOccupyBagGrid
								// first.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotB_Bag[i].exBagDic, index)), index, depotB_Bag[i].exBagDic);
							}
						}
					}
					// Placement for depotB_Bag[i] is keyed by i, so the item is tied to the slot
					// whose record it was read from.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotB_Bag, i)), i, depotB_Bag);
				}

			}
			catch
			{
				// On failure the partly built object is dropped from depotB_Bag[i] and replaced.
				// The slot never keeps a half-read item, but it also loses whatever it held before
				// the call.
				depotB_Bag[i] = new CurrentItemData();
				depotB_Bag[i].GetNull();

				// The log call comes after the reset, so the slot already holds the fresh item by
				// the time the error is reported.
				Debug.LogError("Error: depotBDataSource_JD[i] is Null");
			}
		}
		// Depot C loop. It uses the same 117 keys and the same record layout, with
		// depotCDataSource_JD as the source and depotC_Bag as the target.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// A negative id also fails this test and is skipped like 0 or 1. Only ids of 2 and
				// above create an item.
				if ((int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][0] > 1)
				{

					// CreateNewItem runs before any other field is read. If it throws for an id,
					// the slot goes straight to the catch with no other field read.
					depotC_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][0], 1);

					depotC_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][1];
					depotC_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][2];
					depotC_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][3];
					depotC_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][4];
					depotC_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][5];
					depotC_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][6] == 1;
					depotC_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][7];
					depotC_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][8];
					depotC_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][9];
					depotC_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][10];
					depotC_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][11];
					depotC_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][12];
					depotC_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][13];
					depotC_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][15];
					depotC_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][16];
					// Clearing notes here, outside the guarded read, is what makes the empty catch
					// below harmless: the field already has a defined value whether or not
					// position 17 exists.
					depotC_Bag[i].notes = "";
					try
					{
						depotC_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}
					depotC_Bag[i].skin = 0;
					depotC_Bag[i].skinA = 0;
					depotC_Bag[i].skinB = 0;
					depotC_Bag[i].skinC = 0;
					depotC_Bag[i].skinD = 0;
					depotC_Bag[i].skinE = 0;
					depotC_Bag[i].skinF = 0;
					depotC_Bag[i].skinG = 0;
					// A failure at position 19, for example a text value, also leaves skinB to
					// skinG at 0 even if positions 20 to 25 hold valid integers, because the
					// shared try stops at the first exception.
					try
					{
						depotC_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][18];
						depotC_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][19];
						depotC_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][20];
						depotC_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][21];
						depotC_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][22];
						depotC_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][23];
						depotC_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][24];
						depotC_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Count is read once for this test and again on each pass of the loop below.
					// Every read starts from the singleton again.
					if (ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Same id threshold as the slot test: nested entries need an id of 2
							// or more to be built.
							if ((int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// The nested stack is also created with 1 and then replaced by
								// nested position 1 on the next line.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][16];
								// Nested notes use the same clear-then-read pattern, so a nested
								// record may stop at position 16 and still load.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// The nested skin block follows the same ordered,
								// stop-at-first-failure rule as the parent skins.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested position 14 must be an integer. Text or a boolean there
								// fails the cast and abandons the whole slot, including nested
								// items already stored during this pass.
								int index = (int)ManagerBase<JsonManager>.Instance.depotCDataSource_JD[i.ToString()][14][j][14];
								depotC_Bag[i].exBagDic[index] = tempItem;

								// Occupancy for the nested item is computed against
								// depotC_Bag[i].exBagDic with its own key, kept apart from the
								// depotC_Bag placement that follows.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotC_Bag[i].exBagDic, index)), index, depotC_Bag[i].exBagDic);
							}
						}
					}
					// This is the last step for a loaded slot. It is reached only when every read
					// and every nested placement above succeeded.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotC_Bag, i)), i, depotC_Bag);
				}

			}
			catch
			{
				// GetNull is called on the fresh object before the loop moves on, so later code
				// that reads depotC_Bag[i] sees an object, not null.
				depotC_Bag[i] = new CurrentItemData();
				depotC_Bag[i].GetNull();
				// The message names the depot source but not the slot number.
				Debug.LogError("Error: depotCDataSource_JD[i] is Null");
			}
		}
		// Depot D loop, reading depotDDataSource_JD into depotD_Bag.
		for (int i = 0; i < 117; i++)
		{
			// The try covers CreateNewItem, GetGoodsOccupy, BagVectorTransToIndex and
			// AutoOccupyBagGrid as well as the JSON reads. An exception from any of them for this
			// slot ends up in the same catch.
			try
			{
				// A missing key "i" makes this first lookup throw before anything is created. That
				// slot is then reset by the catch, and slot i + 1 is tried normally.
				if ((int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][0] > 1)
				{

					// The new item replaces the slot's reference outright. Any item previously
					// held at depotD_Bag[i] is no longer referenced from the bag.
					depotD_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][0], 1);

					depotD_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][1];
					depotD_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][2];
					depotD_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][3];
					depotD_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][4];
					depotD_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][5];
					depotD_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][6] == 1;
					depotD_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][7];
					depotD_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][8];
					depotD_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][9];
					depotD_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][10];
					depotD_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][11];
					depotD_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][12];
					depotD_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][13];
					depotD_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][15];
					depotD_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][16];
					// Notes are cleared, then read if present, as in the other depots.
					depotD_Bag[i].notes = "";
					try
					{
						depotD_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}
					depotD_Bag[i].skin = 0;
					depotD_Bag[i].skinA = 0;
					depotD_Bag[i].skinB = 0;
					depotD_Bag[i].skinC = 0;
					depotD_Bag[i].skinD = 0;
					depotD_Bag[i].skinE = 0;
					depotD_Bag[i].skinF = 0;
					depotD_Bag[i].skinG = 0;
					// Skins load in the fixed order skin, skinA to skinG from positions 18 to 25.
					try
					{
						depotD_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][18];
						depotD_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][19];
						depotD_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][20];
						depotD_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][21];
						depotD_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][22];
						depotD_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][23];
						depotD_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][24];
						depotD_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// When position 14 holds a list, each of its entries must itself be a list
					// long enough for the required nested reads. A plain number as an entry fails
					// on its first index access.
					if (ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14].Count; j++)
						{
							// The nested id is cast to int like the parent's, so a nested id saved
							// as text throws rather than being skipped.
							if ((int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// CreateNewItem is called once per accepted nested entry, with the
								// nested id and a starting stack of 1.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][16];
								// Nested notes default to cleared before the guarded read.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								// The eight nested skins are reset to 0 before reading.
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested key example: with position 14 equal to 0, the item is
								// stored at exBagDic[0] and placed under key 0 in that container.
								int index = (int)ManagerBase<JsonManager>.Instance.depotDDataSource_JD[i.ToString()][14][j][14];
								depotD_Bag[i].exBagDic[index] = tempItem;

								// The nested chain gets the same exBagDic and key as the store
								// above. Changing one without the other would place an item under
								// a key it is not stored at.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotD_Bag[i].exBagDic, index)), index, depotD_Bag[i].exBagDic);
							}
						}
					}
					// The parent goes through the chain after its nested list is finished, so
					// nested items are already in its exBagDic when this call runs.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotD_Bag, i)), i, depotD_Bag);
				}

			}
			catch
			{
				// Reset path for depot D: a fresh item, GetNull, then the log.
				depotD_Bag[i] = new CurrentItemData();
				depotD_Bag[i].GetNull();
				Debug.LogError("Error: depotDDataSource_JD[i] is Null");
			}
		}
		// Depot E loop, reading depotEDataSource_JD into depotE_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Trace: a record beginning 7, 4, 90, 2, 30, 1, 0 passes this test because 7 is
				// above 1. It then gives nowStack 4, nowDurability 90, nowAmmoType 2, nowAmmoCount
				// 30, nowShotMode 1, and isRotate false because position 6 is 0.
				if ((int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][0] > 1)
				{

					// The created item is stored in the bag first and then filled in place, so the
					// fields below write straight into depotE_Bag[i].
					depotE_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][0], 1);

					depotE_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][1];
					depotE_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][2];
					depotE_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][3];
					depotE_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][4];
					depotE_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][5];
					depotE_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][6] == 1;
					depotE_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][7];
					depotE_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][8];
					depotE_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][9];
					depotE_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][10];
					depotE_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][11];
					depotE_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][12];
					depotE_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][13];
					depotE_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][15];
					depotE_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][16];
					// Notes for depot E follow the same clear-then-read rule.
					depotE_Bag[i].notes = "";
					try
					{
						depotE_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotE_Bag[i].skin = 0;
					depotE_Bag[i].skinA = 0;
					depotE_Bag[i].skinB = 0;
					depotE_Bag[i].skinC = 0;
					depotE_Bag[i].skinD = 0;
					depotE_Bag[i].skinE = 0;
					depotE_Bag[i].skinF = 0;
					depotE_Bag[i].skinG = 0;
					// Trace: a 24-entry record fills skin to skinE from positions 18 to 23. The
					// read of 24 throws, so skinF and skinG stay 0.
					try
					{
						depotE_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][18];
						depotE_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][19];
						depotE_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][20];
						depotE_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][21];
						depotE_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][22];
						depotE_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][23];
						depotE_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][24];
						depotE_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Position 14 must exist even for an item with no nested contents. A record of
					// exactly 14 entries (positions 0 to 13) already fails earlier, at position
					// 15.
					if (ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested entries whose id is above 1 are built. Other entries are
							// passed over without any write.
							if ((int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// Each accepted nested entry gets its own CreateNewItem call.
								// tempItem is declared inside the loop body, so no state carries
								// over from the previous entry.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before the guarded read.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skin reads fill in order and stop at the first exception.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested position 14 selects the key in exBagDic. Its range is not
								// checked here; whatever the indexer or later helpers do with it
								// decides the outcome.
								int index = (int)ManagerBase<JsonManager>.Instance.depotEDataSource_JD[i.ToString()][14][j][14];
								depotE_Bag[i].exBagDic[index] = tempItem;

								// Nested placement runs per stored entry, inside the loop.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotE_Bag[i].exBagDic, index)), index, depotE_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotE_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotE_Bag, i)), i, depotE_Bag);
				}

			}
			catch
			{
				// A failing slot in depot E is reset and logged, and the loop continues at i + 1.
				depotE_Bag[i] = new CurrentItemData();
				depotE_Bag[i].GetNull();
				Debug.LogError("Error: depotEDataSource_JD[i] is Null");
			}
		}
		// Depot F loop, reading depotFDataSource_JD into depotF_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Each slot of F is independent. A bad record at one key does not affect the keys
				// before or after it.
				if ((int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][0] > 1)
				{

					// The item object comes from CreateNewItem. Everything read later is written
					// onto that object.
					depotF_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][0], 1);

					depotF_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][1];
					depotF_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][2];
					depotF_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][3];
					depotF_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][4];
					depotF_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][5];
					depotF_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][6] == 1;
					depotF_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][7];
					depotF_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][8];
					depotF_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][9];
					depotF_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][10];
					depotF_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][11];
					depotF_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][12];
					depotF_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][13];
					depotF_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][15];
					depotF_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][16];
					// Notes default to cleared, then are taken from position 17 if it can be read.
					depotF_Bag[i].notes = "";
					try
					{
						depotF_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotF_Bag[i].skin = 0;
					depotF_Bag[i].skinA = 0;
					depotF_Bag[i].skinB = 0;
					depotF_Bag[i].skinC = 0;
					depotF_Bag[i].skinD = 0;
					depotF_Bag[i].skinE = 0;
					depotF_Bag[i].skinF = 0;
					depotF_Bag[i].skinG = 0;
					// The skin block is the last parent field set before the nested list is
					// processed.
					try
					{
						depotF_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][18];
						depotF_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][19];
						depotF_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][20];
						depotF_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][21];
						depotF_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][22];
						depotF_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][23];
						depotF_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][24];
						depotF_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Trace: with position 14 equal to [[5, ...], [0, ...]], the first entry (id
					// 5) is built and stored under its own position 14, and the second (id 0) is
					// skipped. With position 14 equal to [], nothing nested is built.
					if (ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14].Count; j++)
						{
							// The nested test reads the entry's position 0 through the full path
							// from the singleton.
							if ((int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// tempItem gets a starting stack of 1, which nested position 1
								// overwrites next.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][16];
								// Nested notes follow the clear-then-read pattern.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skin block, stopping at the first failing read.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// The nested key comes from the entry itself, not from its
								// position j in the list. Two entries may therefore be stored
								// under any keys, regardless of list order.
								int index = (int)ManagerBase<JsonManager>.Instance.depotFDataSource_JD[i.ToString()][14][j][14];
								depotF_Bag[i].exBagDic[index] = tempItem;

								// Nested placement in depotF_Bag[i].exBagDic under the entry's
								// key.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotF_Bag[i].exBagDic, index)), index, depotF_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotF_Bag under key i, after all nested work.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotF_Bag, i)), i, depotF_Bag);
				}

			}
			catch
			{
				// Reset path for depot F.
				depotF_Bag[i] = new CurrentItemData();
				depotF_Bag[i].GetNull();
				Debug.LogError("Error: depotFDataSource_JD[i] is Null");
			}
		}
		// Depot G loop, reading depotGDataSource_JD into depotG_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// The test reads the id as an int. A record whose position 0 is text fails the
				// cast and resets the slot instead of skipping it.
				if ((int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot G uses the saved id and a starting stack of 1.
					depotG_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][0], 1);

					depotG_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][1];
					depotG_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][2];
					depotG_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][3];
					depotG_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][4];
					depotG_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][5];
					depotG_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][6] == 1;
					depotG_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][7];
					depotG_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][8];
					depotG_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][9];
					depotG_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][10];
					depotG_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][11];
					depotG_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][12];
					depotG_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][13];
					depotG_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][15];
					depotG_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][16];
					// Notes are cleared, then read if available.
					depotG_Bag[i].notes = "";
					try
					{
						depotG_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotG_Bag[i].skin = 0;
					depotG_Bag[i].skinA = 0;
					depotG_Bag[i].skinB = 0;
					depotG_Bag[i].skinC = 0;
					depotG_Bag[i].skinD = 0;
					depotG_Bag[i].skinE = 0;
					depotG_Bag[i].skinF = 0;
					depotG_Bag[i].skinG = 0;
					// Skins are read in order from positions 18 to 25.
					try
					{
						depotG_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][18];
						depotG_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][19];
						depotG_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][20];
						depotG_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][21];
						depotG_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][22];
						depotG_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][23];
						depotG_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][24];
						depotG_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// The nested section runs only when position 14 has at least one entry.
					if (ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested entries with an id of 1 or lower are skipped.
							if ((int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// A new tempItem is created for each accepted entry.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before reading.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skins fill until the first failing read.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Trace of a duplicate key: if entries j = 0 and j = 2 both have
								// position 14 equal to 1, the second store replaces the first at
								// exBagDic[1]. The placement chain then also runs twice for key 1.
								int index = (int)ManagerBase<JsonManager>.Instance.depotGDataSource_JD[i.ToString()][14][j][14];
								depotG_Bag[i].exBagDic[index] = tempItem;

								// The nested chain is called right after each store, so it sees
								// the container as it stands at that moment, including any entry
								// that replaced an earlier one.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotG_Bag[i].exBagDic, index)), index, depotG_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotG_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotG_Bag, i)), i, depotG_Bag);
				}

			}
			catch
			{
				// Reset path for depot G.
				depotG_Bag[i] = new CurrentItemData();
				depotG_Bag[i].GetNull();
				Debug.LogError("Error: depotGDataSource_JD[i] is Null");
			}
		}
		// Depot H loop, reading depotHDataSource_JD into depotH_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Example: if depotHDataSource_JD has no key "40", this lookup throws. Slot 40 is
				// then reset and logged, and slot 41 loads normally.
				if ((int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot H.
					depotH_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][0], 1);

					depotH_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][1];
					depotH_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][2];
					depotH_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][3];
					depotH_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][4];
					depotH_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][5];
					depotH_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][6] == 1;
					depotH_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][7];
					depotH_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][8];
					depotH_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][9];
					depotH_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][10];
					depotH_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][11];
					depotH_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][12];
					depotH_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][13];
					depotH_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][15];
					depotH_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][16];
					// Notes are cleared, then taken from position 17 when present.
					depotH_Bag[i].notes = "";
					try
					{
						depotH_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotH_Bag[i].skin = 0;
					depotH_Bag[i].skinA = 0;
					depotH_Bag[i].skinB = 0;
					depotH_Bag[i].skinC = 0;
					depotH_Bag[i].skinD = 0;
					depotH_Bag[i].skinE = 0;
					depotH_Bag[i].skinF = 0;
					depotH_Bag[i].skinG = 0;
					// Skin reads for depot H stop at the first failure.
					try
					{
						depotH_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][18];
						depotH_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][19];
						depotH_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][20];
						depotH_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][21];
						depotH_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][22];
						depotH_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][23];
						depotH_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][24];
						depotH_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// A position 14 holding a JSON object rather than a list still has a Count.
					// The nested loop then indexes its members by position.
					if (ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Same nested id threshold: an id of 2 or more is built.
							if ((int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// Fresh nested item, with its stack replaced on the next line.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before reading.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skin block for depot H.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// The nested key is read only after the nested item is fully
								// filled.
								int index = (int)ManagerBase<JsonManager>.Instance.depotHDataSource_JD[i.ToString()][14][j][14];
								depotH_Bag[i].exBagDic[index] = tempItem;

								// Nested placement in the parent's exBagDic.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotH_Bag[i].exBagDic, index)), index, depotH_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotH_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotH_Bag, i)), i, depotH_Bag);
				}

			}
			catch
			{
				// Reset path for depot H: the slot gets a fresh item and GetNull.
				depotH_Bag[i] = new CurrentItemData();
				depotH_Bag[i].GetNull();
				Debug.LogError("Error: depotHDataSource_JD[i] is Null");
			}
		}
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// An id of -1 or 0 is treated like 1: the slot is skipped and keeps its previous
				// contents.
				if ((int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot I.
					depotI_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][0], 1);

					depotI_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][1];
					depotI_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][2];
					depotI_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][3];
					depotI_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][4];
					depotI_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][5];
					depotI_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][6] == 1;
					depotI_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][7];
					depotI_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][8];
					depotI_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][9];
					depotI_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][10];
					depotI_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][11];
					depotI_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][12];
					depotI_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][13];
					depotI_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][15];
					depotI_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][16];
					// Notes are cleared, then read if present.
					depotI_Bag[i].notes = "";
					try
					{
						depotI_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotI_Bag[i].skin = 0;
					depotI_Bag[i].skinA = 0;
					depotI_Bag[i].skinB = 0;
					depotI_Bag[i].skinC = 0;
					depotI_Bag[i].skinD = 0;
					depotI_Bag[i].skinE = 0;
					depotI_Bag[i].skinF = 0;
					depotI_Bag[i].skinG = 0;
					// Skins load in order until the first read that throws.
					try
					{
						depotI_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][18];
						depotI_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][19];
						depotI_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][20];
						depotI_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][21];
						depotI_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][22];
						depotI_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][23];
						depotI_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][24];
						depotI_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// If position 14 is missing, the slot is reset. An item with no nested
					// contents must still save an empty list there.
					if (ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14].Count; j++)
						{
							// The nested id test uses the same rule as the slot test.
							if ((int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// A new nested item is created per accepted entry.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before the guarded read.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skins fill in order.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested key for depot I, taken from nested position 14.
								int index = (int)ManagerBase<JsonManager>.Instance.depotIDataSource_JD[i.ToString()][14][j][14];
								depotI_Bag[i].exBagDic[index] = tempItem;

								// Nested placement uses the stored key and the parent's exBagDic.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotI_Bag[i].exBagDic, index)), index, depotI_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotI_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotI_Bag, i)), i, depotI_Bag);
				}

			}
			catch
			{
				// Reset path for depot I.
				depotI_Bag[i] = new CurrentItemData();
				depotI_Bag[i].GetNull();
				Debug.LogError("Error: depotIDataSource_JD[i] is Null");
			}
		}
		// Depot J loop, reading depotJDataSource_JD into depotJ_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Only ids above 1 are loaded. The bag is not cleared for other ids.
				if ((int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot J with a starting stack of 1.
					depotJ_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][0], 1);

					depotJ_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][1];
					depotJ_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][2];
					depotJ_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][3];
					depotJ_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][4];
					depotJ_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][5];
					depotJ_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][6] == 1;
					depotJ_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][7];
					depotJ_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][8];
					depotJ_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][9];
					depotJ_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][10];
					depotJ_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][11];
					depotJ_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][12];
					depotJ_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][13];
					depotJ_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][15];
					depotJ_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][16];
					// Example: a 17-entry record loads fully up to position 16. Its notes stay
					// cleared, because reading position 17 throws and the catch swallows it.
					depotJ_Bag[i].notes = "";
					try
					{
						depotJ_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotJ_Bag[i].skin = 0;
					depotJ_Bag[i].skinA = 0;
					depotJ_Bag[i].skinB = 0;
					depotJ_Bag[i].skinC = 0;
					depotJ_Bag[i].skinD = 0;
					depotJ_Bag[i].skinE = 0;
					depotJ_Bag[i].skinF = 0;
					depotJ_Bag[i].skinG = 0;
					// For the same 17-entry record all eight skins stay 0, because the first skin
					// read at position 18 already throws.
					try
					{
						depotJ_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][18];
						depotJ_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][19];
						depotJ_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][20];
						depotJ_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][21];
						depotJ_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][22];
						depotJ_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][23];
						depotJ_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][24];
						depotJ_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Nested list for depot J, read from position 14.
					if (ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested id check.
							if ((int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// Nested item creation.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before reading.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skin reads stop at the first failure.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// The nested key must be an integer.
								int index = (int)ManagerBase<JsonManager>.Instance.depotJDataSource_JD[i.ToString()][14][j][14];
								depotJ_Bag[i].exBagDic[index] = tempItem;

								// Nested placement in the parent's exBagDic.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotJ_Bag[i].exBagDic, index)), index, depotJ_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotJ_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotJ_Bag, i)), i, depotJ_Bag);
				}

			}
			catch
			{
				// Reset path for depot J.
				depotJ_Bag[i] = new CurrentItemData();
				depotJ_Bag[i].GetNull();
				Debug.LogError("Error: depotJDataSource_JD[i] is Null");
			}
		}
		// Depot K loop, reading depotKDataSource_JD into depotK_Bag.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Each of the 117 keys is tested on position 0 before anything else is read.
				if ((int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot K.
					depotK_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][0], 1);

					depotK_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][1];
					depotK_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][2];
					depotK_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][3];
					depotK_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][4];
					depotK_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][5];
					depotK_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][6] == 1;
					depotK_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][7];
					depotK_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][8];
					depotK_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][9];
					depotK_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][10];
					depotK_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][11];
					depotK_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][12];
					depotK_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][13];
					depotK_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][15];
					depotK_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][16];
					// Notes are cleared, then read from position 17 when present.
					depotK_Bag[i].notes = "";
					try
					{
						depotK_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotK_Bag[i].skin = 0;
					depotK_Bag[i].skinA = 0;
					depotK_Bag[i].skinB = 0;
					depotK_Bag[i].skinC = 0;
					depotK_Bag[i].skinD = 0;
					depotK_Bag[i].skinE = 0;
					depotK_Bag[i].skinF = 0;
					depotK_Bag[i].skinG = 0;
					// Trace: a 20-entry record fills skin and skinA from positions 18 and 19.
					// Position 20 is out of range, so skinB to skinG stay 0.
					try
					{
						depotK_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][18];
						depotK_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][19];
						depotK_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][20];
						depotK_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][21];
						depotK_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][22];
						depotK_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][23];
						depotK_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][24];
						depotK_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Nested list for depot K. Its absence resets the whole slot.
					if (ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested id check, threshold 2.
							if ((int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// Nested item creation.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared first.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skins fill in order.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested key for depot K.
								int index = (int)ManagerBase<JsonManager>.Instance.depotKDataSource_JD[i.ToString()][14][j][14];
								depotK_Bag[i].exBagDic[index] = tempItem;

								// Nested placement uses the same key and container as the store.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotK_Bag[i].exBagDic, index)), index, depotK_Bag[i].exBagDic);
							}
						}
					}
					// Outer placement for depotK_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotK_Bag, i)), i, depotK_Bag);
				}

			}
			catch
			{
				// Reset path for depot K.
				depotK_Bag[i] = new CurrentItemData();
				depotK_Bag[i].GetNull();
				Debug.LogError("Error: depotKDataSource_JD[i] is Null");
			}
		}
		// Depot L loop, the last of the twelve. When it ends the method returns, with no further
		// step such as saving or refreshing anything.
		for (int i = 0; i < 117; i++)
		{
			try
			{
				// Same id threshold: 2 or above loads, anything else leaves the slot untouched.
				if ((int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][0] > 1)
				{

					// Item creation for depot L.
					depotL_Bag[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][0], 1);

					depotL_Bag[i].nowStack = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][1];
					depotL_Bag[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][2];
					depotL_Bag[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][3];
					depotL_Bag[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][4];
					depotL_Bag[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][5];
					depotL_Bag[i].isRotate = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][6] == 1;
					depotL_Bag[i].partsA = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][7];
					depotL_Bag[i].partsB = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][8];
					depotL_Bag[i].partsC = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][9];
					depotL_Bag[i].partsD = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][10];
					depotL_Bag[i].partsE = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][11];
					depotL_Bag[i].partsF = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][12];
					depotL_Bag[i].partsG = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][13];
					depotL_Bag[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][15];
					depotL_Bag[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][16];
					// Notes are cleared, then read if present.
					depotL_Bag[i].notes = "";
					try
					{
						depotL_Bag[i].notes = ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][17].ToString();
					}
					catch
					{

					}

					depotL_Bag[i].skin = 0;
					depotL_Bag[i].skinA = 0;
					depotL_Bag[i].skinB = 0;
					depotL_Bag[i].skinC = 0;
					depotL_Bag[i].skinD = 0;
					depotL_Bag[i].skinE = 0;
					depotL_Bag[i].skinF = 0;
					depotL_Bag[i].skinG = 0;
					// Skin reads for depot L stop at the first exception.
					try
					{
						depotL_Bag[i].skin = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][18];
						depotL_Bag[i].skinA = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][19];
						depotL_Bag[i].skinB = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][20];
						depotL_Bag[i].skinC = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][21];
						depotL_Bag[i].skinD = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][22];
						depotL_Bag[i].skinE = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][23];
						depotL_Bag[i].skinF = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][24];
						depotL_Bag[i].skinG = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][25];
					}
					catch
					{

					}

					// Nested list for depot L, read from position 14.
					if (ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14].Count > 0)
					{
						for (int j = 0; j < ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14].Count; j++)
						{
							// Nested id check.
							if ((int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][0] > 1)
							{
								CurrentItemData tempItem;
								// Nested item creation with a starting stack of 1.
								tempItem = CreateNewItem((int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][0], 1);
								tempItem.nowStack = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][1];

								tempItem.nowDurability = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][2];

								tempItem.nowAmmoType = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][3];
								tempItem.nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][4];
								tempItem.nowShotMode = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][5];
								tempItem.isRotate = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][6] == 1;
								tempItem.partsA = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][7];
								tempItem.partsB = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][8];
								tempItem.partsC = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][9];
								tempItem.partsD = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][10];
								tempItem.partsE = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][11];
								tempItem.partsF = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][12];
								tempItem.partsG = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][13];
								tempItem.downAmmoType = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][15];
								tempItem.downAmmoCount = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][16];
								// Nested notes are cleared before reading.
								tempItem.notes = "";
								try
								{
									tempItem.notes = ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][17].ToString();
								}
								catch
								{

								}
								tempItem.skin = 0;
								tempItem.skinA = 0;
								tempItem.skinB = 0;
								tempItem.skinC = 0;
								tempItem.skinD = 0;
								tempItem.skinE = 0;
								tempItem.skinF = 0;
								tempItem.skinG = 0;
								// Nested skin block for depot L.
								try
								{
									tempItem.skin = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][18];
									tempItem.skinA = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][19];
									tempItem.skinB = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][20];
									tempItem.skinC = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][21];
									tempItem.skinD = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][22];
									tempItem.skinE = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][23];
									tempItem.skinF = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][24];
									tempItem.skinG = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][25];
								}
								catch
								{

								}

								// Nested key for depot L, read from the entry's position 14.
								int index = (int)ManagerBase<JsonManager>.Instance.depotLDataSource_JD[i.ToString()][14][j][14];
								depotL_Bag[i].exBagDic[index] = tempItem;

								// Nested placement in depotL_Bag[i].exBagDic.
								AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotL_Bag[i].exBagDic, index)), index, depotL_Bag[i].exBagDic);
							}
						}
					}
					// Final outer placement for depotL_Bag under key i.
					AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(depotL_Bag, i)), i, depotL_Bag);
				}

			}
			catch
			{
				// Reset path for depot L: the slot gets a fresh item, GetNull is called on it, and
				// the error is logged.
				depotL_Bag[i] = new CurrentItemData();
				depotL_Bag[i].GetNull();
				Debug.LogError("Error: depotLDataSource_JD[i] is Null");
			}
		}
	}
}
