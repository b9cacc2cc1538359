/*
 * Fills a building's container with random loot. GetBagContent first resets myBag to a fixed range
 * of slot keys and marks the cells of the myBagX by myBagY grid with DataHub's nullItemData. It
 * then derives two values that every loot table shares. count is the number of draws, and addOdds
 * is a bonus subtracted from branch thresholds. Both are built from myID, TerrainManager's
 * hardCode, cuisine and skill checks on CurrentDataHub, boxLevel, and DataHub's per-difficulty
 * bonuses. A switch on myID then picks a table whose ToolManager.Lottery branches pass each chosen
 * item id and quantity, with myBag, to CurrentDataHub.GetNewBagGoods.
 */
using System;
using UnityEngine;

public partial class BuildingControl : MonoBehaviour
{

	/// <summary>
	/// Writes into myBag and returns nothing, so its whole effect is the slots it sets and the
	/// GetNewBagGoods and GetRecord calls it makes. The order of steps matters. The slot reset runs
	/// first, so every later draw targets freshly written slots. count and addOdds are settled
	/// before the switch because the tables read them as fixed values. GetRecord receives count
	/// before any item is drawn. Each UnityEngine.Random.Range call advances Unity's shared random
	/// state, so adding, removing or moving a call changes which items a given random sequence
	/// produces.
	/// </summary>
	public void GetBagContent()
	{
		// Placeholder written into every slot key before the grid pass. modelID is set to -1 after
		// GetOccupy runs, so the -1 overrides whatever GetOccupy assigns to that field.
		CurrentItemData item = new CurrentItemData();
		item.GetOccupy();
		item.modelID = -1;
		// Registers slot keys 0 through 116 with the placeholder. The 117 is a fixed key range
		// that does not depend on myBagX or myBagY.
		for (int i = 0; i < 117; i++)
		{
			myBag.Add(i, item);
		}
		// Grid cells use 1-based coordinates (k + 1, j + 1), which bagGridTurnDic translates to
		// slot keys. With myBagX 3 and myBagY 2, the six cells (1,1) through (3,2) are overwritten
		// with nullItemData. Every key the grid does not reach keeps the placeholder from above.
		// This separates the slots inside this container's grid from the rest of the fixed range.
		for (int j = 0; j < myBagY; j++)
		{
			for (int k = 0; k < myBagX; k++)
			{
				myBag[ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(k + 1, j + 1)]] = ManagerBase<DataHub>.Instance.nullItemData;
			}
		}
		// Default number of draws for any myID not overridden below. Random.Range with int
		// arguments excludes its upper bound, so this yields 0 to 4.
		int count = UnityEngine.Random.Range(0, 5);
		// The overrides are separate if statements, not an else-if chain. Since myID holds one
		// value, at most one of them applies, although 456 and 474 also add a second roll. Here
		// 481 and 489 get 2 to 4 draws. 482 shares 481's table in the switch but is not listed
		// here, so it keeps the default 0 to 4.
		if (myID == 481 || myID == 489)
		{
			count = UnityEngine.Random.Range(2, 5);
		}
		// 472 narrows to 0 to 2 draws. 416 shares its luxury table below but keeps the default
		// range.
		if (myID == 472)
		{
			count = UnityEngine.Random.Range(0, 3);
		}
		// Each of 422 through 426 gets 3 to 6 draws, although each of them uses a different table
		// in the switch.
		if (myID == 422 || myID == 423 || myID == 424 || myID == 425 || myID == 426)
		{
			count = UnityEngine.Random.Range(3, 7);
		}
		// 427 and 428 get 4 to 7 draws.
		if (myID == 427 || myID == 428)
		{
			count = UnityEngine.Random.Range(4, 8);
		}
		// 429 and 430 also get 4 to 7 draws, set by a check of their own.
		if (myID == 429 || myID == 430)
		{
			count = UnityEngine.Random.Range(4, 8);
		}
		// 492 gets 0 or 1. Its table below rolls a fixed chain of weapon chances and never reads
		// count, so this value only reaches GetRecord.
		if (myID == 492)
		{
			count = UnityEngine.Random.Range(0, 2);
		}
		// 510, 511 and 513 get 2 or 3 draws.
		if (myID == 510 || myID == 511 || myID == 513)
		{
			count = UnityEngine.Random.Range(2, 4);
		}
		// 514 and 515 get 2 to 4 draws.
		if (myID == 514 || myID == 515)
		{
			count = UnityEngine.Random.Range(2, 5);
		}
		// 512, 516 and 517 get 4 to 6 draws.
		if (myID == 512 || myID == 516 || myID == 517)
		{
			count = UnityEngine.Random.Range(4, 7);
		}
		// 518 gets 0 or 1 draws.
		if (myID == 518)
		{
			count = UnityEngine.Random.Range(0, 2);
		}
		// 456 replaces the default with 2 to 5 and then adds 2 to 3, giving 4 to 8. For example,
		// rolls of 3 and 2 give 5 draws before the shared adjustments.
		if (myID == 456)
		{
			count = UnityEngine.Random.Range(2, 6);
			count += UnityEngine.Random.Range(2, 4);
		}
		// 474 adds to the default instead of replacing it. The default of 0 to 4 plus 2 to 3 gives
		// 2 to 7.
		if (myID == 474)
		{
			count += UnityEngine.Random.Range(2, 4);
		}
		// 527, 528 and 529 each get 9 to 19 draws, the widest base range set here.
		if (myID == 527)
		{
			count = UnityEngine.Random.Range(9, 20);
		}
		if (myID == 528)
		{
			count = UnityEngine.Random.Range(9, 20);
		}
		if (myID == 529)
		{
			count = UnityEngine.Random.Range(9, 20);
		}
		// hardCode is added to count as it stands, and one is taken back when it exceeds 4. So
		// hardCode 4 and 5 both add a net 4 draws, and hardCode 6 adds a net 5.
		count += ManagerBase<TerrainManager>.Instance.hardCode;
		if (ManagerBase<TerrainManager>.Instance.hardCode > 4)
		{
			count--;
		}
		// A CheckCuisine result of 215 adds two draws. This is a different value from the 213 that
		// raises addOdds further down.
		if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 215)
		{
			count += 2;
		}
		// DataHub's per-difficulty count bonus is added with whatever sign it has. The clamp below
		// keeps a negative bonus from pushing the total under zero.
		count += ManagerBase<DataHub>.Instance.GetLootCountByHard();
		// hardCode 0 gets one extra draw. Together with the raw addition above, hardCode 0 and
		// hardCode 1 both end up adding one draw in total.
		if (ManagerBase<TerrainManager>.Instance.hardCode == 0)
		{
			count++;
		}
		// Only a lower bound is applied. A count of 0 makes every count-driven loop below add
		// nothing. Trace for myID 427: a base roll of 5, hardCode 2, no cuisine bonus and a
		// GetLootCountByHard of 1 give 5 + 2 + 1 = 8 draws.
		if (count < 0)
		{
			count = 0;
		}
		// The final count goes to GetRecord, with 5 as the first argument, before any item is
		// drawn. This also happens for ids whose tables ignore count (526, 521, 492) and for ids
		// with no case at all.
		ManagerBase<DataHub>.Instance.GetRecord(5, count);
		// addOdds starts at 1. Most tables subtract it from their Lottery arguments, so each point
		// lowers every such threshold by one.
		int addOdds = 1;
		// Above hardCode 4 the base bonus drops from 1 to 0. hardCode is still subtracted in full
		// from the thresholds below.
		if (ManagerBase<TerrainManager>.Instance.hardCode > 4)
		{
			addOdds--;
		}
		// Cuisine 213 adds two points to the bonus.
		if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 213)
		{
			addOdds += 2;
		}
		// CheckSkill(80104) is queried up to three times. Only results from 1 to 4 are added, so
		// 0, negatives, and anything 5 or higher contribute nothing.
		if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104) > 0 && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104) < 5)
		{
			addOdds += ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104);
		}
		// A boxLevel of 1 to 3 adds its own value. Every other boxLevel, including 0, negatives
		// and 4 or more, adds 4, so boxLevel 0 adds more than boxLevel 3.
		if (boxLevel > 0 && boxLevel < 4)
		{
			addOdds += boxLevel;
		}
		else
		{
			addOdds += 4;
		}
		// DataHub's per-difficulty rate bonus is added without bounds, so it can push addOdds up
		// or down.
		addOdds += ManagerBase<DataHub>.Instance.GetLootRateByHard();
		// && binds tighter than ||, so this test passes inside either of two month-and-day ranges
		// read from the local clock through DateTime.Now, and addOdds gains 2 there. Trace:
		// hardCode 2, skill level 2, boxLevel 3, a rate bonus of 0 and a date outside the ranges
		// give 1 + 2 + 3 = 6.
		if (DateTime.Now.Month == 1 && DateTime.Now.Day >= 27 || DateTime.Now.Month == 2 && DateTime.Now.Day <= 9)
		{
			addOdds += 2;
		}

		// Picks a loot table by myID. Most tables pass arguments of the form N - addOdds -
		// hardCode to ToolManager.Lottery inside if/else-if chains. A later branch is tried only
		// after every earlier Lottery call in its chain has returned false, and each tested branch
		// makes its own call. With the trace values addOdds 6 and hardCode 2, an N of 80 becomes
		// 72. An id with no case reaches default and gets no items, although its count was still
		// recorded.
		switch (myID)
		{
			case 526:
				{
					// A single draw from Goods_CollectibleWeapon with quantity 1. This table reads
					// neither count nor addOdds, so it adds one item whatever those came to.
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CollectibleWeapon.GetSingleRandomCount(), 1);
					break;
				}
			// Each of the count iterations adds exactly one item, with quantity 1, from one of six
			// medical lists.
			case 527:
				{
					for (int i = 0; i < count; i++)
					{
						// First tier: 77 - addOdds - hardCode, which is 69 with addOdds 6 and
						// hardCode 2. On success it leads to the Low/Mid split below.
						if (ToolManager.Lottery(77 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// Inside the first tier, 70 - addOdds - hardCode (62 in the same
							// trace) picks Goods_Medic_Low. Otherwise the draw is from
							// Goods_Medic_Mid.
							if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// Reached only when the first tier fails and 96 - addOdds - hardCode
							// (88 in the trace) succeeds. Then 75 - addOdds - hardCode picks
							// Goods_Medic_High over Goods_Medic_INJ.
							if (ToolManager.Lottery(75 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_INJ.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(50))
						{
							// Both bonus-adjusted tiers failed. A flat Lottery(50), with no bonus
							// terms, chooses between Goods_Hospi_High and Goods_Medic_Best.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Best.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Each iteration adds one item. It comes from an ammo, medical, food-box or throwable
			// branch, or from Goods_DropHeli_High when both outer tiers fail.
			case 528:
				{
					for (int i = 0; i < count; i++)
					{
						// Outer tier 78 - addOdds - hardCode, which is 70 with addOdds 6 and
						// hardCode 2. On success a flat Lottery(50) sends the draw to ammo;
						// otherwise it goes down the medical chain.
						if (ToolManager.Lottery(78 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								// Ammo grade chain. 80 - addOdds - hardCode picks Goods_Ammo_Low,
								// then 90 - addOdds - hardCode picks Goods_Ammo_High, and
								// Goods_Ammo_Sp needs both to fail.
								if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
								{
									// Ammo quantities come from Range(50, 200), so each stack
									// holds 50 to 199, whatever the item's maxStack.
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount(), UnityEngine.Random.Range(50, 200));
								}
								else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Ammo_High.GetSingleRandomCount(), UnityEngine.Random.Range(50, 200));
								}
								else
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Ammo_Sp.GetSingleRandomCount(), UnityEngine.Random.Range(50, 200));
								}
							}
							else if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								// First medical option, taken after the flat 50 roll sends the
								// draw away from ammo and 80 - addOdds - hardCode succeeds. A flat
								// Lottery(30) then picks Goods_Hospi_Low, otherwise
								// Goods_Medic_Low.
								if (ToolManager.Lottery(30))
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_Low.GetSingleRandomCount(), 1);
								}
								else
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
								}
							}
							else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								// Reached when the 80 check fails and 95 - addOdds - hardCode (87
								// in the trace) succeeds.
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(10))
							{
								// Last medical fallback. A flat Lottery(10) picks
								// Goods_Hospi_High, otherwise Goods_Medic_High.
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(101 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// Second outer tier, 101 - addOdds - hardCode, which is 93 in the
							// trace. A flat Lottery(50) then splits food boxes from throwables.
							if (ToolManager.Lottery(50))
							{
								// Food boxes: 90 - addOdds - hardCode picks the Low food-box list,
								// otherwise the Hig list.
								if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_Roll_FoodBox_Low.GetSingleRandomCount(), 1);
								}
								else
								{
									ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_Roll_FoodBox_Hig.GetSingleRandomCount(), 1);
								}
							}
							else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								// Throwables: 90 - addOdds - hardCode picks Goods_Throw_Low,
								// otherwise Goods_Throw_High.
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_High.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							// Reached only when both the 78 and the 101 outer tiers fail.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_DropHeli_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Three grades per iteration. 90 - addOdds - hardCode picks Goods_Bank_Low, 96 -
			// addOdds - hardCode picks Goods_Bank_Mid, and Goods_Bank_High needs both to fail.
			// With addOdds 6 and hardCode 2 the two arguments are 82 and 88.
			case 529:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Bank_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Bank_Mid.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Bank_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Ignores count entirely. Four separate loops each run 5 to 11 times from their own
			// Range(5, 12) roll, followed by three weapon draws and a possible fixed bundle. The
			// thresholds here subtract addOdds but not hardCode.
			case 521:
				{
					// First loop: ammo. 90 - addOdds picks Goods_Ammo_Low, otherwise
					// Goods_Ammo_High. With addOdds 6 that argument is 84.
					int rollCount = UnityEngine.Random.Range(5, 12);
					for (int i = 0; i < rollCount; i++)
					{
						if (ToolManager.Lottery(90 - addOdds))
						{
							int goods11 = ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount();
							// The quantity runs from FloatToInt_ByUp of 30 percent of the item's
							// maxStack up to maxStack - 1, because int Range excludes its upper
							// bound. The id drawn on the line above is the key into itemDataDic,
							// so it needs an entry there.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods11, UnityEngine.Random.Range(ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods11].maxStack * 0.3f), ManagerBase<DataHub>.Instance.itemDataDic[goods11].maxStack));
						}
						else
						{
							int goods12 = ManagerBase<DataHub>.Instance.Goods_Ammo_High.GetSingleRandomCount();
							// Same quantity rule as the Low branch, looked up with the High id.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods12, UnityEngine.Random.Range(ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods12].maxStack * 0.3f), ManagerBase<DataHub>.Instance.itemDataDic[goods12].maxStack));
						}
					}
					// count is rolled again before each loop, so the four loops can run different
					// numbers of times.
					rollCount = UnityEngine.Random.Range(5, 12);
					for (int i = 0; i < rollCount; i++)
					{
						// Throwable supply bags. 90 - addOdds chooses the ThrowLow list over the
						// ThrowHigh list, one item at a time.
						if (ToolManager.Lottery(90 - addOdds))
						{
							int goods21 = ManagerBase<DataHub>.Instance.GoodsBag_SupBag_ThrowLow.GetSingleRandomCount();
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods21, 1);
						}
						else
						{
							int goods22 = ManagerBase<DataHub>.Instance.GoodsBag_SupBag_ThrowHigh.GetSingleRandomCount();
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods22, 1);
						}
					}
					rollCount = UnityEngine.Random.Range(5, 12);
					for (int i = 0; i < rollCount; i++)
					{
						// Medical supply bags use the same 90 - addOdds split, between the
						// MedicLow and MedicHigh lists.
						if (ToolManager.Lottery(90 - addOdds))
						{
							int goods21 = ManagerBase<DataHub>.Instance.GoodsBag_SupBag_MedicLow.GetSingleRandomCount();
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods21, 1);
						}
						else
						{
							int goods22 = ManagerBase<DataHub>.Instance.GoodsBag_SupBag_MedicHigh.GetSingleRandomCount();
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods22, 1);
						}
					}
					rollCount = UnityEngine.Random.Range(5, 12);
					// The food supply-bag loop makes no Lottery call. Every iteration adds one
					// item from GoodsBag_SupBag_Food.
					for (int i = 0; i < rollCount; i++)
					{
						int goods8 = ManagerBase<DataHub>.Instance.GoodsBag_SupBag_Food.GetSingleRandomCount();
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods8, 1);
					}
					// Three unconditional weapon draws from the list GetWeaponListByHardcode
					// returns, each made with its own call.
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					// The Lottery call is evaluated before the hardCode test, so it runs even when
					// hardCode is below 3, but the bundle is added only at hardCode 3 or more. Its
					// argument is 2 at hardCode 3 and 5 above 3; addOdds plays no part.
					if (ToolManager.Lottery(2 + ((ManagerBase<TerrainManager>.Instance.hardCode > 3) ? 3 : 0)) && ManagerBase<TerrainManager>.Instance.hardCode >= 3)
					{
						// Fixed bundle: one 1053, three separate 4024 calls and one 4025, each
						// with quantity 1.
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 1053, 1);
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4024, 1);
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4024, 1);
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4024, 1);
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4025, 1);
					}
					break;
				}
			// One unconditional weapon draw comes first, then count draws from the parts lists.
			case 422:
				{
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					for (int i = 0; i < count; i++)
					{
						// Parts chain. 100 - addOdds - hardCode picks the Low list, 101 - addOdds
						// - hardCode picks the Hig list, and Goods_AllParts_Mil needs both to
						// fail. With addOdds 6 and hardCode 2 the two arguments are 92 and 93.
						if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_AllParts_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(101 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_AllParts_Hig.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_AllParts_Mil.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Ammo and throwables. Unlike most tables, these thresholds subtract hardCode but not
			// addOdds, so cuisine, skill and boxLevel bonuses have no effect here.
			case 423:
				{
					for (int i = 0; i < count; i++)
					{
						// The ammo branch is tried first, at 90 - hardCode.
						if (ToolManager.Lottery(90 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// A Low ammo id is drawn first and replaced by a High id when
							// Lottery(hardCode) succeeds. At hardCode 0 that argument is 0, and
							// each step of hardCode raises it by one.
							int goods23 = ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount();
							if (ToolManager.Lottery(ManagerBase<TerrainManager>.Instance.hardCode))
							{
								goods23 = ManagerBase<DataHub>.Instance.Goods_Ammo_High.GetSingleRandomCount();
							}
							// The quantity lies between FloatToInt_ByUp of 30 percent and of 60
							// percent of maxStack, with the upper value excluded by Range. The id
							// finally kept, Low or High, is the one looked up in itemDataDic.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods23, UnityEngine.Random.Range(ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods23].maxStack * 0.3f), ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods23].maxStack * 0.6f)));
						}
						else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// After the ammo check fails, 100 - hardCode picks Goods_Throw_Low,
							// otherwise Goods_Throw_High.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Same shape as 423, but with one unconditional weapon draw first and an ammo
			// threshold of 96 - hardCode instead of 90 - hardCode.
			case 424:
				{
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(96 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							int goods41 = ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount();
							// Same hardCode-sized upgrade roll from Low to High ammo as in 423.
							if (ToolManager.Lottery(ManagerBase<TerrainManager>.Instance.hardCode))
							{
								goods41 = ManagerBase<DataHub>.Instance.Goods_Ammo_High.GetSingleRandomCount();
							}
							// Quantity between roughly 30 and 60 percent of the final id's
							// maxStack, as rounded by FloatToInt_ByUp, with the upper value
							// excluded.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods41, UnityEngine.Random.Range(ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods41].maxStack * 0.3f), ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods41].maxStack * 0.6f)));
						}
						else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Two-way split per draw. 100 - addOdds - hardCode picks Goods_EquipParts_Low,
			// otherwise the Hig list; with addOdds 6 and hardCode 2 the argument is 92.
			case 425:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_EquipParts_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_EquipParts_Hig.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Thresholds in this table subtract hardCode only, never addOdds. The key tier
			// subtracts it twice.
			case 427:
				{
					for (int i = 0; i < count; i++)
					{
						// First tier, 70 - hardCode, adds item 4635 with a quantity of 250 to 499.
						if (ToolManager.Lottery(70 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4635, UnityEngine.Random.Range(250, 500));
						}
						else if (ToolManager.Lottery(70 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// After a second 70 - hardCode check succeeds, the key grade is chosen
							// with 80 - 2*hardCode, then 97 - 2*hardCode, and Goods_Key_High needs
							// both to fail. At hardCode 3 those arguments are 74 and 91.
							if (ToolManager.Lottery(80 - ManagerBase<TerrainManager>.Instance.hardCode * 2))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Low.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(97 - ManagerBase<TerrainManager>.Instance.hardCode * 2))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Mid.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// Reached when both 70 checks fail and 98 - hardCode succeeds.
							// Otherwise the draw is from Goods_Luxury_Hight.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Hight.GetSingleRandomCount(), 1);
						}
					}
					// One extra roll after the loop, with argument 4 + hardCode plus 2 at hardCode
					// 0. So hardCode 0 gives 6, hardCode 1 gives 5, hardCode 2 gives 6 again, and
					// hardCode 3 gives 7.
					if (ToolManager.Lottery(4 + ManagerBase<TerrainManager>.Instance.hardCode + ((ManagerBase<TerrainManager>.Instance.hardCode == 0) ? 2 : 0)))
					{
						// Draws one entry from the list GetHardcodeFile returns, with quantity 1.
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetHardcodeFile().GetSingleRandomCount(), 1);
					}
					// Reads the grandparent transform's name through GetNumberInt, so this
					// building must sit at least two levels deep in the scene hierarchy.
					// Lottery(2) is called only when that number is 712, because && stops at the
					// first false operand.
					if (transform.parent.parent.name.GetNumberInt() == 712 && ToolManager.Lottery(2))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4056, 1);
					}
					break;
				}
			// Same layout as 427, with lower first bars (60 - hardCode twice) and a luxury check
			// of 96 - hardCode instead of 98 - hardCode.
			case 428:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(60 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4635, UnityEngine.Random.Range(250, 500));
						}
						else if (ToolManager.Lottery(60 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80 - ManagerBase<TerrainManager>.Instance.hardCode * 2))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Low.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(97 - ManagerBase<TerrainManager>.Instance.hardCode * 2))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Mid.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(96 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Hight.GetSingleRandomCount(), 1);
						}
					}
					// Post-loop roll one point below 427's: 3 + hardCode, plus 2 at hardCode 0.
					// That gives 5 at hardCode 0, 4 at hardCode 1 and 5 at hardCode 2.
					if (ToolManager.Lottery(3 + ManagerBase<TerrainManager>.Instance.hardCode + ((ManagerBase<TerrainManager>.Instance.hardCode == 0) ? 2 : 0)))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetHardcodeFile().GetSingleRandomCount(), 1);
					}
					// Same grandparent-name check against 712 as in 427, with the same Lottery(2)
					// gate.
					if (transform.parent.parent.name.GetNumberInt() == 712 && ToolManager.Lottery(2))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4056, 1);
					}
					break;
				}
			// No Lottery call. Each of the count iterations adds item 4635 with a quantity of 1250
			// to 2499, and count for this id starts from the 2 to 4 override.
			case 489:
				{
					for (int i = 0; i < count; i++)
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4635, UnityEngine.Random.Range(1250, 2500));
					}
					break;
				}
			// Two unconditional weapon draws, then count ammo or throwable draws. As in 423, the
			// thresholds subtract hardCode only.
			case 429:
			case 430:
				{
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(94 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							int goods42 = ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount();
							// The Low-to-High ammo upgrade uses 1 + hardCode, one point above the
							// 423 and 424 tables, so its argument is 1 even at hardCode 0.
							if (ToolManager.Lottery(1 + ManagerBase<TerrainManager>.Instance.hardCode))
							{
								goods42 = ManagerBase<DataHub>.Instance.Goods_Ammo_High.GetSingleRandomCount();
							}
							// Quantity between roughly 30 and 60 percent of maxStack of the id
							// finally kept, with the upper value excluded.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, goods42, UnityEngine.Random.Range(ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods42].maxStack * 0.3f), ToolManager.FloatToInt_ByUp((float)ManagerBase<DataHub>.Instance.itemDataDic[goods42].maxStack * 0.6f)));
						}
						else if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// After the 94 - hardCode ammo check fails, 98 - hardCode picks
							// Goods_Throw_Low, otherwise Goods_Throw_High.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Throw_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Ignores count. Five independent weapon rolls are each made whether or not the
			// previous one succeeded, so from zero to five weapons can be added. The arguments are
			// 100, 80, 30, 12 and 2, each plus hardCode, so a higher difficulty raises every one;
			// the first is already 100 at hardCode 0.
			case 492:
				{
					if (ToolManager.Lottery(100 + ManagerBase<TerrainManager>.Instance.hardCode))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					}
					if (ToolManager.Lottery(80 + ManagerBase<TerrainManager>.Instance.hardCode))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					}
					if (ToolManager.Lottery(30 + ManagerBase<TerrainManager>.Instance.hardCode))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					}
					if (ToolManager.Lottery(12 + ManagerBase<TerrainManager>.Instance.hardCode))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					}
					if (ToolManager.Lottery(2 + ManagerBase<TerrainManager>.Instance.hardCode))
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
					}
					break;
				}
			// The first two branches both draw from Goods_Office_Low. Goods_Office_high comes only
			// when both 80 - addOdds - hardCode and 99 - addOdds - hardCode fail; in the trace
			// those arguments are 72 and 91.
			case 400:
			case 494:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// The first check picks Goods_Food_Fresh. Both later outcomes draw Goods_Food_Snakes,
			// so the 98 check changes only the random sequence, not which list is used.
			case 401:
			case 495:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Goods_Drink_Normal comes on either of the first two checks. Goods_Drink_Alcohol
			// comes only when the 80 and 98 checks, each minus addOdds and hardCode, both fail.
			case 402:
			case 496:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Same two-threshold pattern over the Digi lists: Low on the 80 or the 99 check, High
			// when both fail.
			case 403:
			case 471:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Goods_Medic_Low on the 80 or the 98 check, Goods_Medic_Mid when both fail.
			case 404:
			case 508:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Five outcomes: Tool_Low on the 80 or the first 98 check, Tool_High on the second 98
			// check, then item 4619 or 4620.
			case 405:
			case 464:
			case 477:
			case 491:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode * 2))
						{
							// This last split subtracts hardCode twice: 90 - addOdds - 2*hardCode,
							// which is 80 with addOdds 6 and hardCode 2.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4619, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4620, 1);
						}
					}
					break;
				}
			// Car repair lists: Low on the 80 or the 98 check, High when both fail.
			case 406:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Books lead with a high bar of 98 - addOdds - hardCode for Goods_Book_Low. 95 -
			// addOdds - hardCode then picks Goods_Book_High, and Goods_Book_SkillHigh needs both
			// checks to fail.
			case 407:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_SkillHigh.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Kids lists: Low on the 80 or the 98 check, High when both fail.
			case 408:
			case 465:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kids_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kids_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kids_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Kitchen lists shared by four ids, with the same 80/98 pattern. The loop variable is
			// named add but counts draws like the i in the other loops.
			case 409:
			case 463:
			case 483:
			case 497:
				{
					for (int add = 0; add < count; add++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// LifeLive lists: Low on the 80 or the 98 check, High when both fail.
			case 410:
			case 461:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Cos lists: Low on the 80 or the 98 check, High when both fail.
			case 411:
			case 462:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cos_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cos_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cos_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Sports lists: Low on the 80 or the 98 check, High when both fail.
			case 412:
			case 493:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Sports_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Sports_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Sports_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Four clothing outcomes. Goods_Cloth_Low comes at 70, Goods_ClothEX_Low at 98 and
			// Goods_Cloth_High at a second 98, each minus addOdds and hardCode. Goods_ClothEX_High
			// needs all three to fail.
			case 413:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Shoes lists: Low on the 80 or the 98 check, High when both fail.
			case 414:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// PieceCloth lists: Low on the 80 or the 98 check, High when both fail.
			case 415:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_PieceCloth_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_PieceCloth_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_PieceCloth_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// A single check of 99 - addOdds - hardCode picks Goods_Luxury_Low, otherwise
			// Goods_Luxury_Hight. 472 rolls 0 to 2 base draws; 416 uses the default 0 to 4.
			case 416:
			case 472:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Luxury_Hight.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Lab lists for three ids: Low on the 80 or the 98 check, High when both fail.
			case 417:
			case 507:
			case 509:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Whether the 80 or the 98 check succeeds, a flat Lottery(50) picks snacks over normal
			// drinks. Goods_Drink_Alcohol comes only when both checks fail.
			case 418:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Tool lists: Low on the 80 or the 98 check, High when both fail. This is 405's table
			// without its last two fixed-id outcomes.
			case 419:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Same car repair pattern as 406: Low on the 80 or the 98 check, High when both fail.
			case 420:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Under either the 80 or the 98 check, a flat Lottery(70) picks Goods_Food_Fresh over
			// Goods_Food_Snakes. Item 3070 comes when both checks fail.
			case 421:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3070, 1);
						}
					}
					break;
				}
			// Six medical outcomes down an else-if chain of 90, 97, 95, 70 and 95, each minus
			// addOdds and hardCode. The first and third tiers each add a flat 50 split between a
			// medic and a hospital list. The last three outcomes are fixed ids 4616, 4617 and
			// 4618.
			case 426:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(97 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4616, 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4617, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4618, 1);
						}
					}
					break;
				}
			// Like 426's first two tiers. A flat Lottery(50), with no bonus terms, then splits
			// Goods_Medic_High from Goods_Hospi_High.
			case 490:
			case 502:
			case 503:
			case 504:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(97 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(50))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Hospi_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// On the 80 check a flat Lottery(80) picks Goods_Office_Low. Otherwise one of four
			// fixed ids comes from an inline array with a quantity of 10 to 49.
			case 431:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(97 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// After the 80 and 98 checks fail, 97 - addOdds - hardCode picks
							// Goods_Office_high. Item 4615 needs all three checks to fail.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4615, 1);
						}
					}
					break;
				}
			// LifeLive counterpart of 431, with the same flat 80 split against the four-id array
			// and its own tail.
			case 432:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// The inner roll of 98 - addOdds has no hardCode term and picks
							// Goods_LifeLive_High over item 4614.
							if (ToolManager.Lottery(98 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4614, 1);
							}
						}
						else
						{
							// Every earlier check failed, so one of three fixed ids is added with
							// quantity 1.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4035,
						4036,
						4045
							}.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Office variant whose first bar is only 50 - addOdds - hardCode, 42 in the trace.
			// More draws therefore reach the later tiers than in 431, provided Lottery succeeds
			// less often on smaller arguments.
			case 433:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(50 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4035,
						4036,
						4045
							}.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// LifeLive variant with a first bar of 50 like 433 and an inner 96 - addOdds check for
			// 4614. It adds one more tier before the single-element array.
			case 434:
			case 435:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(50 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(96 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4614, 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4035,
						4036,
						4045
							}.GetSingleRandomCount(), 1);
						}
						else
						{
							// The array holds one id, so this draw can only yield 4037.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4037
							}.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Tool_Low on the 80 or the 96 check, Tool_High on 60 - addOdds - hardCode, and item
			// 4040 when all three fail.
			case 437:
			case 438:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(60 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4040, 1);
						}
					}
					break;
				}
			// Item 3070 leads at 80, Goods_Food_Fresh comes at 98, and Goods_Food_Freeze when both
			// fail.
			case 439:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3070, 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Freeze.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Goods_Medic_Home on the 80 or the 98 check and HomeTop on a second 98. Then 90 -
			// addOdds - hardCode picks item 4616 over 4617.
			case 436:
			case 440:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Home.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Home.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_HomeTop.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4616, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4617, 1);
						}
					}
					break;
				}
			// Six outcomes: three TravalBox grades on checks of 80, 98 and 98, item 4614 on
			// another 98, a three-id array on 90, and 4037 when every check fails.
			case 441:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_TravalBox_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_TravalBox_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_travalBox_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4614, 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4035,
						4036,
						4045
							}.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4037
							}.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Fresh food or normal drink on a flat 50 after the 70 check; frozen food or frozen
			// drink on a flat 50 after the 98 check. Goods_Drink_Alcohol comes on 100 - addOdds -
			// hardCode, and item 4273 when all three checks fail.
			case 442:
			case 443:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Freeze.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Freeze.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4273, 1);
						}
					}
					break;
				}
			// Drink table: Normal at 80, Freeze at 98, Alcohol when both fail.
			case 444:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Freeze.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// A 70 check with a flat 70 split between Cloth_Low and ClothEX_Low comes first. A 96
			// check follows with a flat 90 split between Shoes_Low and Shoes_High. A second 70
			// check then picks Cloth_High over ClothEX_High through 95 - addOdds - hardCode, and
			// item 4613 comes when all fail.
			case 445:
			case 449:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(90))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_High.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4613, 1);
						}
					}
					break;
				}
			// Goods_Cloth_Army on the 80 or the 102 check, and Goods_Cloth_ArmyTop only when both
			// fail. With addOdds 6 and hardCode 2 the second argument is 94.
			case 446:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(102 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_ArmyTop.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Goods_Cloth_Police on the 80 or the 100 check, and PoliceTop when both fail.
			case 447:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Police.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Police.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_PoliceTop.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Hospital clothing on the 70 or the 98 check, item 4051 on a second 98, and item 5027
			// when all three fail.
			case 448:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Hospital.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Hospital.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4051, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5027, 1);
						}
					}
					break;
				}
			// Kitchen lists: Low on the 80 or the 98 check, High when both fail.
			case 450:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// WC lists: Low on the 80 or the 98 check, High when both fail.
			case 451:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_WC_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_WC_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_WC_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// On the 80 check a flat Lottery(90) picks the Low PC-desk bag, otherwise the four-id
			// array with a quantity of 10 to 49. Mid comes at 98 and High at 95, with item 4614
			// when all fail.
			case 452:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(90))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCdesk_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCdesk_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCdesk_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4614, 1);
						}
					}
					break;
				}
			// Same shape as 452 over the PCwork lists, with a flat 80 inner split and a second
			// tier at 90. A fifth outcome is added: item 4615 on 90 - addOdds - hardCode,
			// otherwise a GetHardcodeFile draw.
			case 453:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCwork_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCwork_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_PCwork_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4615, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetHardcodeFile().GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Police desk lists at 80, 90 and 98. The inner array draw here gives quantities of 30
			// to 79 rather than 10 to 49, and a GetHardcodeFile draw comes when all three checks
			// fail.
			case 454:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskPolice_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(30, 80));
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskPolice_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskPolice_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetHardcodeFile().GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Hospital desk lists at 80, 90 and 98, each minus addOdds and hardCode, with a
			// GetHardcodeFile draw when all three fail.
			case 455:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskHospital_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskHospital_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_DeskHospital_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetHardcodeFile().GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// BestPC lists at 70 then 80, with High when both fail. count for this id is 4 to 8
			// before the shared adjustments.
			case 456:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_BestPC_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_BestPC_Mid.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_BestPC_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Both book checks use 99 - addOdds - hardCode, and SkillHigh needs both to fail.
			case 457:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_SkillHigh.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// No addOdds or hardCode term. A flat Lottery(80) adds item 4635 with a quantity of 50
			// to 299; otherwise one of the four array ids is added with a quantity of 10 to 49.
			case 458:
			case 459:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4635, UnityEngine.Random.Range(50, 300));
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
							{
						4000,
						4004,
						4008,
						4012
							}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
						}
					}
					break;
				}
			// Fresh food at 70. After the 98 check a flat 50 picks snacks over normal drinks, and
			// alcohol comes when both checks fail.
			case 460:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Fresh food at 80. The 98 check and its fallback both draw from Goods_Food_Freeze, so
			// that check changes only the random sequence.
			case 466:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Freeze.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Freeze.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Shoes_Low on the 80 or the 97 check, Shoes_High when both fail.
			case 467:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(97 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Shoes_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// A high first bar of 98 - addOdds - hardCode leads to a flat 70 split between
			// Cloth_Low and ClothEX_Low. Cloth_High follows at 94, and ClothEX_High comes when
			// both fail.
			case 468:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(94 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ClothEX_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Frozen drinks at 70, alcohol at 99, item 3165 at a second 99, and item 3166 when all
			// three fail.
			case 469:
			case 499:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Freeze.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3165, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3166, 1);
						}
					}
					break;
				}
			// Two-way split: Kitchen_Low on 70 - addOdds - hardCode, otherwise Goods_Drink_Cofee.
			case 470:
			case 500:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Cofee.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Decorate_Low on the 80 or the 98 check, Decorate_High when both fail.
			case 473:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Decorate_Low at 95, Decorate_High at 99 and Goods_Figma when both fail. count for
			// this id is the default plus 2 to 3.
			case 474:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Figma.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Same as 474 except the second check is 100 - addOdds - hardCode, and count keeps the
			// default 0 to 4.
			case 498:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Decorate_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Figma.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Mixed table of four categories, tried at 70, 70 and 80, each minus addOdds and
			// hardCode. Each category's inner grade check is 95 - addOdds with no hardCode term.
			case 475:
			case 476:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(95 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(95 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(95 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarRepair_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(95 - addOdds))
						{
							// Reached after the 70, 70 and 80 checks all fail. The Digi grade
							// check also uses 95 - addOdds.
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// No Lottery call. Each iteration adds item 4027 with a quantity of 10 to 49.
			case 478:
			case 506:
				{
					for (int i = 0; i < count; i++)
					{
						ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4027, UnityEngine.Random.Range(10, 50));
					}
					break;
				}
			// Item 3080 on 96 - addOdds - hardCode, otherwise 3081.
			case 479:
			case 480:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3080, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 3081, 1);
						}
					}
					break;
				}
			// Trash bags: Low on the 70 or the 95 check, High when both fail. 481 rolls 2 to 4
			// base draws, and 482 uses the default 0 to 4.
			case 481:
			case 482:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_Trash_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_Trash_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GoodsBag_Trash_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// At 60 a flat 80 picks Office_Low over Key_Low. At 100 a check of 93 - addOdds picks
			// Office_Low over Office_high. Key_High comes when both outer checks fail.
			case 484:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(60 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(93 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// After the 60 check a flat 70 splits army clothing from Goods_Ammo_Low, and this ammo
			// draw uses quantity 1. ArmyTop comes at 102, and item 4053 when both outer checks
			// fail.
			case 485:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(60 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Ammo_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(102 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_ArmyTop.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4053, 1);
						}
					}
					break;
				}
			// After a 50 check a flat 70 picks Book_Low over Office_Low. Kids_Low comes at 98, and
			// item 4039 when both fail.
			case 486:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(50 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kids_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4039, 1);
						}
					}
					break;
				}
			// Office_Low at 80, Book_Low at 98, and Key_Mid when both fail.
			case 487:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Mid.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Office at 90, with a flat 80 split against the four-id array, and Office_high at 95.
			// The key grades then use flat Lottery(80) and Lottery(98) with no bonus terms.
			case 488:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4000,
							4004,
							4008,
							4012
								}.GetSingleRandomCount(), UnityEngine.Random.Range(10, 50));
							}
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(80))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(98))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_Mid.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Key_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Medic_Mid at 70, Medic_High at 100, and Lab_High when both fail.
			case 501:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Three bonus-adjusted tiers at 70, 80 and 90, each with a flat inner split (70, 80,
			// 80). A flat 70 between alcohol and Digi_Low follows.
			case 505:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(70))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Normal.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(70))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Drink_Alcohol.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_Low.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// LifeLive_Low at 93, LifeLive_High at 95 and car parts at 90. A flat 50 then picks
			// Digi_High over item 4743.
			case 510:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(93 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(50))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4743, 1);
						}
					}
					break;
				}
			// Flat 50 splits sit under the 80 check (office or tools) and the 95 check (books or
			// kitchen). Tool_High comes at 98, and car parts when all fail.
			case 511:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(50))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Book_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Kitchen_Low.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Six outcomes down thresholds of 60, 77, 88, 90 and 90, each minus addOdds and
			// hardCode, ending in item 4056.
			case 512:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(60 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(77 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Office_high.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(88 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Digi_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4056, 1);
						}
					}
					break;
				}
			// On 95 - addOdds - hardCode, a nested chain gives police clothing at 96 - addOdds -
			// hardCode, PoliceTop at 98 - addOdds (no hardCode term), or item 4049. Otherwise a
			// weapon comes at 90, or car parts.
			case 513:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Police.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(98 - addOdds))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_PoliceTop.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4049, 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Seven outcomes: hospital clothing at 80, Medic_Mid, Medic_High and car parts at 90
			// each, a nested block at 86, item 5027 at 90, and item 5025 when all fail.
			case 514:
			case 515:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Hospital.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(86 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							// Nested block: item 4051 at 85, then 4616 and 4617 at 90 each, and
							// 4618 when all three checks fail.
							if (ToolManager.Lottery(85 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4051, 1);
							}
							else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4616, 1);
							}
							else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4617, 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4618, 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5027, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5025, 1);
						}
					}
					break;
				}
			// Each iteration has two independent parts, so it adds one or two items.
			case 516:
				{
					for (int i = 0; i < count; i++)
					{
						// Optional first item. With no else, failing 70 - addOdds - hardCode adds
						// nothing here. On success, 100 - addOdds - hardCode picks Police over
						// PoliceTop.
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Police.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_PoliceTop.GetSingleRandomCount(), 1);
							}
						}
						// The second part runs every iteration. On 95, a weapon at 90 or else car
						// parts; otherwise item 4049.
						if (ToolManager.Lottery(95 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4049, 1);
						}
					}
					break;
				}
			// Both outcomes of the inner check under the 70 tier draw Goods_Cloth_Army, so that
			// inner Lottery call changes only the random sequence. Then come a weapon or car parts
			// under 101, Goods_ArmyBox at 86, item 5029 at 94, and item 4626 when all fail.
			case 517:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(101 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(101 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(86 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ArmyBox.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(94 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5029, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4626, 1);
						}
					}
					break;
				}
			// Same as 517 except the second tier is 102 - addOdds - hardCode, its inner weapon
			// check is 98 - hardCode without addOdds, and the ArmyBox bar is 96.
			case 518:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(101 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(102 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ArmyBox.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(94 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5029, 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4626, 1);
						}
					}
					break;
				}
			// Seven-way chain. Tool, LifeLive and Food pairs sit on three 90 tiers with inner
			// grade checks. Medic Low, Mid and High follow on three 100 checks, and Medic_INJ
			// comes when all fail.
			case 522:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Tool_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_Low.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_LifeLive_High.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(90 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(80 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Fresh.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Food_Snakes.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_INJ.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// At 60, a nested chain of three 100 checks gives Medic Low, Mid or High, ending in
			// Medic_INJ. Otherwise Lab_Low comes at 100, and Lab_High when that fails.
			case 523:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(60 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Low.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_Mid.GetSingleRandomCount(), 1);
							}
							else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_High.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Medic_INJ.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_Low.GetSingleRandomCount(), 1);
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Lab_High.GetSingleRandomCount(), 1);
						}
					}
					break;
				}
			// Army table with inner checks at every tier. At 70 the draw is Cloth_Army either way.
			// At 102 it is a weapon or car parts on 98, at 99 a two-id array or ArmyBox on 97, and
			// at 94 item 5029 or 5026 on 96. Item 4626 comes when all outer checks fail.
			case 524:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(102 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(99 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(97 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4675,
							4676
								}.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ArmyBox.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(94 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5029, 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5026, 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4626, 1);
						}
					}
					break;
				}
			// Same as 524 except the third tier uses 100 outside and 98 inside.
			case 525:
				{
					for (int i = 0; i < count; i++)
					{
						if (ToolManager.Lottery(70 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_Cloth_Army.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(102 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.GetWeaponListByHardcode().GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_CarParts.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(100 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(98 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, new int[]
								{
							4675,
							4676
								}.GetSingleRandomCount(), 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ManagerBase<DataHub>.Instance.Goods_ArmyBox.GetSingleRandomCount(), 1);
							}
						}
						else if (ToolManager.Lottery(94 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
						{
							if (ToolManager.Lottery(96 - addOdds - ManagerBase<TerrainManager>.Instance.hardCode))
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5029, 1);
							}
							else
							{
								ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 5026, 1);
							}
						}
						else
						{
							ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4626, 1);
						}
					}
					// Added once after the loop, whatever count is, so 525 yields item 4677 even
					// when count is 0.
					ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, 4677, 1);
					break;
				}
			// Ids without a case end here and add no items.
			default:
				break;
		}
	}
}
