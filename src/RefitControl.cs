/*
 * Runs a weapon refit window. BeOpened copies the given item into a working copy, newDT, and the
 * player then swaps or clears parts across seven slots while the window redraws the preview, slot
 * icons and stats from that copy. Slot buttons open a picker that lists parts allowed for the
 * model and slot, tinting red and disabling those not held in the bag during combat, or in the
 * depot otherwise. Nothing touches the real item, sourceDT, or the inventory until the confirm
 * button runs PushNewDataToSource. That method returns removed parts and unloaded ammo to the bag
 * or drops them, takes new parts from storage, then copies the working data back. Find, run from
 * Awake, must come first because it caches the hierarchy, wires the buttons and creates newDT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Other managers are reached through ManagerBase&lt;T&gt;.Instance. Awake calls base.Awake before
/// Find, so this component's own setup runs after the base class's.
/// </summary>
public class RefitControl : ManagerBase<RefitControl>
{
	/// <summary>
	/// Fills the picker for slot pos, using the numbering ButtonParts and ClearParts share: 1 is A,
	/// 2 is B, 3 is C, 4 is F, 5 is D, 6 is E and 7 is G. Candidates come from the model's white
	/// list, filtered by each item's itemPos. Each candidate gets a pooled button, and
	/// PartsButton.InputData receives the part ID and pos for that button.
	/// </summary>
	private void OpenPartsChange(int pos)
	{
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
		this.partsChangeFrame.gameObject.SetActive(true);
		// Child 0 is a fixed first entry and is kept; partsCount is the number of children after
		// it. The loop reads index 1 on every pass, so it empties the list only if each recycle
		// takes that child out from under this parent.
		int partsCount = this.partsListWindow.transform.childCount - 1;
		for (int i = 0; i < partsCount; i++)
		{
			if (this.partsListWindow.transform.GetChild(1) != null)
			{
				ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.partsListWindow.transform.GetChild(1).gameObject);
			}
		}
		// The kept entry is reset on every open. EXMessageShow gets 2999 and PartsButton gets part
		// 0 with this pos, the same 0 that ClearParts writes into a slot. It is always enabled and
		// white, so it can never be shown as unavailable.
		this.partsListWindow.transform.GetChild(0).GetComponent<EXMessageShow>().ResetData(2999, 1, null);
		this.partsListWindow.transform.GetChild(0).GetComponent<PartsButton>().InputData(0, pos);
		this.partsListWindow.transform.GetChild(0).GetComponent<Button>().interactable = true;
		this.partsListWindow.transform.GetChild(0).GetComponent<Image>().color = Color.white;
		this.partsListWindow.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;
		// The list is fetched for newDT.modelID on each open, so the candidates follow the working
		// copy's model.
		this.partsList = ManagerBase<DataHub>.Instance.GetPartsWhiteList(this.newDT.modelID);
		// Slot C (pos 3) gets six extra IDs, each added only if not already present, and only
		// while newDT.partsD is between 2217 and 2220 inclusive. This uses the same partsD range
		// under which RefreshWeaponAllData re-enables the C button. Example: with partsD 2218 and
		// no 2122 in the list, 2122 is appended and becomes a candidate if its itemPos is 6.
		if (pos == 3 && this.newDT.partsD >= 2217 && this.newDT.partsD <= 2220)
		{
			if (!this.partsList.Contains(2122))
			{
				this.partsList.Add(2122);
			}
			if (!this.partsList.Contains(2123))
			{
				this.partsList.Add(2123);
			}
			if (!this.partsList.Contains(2124))
			{
				this.partsList.Add(2124);
			}
			if (!this.partsList.Contains(2125))
			{
				this.partsList.Add(2125);
			}
			if (!this.partsList.Contains(2193))
			{
				this.partsList.Add(2193);
			}
			if (!this.partsList.Contains(2194))
			{
				this.partsList.Add(2194);
			}
		}
		// Each case keeps only items whose itemPos fits the slot. Pos 1 takes 1; pos 2 takes 6
		// except 2126; pos 3 takes 6 except 2221; pos 4 takes 5; pos 5 takes 6 or 2 except 2221
		// and 2126; pos 6 takes 3; pos 7 takes 4. Any other pos adds nothing, leaving only the
		// kept entry.
		switch (pos)
		{
		case 1:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 1)
				{
					// New entries are parented under the list window, so they follow child 0 and
					// raise childCount, which the row count below reads.
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					// Each button starts disabled. It is enabled if the player has at least one of
					// the part: during combat only the bag count from CheckAllBagHaveSomeThing
					// counts, otherwise only the depot count from CheckAllDepotHaveSomeThing.
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					// The part already fitted on the real item (compared against sourceDT, not
					// newDT) stays selectable even with none in storage. Picking it again leaves
					// newDT equal to sourceDT for that slot, and PushNewDataToSource then restores
					// the old skin and moves nothing.
					if (this.partsList[i] == this.sourceDT.partsA)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					// The colour follows the final interactable state, white if selectable and red
					// if not, on both the button image and its first child's image.
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		// Cases 2 to 7 repeat case 1 with their own itemPos filter. They compare against the
		// source field for the slot: partsB, partsC, partsF, partsD, partsE and partsG in that
		// order.
		case 2:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 6 && this.partsList[i] != 2126)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsB)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		case 3:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 6 && this.partsList[i] != 2221)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsC)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		case 4:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 5)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsF)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		case 5:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if ((ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 6 || ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 2) && this.partsList[i] != 2221 && this.partsList[i] != 2126)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsD)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		case 6:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 3)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsE)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		case 7:
			for (int i = 0; i < this.partsList.Count; i++)
			{
				if (ManagerBase<DataHub>.Instance.itemDataDic[this.partsList[i]].itemPos == 4)
				{
					GameObject partsButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_parts);
					partsButton.transform.SetParent(this.partsListWindow.transform);
					partsButton.GetComponent<EXMessageShow>().ResetData(this.partsList[i], 1, null);
					partsButton.GetComponent<PartsButton>().InputData(this.partsList[i], pos);
					partsButton.GetComponent<Button>().interactable = false;
					if (ManagerBase<TerrainManager>.Instance.GetCombatState())
					{
						if (ManagerBase<CurrentDataHub>.Instance.CheckAllBagHaveSomeThing(this.partsList[i]) > 0)
						{
							partsButton.GetComponent<Button>().interactable = true;
						}
					}
					else if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.partsList[i]) > 0)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (this.partsList[i] == this.sourceDT.partsG)
					{
						partsButton.GetComponent<Button>().interactable = true;
					}
					if (partsButton.GetComponent<Button>().interactable)
					{
						partsButton.GetComponent<Image>().color = Color.white;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
					}
					else
					{
						partsButton.GetComponent<Image>().color = Color.red;
						partsButton.transform.GetChild(0).GetComponent<Image>().color = Color.red;
					}
				}
			}
			break;
		}
		// The content height is set to whole rows of seven entries at 120 units each. Example: the
		// kept entry plus 9 candidates makes 10 children, a ratio of about 1.43. If
		// FloatToInt_ByUp turns that into 2, the height is 240.
		int rowCount = ToolManager.FloatToInt_ByUp((float)this.partsListWindow.transform.childCount / 7f);
		this.partsListWindow.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, (float)(120 * rowCount));
		// In debug mode every entry, red ones included, is made clickable; the red tint set above
		// is left as it is.
		if (ManagerBase<GameManager>.Instance.isDebugMode)
		{
			for (int i = 0; i < this.partsListWindow.transform.childCount; i++)
			{
				this.partsListWindow.transform.GetChild(i).GetComponent<Button>().interactable = true;
			}
		}
	}

	/// <summary>
	/// Writes the chosen part into the working copy only and sets that slot's skin to 0. On
	/// confirm, PushNewDataToSource fills the skin from storage, or from sourceDT if the part ends
	/// up unchanged. The picker is then closed and the window redrawn, and RefreshWeaponAllData may
	/// still zero the part if the model disables that slot.
	/// </summary>
	public void ButtonParts(int ps, int partsID)
	{
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
		// Case 4 writes F, 5 writes D and 6 writes E. This matches the order of the slot buttons
		// under refitFrame child 3 and of the checks in RefreshWeaponAllData.
		switch (ps)
		{
		case 1:
			this.newDT.partsA = partsID;
			this.newDT.skinA = 0;
			break;
		case 2:
			this.newDT.partsB = partsID;
			this.newDT.skinB = 0;
			break;
		case 3:
			this.newDT.partsC = partsID;
			this.newDT.skinC = 0;
			break;
		case 4:
			this.newDT.partsF = partsID;
			this.newDT.skinF = 0;
			break;
		case 5:
			this.newDT.partsD = partsID;
			this.newDT.skinD = 0;
			break;
		case 6:
			this.newDT.partsE = partsID;
			this.newDT.skinE = 0;
			break;
		case 7:
			this.newDT.partsG = partsID;
			this.newDT.skinG = 0;
			break;
		}
		this.ClosePartsChangeFrame();
		this.RefreshWeaponAllData();
		this.RefreshMessage();
	}

	private void RefreshPartsList(int pos)
	{
	}

	/// <summary>
	/// Shows the window root, child 0 of this object, and copies srcDT into newDT before any
	/// redraw, because the refresh methods read newDT. sourceDT holds the caller's own object, so a
	/// later confirm edits that object in place.
	/// </summary>
	public void BeOpened(CurrentItemData srcDT)
	{
		base.transform.GetChild(0).gameObject.SetActive(true);
		this.sourceDT = srcDT;
		this.GetSourceData();
		// Sets the title (system text 20) and the confirm button label (system text 3), found at
		// refitFrame children 0 and 4.
		this.refitFrame.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(20);
		this.refitFrame.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(3);
		this.RefreshWeaponAllData();
		this.RefreshMessage();
		// The picker is hidden on every open, so one left open from an earlier session does not
		// reappear.
		this.ClosePartsChangeFrame();
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
	}

	/// <summary>
	/// Rebuilds slot availability and every visual from newDT. All seven slot and clear buttons are
	/// first enabled, then those whose model is listed in partsADis to partsGDis are disabled. Two
	/// overrides re-enable slots, and finally any part in a still-disabled slot is set to 0, so
	/// newDT keeps no part its current state rejects. Slot index i under refitFrame child 3 and
	/// clearButtonList follows the order A, B, C, F, D, E, G.
	/// </summary>
	private void RefreshWeaponAllData()
	{
		for (int i = 0; i < 7; i++)
		{
			this.refitFrame.transform.GetChild(3).GetChild(i).GetComponent<Button>().interactable = true;
			this.clearButtonList.transform.GetChild(i).gameObject.SetActive(true);
		}
		if (ManagerBase<DataHub>.Instance.partsADis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(0).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(0).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsBDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(1).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(1).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsCDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(2).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsFDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(3).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsDDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(4).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsEDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(5).gameObject.SetActive(false);
		}
		if (ManagerBase<DataHub>.Instance.partsGDis.Contains(this.newDT.modelID))
		{
			this.refitFrame.transform.GetChild(3).GetChild(6).GetComponent<Button>().interactable = false;
			this.clearButtonList.transform.GetChild(6).gameObject.SetActive(false);
		}
		// Override for slot B, keyed on sourceDT's model (1027 or 1084): B and its clear button
		// are enabled even when partsBDis lists the model.
		if (this.sourceDT.modelID == 1027 || this.sourceDT.modelID == 1084)
		{
			this.refitFrame.transform.GetChild(3).GetChild(1).GetComponent<Button>().interactable = true;
			this.clearButtonList.transform.GetChild(1).gameObject.SetActive(true);
		}
		// Slot C is enabled while newDT.partsD is between 2217 and 2220 inclusive. The zeroing
		// below runs after this, so on a model listed in partsCDis, moving D out of that range
		// drops C on the next refresh. Example: partsD 2218 set to 0 by ClearParts(5) disables C
		// and sets partsC to 0.
		if (this.newDT.partsD >= 2217 && this.newDT.partsD <= 2220)
		{
			this.refitFrame.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			this.clearButtonList.transform.GetChild(2).gameObject.SetActive(true);
		}
		// The zeroing reads the buttons' final interactable state, so the button flags alone
		// decide which slots may keep a part.
		if (!this.refitFrame.transform.GetChild(3).GetChild(0).GetComponent<Button>().interactable)
		{
			this.newDT.partsA = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(1).GetComponent<Button>().interactable)
		{
			this.newDT.partsB = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable)
		{
			this.newDT.partsC = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable)
		{
			this.newDT.partsF = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable)
		{
			this.newDT.partsD = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable)
		{
			this.newDT.partsE = 0;
		}
		if (!this.refitFrame.transform.GetChild(3).GetChild(6).GetComponent<Button>().interactable)
		{
			this.newDT.partsG = 0;
		}
		// The preview, the model and ammo-type name and the "0 / max" ammo text are drawn after
		// the zeroing, so they show the pruned parts. The ammo text always shows 0 loaded,
		// whatever the item holds.
		ManagerBase<MyBagControl>.Instance.PutDataToWeaponImage_UI(this.refitFrame.transform.GetChild(2).GetChild(0).gameObject, this.newDT);
		this.refitFrame.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[]
		{
			ManagerBase<TextManager>.Instance.GetTextByItems(this.newDT.modelID),
			"\n",
			ManagerBase<TextManager>.Instance.GetTextByItems(this.newDT.nowAmmoType)
		});
		this.refitFrame.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(new string[]
		{
			"0 / ",
			this.newDT.GetAmmoMax().ToString()
		});
		// A slot value below 2000, including 0, shows the placeholder (child 0); otherwise child 1
		// shows the part's sprite from imageDic. A skin above 0 swaps the sprite for the
		// GetSkinFront image and sets _HueShift from GetSkinBack. A skin of 0 sets _HueShift back
		// to 0, which matters because Find gave each slot icon its own material, and that material
		// keeps its last value between refreshes. An exception in either branch is swallowed,
		// leaving any change made before it.
		this.refitFrame.transform.GetChild(3).GetChild(0).GetComponent<EXMessageShow>().ResetData(this.newDT.partsA, 1, null);
		if (this.newDT.partsA >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsA];
			if (this.newDT.skinA > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinA)];
					this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinA));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			// SetNativeSize resizes the icon to the pixel size of whichever sprite was finally
			// assigned, the skin image or the plain part image.
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(0).GetChild(1).gameObject.SetActive(false);
		}
		// Slots B to G at children 1 to 6 repeat the slot A drawing with their own part and skin
		// fields.
		this.refitFrame.transform.GetChild(3).GetChild(1).GetComponent<EXMessageShow>().ResetData(this.newDT.partsB, 1, null);
		if (this.newDT.partsB >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsB];
			if (this.newDT.skinB > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinB)];
					this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinB));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(1).GetChild(1).gameObject.SetActive(false);
		}
		this.refitFrame.transform.GetChild(3).GetChild(2).GetComponent<EXMessageShow>().ResetData(this.newDT.partsC, 1, null);
		if (this.newDT.partsC >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsC];
			if (this.newDT.skinC > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinC)];
					this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinC));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(2).GetChild(1).gameObject.SetActive(false);
		}
		this.refitFrame.transform.GetChild(3).GetChild(3).GetComponent<EXMessageShow>().ResetData(this.newDT.partsF, 1, null);
		if (this.newDT.partsF >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsF];
			if (this.newDT.skinF > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinF)];
					this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinF));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(3).GetChild(1).gameObject.SetActive(false);
		}
		this.refitFrame.transform.GetChild(3).GetChild(4).GetComponent<EXMessageShow>().ResetData(this.newDT.partsD, 1, null);
		if (this.newDT.partsD >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsD];
			if (this.newDT.skinD > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinD)];
					this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinD));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(4).GetChild(1).gameObject.SetActive(false);
		}
		this.refitFrame.transform.GetChild(3).GetChild(5).GetComponent<EXMessageShow>().ResetData(this.newDT.partsE, 1, null);
		if (this.newDT.partsE >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsE];
			if (this.newDT.skinE > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinE)];
					this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinE));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).GetComponent<Image>().SetNativeSize();
		}
		else
		{
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(0).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(5).GetChild(1).gameObject.SetActive(false);
		}
		this.refitFrame.transform.GetChild(3).GetChild(6).GetComponent<EXMessageShow>().ResetData(this.newDT.partsG, 1, null);
		if (this.newDT.partsG >= 2000)
		{
			this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(0).gameObject.SetActive(false);
			this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).gameObject.SetActive(true);
			this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[this.newDT.partsG];
			if (this.newDT.skinG > 0)
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<ToolManager>.Instance.GetSkinFront(this.newDT.skinG)];
					this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", ManagerBase<ToolManager>.Instance.GetSkinBack(this.newDT.skinG));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).GetComponent<Image>().SetNativeSize();
			// The last slot returns after drawing its part; the two lines after this if block form
			// its placeholder branch.
			return;
		}
		this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(0).gameObject.SetActive(true);
		this.refitFrame.transform.GetChild(3).GetChild(6).GetChild(1).gameObject.SetActive(false);
	}

	/// <summary>
	/// Fills the seven stat labels from system texts 106 to 112, then the matching value texts from
	/// newDT's getters, in the same child order.
	/// </summary>
	private void RefreshMessage()
	{
		this.messageFrame.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(106);
		this.messageFrame.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(107);
		this.messageFrame.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(108);
		this.messageFrame.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(109);
		this.messageFrame.transform.GetChild(0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(110);
		this.messageFrame.transform.GetChild(0).GetChild(5).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(111);
		this.messageFrame.transform.GetChild(0).GetChild(6).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(112);
		// Values are written only when newDT exists and its modelID is at least 1000 and below
		// 2000. For any other model the value texts keep whatever an earlier call wrote.
		if (this.newDT != null && this.newDT.modelID >= 1000 && this.newDT.modelID < 2000)
		{
			this.messageFrame.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = this.newDT.GetDamage().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = this.newDT.GetAccuracy().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = this.newDT.GetRecoil().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = this.newDT.GetStability().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(4).GetComponent<Text>().text = this.newDT.GetErgoromics().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = this.newDT.GetEffectiveRange().ToString();
			this.messageFrame.transform.GetChild(1).GetChild(6).GetComponent<Text>().text = this.newDT.GetRPM().ToString();
		}
	}

	/// <summary>
	/// Refills the newDT created in Find from sourceDT, so edits stay on the copy until
	/// PushNewDataToSource copies the other way.
	/// </summary>
	private void GetSourceData()
	{
		this.newDT.CopyData(this.sourceDT);
	}

	/// <summary>
	/// Commits the working copy, handling slots in the order A, B, C, D, E, F, G. For a changed
	/// slot, an old part of 2000 or above goes back as a new item with count 1 carrying its skin,
	/// and the new part is taken from storage, whose returned skin becomes the slot skin. For an
	/// unchanged slot, the source skin is copied into newDT, restoring the 0 that ButtonParts
	/// wrote. sourceDT.CopyData(newDT) runs only after every slot is settled.
	/// </summary>
	private void PushNewDataToSource()
	{
		// Set whenever a returned item did not fit in myBag and was spawned as a drop instead. It
		// triggers one message at the end, however many items dropped.
		bool anyDropped = false;
		if (this.newDT.partsA != this.sourceDT.partsA)
		{
			if (this.sourceDT.partsA >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsA, 1);
				oldPart.skin = this.sourceDT.skinA;
				this.sourceDT.skinA = 0;
				// When DataPushToBag returns false, the item is spawned from the pool as a
				// DropItem at the current character's position, with a sound.
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsA >= 2000)
			{
				// For slots A, E, F and G the depot is not checked first. The return value of
				// DeleteAllDepotSomeThingReturnSkin becomes the new skin as it is.
				int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsA);
				this.newDT.skinA = skin;
			}
		}
		else
		{
			this.newDT.skinA = this.sourceDT.skinA;
		}
		if (this.newDT.partsB != this.sourceDT.partsB)
		{
			if (this.sourceDT.partsB >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsB, 1);
				oldPart.skin = this.sourceDT.skinB;
				// Before the old B part goes to the bag, its skin is adjusted by GetSkinMid: 2060
				// adds 1000, and 2112 subtracts 40000. The second test reads the value the first
				// may have changed. The install branch below has its own offsets, keyed on 2061
				// (minus 1000) and 2072 (plus 40000).
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2060)
				{
					oldPart.skin += 1000;
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2112)
				{
					oldPart.skin -= 40000;
				}
				this.sourceDT.skinB = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsB >= 2000)
			{
				// Slots B, C and D check the depot count first. When none is found the slot is set
				// to 0, so the confirmed item gets nothing there rather than a part that was never
				// taken from storage.
				if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.newDT.partsB) > 0)
				{
					int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsB);
					this.newDT.skinB = skin;
					if (ManagerBase<ToolManager>.Instance.GetSkinMid(this.newDT.skinB) == 2061)
					{
						this.newDT.skinB -= 1000;
					}
					if (ManagerBase<ToolManager>.Instance.GetSkinMid(this.newDT.skinB) == 2072)
					{
						this.newDT.skinB += 40000;
					}
				}
				else
				{
					this.newDT.partsB = 0;
				}
			}
		}
		else
		{
			this.newDT.skinB = this.sourceDT.skinB;
		}
		if (this.newDT.partsC != this.sourceDT.partsC)
		{
			if (this.sourceDT.partsC >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsC, 1);
				oldPart.skin = this.sourceDT.skinC;
				this.sourceDT.skinC = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsC >= 2000)
			{
				if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.newDT.partsC) > 0)
				{
					int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsC);
					this.newDT.skinC = skin;
				}
				else
				{
					this.newDT.partsC = 0;
				}
			}
		}
		else
		{
			this.newDT.skinC = this.sourceDT.skinC;
		}
		if (this.newDT.partsD != this.sourceDT.partsD)
		{
			if (this.sourceDT.partsD >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsD, 1);
				oldPart.skin = this.sourceDT.skinD;
				// Slot D uses its own offsets: 2060 adds 1000 and 2113 subtracts 41000 on removal,
				// and 2072 adds 41000 on install.
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2060)
				{
					oldPart.skin += 1000;
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2113)
				{
					oldPart.skin -= 41000;
				}
				this.sourceDT.skinD = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsD >= 2000)
			{
				if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(this.newDT.partsD) > 0)
				{
					int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsD);
					this.newDT.skinD = skin;
					if (ManagerBase<ToolManager>.Instance.GetSkinMid(this.newDT.skinD) == 2072)
					{
						this.newDT.skinD += 41000;
					}
				}
				else
				{
					this.newDT.partsD = 0;
				}
			}
		}
		else
		{
			this.newDT.skinD = this.sourceDT.skinD;
		}
		if (this.newDT.partsE != this.sourceDT.partsE)
		{
			// Changing slot E first unloads the source's rounds of nowAmmoType into stacks no
			// bigger than that item's maxStack. Example: 75 rounds with maxStack 30 give a ratio
			// of 2.5. If FloatToInt_ByUp makes that 3 passes, they push 30, 30 and then the
			// remaining 15.
			if (this.sourceDT.nowAmmoCount > 0)
			{
				int leftAmmo = this.sourceDT.nowAmmoCount;
				int nowAmmoType = this.sourceDT.nowAmmoType;
				float maxStack = (float)ManagerBase<DataHub>.Instance.itemDataDic[nowAmmoType].maxStack;
				int stackCount = ToolManager.FloatToInt_ByUp((float)leftAmmo / maxStack);
				// Each pass pushes a full stack while leftAmmo is at least maxStack, and the
				// remainder otherwise. leftAmmo is reduced only in the full-stack branch, so a
				// remainder pass is always the last useful one.
				for (int i = 0; i < stackCount; i++)
				{
					if (leftAmmo >= ManagerBase<DataHub>.Instance.itemDataDic[nowAmmoType].maxStack)
					{
						CurrentItemData ammoStack = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(nowAmmoType, ManagerBase<DataHub>.Instance.itemDataDic[nowAmmoType].maxStack);
						if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, ammoStack))
						{
							anyDropped = true;
							GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
							dropItem.GetComponent<DropItem>().ResetData(ammoStack);
							dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
							ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
						}
						leftAmmo -= ManagerBase<DataHub>.Instance.itemDataDic[nowAmmoType].maxStack;
					}
					else
					{
						CurrentItemData ammoStack = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(nowAmmoType, leftAmmo);
						if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, ammoStack))
						{
							anyDropped = true;
							GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
							dropItem.GetComponent<DropItem>().ResetData(ammoStack);
							dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
							ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
						}
					}
				}
			}
			// The working copy ends with no rounds loaded whenever E changes, whether or not there
			// were any to unload.
			this.newDT.nowAmmoCount = 0;
			if (this.sourceDT.partsE >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsE, 1);
				oldPart.skin = this.sourceDT.skinE;
				// The removal offsets for E run in sequence on GetSkinMid. 2020 and 2021 subtract
				// 2000, and 2022 and 2023 subtract 4000; each test reads the value the previous
				// one may have changed.
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2020)
				{
					oldPart.skin -= 2000;
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2021)
				{
					oldPart.skin -= 2000;
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2022)
				{
					oldPart.skin -= 4000;
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(oldPart.skin) == 2023)
				{
					oldPart.skin -= 4000;
				}
				this.sourceDT.skinE = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsE >= 2000)
			{
				int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsE);
				this.newDT.skinE = skin;
				// When the stored skin's GetSkinMid is 2018 or 2019, 2000 is added for models in
				// spMagazineShow and 4000 for models 1013 and 1071. The two tests are independent,
				// so a model meeting both gets both. The 2019 block reads the value the 2018 block
				// left.
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(this.newDT.skinE) == 2018)
				{
					if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(this.newDT.modelID))
					{
						this.newDT.skinE += 2000;
					}
					if (this.newDT.modelID == 1013 || this.newDT.modelID == 1071)
					{
						this.newDT.skinE += 4000;
					}
				}
				if (ManagerBase<ToolManager>.Instance.GetSkinMid(this.newDT.skinE) == 2019)
				{
					if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(this.newDT.modelID))
					{
						this.newDT.skinE += 2000;
					}
					if (this.newDT.modelID == 1013 || this.newDT.modelID == 1071)
					{
						this.newDT.skinE += 4000;
					}
				}
			}
		}
		else
		{
			this.newDT.skinE = this.sourceDT.skinE;
		}
		if (this.newDT.partsF != this.sourceDT.partsF)
		{
			if (this.sourceDT.partsF >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsF, 1);
				oldPart.skin = this.sourceDT.skinF;
				this.sourceDT.skinF = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsF >= 2000)
			{
				int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsF);
				this.newDT.skinF = skin;
			}
		}
		else
		{
			this.newDT.skinF = this.sourceDT.skinF;
		}
		if (this.newDT.partsG != this.sourceDT.partsG)
		{
			if (this.sourceDT.partsG >= 2000)
			{
				CurrentItemData oldPart = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(this.sourceDT.partsG, 1);
				oldPart.skin = this.sourceDT.skinG;
				this.sourceDT.skinG = 0;
				if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, oldPart))
				{
					anyDropped = true;
					GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
					dropItem.GetComponent<DropItem>().ResetData(oldPart);
					dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
				}
			}
			if (this.newDT.partsG >= 2000)
			{
				int skin = ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThingReturnSkin(this.newDT.partsG);
				this.newDT.skinG = skin;
			}
		}
		else
		{
			this.newDT.skinG = this.sourceDT.skinG;
		}
		// One message is shown if any returned part or ammo stack had to be dropped.
		if (anyDropped)
		{
			ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(26));
		}
		// The write-back runs after every inventory move, so sourceDT takes newDT's final parts
		// and skins, including slots set to 0 above for lack of stock.
		this.sourceDT.CopyData(this.newDT);
		// Progress for mission 60005 is counted only on model 1009 and only while the mission is
		// in myMission. Terms 1 to 5 each add 1 for a listed slot A part, any E part, any G part,
		// any F part, and 2122 or 2123 in slot B, C or D.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60005) && this.sourceDT.modelID == 1009)
		{
			if (this.sourceDT.partsA == 2000 || this.sourceDT.partsA == 2021 || this.sourceDT.partsA == 2195 || this.sourceDT.partsA == 2198 || this.sourceDT.partsA == 2223)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 1, 1);
			}
			if (this.sourceDT.partsE >= 2000)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 2, 1);
			}
			if (this.sourceDT.partsG >= 2000)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 3, 1);
			}
			if (this.sourceDT.partsF >= 2000)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 4, 1);
			}
			if (this.sourceDT.partsB == 2122 || this.sourceDT.partsC == 2122 || this.sourceDT.partsD == 2122 || this.sourceDT.partsB == 2123 || this.sourceDT.partsC == 2123 || this.sourceDT.partsD == 2123)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 5, 1);
			}
		}
		// The window closes after the commit, and the bag view is redrawn only if it is open, so
		// it shows the parts moved in or out.
		this.BeClosed();
		if (ManagerBase<MyBagControl>.Instance.isOpen)
		{
			ManagerBase<MyBagControl>.Instance.RefreshAll();
		}
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9041);
	}

	/// <summary>
	/// Hiding is deferred through a coroutine, so the window stays visible for one short wait after
	/// this returns.
	/// </summary>
	public void BeClosed()
	{
		base.StartCoroutine(this.CloseWait());
	}

	/// <summary>
	/// Waits 0.05 seconds through WaitForSeconds, then hides the window root and plays a sound. The
	/// component's own GameObject stays active, so the coroutine can still run.
	/// </summary>
	private IEnumerator CloseWait()
	{
		yield return new WaitForSeconds(0.05f);
		base.transform.GetChild(0).gameObject.SetActive(false);
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
		yield break;
	}

	/// <summary>
	/// Empties a slot in the working copy, setting part and skin to 0, with the same ps mapping as
	/// ButtonParts. Storage is untouched until confirm, when an old part of 2000 or above goes back
	/// to the bag.
	/// </summary>
	private void ClearParts(int ps)
	{
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
		switch (ps)
		{
		case 1:
			this.newDT.partsA = 0;
			this.newDT.skinA = 0;
			break;
		case 2:
			this.newDT.partsB = 0;
			this.newDT.skinB = 0;
			break;
		case 3:
			this.newDT.partsC = 0;
			this.newDT.skinC = 0;
			break;
		case 4:
			this.newDT.partsF = 0;
			this.newDT.skinF = 0;
			break;
		case 5:
			this.newDT.partsD = 0;
			this.newDT.skinD = 0;
			break;
		case 6:
			this.newDT.partsE = 0;
			this.newDT.skinE = 0;
			break;
		case 7:
			this.newDT.partsG = 0;
			this.newDT.skinG = 0;
			break;
		}
		this.ClosePartsChangeFrame();
		this.RefreshWeaponAllData();
		this.RefreshMessage();
	}

	/// <summary>
	/// Hides only the picker panel; the refit window stays open.
	/// </summary>
	public void ClosePartsChangeFrame()
	{
		this.partsChangeFrame.SetActive(false);
	}

	/// <summary>
	/// The window counts as open while its root, child 0 of this object, is active; BeOpened and
	/// CloseWait toggle that same object.
	/// </summary>
	public bool CheckOpen()
	{
		return base.transform.GetChild(0).gameObject.activeSelf;
	}

	protected override void Awake()
	{
		base.Awake();
		this.Find();
	}

	/// <summary>
	/// Escape is handled in layers. It is ignored while the window is hidden, closes just the
	/// picker when that is open, and closes the whole window otherwise. Closing this way, or
	/// through the close button, leaves sourceDT unchanged, since only the confirm button copies
	/// newDT back.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!this.CheckOpen())
			{
				return;
			}
			if (this.partsChangeFrame.activeSelf)
			{
				this.ClosePartsChangeFrame();
				return;
			}
			this.BeClosed();
		}
	}

	/// <summary>
	/// Caches the fixed hierarchy by child index and wires the close button (refitFrame child 1),
	/// the confirm button (child 4), and the seven slot buttons and seven clear buttons. Reordering
	/// any of these children changes what every method reads.
	/// </summary>
	public void Find()
	{
		this.refitFrame = base.transform.GetChild(0).GetChild(0).gameObject;
		this.messageFrame = base.transform.GetChild(0).GetChild(1).gameObject;
		this.partsChangeFrame = base.transform.GetChild(0).GetChild(2).gameObject;
		// The picker's entry parent sits four levels under partsChangeFrame's first child.
		this.partsListWindow = this.partsChangeFrame.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject;
		this.clearButtonList = this.refitFrame.transform.GetChild(5).gameObject;
		this.refitFrame.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(delegate()
		{
			this.BeClosed();
		});
		this.refitFrame.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(delegate()
		{
			this.PushNewDataToSource();
		});
		for (int i = 0; i < 7; i++)
		{
			// ps is declared inside the loop, so each lambda captures its own value from 1 to 7. A
			// for-loop variable is one shared variable, so capturing i would give every button its
			// final value.
			int ps = i + 1;
			this.refitFrame.transform.GetChild(3).GetChild(i).GetComponent<Button>().onClick.AddListener(delegate()
			{
				this.OpenPartsChange(ps);
			});
			this.clearButtonList.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(delegate()
			{
				this.ClearParts(ps);
			});
		}
		// newDT is created once here and reused across every open, with BeOpened refilling it
		// through CopyData.
		this.newDT = new CurrentItemData();
		// The preview image gets its own copy of its material, so material changes made to it do
		// not reach other images sharing the original. Child 2 of the preview holds its Image
		// directly; the other children hold it on their first child.
		Material material = new Material(this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().material);
		this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().material = material;
		for (int j = 0; j < this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).childCount; j++)
		{
			if (j == 2)
			{
				Material partMaterial = new Material(this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(j).GetComponent<Image>().material);
				this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(j).GetComponent<Image>().material = partMaterial;
			}
			else
			{
				Material partMaterial = new Material(this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().material);
				this.refitFrame.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().material = partMaterial;
			}
		}
		// Each slot icon, child 1 of each slot button, gets its own material. The _HueShift writes
		// in RefreshWeaponAllData then tint each slot separately instead of every icon using one
		// material.
		for (int k = 0; k < this.refitFrame.transform.GetChild(3).childCount; k++)
		{
			Material slotMaterial = new Material(this.refitFrame.transform.GetChild(3).GetChild(k).GetChild(1).GetComponent<Image>().material);
			this.refitFrame.transform.GetChild(3).GetChild(k).GetChild(1).GetComponent<Image>().material = slotMaterial;
		}
	}

	/// <summary>
	/// The item being refitted, as passed to BeOpened. It is read for the comparisons and the slot
	/// B override, and changed only in PushNewDataToSource.
	/// </summary>
	private CurrentItemData sourceDT;

	/// <summary>
	/// Working copy that every picker choice and clear action edits. It is compared against
	/// sourceDT on confirm.
	/// </summary>
	private CurrentItemData newDT;

	/// <summary>
	/// Refit panel, child 0 of the window root: title text, close button, preview, slot buttons,
	/// confirm button and clear buttons at children 0 to 5.
	/// </summary>
	private GameObject refitFrame;

	/// <summary>
	/// Stat panel: child 0 holds the seven labels and child 1 the seven matching value texts.
	/// </summary>
	private GameObject messageFrame;

	/// <summary>
	/// Picker panel; the slot buttons show it and ButtonParts, ClearParts, BeOpened and Escape hide
	/// it.
	/// </summary>
	private GameObject partsChangeFrame;

	/// <summary>
	/// Parent of the picker entries. Its first child is the permanent entry for part 0, and its
	/// height is set from the entry count.
	/// </summary>
	private GameObject partsListWindow;

	/// <summary>
	/// Clear buttons, shown or hidden together with the slot buttons in RefreshWeaponAllData, in
	/// the same slot order.
	/// </summary>
	private GameObject clearButtonList;

	/// <summary>
	/// Candidate IDs for the picker opened last, from GetPartsWhiteList and possibly extended with
	/// the six slot C IDs.
	/// </summary>
	private List<int> partsList;
}
