/*
 * Loads single rounds into a lower ammo slot of a weapon part, drawing each round from the
 * player's inventory. ChangeDownMagazine picks the round model and reload time from the chosen
 * data's partsD. It then searches three sources in a fixed order, takes one round, records its
 * type on the slot and sets changingMagazineTime. The round is only added to downAmmoCount when
 * DownMagaConti runs, and for partsD 2065 that method then takes the next round while the slot
 * holds fewer than three. Both methods share reloadingArea, reloadingPos and reloadAmmoCount, so
 * DownMagaConti relies on ChangeDownMagazine having set them.
 */
using LitJson;
using UnityEngine;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
	public void ChangeDownMagazine(int pos)
	{
		// Any open click menu is closed before the reload starts.
		if (this.isMenuOpen)
		{
			this.SwitchTheClickMenu(false, 0, 0);
		}
		// pos 1 maps to slot 6 and pos 2 to slot 7; any other value leaves changingMagazinePos as
		// it was, so the reload targets the previously used slot.
		if (pos == 1)
		{
			this.changingMagazinePos = 6;
		}
		if (pos == 2)
		{
			this.changingMagazinePos = 7;
		}
		this.isInfinitMaga = false;
		this.isDownShootAmmoChange = true;
		// Area 2 with reloadingPos selects the slot entry that every later step, and
		// DownMagaConti, writes to through AreaIDTransToDic.
		this.reloadingArea = 2;
		this.reloadingPos = this.changingMagazinePos;
		// Cleared so that a failed search leaves nothing pending for DownMagaConti to add.
		this.reloadAmmoCount = 0;
		// roundId is the round's modelID and reloadTime the reload time, both overridden per partsD below.
		int roundId = 4024;
		int reloadTime = 80; // 80
		// Example: partsD 2064 or 2277 keeps round 4024 but cuts the time from 80 to 40; partsD
		// 2065 switches to round 4020 with time 25; any other part uses 4024 and 80.
		if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2064 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2277)
		{
			reloadTime = 40;
		}
		if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065)
		{
			roundId = 4020;
			reloadTime = 25;
		}
		bool roundFound = false;
		// roundFound is always false here; the modelID > 1 check skips an empty equipment slot 4.
		if (!roundFound && ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
		{
			// First source: the container in equipment slot 4, scanned for the first entry
			// matching roundId.
			for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic.Count; i++)
			{
				if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID == roundId)
				{
					// Only one round is taken per call; BagGoodsCountChange removes it from stock
					// at once, while reloadAmmoCount keeps it pending until DownMagaConti adds it
					// to downAmmoCount.
					this.reloadAmmoCount = 1;
					this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
					ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, -1);
					this.changingMagazineTime = reloadTime;
					roundFound = true;
					// The sound follows the slot's own partsD, not the chosen data's partsD that
					// picked roundId: 9192 for 2065, 9245 otherwise.
					if (this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].partsD != 2065)
					{
						ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					}
					else
					{
						ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					}
					this.kaka = true;
					this.BeClosed();
					// break leaves only the inner loop; roundFound stops the other sources from being
					// searched.
					break;
				}
			}
		}
		if (!roundFound)
		{
			// !roundFound in the condition also stops the outer loop once an inner pouch loop finds a
			// round.
			for (int j = 0; !roundFound && j < ManagerBase<CurrentDataHub>.Instance.myBag.Count; j++)
			{
				// Second source: bag items whose modelID is 4660 or 4661, searched inside their
				// exBagDic.
				if (ManagerBase<CurrentDataHub>.Instance.myBag[j].modelID == 4660 || ManagerBase<CurrentDataHub>.Instance.myBag[j].modelID == 4661)
				{
					for (int k = 0; k < ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic.Count; k++)
					{
						if (ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic[k].modelID == roundId)
						{
							this.reloadAmmoCount = 1;
							this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic[k].modelID;
							ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic, k, -1);
							this.changingMagazineTime = reloadTime;
							roundFound = true;
							if (this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].partsD != 2065)
							{
								ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
							}
							else
							{
								ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
							}
							this.kaka = true;
							this.BeClosed();
							break;
						}
					}
				}
			}
		}
		if (!roundFound)
		{
			// Last source: rounds lying directly in myBag.
			for (int l = 0; l < ManagerBase<CurrentDataHub>.Instance.myBag.Count; l++)
			{
				if (ManagerBase<CurrentDataHub>.Instance.myBag[l].modelID == roundId)
				{
					this.reloadAmmoCount = 1;
					this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[l].modelID;
					ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, l, -1);
					this.changingMagazineTime = reloadTime;
					roundFound = true;
					if (this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].partsD != 2065)
					{
						ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					}
					else
					{
						ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
					}
					this.kaka = true;
					this.BeClosed();
					break;
				}
			}
		}
		// With no round in any source, text 0 from the talk table is shown and
		// changingMagazineTime is left unset by this call.
		if (!roundFound)
		{
			ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(0));
		}
		// The weapon and, if open, the bag view are refreshed whether or not a round was found.
		if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
		{
			ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
		}
		if (this.isOpen)
		{
			this.RefreshAll();
		}
	}

	private void DownMagaConti()
	{
		// Adds the round taken by the last search; if that search failed, reloadAmmoCount is 0 and
		// the count is unchanged.
		this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoCount += this.reloadAmmoCount;
		this.reloadAmmoCount = 0;
		int roundId;
		bool roundFound;
		ManagerBase<BattleMessage>.Instance.ShowAmmo();
		// Only partsD 2065 chains reloads. Example: starting empty, each call adds the pending
		// round, moving the count 0→1, 1→2, 2→3; the first two calls see a count below 3 and take
		// another round, and at 3 the branch is skipped so loading stops.
		if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065 && this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoCount < 3)
		{
			roundId = 4020;
			int reloadTime = 25;
			roundFound = false;
			if (!roundFound && ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
			{
				for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic.Count; i++)
				{
					if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID == roundId)
					{
						this.reloadAmmoCount = 1;
						this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, -1);
						this.changingMagazineTime = reloadTime;
						roundFound = true;
						this.kaka = true;
						// Unlike ChangeDownMagazine, this path always plays sound 9192, since only
						// the 2065 case reaches it.
						ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
						this.BeClosed();
						break;
					}
				}
			}
			if (!roundFound)
			{
				for (int j = 0; !roundFound && j < ManagerBase<CurrentDataHub>.Instance.myBag.Count; j++)
				{
					if (ManagerBase<CurrentDataHub>.Instance.myBag[j].modelID == 4660 || ManagerBase<CurrentDataHub>.Instance.myBag[j].modelID == 4661)
					{
						for (int k = 0; k < ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic.Count; k++)
						{
							if (ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic[k].modelID == roundId)
							{
								this.reloadAmmoCount = 1;
								this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic[k].modelID;
								ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag[j].exBagDic, k, -1);
								this.changingMagazineTime = reloadTime;
								roundFound = true;
								this.kaka = true;
								ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
								this.BeClosed();
								break;
							}
						}
					}
				}
			}
			// If no round is found here, no message is shown; the chain ends with the rounds
			// already added.
			if (!roundFound)
			{
				for (int l = 0; l < ManagerBase<CurrentDataHub>.Instance.myBag.Count; l++)
				{
					if (ManagerBase<CurrentDataHub>.Instance.myBag[l].modelID == roundId)
					{
						this.reloadAmmoCount = 1;
						this.AreaIDTransToDic(this.reloadingArea)[this.reloadingPos].downAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[l].modelID;
						ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, l, -1);
						this.changingMagazineTime = reloadTime;
						roundFound = true;
						this.kaka = true;
						ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
						this.BeClosed();
						break;
					}
				}
			}
			// These refreshes run only inside the 2065 branch; for other parts DownMagaConti adds
			// the round and shows the ammo count without them.
			if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
			{
				ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
			}
			if (this.isOpen)
			{
				this.RefreshAll();
			}
		}
	}
}
