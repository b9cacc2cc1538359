/*
 * Runs the actions offered by the bag's click menu on the slot picked by menuArea and menuPos,
 * where AreaIDTransToDic turns an area number into its slot dictionary. Most actions first find
 * the slot that really holds the item, then change data through CurrentDataHub, redraw with
 * RefreshAll or RefreshAllGrid, and in many cases save through DataHub afterwards. Some saves are
 * skipped while TerrainManager reports combat. The notes, split, depot and target-bag windows are
 * only shown or hidden here; other methods of the class read what they hold.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
	/// <summary>
	/// Resolves the selected slot: modelID 1 marks a slot that points at another slot through its
	/// id, so slotPos becomes that id; modelID above 1 means the slot holds the item itself. Every
	/// action below repeats this resolution before acting.
	/// </summary>
	private void UseItem()
	{
		// An empty slot (modelID 0 or below) falls through every branch, so nothing is used.
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 0)
		{
			int slotPos = 0;
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
			{
				slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
			}
			if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
			{
				slotPos = menuPos;
			}
			// A pointer whose target is empty or is itself a pointer stops here, and nothing is
			// used.
			if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1)
			{
				// Items 3066 and 3069 are used only if at least one of equipment slots 0 to 8
				// holds gear below its max durability. If none does, the else-if chain is skipped,
				// so nothing is used and the menu stays open.
				if (AreaIDTransToDic(menuArea)[slotPos].modelID == 3066 || AreaIDTransToDic(menuArea)[slotPos].modelID == 3069)
				{
					bool anyWorn = false;
					// The scan stops at the first worn piece, because one is enough to allow use.
					for (int i = 0; i < 9; i++)
					{
						if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID > 1 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability < ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].GetData().maxDurability)
						{
							anyWorn = true;
							break;
						}
					}
					if (anyWorn)
					{
						// The item's effect is applied first, then one is taken off the stack, the
						// grids are redrawn and the menu is closed. The return skips the rest of
						// the method.
						ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(menuArea)[slotPos].modelID);
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
						RefreshAll();
						BeClosed();
						return;
					}
				}
				else if (AreaIDTransToDic(menuArea)[slotPos].modelID == 3067)
				{
					bool anyWorn = false;
					// Item 3067 only counts slots 6 to 8. For example, a worn piece in slot 2
					// alone does not let it be used.
					for (int j = 6; j < 9; j++)
					{
						if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[j].modelID > 1 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[j].nowDurability < ManagerBase<CurrentDataHub>.Instance.equipmentBag[j].GetData().maxDurability)
						{
							anyWorn = true;
							break;
						}
					}
					if (anyWorn)
					{
						ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(menuArea)[slotPos].modelID);
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
						RefreshAll();
						BeClosed();
						return;
					}
				}
				else if (AreaIDTransToDic(menuArea)[slotPos].modelID == 3068)
				{
					bool anyWorn = false;
					// Item 3068 checks slots 0 to 5, the range that 3067 leaves out.
					for (int k = 0; k < 6; k++)
					{
						if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[k].modelID > 1 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[k].nowDurability < ManagerBase<CurrentDataHub>.Instance.equipmentBag[k].GetData().maxDurability)
						{
							anyWorn = true;
							break;
						}
					}
					if (anyWorn)
					{
						ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(menuArea)[slotPos].modelID);
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
						RefreshAll();
						BeClosed();
						return;
					}
				}
				else if (ManagerBase<DataHub>.Instance.Item_UseBookList.Contains(AreaIDTransToDic(menuArea)[slotPos].modelID))
				{
					// A book maps to a skill id. It is used only if that id is at least 80100 and
					// the skill's level in skillDic is below its max level. For example, a skill
					// at level 3 of 3 shows talk text 19 and the book is kept.
					int skillByBook = ManagerBase<DataHub>.Instance.GetSkillByBook(AreaIDTransToDic(menuArea)[slotPos].modelID);
					if (skillByBook >= 80100 && ManagerBase<CurrentDataHub>.Instance.skillDic[skillByBook] < ManagerBase<DataHub>.Instance.GetSkillMaxLevel(skillByBook))
					{
						// Unlike the other branches, learning from a book leaves the menu open and
						// saves base data, depot and skills at once.
						ManagerBase<CurrentDataHub>.Instance.GetSkill(skillByBook);
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
						RefreshAll();
						ManagerBase<DataHub>.Instance.SaveBaseData();
						ManagerBase<DataHub>.Instance.SaveDepot();
						ManagerBase<CurrentDataHub>.Instance.SaveSkill();
					}
					else
					{
						ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(19));
					}
				}
				else
				{
					// Any other item is used with no precondition and consumes one from the stack.
					ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(menuArea)[slotPos].modelID);
					ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
					RefreshAll();
					BeClosed();
				}
			}
		}
	}

	/// <summary>
	/// Does not resolve pointer slots; it works on the slot at menuPos as it is.
	/// </summary>
	private void RefitItem()
	{
		ManagerBase<AudioManager>.Instance.PlayUIAudio(9057);
		// Items at 2000 or above open the refit window inside this bag. Anything lower, including
		// an empty slot, goes to RefitControl.
		if (AreaIDTransToDic(menuArea)[menuPos].modelID >= 2000)
		{
			SwitchTheRefitWindow(true, menuArea, menuPos);
			// Mission 60002 gains one count only when the refitted item's data has itemPos 2.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60002) && AreaIDTransToDic(menuArea)[menuPos].GetData().itemPos == 2)
			{
				ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60002, 1);
			}
		}
		else
		{
			ManagerBase<RefitControl>.Instance.BeOpened(AreaIDTransToDic(menuArea)[menuPos]);
		}
		// Both calls run after either branch, with their default arguments.
		SwitchTheClickMenu();
		SwitchTheTargetBagWindow();
	}

	private void HalfPickInput(string st)
	{
		int.Parse(st);
	}

	private void HalfPickItem()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		// Only a stack above 1 can be split, so a single item is left as it is.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1 && AreaIDTransToDic(menuArea)[slotPos].nowStack > 1)
		{
			// The half is rounded down. For example, a stack of 7 gives 3.5, so 3 move out and 4
			// stay; a stack of 2 splits 1 and 1.
			int halfCount = ToolManager.FloatToInt_ByDown(AreaIDTransToDic(menuArea)[slotPos].nowStack * 0.5f);
			// The new stack is created first. The source is reduced only if that succeeds, so a
			// full bag (talk text 2) leaves both counts unchanged.
			if (ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(AreaIDTransToDic(menuArea), AreaIDTransToDic(menuArea)[slotPos].modelID, halfCount))
			{
				AreaIDTransToDic(menuArea)[slotPos].nowStack -= halfCount;
				ManagerBase<AudioManager>.Instance.PlayUIAudio(9226);
				RefreshAll();
			}
			else
			{
				ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));
			}
		}
	}

	private void OpenHalfPickItem()
	{
		// Only shows the split window; HalfPickItem does the split itself.
		splitWindow.gameObject.SetActive(true);
	}

	private void HalfPickCancel()
	{
		splitWindow.gameObject.SetActive(false);
	}

	private void WantToNotes()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		// The notes window opens only when the resolved slot holds a real item.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1)
		{
			OpenNotesWindow();
		}
	}

	private void OpenNotesWindow()
	{
		notesWindow.gameObject.SetActive(true);
		// Child 0 of the window's first child is the title Text and child 1 is the InputField.
		// Notes reads the same path, so reordering these children breaks both.
		notesWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(50);
		// The field is cleared on every open, so an earlier note never shows. The gray placeholder
		// and the hint come from system texts 338 and 339.
		notesWindow.transform.GetChild(0).GetChild(1).GetComponent<InputField>().text = "";
		inputGray_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(338);
		hint_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(339);
	}

	private void CloseNotesWindow()
	{
		notesWindow.gameObject.SetActive(false);
	}

	/// <summary>
	/// The slot is resolved again on confirm, from the current menuArea and menuPos.
	/// </summary>
	private void Notes()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1)
		{
			if (notesWindow.transform.GetChild(0).GetChild(1).GetComponent<InputField>().text != null)
			{
				// The note is stored on the resolved slot, so writing through a pointer changes
				// the item it points to.
				AreaIDTransToDic(menuArea)[slotPos].notes = notesWindow.transform.GetChild(0).GetChild(1).GetComponent<InputField>().text;
				RefreshAll();
				// Saving is skipped during combat, so the note then stays only in memory until a
				// later save.
				if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
				{
					ManagerBase<DataHub>.Instance.SaveBaseData();
					ManagerBase<DataHub>.Instance.SaveDepot();
				}
			}
			else
			{
				AreaIDTransToDic(menuArea)[slotPos].notes = "";
			}
		}
		CloseNotesWindow();
	}

	private void Skin()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID <= 1)
		{
			return;
		}
		// Items from 1000 to 1999 open SkinControl with mode 0, and items from 2000 to 2999 with
		// mode 1. For example, 2500 gives mode 1; items outside both ranges do nothing.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID >= 1000 && AreaIDTransToDic(menuArea)[slotPos].modelID < 2000)
		{
			ManagerBase<SkinControl>.Instance.BeOpened(AreaIDTransToDic(menuArea)[slotPos], 0);
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID >= 2000 && AreaIDTransToDic(menuArea)[slotPos].modelID < 3000)
		{
			ManagerBase<SkinControl>.Instance.BeOpened(AreaIDTransToDic(menuArea)[slotPos], 1);
		}
	}

	private void Mutate()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID <= 1)
		{
			return;
		}
		// Only items from 1000 to 2999 that already have a skin above 0 can mutate. A skin of 0
		// shows talk text 31.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID >= 1000 && AreaIDTransToDic(menuArea)[slotPos].modelID < 3000)
		{
			if (AreaIDTransToDic(menuArea)[slotPos].skin > 0)
			{
				// The new colour comes from the current skin value. After it, one item 4749 is
				// removed from the depot, a sound plays and the grids are redrawn.
				AreaIDTransToDic(menuArea)[slotPos].skin = ManagerBase<ToolManager>.Instance.GetNewColor(AreaIDTransToDic(menuArea)[slotPos].skin);
				ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4749, 1);
				ManagerBase<AudioManager>.Instance.PlayUIAudio(9022);
				RefreshAll();
				if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
				{
					ManagerBase<DataHub>.Instance.SaveBaseData();
					ManagerBase<DataHub>.Instance.SaveDepot();
				}
			}
			else
			{
				ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(31));
			}
		}
	}

	private void GetSkin()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		// Only cloth whose mapped value in clothToSkinDic is at least 900000 grants a skin.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1 && ManagerBase<DataHub>.Instance.clothToSkinDic != null && ManagerBase<DataHub>.Instance.clothToSkinDic[AreaIDTransToDic(menuArea)[slotPos].modelID] >= 900000)
		{
			// Skills are saved right after the skin is granted, and one cloth is taken off the
			// stack only after the message is shown.
			ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(ManagerBase<DataHub>.Instance.clothToSkinDic[AreaIDTransToDic(menuArea)[slotPos].modelID]);
			ManagerBase<CurrentDataHub>.Instance.SaveSkill();
			ManagerBase<GetSkinMessage>.Instance.ShowGet(ManagerBase<DataHub>.Instance.clothToSkinDic[AreaIDTransToDic(menuArea)[slotPos].modelID]);
			ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), slotPos, -1);
			RefreshAll();
		}
	}

	private void Deliver()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int id = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			id = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			id = menuPos;
		}
		// Each fixed pair below needs the mission in myMission and the resolved item's modelID.
		// The first match destroys the slot at menuPos and completes that quest term.
		if (AreaIDTransToDic(menuArea)[id].modelID > 1)
		{
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61013) && AreaIDTransToDic(menuArea)[id].modelID == 1017)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61013);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61014) && AreaIDTransToDic(menuArea)[id].modelID == 1012)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61014);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61015) && AreaIDTransToDic(menuArea)[id].modelID == 1037)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61015);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61016) && AreaIDTransToDic(menuArea)[id].modelID == 1028)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61016);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61017) && AreaIDTransToDic(menuArea)[id].modelID == 1013)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61017);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61018) && AreaIDTransToDic(menuArea)[id].modelID == 1046)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61018);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61019) && AreaIDTransToDic(menuArea)[id].modelID == 1034)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61019);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61020) && AreaIDTransToDic(menuArea)[id].modelID == 1066)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61020);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(61021) && AreaIDTransToDic(menuArea)[id].modelID == 1102)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61021);
			}
			else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60049) && AreaIDTransToDic(menuArea)[id].modelID == 4726)
			{
				ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
				// Only mission 60049 passes a second argument, 2, to QuestTermsOver.
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60049, 2);
			}
			else
			{
				// For other items the generic quest lookup reports in questNeed[0] whether one
				// applies, with the quest in questNeed[1] and the term index in questNeed[2].
				int[] questNeed = ManagerBase<CurrentDataHub>.Instance.CheckQuestGetSomeThing(AreaIDTransToDic(menuArea)[menuPos].modelID);
				if (questNeed[0] > 0)
				{
					// needCount is what the term still lacks. For example, with maxCount 10 and
					// nowCount 4, needCount is 6.
					int needCount = ManagerBase<CurrentDataHub>.Instance.allMissionDic[questNeed[1]].qstTermsList[questNeed[2]].maxCount - ManagerBase<CurrentDataHub>.Instance.allMissionDic[questNeed[1]].qstTermsList[questNeed[2]].nowCount;
					// With a stack of 8, 6 are reported and 2 stay in the slot. With a stack of 5,
					// all 5 are reported and the slot is destroyed.
					if (AreaIDTransToDic(menuArea)[menuPos].nowStack >= needCount)
					{
						ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(questNeed[1], questNeed[2], needCount);
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(AreaIDTransToDic(menuArea), menuPos, -needCount);
					}
					else
					{
						ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(questNeed[1], questNeed[2], AreaIDTransToDic(menuArea)[menuPos].nowStack);
						ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
					}
				}
			}
		}
		// The grids are redrawn even when no quest matched.
		RefreshAll();
	}

	private void AllSellTry()
	{
		// Works only in sell mode, with a target bag set and a non-empty slot.
		if (!isSell || ManagerBase<CurrentDataHub>.Instance.targetBag == null || AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		// Only a container whose exBagDic is not empty is unloaded.
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1 && !ManagerBase<CurrentDataHub>.Instance.CheckBagItemIsNull(AreaIDTransToDic(menuArea)[slotPos].exBagDic))
		{
			for (int i = 0; i < AreaIDTransToDic(menuArea)[slotPos].exBagDic.Count; i++)
			{
				// Locked kinds are skipped. lockList is matched by modelID, the same key that
				// LockItem stores.
				if (AreaIDTransToDic(menuArea)[slotPos].exBagDic[i].modelID > 1 && !ManagerBase<CurrentDataHub>.Instance.lockList.Contains(AreaIDTransToDic(menuArea)[slotPos].exBagDic[i].modelID))
				{
					// Each item moves into area 1. The returned value is the amount left over, or
					// -1 when nothing more can be taken.
					int leftStack = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(menuArea)[slotPos].exBagDic, i, AreaIDTransToDic(1), AreaIDTransToDic(menuArea)[slotPos].exBagDic[i]);
					// A positive leftover is written back to the container slot, so a partial move
					// keeps the rest.
					if (leftStack > 0)
					{
						AreaIDTransToDic(menuArea)[slotPos].exBagDic[i].nowStack = leftStack;
					}
					// On -1, talk text 4 is shown and the loop stops, leaving the later items
					// where they are.
					if (leftStack == -1)
					{
						ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
						break;
					}
				}
			}
		}
		// Price and grids are refreshed even when nothing moved.
		RefreshPrice();
		RefreshAll();
	}

	private void LockItem()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1)
		{
			// Locking is per item kind (modelID), not per slot, so every stack of that kind counts
			// as locked.
			ManagerBase<CurrentDataHub>.Instance.LockSomeThing(AreaIDTransToDic(menuArea)[slotPos].modelID);
		}
		// Redraw and save run even when the slot was empty.
		RefreshAllGrid();
		ManagerBase<DataHub>.Instance.SaveMarkAndLock();
	}

	private void MarkItem()
	{
		if (AreaIDTransToDic(menuArea)[menuPos].modelID <= 0)
		{
			return;
		}
		int slotPos = 0;
		if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
		{
			slotPos = AreaIDTransToDic(menuArea)[menuPos].id;
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
		{
			slotPos = menuPos;
		}
		if (AreaIDTransToDic(menuArea)[slotPos].modelID > 1)
		{
			// Like locking, marking is keyed by modelID, and marks are saved together with locks.
			ManagerBase<CurrentDataHub>.Instance.MarkSomeThing(AreaIDTransToDic(menuArea)[slotPos].modelID);
		}
		RefreshAllGrid();
		ManagerBase<DataHub>.Instance.SaveMarkAndLock();
	}

	private void UnpackItem()
	{
		// The depot is closed before the container window opens.
		if (isDepot)
		{
			CloseDepot();
		}
		if (AreaIDTransToDic(menuArea)[menuPos].modelID > 0)
		{
			if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
			{
				// For a pointer slot, the window shows the exBagDic of the slot it points to.
				SwitchTheTargetBagWindow(true, AreaIDTransToDic(menuArea)[AreaIDTransToDic(menuArea)[menuPos].id].exBagDic, AreaIDTransToDic(menuArea)[AreaIDTransToDic(menuArea)[menuPos].id].modelID);
				unpackArea = menuArea;
				// unpackArea and unpackPos keep the real container's place for later use, not the
				// place of the pointer.
				unpackPos = AreaIDTransToDic(menuArea)[menuPos].id;
			}
			if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
			{
				SwitchTheTargetBagWindow(true, AreaIDTransToDic(menuArea)[menuPos].exBagDic, AreaIDTransToDic(menuArea)[menuPos].modelID);
				unpackArea = menuArea;
				// For a slot holding the item itself, its own position is recorded.
				unpackPos = menuPos;
			}
			ManagerBase<AudioManager>.Instance.PlayUIAudio(9005);
		}
		SwitchTheClickMenu();
		SwitchTheRefitWindow();
		// The get-all and get-marked buttons are hidden whenever a container is opened from this
		// menu.
		getAll_BT.transform.gameObject.SetActive(value: false);
		getMark_BT.transform.gameObject.SetActive(value: false);
	}

	public void OpenDepot()
	{
		depotWindow.gameObject.SetActive(value: true);
		// The window is shown before SwitchDepot runs, then the click menu and refit window are
		// switched with defaults.
		SwitchDepot();
		SwitchTheClickMenu();
		SwitchTheRefitWindow();
	}

	public void CloseDepot()
	{
		// Only hides the window; UnpackItem calls it before showing a container.
		depotWindow.gameObject.SetActive(value: false);
	}
}
