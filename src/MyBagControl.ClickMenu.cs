/*
 * Builds and shows the right-click context menu for one item slot. A single method decides which
 * of the menu's sixteen child entries appear, what label each carries, and whether each is enabled
 * (white text) or disabled (red text). The item is looked up through AreaIDTransToDic(area)[pos],
 * with the store, sell, depot and combat flags as inputs. The method writes menuArea, menuPos,
 * menuPosV2, fillArea and fillPos as it goes. It then sizes the panel from the number of entries
 * it counted.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
	/// <summary>
	/// Calling it with no arguments, or with isOp false, closes the menu. Otherwise it either opens
	/// the menu at the cursor, or for one equipment slot (area 2, pos 4) skips the menu and unpacks
	/// the item at once. The open path first hides every child, then turns entries back on one
	/// block at a time. Blocks that test area 0 or 1 limit those entries to those areas. An item
	/// from any other area can still show child 10 (from the model and mission checks) and the
	/// discard entry.
	/// </summary>
	private void SwitchTheClickMenu(bool isOp = false, int area = 0, int pos = 0)
	{
		// Closing happens on an explicit close, whenever changingMagazineTime is still positive,
		// or when the click is outside area 0 while a shop or sell screen is active. Only children
		// 0 to 3 are hidden here. The open path hides all sixteen before it shows any, so a
		// reopened menu does not carry entries over from the previous item.
		if (!isOp || changingMagazineTime > 0 || (area != 0 && (isShopping || isSell)))
		{
			clickMenu.SetActive(false);
			isMenuOpen = false;
			clickMenu.transform.GetChild(0).gameObject.SetActive(value: false);
			clickMenu.transform.GetChild(1).gameObject.SetActive(value: false);
			clickMenu.transform.GetChild(2).gameObject.SetActive(value: false);
			clickMenu.transform.GetChild(3).gameObject.SetActive(value: false);
			return;
		}
		// Equipment slot 4 of area 2 never shows the menu. When its modelID is 1 or lower, or not
		// in bagCheckList, the method returns and leaves the menu as it was. Otherwise it goes
		// straight to UnpackItem.
		if (area == 2 && pos == 4)
		{
			var slot = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4];
			if (slot.modelID <= 1 || !ManagerBase<DataHub>.Instance.bagCheckList.Contains(slot.modelID))
			{
				return;
			}
			// The same three fields the open path sets are filled before UnpackItem runs, so both
			// routes leave menuArea, menuPos and menuPosV2 describing the clicked slot.
			menuArea = area;
			menuPos = pos;
			menuPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[menuPos];
			UnpackItem();
			return;
		}
		// From here on the menu is open. Every later step only picks entries, labels and enabled
		// states.
		clickMenu.SetActive(true);
		isMenuOpen = true;
		// Unity's screen-space mouse position, shifted 78 pixels to the right, so the panel opens
		// beside the cursor rather than under it.
		clickMenu.transform.position = Input.mousePosition + new Vector3(78f, 0f, 0f);
		menuArea = area;
		menuPos = pos;
		// menuPosV2 is the grid coordinate for the slot index menuPos, taken from bagGridDic. The
		// slot index has to be a key there for the open path to go on.
		menuPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[menuPos];
		// In debug mode a system message shows half the item's sell price. For example, a sell
		// price of 200 shows "100".
		if (ManagerBase<GameManager>.Instance.isDebugMode)
		{
			ManagerBase<SystemMessageShow>.Instance.ShowMessage((AreaIDTransToDic(menuArea)[menuPos].GetSellPrice() * 0.5f).ToString());
		}
		// Every entry starts hidden. Each block below turns on only the entries whose conditions
		// hold for this item, so an entry is never left over from a previous item.
		clickMenu.transform.GetChild(0).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(1).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(2).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(3).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(4).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(5).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(6).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(7).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(8).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(9).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(10).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(11).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(12).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(13).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(14).gameObject.SetActive(value: false);
		clickMenu.transform.GetChild(15).gameObject.SetActive(value: false);
		// Counts the entries shown, except the discard entry (child 15). The count sets the panel
		// height at the end.
		int entryCount = 0;
		// Child 0 appears for items whose modelID is in Item_UseList or Item_UseBookList. It is
		// shown only for areas 0 and 1.
		if (ManagerBase<DataHub>.Instance.Item_UseList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID) || ManagerBase<DataHub>.Instance.Item_UseBookList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID))
		{
			if (area == 0 || area == 1)
			{
				clickMenu.transform.GetChild(0).gameObject.SetActive(value: true);
				clickMenu.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(15);
				entryCount++;
				// Child 0 is the only entry that is also disabled while isDepot is set. The other
				// entries check just isSell, isShopping and isBlackShop.
				if (!isSell && !isShopping && !isDepot && !isBlackShop)
				{
					clickMenu.transform.GetChild(0).GetComponent<Button>().interactable = true;
					clickMenu.transform.GetChild(0).GetChild(0).GetComponent<Text>().color = Color.white;
				}
				else
				{
					clickMenu.transform.GetChild(0).GetComponent<Button>().interactable = false;
					clickMenu.transform.GetChild(0).GetChild(0).GetComponent<Text>().color = Color.red;
				}
				// Book-list items get a different label. They are also disabled during combat.
				// This check runs after the shop checks, so combat wins: a book is red even when
				// no shop is open.
				if (ManagerBase<DataHub>.Instance.Item_UseBookList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID))
				{
					clickMenu.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(46);
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						clickMenu.transform.GetChild(0).GetComponent<Button>().interactable = false;
						clickMenu.transform.GetChild(0).GetChild(0).GetComponent<Text>().color = Color.red;
					}
				}
			}
		}
		// Child 1 needs a stack of at least two. An item with nowStack 1 or 0 does not show it.
		if ((area == 0 || area == 1) && AreaIDTransToDic(menuArea)[menuPos].nowStack > 1)
		{
			clickMenu.transform.GetChild(1).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(16);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop)
			{
				clickMenu.transform.GetChild(1).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(1).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(1).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Child 2 and child 3 share the same visibility test (modelID in Item_Unpack, area 0 or
		// 1), so for such items both appear together.
		if (ManagerBase<DataHub>.Instance.Item_Unpack.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID) && (area == 0 || area == 1))
		{
			clickMenu.transform.GetChild(2).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(17);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop)
			{
				clickMenu.transform.GetChild(2).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(2).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		if (ManagerBase<DataHub>.Instance.Item_Unpack.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID) && (area == 0 || area == 1))
		{
			clickMenu.transform.GetChild(3).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(50);
			entryCount++;
			// Child 3 also turns red during combat. Child 2 stays enabled in combat as long as no
			// shop or sell screen is open.
			if (!isSell && !isShopping && !isBlackShop && !ManagerBase<TerrainManager>.Instance.GetCombatState())
			{
				clickMenu.transform.GetChild(3).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(3).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Child 4 appears only when the item holds ammunition (nowAmmoCount above zero) and the
		// item is in area 0 or 1.
		if ((area == 0 || area == 1) && AreaIDTransToDic(menuArea)[menuPos].nowAmmoCount > 0)
		{
			clickMenu.transform.GetChild(4).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(19);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop)
			{
				clickMenu.transform.GetChild(4).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(4).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Child 5 is for items in Item_RefitList and is limited to area 0, unlike the area 0 or 1
		// entries above.
		if (ManagerBase<DataHub>.Instance.Item_RefitList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID) && area == 0)
		{
			clickMenu.transform.GetChild(5).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(20);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop)
			{
				clickMenu.transform.GetChild(5).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(5).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(5).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(5).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Child 6 is the only entry that needs isSell to be true. It also needs an Item_Unpack
		// model in area 0.
		if (ManagerBase<DataHub>.Instance.Item_Unpack.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID) && area == 0 && isSell)
		{
			clickMenu.transform.GetChild(6).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(239);
			entryCount++;
			// The entry's state comes from CheckBagItemIsNull on the item's exBagDic. A true
			// result disables it and a false result enables it, which is the reverse of the
			// shop-flag pattern used elsewhere.
			if (ManagerBase<CurrentDataHub>.Instance.CheckBagItemIsNull(AreaIDTransToDic(menuArea)[menuPos].exBagDic))
			{
				clickMenu.transform.GetChild(6).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(6).GetChild(0).GetComponent<Text>().color = Color.red;
			}
			else
			{
				clickMenu.transform.GetChild(6).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(6).GetChild(0).GetComponent<Text>().color = Color.white;
			}
		}
		// Child 7 is always shown in area 0. Its label switches between system texts 241 and 240
		// depending on whether the modelID is in lockList. This block sets no interactable state
		// and no color.
		if (area == 0)
		{
			clickMenu.transform.GetChild(7).gameObject.SetActive(value: true);
			entryCount++;
			if (ManagerBase<CurrentDataHub>.Instance.lockList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID))
			{
				clickMenu.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(241);
			}
			else
			{
				clickMenu.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(240);
			}
		}
		// Child 8 works like child 7 but reads markList. Text 243 is used when the modelID is
		// listed and 242 when it is not. It is likewise always counted in area 0.
		if (area == 0)
		{
			clickMenu.transform.GetChild(8).gameObject.SetActive(value: true);
			entryCount++;
			if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID))
			{
				clickMenu.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(243);
			}
			else
			{
				clickMenu.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(242);
			}
		}
		// Child 9 appears for area-0 items in durationShowList.
		if (area == 0 && ManagerBase<DataHub>.Instance.durationShowList.Contains(AreaIDTransToDic(menuArea)[menuPos].modelID))
		{
			clickMenu.transform.GetChild(9).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(9).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(47);
			entryCount++;
			// Besides the shop flags, child 9 needs GetDuration() below 100. For example, 99.5
			// enables it, while exactly 100 disables it and turns it red.
			if (!isSell && !isShopping && !isBlackShop && AreaIDTransToDic(menuArea)[menuPos].GetDuration() < 100f)
			{
				clickMenu.transform.GetChild(9).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(9).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(9).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(9).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Resets child 10's text color before any block can set it yellow or red. Without the
		// reset, a red or yellow from the last item would stay on an entry whose requirements now
		// pass.
		clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
			.color = Color.white;
		// The first of several independent ways to show child 10. Here it is area 0 and a positive
		// first element from CheckQuestGetSomeThing for this modelID. Each way sets the same label
		// (text 367) and yellow color.
		if (area == 0 && ManagerBase<CurrentDataHub>.Instance.CheckQuestGetSomeThing(AreaIDTransToDic(menuArea)[menuPos].modelID)[0] > 0)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		// Each block below pairs one mission ID in myMission with one modelID. None of them checks
		// the area, so they also match items outside areas 0 and 1.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61013) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1017)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61014) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1012)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61015) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1037)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61016) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1028)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61017) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1013)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61018) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1046)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61019) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1034)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61020) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1066)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61021) && AreaIDTransToDic(menuArea)[menuPos].modelID == 1102)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60049) && AreaIDTransToDic(menuArea)[menuPos].modelID == 4726)
		{
			clickMenu.transform.GetChild(10).gameObject.SetActive(value: true);
			entryCount++;
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.text = ManagerBase<TextManager>.Instance.GetTextBySystem(367);
			clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>()
				.color = Color.yellow;
		}
		// Child 10's enabled state is decided only after all the ways to show it have run. It
		// starts enabled, and requirementFailed collects any failed check. Each model block
		// applies only to its own modelID, so at most one of them runs.
		if (clickMenu.transform.GetChild(10).gameObject.activeSelf)
		{
			clickMenu.transform.GetChild(10).GetComponent<Button>().interactable = true;
			bool requirementFailed = false;
			// Every stat test uses a strict bound. Accuracy must be above 50, recoil below 78,
			// stability above 42 and GetErgoromics above 35. For example, accuracy 50 fails
			// because the check is <= 50. Part 2126 must also sit in slot B, C or D.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1017)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 50)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 78)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 42)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 35)
				{
					requirementFailed = true;
				}
				// The part test fails only when none of partsB, partsC and partsD equals 2126. One
				// match in any of the three slots passes.
				if (AreaIDTransToDic(menuArea)[menuPos].partsB != 2126 && AreaIDTransToDic(menuArea)[menuPos].partsC != 2126 && AreaIDTransToDic(menuArea)[menuPos].partsD != 2126)
				{
					requirementFailed = true;
				}
			}
			// For modelID 1012, besides the strict stat bounds, GetAmmoMax must be at least 30 (30
			// passes, 29 fails). partsA must be in silenceList. Slots B, C or D must hold both a
			// weaponLightList part and a weaponLaserList part.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1012)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 72)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 38)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 44)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 82)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 30)
				{
					requirementFailed = true;
				}
				// partsA alone is tested against silenceList. A matching part in any other slot
				// does not count.
				if (!ManagerBase<DataHub>.Instance.silenceList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsA))
				{
					requirementFailed = true;
				}
				// A light counts when it is in any of slots B, C or D. requirementFailed is set only when
				// none of the three holds one, and the laser check below works the same way.
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1037 has stat and ammo-capacity checks only, with no part requirements. Its
			// GetAmmoMax floor is 15 and is inclusive.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1037)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 79)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 43)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 39)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 33)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 15)
				{
					requirementFailed = true;
				}
			}
			// modelID 1028 uses the same check layout as 1012, with its own bounds. Accuracy must
			// be above 82, GetErgoromics above 26 and GetAmmoMax at least 45.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1028)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 82)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 38)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 44)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 26)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 45)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.silenceList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsA))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1013 again follows the 1012 layout. Its bounds are accuracy above 84, recoil
			// below 32, stability above 72, GetErgoromics above 92 and GetAmmoMax at least 34.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1013)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 84)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 32)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 72)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 92)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 34)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.silenceList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsA))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1046 adds inclusive minimums on GetDamage (115) and GetEffectiveRange
			// (1600). Its GetErgoromics bound is negative, so any value above -58 passes.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1046)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetDamage() < 115)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetEffectiveRange() < 1600)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 100)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 112)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 38)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= -58)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 8)
				{
					requirementFailed = true;
				}
				// partsF must be exactly 2118 or 2119. Any other value, including an empty slot,
				// sets the failure flag.
				if (AreaIDTransToDic(menuArea)[menuPos].partsF != 2118 && AreaIDTransToDic(menuArea)[menuPos].partsF != 2119)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1034 pins three slots to fixed pairs of part IDs: partsF, partsG and partsD.
			// It also needs a light and a laser among slots B, C and D. It has no silenceList
			// check.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1034)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 78)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 46)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 72)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 0)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 68)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].partsF != 2203 && AreaIDTransToDic(menuArea)[menuPos].partsF != 2204)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].partsG != 2099 && AreaIDTransToDic(menuArea)[menuPos].partsG != 2100)
				{
					requirementFailed = true;
				}
				// partsD is also one of the slots searched by the light and laser checks below.
				// The part held there counts toward those checks as well as this one.
				if (AreaIDTransToDic(menuArea)[menuPos].partsD != 2063 && AreaIDTransToDic(menuArea)[menuPos].partsD != 2064)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1066 combines a GetDamage minimum of 40 with the full 1012-style stat,
			// silence, light and laser checks.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1066)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetDamage() < 40)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 100)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 42)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 80)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= 36)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 60)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.silenceList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsA))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// modelID 1102 has the largest damage floor here (150). Its GetErgoromics bound of -99
			// passes any value above it. It adds the fixed partsF pair to the silence, light and
			// laser checks.
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1102)
			{
				if (AreaIDTransToDic(menuArea)[menuPos].GetDamage() < 150)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAccuracy() <= 110)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetRecoil() >= 105)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetStability() <= 48)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetErgoromics() <= -99)
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].GetAmmoMax() < 10)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.silenceList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsA))
				{
					requirementFailed = true;
				}
				if (AreaIDTransToDic(menuArea)[menuPos].partsF != 2275 && AreaIDTransToDic(menuArea)[menuPos].partsF != 2276)
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLightList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
				if (!ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsB) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsC) && !ManagerBase<DataHub>.Instance.weaponLaserList.Contains(AreaIDTransToDic(menuArea)[menuPos].partsD))
				{
					requirementFailed = true;
				}
			}
			// On any failure child 10 turns red and is disabled. Otherwise it stays enabled with
			// the yellow set by whichever block showed it.
			if (requirementFailed)
			{
				clickMenu.transform.GetChild(10).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(10).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// For this mission and model pair, outside combat only the interactable flag is cleared.
		// Visibility and text color stay as the earlier steps left them.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) && AreaIDTransToDic(menuArea)[menuPos].modelID == 3095 && !ManagerBase<TerrainManager>.Instance.GetCombatState())
		{
			clickMenu.transform.GetChild(10).GetComponent<Button>().interactable = false;
		}
		// Child 11 covers modelIDs 1000 to 1999 in area 0. It is disabled during combat as well as
		// in shops.
		if (area == 0 && AreaIDTransToDic(menuArea)[menuPos].modelID >= 1000 && AreaIDTransToDic(menuArea)[menuPos].modelID < 2000)
		{
			clickMenu.transform.GetChild(11).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(11).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(79);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop && !ManagerBase<TerrainManager>.Instance.GetCombatState())
			{
				clickMenu.transform.GetChild(11).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(11).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(11).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(11).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// Children 12 and 13 share one condition. The modelID must be in 1000 to 1999 with an
		// itemPos other than 8 or 9, or in 2000 to 2999 with an itemPos below 7. The item must be
		// in area 0 or 1, and there must be no combat. During combat these entries are hidden
		// rather than shown in red.
		if ((area == 0 || area == 1) && ((AreaIDTransToDic(menuArea)[menuPos].modelID >= 1000 && AreaIDTransToDic(menuArea)[menuPos].modelID < 2000 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos != 8 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos != 9) || (AreaIDTransToDic(menuArea)[menuPos].modelID >= 2000 && AreaIDTransToDic(menuArea)[menuPos].modelID < 3000 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos < 7)) && !ManagerBase<TerrainManager>.Instance.GetCombatState())
		{
			clickMenu.transform.GetChild(12).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(12).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(84);
			entryCount++;
			if (!isSell && !isShopping && !isBlackShop)
			{
				clickMenu.transform.GetChild(12).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(12).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(12).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(12).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		if ((area == 0 || area == 1) && ((AreaIDTransToDic(menuArea)[menuPos].modelID >= 1000 && AreaIDTransToDic(menuArea)[menuPos].modelID < 2000 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos != 8 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos != 9) || (AreaIDTransToDic(menuArea)[menuPos].modelID >= 2000 && AreaIDTransToDic(menuArea)[menuPos].modelID < 3000 && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos < 7)) && !ManagerBase<TerrainManager>.Instance.GetCombatState())
		{
			clickMenu.transform.GetChild(13).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(13).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(85);
			entryCount++;
			// Child 13 is enabled only when CheckAllDepotHaveSomeThing(4749) returns a positive
			// value and no shop or sell screen is open.
			if (!isSell && !isShopping && !isBlackShop && ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4749) > 0)
			{
				clickMenu.transform.GetChild(13).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(13).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(13).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(13).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// ContainsKey is checked first, so the clothToSkinDic indexer below only runs for modelIDs
		// that are keys.
		if ((area == 0 || area == 1) && ManagerBase<DataHub>.Instance.clothToSkinDic.ContainsKey(AreaIDTransToDic(menuArea)[menuPos].modelID))
		{
			clickMenu.transform.GetChild(14).gameObject.SetActive(value: true);
			clickMenu.transform.GetChild(14).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(95);
			entryCount++;
			// Child 14 is enabled only when CheckCharaSkin returns false for the mapped value. A
			// true result disables it even with no shop open.
			if (!isSell && !isShopping && !isBlackShop && !ManagerBase<CurrentDataHub>.Instance.CheckCharaSkin(ManagerBase<DataHub>.Instance.clothToSkinDic[AreaIDTransToDic(menuArea)[menuPos].modelID]))
			{
				clickMenu.transform.GetChild(14).GetComponent<Button>().interactable = true;
				clickMenu.transform.GetChild(14).GetChild(0).GetComponent<Text>().color = Color.white;
			}
			else
			{
				clickMenu.transform.GetChild(14).GetComponent<Button>().interactable = false;
				clickMenu.transform.GetChild(14).GetChild(0).GetComponent<Text>().color = Color.red;
			}
		}
		// fillArea and fillPos are copied from the menu slot on every open, after all entry
		// decisions are made.
		fillArea = menuArea;
		fillPos = menuPos;
		bool showDiscard = true;
		// The discard entry is hidden only when a refit is in progress and the clicked slot
		// matches refitArea and refitPos exactly. A different slot in the same area still shows
		// it.
		if (isRefitting && menuArea == refitArea && menuPos == refitPos)
		{
			showDiscard = false;
		}
		if (showDiscard)
		{
			clickMenu.transform.GetChild(15).gameObject.SetActive(value: true);
		}
		// The label is set even when the entry stays hidden, so child 15 always carries text 21.
		clickMenu.transform.GetChild(15).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(21);
		// Height grows by 37 per counted entry on top of a base of 40, so 3 entries give 40 + 3 *
		// 37 = 151. The discard entry (child 15) never adds to entryCount, so the base height has to make
		// room for it. Every block that shows a child must increment entryCount, or the panel will clip
		// its last rows.
		clickMenu.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(155f, 40 + entryCount * 37);
	}
}
