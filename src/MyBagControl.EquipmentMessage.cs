/*
 * Draws the inventory panel's equipment area and handles how the panel opens, closes, refreshes
 * and switches black-shop levels. RefreshAll is the shared redraw path: it redraws the own bag,
 * target bag and equipment, updates the GP text, and then lets TidyRefresh decide which tidy
 * buttons show. RefreshTheEquipmentMessage reads equipmentBag keys 0 to 14 from CurrentDataHub
 * into a fixed child hierarchy under myEquipment_GOBJ, where keys 0 to 8 are direct children and
 * keys 9 to 14 sit under child 9. BeOpened sets isOpen before it refreshes, because the equipment
 * redraw does nothing while isOpen is false; BeClosed clears the mode flags and returns grid items
 * to the object pool. The drag fields isTouch, originPos and startArea, shared across the class,
 * decide which slot is drawn dimmed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// Redraws all fifteen equipment slots from equipmentBag. It does nothing while the panel is
    /// closed. When nowCharaData is null it skips the per-slot work, so the slots stay as
    /// ClearAllIMG_Equipment and RefreshAllGrid left them.
    /// </summary>
    public void RefreshTheEquipmentMessage()
    {
        if (isOpen)
        {
            ClearAllIMG_Equipment();
            RefreshAllGrid();
            if (ManagerBase<CurrentDataHub>.Instance.nowCharaData != null)
            {
                // Keys 0 to 14 are read through the dictionary indexer, so each key must be
                // present in equipmentBag or the lookup throws.
                for (int i = 0; i < 15; i++)
                {
                    if (i < 9)
                    {
                        // The slot objects are reused between refreshes, so the red background,
                        // icon, ammo counter and name text are reset first. Without this, a slot
                        // that is now empty would keep showing its previous item.
                        myEquipment_GOBJ.transform.GetChild(i).GetComponent<Image>().color = Color.white;
                        myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID > 0)
                        {
                            // An entry with modelID 1 does not hold an item itself; its id is used
                            // as another equipmentBag key, and the tooltip is filled from that
                            // entry. For example, if key 7 has modelID 1 and id 6, slot 7's
                            // EXMessageShow gets equipmentBag[6]'s modelID and data.
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID == 1)
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].id].modelID, 1, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].id]);
                            }
                            else
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID, 1, ManagerBase<CurrentDataHub>.Instance.equipmentBag[i]);
                            }
                        }
                        else
                        {
                            // Empty slots (modelID 0 or below) get a cleared tooltip, so hovering
                            // them shows no stale item.
                            myEquipment_GOBJ.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                        }
                    }
                    else
                    {
                        // Keys 9 to 14 map to the six children of child 9, at index i - 9. For
                        // example, key 11 is child 9's child 2. Their icon and texts are reset the
                        // same way as the main slots.
                        myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(1).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(2).gameObject.SetActive(false);
                        myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(3).gameObject.SetActive(false);
                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID > 0)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID == 1)
                            {
                                myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].id].modelID, 1, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].id]);
                            }
                            else
                            {
                                myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID, 1, ManagerBase<CurrentDataHub>.Instance.equipmentBag[i]);
                            }
                        }
                        else
                        {
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                        }
                    }
                    // Only modelID above 1 draws an icon and texts, so empty entries and modelID 1
                    // reference entries keep the reset look from above.
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID > 1)
                    {
                        if (i < 9)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability <= 0)
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetComponent<Image>().color = Color.red;
                            }

                            // The placeholder image on child 0 is hidden while the item icon on
                            // child 1's first child is shown.
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(0).GetComponent<Image>().enabled = false;
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(true);
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().enabled = true;
                            // imageDic must contain the item's modelID, or the indexer throws.
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID];
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().SetNativeSize();
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability > 0)
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = Color.white;
                            }
                            else
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = Color.red;
                            }
                            // Slots 6 and 7 draw the sprite on the icon's child 2 rather than on
                            // the icon itself, whose own Image is switched off again.
                            if (i == 6 || i == 7)//獨立顯示模型
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID];
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().SetNativeSize();
                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability > 0)
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().color = Color.white;
                                }
                                else
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().color = Color.red;
                                }

                                // Every active child of the icon is deactivated, and then only
                                // child 2 is turned back on. Parts left active by a previous item
                                // therefore do not remain visible.
                                for (int j = 0; j < myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).childCount; j++)
                                {
                                    if (myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).gameObject.activeSelf) myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).gameObject.SetActive(false);
                                }
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().gameObject.SetActive(true);

                                // For IDs from 1000 up to but not including 2000, the rotation of
                                // the icon's child 1 first child is reset, and the slot's child 1
                                // is handed to PutDataToWeaponImage_UI. Other IDs in slots 6 and 7
                                // show only the child 2 sprite.
                                if (
                                ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID >= 1000 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID < 2000)
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetComponent<RectTransform>().rotation = new Quaternion(0, 0, 0, 0);
                                    PutDataToWeaponImage_UI(myEquipment_GOBJ.transform.GetChild(i).GetChild(1).gameObject, ManagerBase<CurrentDataHub>.Instance.equipmentBag[i]);
                                }

                                // While the player is dragging from this equipment slot (area 2),
                                // the slot and its parts are dimmed to 0.3 grey; otherwise they
                                // keep their durability tint.
                                if (isTouch && originPos == i && startArea == 2)
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);

                                    // Only icon children that have children of their own are
                                    // dimmed, and only through their first child's Image.
                                    for (int j = 0; j < myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).childCount; j++)
                                    {
                                        if (myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).childCount > 0)
                                        {
                                            myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                                        }
                                    }
                                }
                                else
                                {
                                    // When this slot is not being dragged, the icon and child 2
                                    // get the durability tint. Each part's first child is set back
                                    // to white, which undoes a dim left from an earlier drag.
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability > 0 ? Color.white : Color.red;
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().color = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability > 0 ? Color.white : Color.red;

                                    for (int j = 0; j < myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).childCount; j++)
                                    {
                                        if (myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).childCount > 0) myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    }
                                }
                            }
                            else
                            {
                                // Main slots other than 6 and 7 apply the same drag dim or
                                // durability tint, but only to the icon itself.
                                if (isTouch && originPos == i && startArea == 2)
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                                }
                                else
                                {
                                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().color = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowDurability > 0 ? Color.white : Color.red;
                                }
                            }
                            // Child 3 shows the item name and the name of its current ammo type on
                            // two lines.
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(3).gameObject.SetActive(true);
                            myEquipment_GOBJ.transform.GetChild(i).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID), "\n", ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowAmmoType) });
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].GetData().itemTyep == 1 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].GetData().itemPos != 9)
                            {
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(2).gameObject.SetActive(true);
                                myEquipment_GOBJ.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowAmmoCount.ToString(), "/", ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].GetAmmoMax().ToString() });
                            }
                        }
                        else
                        {
                            // The six sub-slots have no durability tint: the icon is grey 0.3
                            // while it is being dragged and white otherwise.
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].modelID];
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                            if (isTouch && originPos == i && startArea == 2)
                            {
                                myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                            }
                            else
                            {
                                myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(0).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                            }
                            // The sub-slot's child 1 shows the stack count, for example "5" for
                            // nowStack 5.
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(1).gameObject.SetActive(true);
                            myEquipment_GOBJ.transform.GetChild(9).GetChild(i - 9).GetChild(1).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i].nowStack.ToString();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Shared redraw for the open panel. It redraws both bag grids and the equipment, updates the
    /// labels, and then sets the tidy buttons for the current mode.
    /// </summary>
    public void RefreshAll()
    {
        RefreshTheBagMessage();
        RefreshTheTargetBagMessage();
        RefreshTheEquipmentMessage();
        // GP comes from recordDataDic key 0; a value of 2500 shows "GP:2500".
        myGP_TXT.text = ToolManager.StringSplicing("GP:", ManagerBase<DataHub>.Instance.recordDataDic[0].ToString());
        if (ManagerBase<CurrentDataHub>.Instance.targetBag == null)
        {
            // A single space is written rather than an empty string, and only when there is no
            // target bag.
            targetTile_TXT.text = " ";
        }
        // In black-shop mode, the refresh button gets system text 191 and a fixed price label of
        // "GP:10,000".
        if (isBlackShop)
        {
            refreshBT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(191);
            refreshBT.transform.GetChild(1).GetComponent<Text>().text = "GP:10,000";
        }
        // These three hides are followed directly by TidyRefresh, which sets the final visibility.
        autoTidy_Bag.transform.gameObject.SetActive(false);
        autoTidy_TargetBag.transform.gameObject.SetActive(false);
        stackAll_BT.transform.gameObject.SetActive(false);
        TidyRefresh();
    }
    /// <summary>
    /// Sets the own-bag tidy and stack-all buttons visible and the target-bag tidy hidden, then
    /// adjusts them for the current mode. Both tidy buttons share system text 238.
    /// </summary>
    private void TidyRefresh()
    {
        autoTidy_Bag.transform.gameObject.SetActive(true);
        autoTidy_TargetBag.transform.gameObject.SetActive(false);
        stackAll_BT.transform.gameObject.SetActive(true);
        autoTidy_Bag.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(238);
        autoTidy_TargetBag.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(238);
        stackAll_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(97);
        // While refitting, shopping, selling or dragging, the own-bag tidy and stack-all buttons
        // are hidden. The early return also skips the target-bag check, so that button stays
        // hidden too.
        if (isRefitting || isShopping || isSell || isTouch)
        {
            autoTidy_Bag.transform.gameObject.SetActive(false);
            stackAll_BT.transform.gameObject.SetActive(false);
            return;
        }
        // Outside those modes, the target-bag tidy button appears only when a target bag exists.
        if (ManagerBase<CurrentDataHub>.Instance.targetBag != null)
        {
            autoTidy_TargetBag.transform.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Returns every cell of the own-bag grid to the object pool.
    /// </summary>
    private void ClearAllGrid()
    {
        if (myBagContent_GOBJ.transform.childCount > 0)
        {
            int count = myBagContent_GOBJ.transform.childCount;
            // The count is captured before the loop and child 0 is taken on each pass, so each
            // pass expects RecycleGameObject to move that child out from under the content.
            for (int i = 0; i < count; i++)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(myBagContent_GOBJ.transform.GetChild(0).gameObject);
            }
        }
    }
    private void ClearAllGrid_TargetBag()
    {
        if (myBagContent2_GOBJ.transform.childCount > 0)
        {
            int count = myBagContent2_GOBJ.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(myBagContent2_GOBJ.transform.GetChild(0).gameObject);
            }
        }
    }
    /// <summary>
    /// Restores the empty look of the equipment slots: the placeholder on, and the item icons off.
    /// </summary>
    private void ClearAllIMG_Equipment()
    {
        if (myEquipment_GOBJ.transform.childCount > 0)
        {
            // The last child of myEquipment_GOBJ is not visited. Of the rest, only children with
            // more than one child have their placeholder image enabled and their icon image
            // disabled.
            int count = myEquipment_GOBJ.transform.childCount - 1;
            for (int i = 0; i < count; i++)
            {
                if (myEquipment_GOBJ.transform.GetChild(i).childCount > 1)
                {
                    myEquipment_GOBJ.transform.GetChild(i).GetChild(0).GetComponent<Image>().enabled = true;
                    myEquipment_GOBJ.transform.GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
                }


            }
            // The six sub-slots under child 9 have their icon image disabled. Child 9 must have at
            // least six children.
            for (int i = 0; i < 6; i++)
            {
                if (myEquipment_GOBJ.transform.GetChild(9).GetChild(i).childCount > 0)
                {
                    myEquipment_GOBJ.transform.GetChild(9).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
                }
            }
        }
    }
    /// <summary>
    /// Maps an area code to its item dictionary: 0 is the own bag, 1 is the target bag and 2 is
    /// equipmentBag, which is why dragging from equipment tests startArea == 2. Other codes return
    /// null, and code 1 can also yield null when no target bag is set.
    /// </summary>
    private Dictionary<int, CurrentItemData> AreaIDTransToDic(int area)
    {
        switch (area)
        {
            case 0:
                return ManagerBase<CurrentDataHub>.Instance.myBag;

            case 1:
                return ManagerBase<CurrentDataHub>.Instance.targetBag;

            case 2:
                return ManagerBase<CurrentDataHub>.Instance.equipmentBag;
        }
        return null;
    }
    /// <summary>
    /// Opens the inventory panel and resets it to a plain state, with no menus, sub-windows or drag
    /// targets.
    /// </summary>
    public void BeOpened()
    {
        // The panel opens only when no menu or other panel is open, no magazine change, item use,
        // black screen or down-change timer is running, the character is alive and UAV control is
        // off. Otherwise nothing changes.
        if (!ManagerBase<GameManager>.Instance.CheckMenu() && changingMagazineTime <= 0 && ManagerBase<GameManager>.Instance.useItemTime <= 0 && !ManagerBase<SettingManager>.Instance.CheckSettingOpen() && ManagerBase<GameManager>.Instance.blackTime <= 0 && ManagerBase<CurrentDataHub>.Instance.IsAlive() && ManagerBase<GameManager>.Instance.downChangingTime <= 0 && !ManagerBase<NPCControl>.Instance.CheckOpen() && !ManagerBase<PCManager>.Instance.CheckOpen() && !ManagerBase<MissionControl>.Instance.CheckOpen() && !ManagerBase<CurrentDataHub>.Instance.isUAVControl && !ManagerBase<OverShowControl>.Instance.CheckOpen())
        {
            // The open sound plays only when the panel goes from hidden to shown, not on a
            // repeated open.
            if (!transform.GetChild(0).gameObject.activeSelf) ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
            transform.GetChild(0).gameObject.SetActive(true);
            menuArea = -1;
            menuPos = -1;
            endArea = -1;
            endTouchPos = -1;
            // isOpen must be set before RefreshAll at the end, because RefreshTheEquipmentMessage
            // returns at once while isOpen is false.
            isOpen = true;
            ClickOver();
            SwitchTheClickMenu(false, 0, 0);
            SwitchTheRefitWindow(false, 0, 0);
            SwitchTheTargetBagWindow(false, null, 0);
            CloseDepot();
            CloseBuy();
            CloseBuyDepot();
            // The pending sale total is reset, and the sell label shows "GP:0". The sell button is
            // visible only in sell mode.
            sellPriceTotal = 0;
            sell_BT.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("GP:", 0.ToString());
            if (isSell)
            {
                sell_BT.gameObject.SetActive(true);
            }
            else
            {
                sell_BT.gameObject.SetActive(false);
            }
            bagTile_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(22);
            eqTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(23);

            sell_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(223);
            RefreshAll();
            ManagerBase<EXMessageControl>.Instance.BeClosed();
            TidyRefresh();
            getAll_BT.transform.gameObject.SetActive(false);
            getMark_BT.transform.gameObject.SetActive(false);
            CloseNotesWindow();
            ManagerBase<MiniMapNew>.Instance.BeClosed();
            // The depot window is shown only outside combat in plain bag mode: not selling,
            // shopping, in the black shop or with isIns set.
            if (!ManagerBase<TerrainManager>.Instance.GetCombatState() && !isSell && !isShopping && !isBlackShop && !isIns)
            {
                depotWindow.gameObject.SetActive(true);
            }

            refreshBT.gameObject.SetActive(false);

            // All six level buttons are disabled first, so buttons enabled during an earlier
            // black-shop visit do not stay enabled.
            for (int i = 0; i < 6; i++)
            {
                shopLevelBar.transform.GetChild(i).GetComponent<Button>().interactable = false;
            }


            // The level bar appears only outside combat when both shopping and black-shop mode are
            // set, with no selling and no isIns. Level 1, button 0, is always available.
            if (!ManagerBase<TerrainManager>.Instance.GetCombatState() && !isSell && isShopping && isBlackShop && !isIns)
            {
                shopLevelBar.gameObject.SetActive(true);
                shopLevelBar.transform.GetChild(0).GetComponent<Button>().interactable = true;




                // Each higher level button unlocks when its mission's qstState is above 1. These
                // mission keys must exist in allMissionDic, or the lookup throws.
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60022].qstState > 1)
                {
                    shopLevelBar.transform.GetChild(1).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60030].qstState > 1)
                {
                    shopLevelBar.transform.GetChild(2).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60042].qstState > 1)
                {
                    shopLevelBar.transform.GetChild(3).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60050].qstState > 1)
                {
                    shopLevelBar.transform.GetChild(4).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60059].qstState > 1)
                {
                    shopLevelBar.transform.GetChild(5).GetComponent<Button>().interactable = true;
                }
            }
            else
            {
                shopLevelBar.gameObject.SetActive(false);
            }
            // RefreshLevelButton also runs when the bar is hidden, so blackShopID must be between
            // 1 and 6 here too.
            RefreshLevelButton();
        }
    }

    /// <summary>
    /// Turns the refresh button into the quick-repair button, with system text 368 and the price
    /// label hidden.
    /// </summary>
    public void OpenQuickRepair()
    {
        refreshBT.gameObject.SetActive(true);
        refreshBT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(368);
        refreshBT.transform.GetChild(1).gameObject.SetActive(false);

    }

    /// <summary>
    /// Colours each level button white, or red if it is not interactable, and then marks the
    /// current black-shop level yellow. For example, with only mission 60022 done and blackShopID
    /// 2, button 0 is white, button 1 is yellow and buttons 2 to 5 are red.
    /// </summary>
    private void RefreshLevelButton()
    {
        for (int i = 0; i < 6; i++)
        {
            shopLevelBar.transform.GetChild(i).GetComponent<Image>().color = Color.white;
            if (!shopLevelBar.transform.GetChild(i).GetComponent<Button>().interactable)
            {
                shopLevelBar.transform.GetChild(i).GetComponent<Image>().color = Color.red;
            }
        }
        // blackShopID is 1-based, so level 3 highlights button index 2. A value outside 1 to 6
        // makes GetChild fail.
        shopLevelBar.transform.GetChild(ManagerBase<CurrentDataHub>.Instance.blackShopID - 1).GetComponent<Image>().color = Color.yellow;
    }

    /// <summary>
    /// Closes the panel unless a game menu is open. It pushes the bag changes to the character and
    /// clears all panel modes and grids.
    /// </summary>
    public void BeClosed()
    {
        if (!ManagerBase<GameManager>.Instance.CheckMenu())
        {
            // The close sound plays only when the panel was actually visible.
            if (transform.GetChild(0).gameObject.activeSelf) ManagerBase<AudioManager>.Instance.PlayUIAudio(9004);
            SellBack();
            // The character's weapon and equipment are refreshed so that changes made in the panel
            // take effect. This is skipped when there is no current character.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshEquipment();
            }
            transform.GetChild(0).gameObject.SetActive(false);
            CloseDepot();
            // Once isOpen is false, later RefreshTheEquipmentMessage calls do nothing until
            // BeOpened runs again.
            isOpen = false;
            isSell = false;
            isShopping = false;
            isBlackShop = false;
            isDepot = false;
            isIns = false;
            isBlackShop = false;
            ClickOver();
            CloseBuy();
            CloseBuyDepot();
            SwitchTheClickMenu(false, 0, 0);
            SwitchTheRefitWindow(false, 0, 0);
            SwitchTheTargetBagWindow(false, null, 0);
            sellPriceTotal = 0;
            sell_BT.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("GP:", 0.ToString());
            // Grid cells go back to the object pool, and the equipment slots return to their
            // placeholder look.
            ClearAllGrid();
            ClearAllGrid_TargetBag();
            ClearAllIMG_Equipment();
            // Blanks the hint text that ScavHint writes.
            targetTile_TXT.transform.parent.transform.GetChild(3).GetComponent<Text>().text = " ";
            ManagerBase<EXMessageControl>.Instance.BeClosed();
            ManagerBase<BattleMessage>.Instance.RefreshShotCut();
            CloseNotesWindow();
        }
    }
    /// <summary>
    /// Writes system text 224 into the hint text beside the target title; BeClosed blanks it again.
    /// </summary>
    public void ScavHint()
    {
        targetTile_TXT.transform.parent.transform.GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(224);
    }

    /// <summary>
    /// Switches the black shop to level ps, reloads its stock, and reopens the target bag window on
    /// it. For example, ps 4 loads level 4 and highlights button index 3. Calls are ignored while
    /// the buy window is showing.
    /// </summary>
    public void ChangeShopLevel(int ps)
    {
        if (!buyWindow.gameObject.activeSelf)
        {
            ManagerBase<CurrentDataHub>.Instance.blackShopID = ps;
            // The shop is found at a fixed path: the last child of TerrainManager's child 1, then
            // its child 0, then child 2. ReSetData runs before its myBag is read, so the window
            // opens on the bag as it is after the reset, with -3 passed as the area argument.
            ManagerBase<TerrainManager>.Instance.transform.GetChild(1).GetChild((ManagerBase<TerrainManager>.Instance.transform.GetChild(1).childCount - 1)).GetChild(0).GetChild(2).GetComponent<BuildingControl>().ReSetData();
            SwitchTheTargetBagWindow(true, ManagerBase<TerrainManager>.Instance.transform.GetChild(1).GetChild((ManagerBase<TerrainManager>.Instance.transform.GetChild(1).childCount - 1)).GetChild(0).GetChild(2).GetComponent<BuildingControl>().myBag, -3);
            RefreshAll();
            // RefreshLevelButton runs after RefreshAll to move the yellow highlight to the new
            // blackShopID.
            RefreshLevelButton();
        }

    }
}
