/*
 * Handles clicks on equipment slots in the bag screen, moves the held item's image with the mouse,
 * ends a click, and toggles the bag buttons. ClickEquipment reads a slot index from its argument
 * and takes one of three paths. If an item is held (isTouch), it drops that item into the slot. If
 * nothing is held, it pushes the slot's item to myBag or picks it up. If a pick-up from an
 * equipment slot is pending (isEQPush), it finishes the move between slots 6 and 7 or among slots
 * 9 and up. The methods share isTouch, isEQPush, startArea, originPos, OffsetV2, isTouchRotate and
 * nowTouchImage, which a pick-up sets and ClickOver clears. Every click ends by refreshing
 * character data, equipment and the ammo display.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
#pragma warning disable IDE0051 // 删除未使用的私有成员
    /// <summary>
    /// Entry point for a click on an equipment slot; ps carries the slot number, and the rest of
    /// the method branches on the shared drag state rather than on its return value.
    /// </summary>
    private void ClickEquipment(string ps)
#pragma warning restore IDE0051 // 删除未使用的私有成员
    {
        // The slot index is pulled out of the string argument; all later range checks (0–5, 6–8,
        // 9–14, 4) apply to this value.
        int equipPos = ToolManager.GetNumberInt(ps);

        //關閉ammobagUI
        if (unpackArea == 2 && unpackPos == equipPos)
        {
            // When the target bag window is showing the contents of this same equipment slot (area
            // 2, same position), it is closed before the click is processed.
            SwitchTheTargetBagWindow(false, null, 0);
        }

        // isEQPush false means no pick-up from an equipment slot is pending; the else branch
        // further down completes such a pending move instead.
        if (!isEQPush)
        {
            // Refitting, selling, shopping, the isIns mode or a running magazine change
            // (changingMagazineTime above 0) make the click only end any hold through ClickOver.
            if (!isRefitting && !isSell && !isShopping && !isIns && changingMagazineTime <= 0)
            {
                // isTouch true means an item from startArea/originPos is currently held and this
                // click is a drop onto the slot.
                if (isTouch)
                {

                    #region //拾取子彈
                    // Ammo drop: the held item's modelID is in DataHub.ammoList, the slot is 4,
                    // and slot 4 holds a real item (modelID above 1), so ammo goes into that
                    // item's exBagDic.
                    if (ManagerBase<DataHub>.Instance.ammoList.Contains(AreaIDTransToDic(startArea)[originPos].modelID) && equipPos == 4 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].modelID > 1)
                    {
                        //子彈機制     
                        //有子彈在手上,點上腰包
                        //將手上有子彈大堆疊成多個,往腰包的子彈堆疊
                        //看剩餘數量是多少
                        int leftNumber = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(startArea), originPos, ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].exBagDic, AreaIDTransToDic(startArea)[originPos]);
                        // A positive leftNumber is the part that did not fit; it is written back
                        // onto the held stack.
                        if (leftNumber > 0)
                        {
                            AreaIDTransToDic(startArea)[originPos].nowStack = leftNumber;
                        }
                        // A result of -1 shows text 4 from TextManager and leaves the held stack
                        // untouched.
                        if (leftNumber == -1)
                        {
                            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
                        }
                        // The drop ends the hold whatever the result was, so any leftover stays in
                        // its original place rather than in the hand.
                        ClickOver();

                        //重新整理
                        RefreshAll();


                    }
                    #endregion
                    else
                    {
                        #region //識別裝備欄位類型!!!
                        // Three independent tests decide whether the slot fits the item; any one
                        // passing is enough, and none of them resets the flag to false.
                        bool isPutInRightPos = false;
                        // itemTyep 1 is only accepted in slots 6, 7 or 8, and only if
                        // CheckEquipmentPosIsRight also agrees for that exact slot.
                        if (AreaIDTransToDic(startArea)[originPos].GetData().itemTyep == 1)
                        { //背包類型
                            if (equipPos == 6 || equipPos == 7 || equipPos == 8)
                            { //裝備位置
                                if (ManagerBase<CurrentDataHub>.Instance.CheckEquipmentPosIsRight(equipPos, AreaIDTransToDic(startArea)[originPos]))
                                {
                                    isPutInRightPos = true;
                                }
                            }
                        }
                        // itemTyep 2 is only accepted in slots 0 to 5, again confirmed by
                        // CheckEquipmentPosIsRight.
                        if (AreaIDTransToDic(startArea)[originPos].GetData().itemTyep == 2)
                        { //裝備類型
                            if (equipPos >= 0 && equipPos <= 5)
                            { //裝備位置
                                if (ManagerBase<CurrentDataHub>.Instance.CheckEquipmentPosIsRight(equipPos, AreaIDTransToDic(startArea)[originPos]))
                                {
                                    isPutInRightPos = true;
                                }
                            }
                        }

                        // Any modelID from 3000 to 3999 fits slots 9 to 14 without further checks;
                        // for example model 3500 dropped on slot 10 passes even if its itemTyep is
                        // 1 or 2.
                        if (AreaIDTransToDic(startArea)[originPos].modelID >= 3000 && AreaIDTransToDic(startArea)[originPos].modelID < 4000 && equipPos >= 9 && equipPos < 15)
                        { //飾品
                            isPutInRightPos = true;
                        }

                        #endregion
                        //移動item方式

                        //有無物品在裝備欄
                        if (isPutInRightPos)
                        {
                            // Resolves the held entry from the area's dictionary by startArea (0
                            // myBag, 1 targetBag, 2 equipmentBag); any other area leaves it null.
                            CurrentItemData originData;
                            switch (startArea)
                            {
                                case 0:
                                    originData = ManagerBase<CurrentDataHub>.Instance.myBag[originPos];
                                    break;
                                case 1:
                                    originData = ManagerBase<CurrentDataHub>.Instance.targetBag[originPos];
                                    break;
                                case 2:
                                    originData = ManagerBase<CurrentDataHub>.Instance.equipmentBag[originPos];
                                    break;
                                default:
                                    originData = null;
                                    break;
                            }
                            // Slots 9 to 14 accept stacking onto a matching item; lower slots only
                            // accept an empty slot.
                            if (equipPos >= 9 && equipPos < 15)
                            { //腰包
                                // An empty slot (modelID 0) takes the whole item, keeping the held
                                // rotation, then the quick bar is rebuilt for the current choice.
                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].modelID == 0)
                                { //無事物
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(2), equipPos, originData, false, isTouchRotate);
                                    ClickOver();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);

                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                }
                                else
                                { //有物品
                                    // Stacking needs the same modelID and a slot stack below the
                                    // held item's maxStack; e.g. 5 of a max of 10 allows merging,
                                    // 10 of 10 does not.
                                    bool isStackable = false;
                                    //特例判定 (堆疊類型)
                                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].modelID == AreaIDTransToDic(startArea)[originPos].modelID)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].nowStack < AreaIDTransToDic(startArea)[originPos].GetData().maxStack)
                                        {
                                            isStackable = true;
                                        };
                                    }

                                    //放上同一個目標則直接結束
                                    if (startArea == 2 && originPos == endTouchPos)
                                    {
                                        isStackable = false;
                                    }

                                    if (isStackable)
                                    {
                                        // With the stacking flag set, TransBagGoods returns the
                                        // amount left over, which is written back to the held
                                        // entry when positive.
                                        int leftNumber = ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(2), equipPos, originData, true, isTouchRotate);  //2 == equipment
                                        if (leftNumber > 0)
                                        {
                                            originData.nowStack = leftNumber;
                                        }
                                        ClickOver();
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
                                    }
                                    else
                                    {
                                        // A non-stackable occupied belt slot only plays a sound;
                                        // ClickOver is not called, so the item stays held.
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }

                                }
                            }
                            else
                            { //武器        
                                // Slots 0 to 8 only take an item when empty, and the move is
                                // always made with the rotation argument true.
                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].modelID == 0)
                                { //無事物
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(startArea), originPos, AreaIDTransToDic(2), equipPos, originData, false, true);
                                    ClickOver();
                                    // Slots 6 and up also change the shooting setup, so shoot mode
                                    // is recomputed after placing an item there.
                                    if (equipPos >= 6)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                    }
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9034);
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                }
                                else
                                { //有物品,不啟動
                                    // An occupied slot rejects the drop with a sound and keeps the
                                    // item held.
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Nothing is held: the click either pushes the slot's item to myBag or picks
                    // it up, and only a slot entry with modelID above 1 is acted on.
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos] != null)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].modelID > 1)
                        {
                            // With isAllPush set, the whole slot content is sent into myBag (area
                            // 0) through AllTrans instead of being picked up.
                            if (isAllPush)
                            {
                                int leftNumber = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(2), equipPos, AreaIDTransToDic(0), ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos]);         //0 == mybag
                                // A positive result means only part moved; the remainder is stored
                                // back into the slot's stack.
                                if (leftNumber > 0)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.equipmentBag[equipPos].nowStack = leftNumber;
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
                                    if (equipPos >= 6)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                    }
                                    // The quick bar is only rebuilt for slots 9 and up, and only
                                    // when the current choice is 4 or higher.
                                    if (ManagerBase<CurrentDataHub>.Instance.nowChara != null && equipPos >= 9 && ManagerBase<CurrentDataHub>.Instance.nowChoice >= 4)
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                    }
                                }
                                else
                                {
                                    // A result of -1 shows text 4 and a rejection sound; nothing
                                    // is changed in the slot.
                                    if (leftNumber == -1)
                                    {
                                        ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                    }
                                    // A result of 0 takes the same refresh steps as a partial
                                    // move, with a different sound for slots up to 8 than for
                                    // slots 9 and up.
                                    if (leftNumber == 0)
                                    {
                                        if (equipPos >= 6)
                                        {
                                            ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
                                        }
                                        if (equipPos <= 8)
                                        {
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9035);
                                        }
                                        else
                                        {
                                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
                                        }

                                        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null && equipPos >= 9 && ManagerBase<CurrentDataHub>.Instance.nowChoice >= 4)
                                        {
                                            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                        }
                                    }
                                }
                                // The bag views are redrawn once after any push result, including
                                // the failed one.
                                RefreshAll();
                            }
                            else if (AreaIDTransToDic(2)[equipPos].modelID > 0)
                            {
                                // Starts a pick-up from the equipment area; isEQPush makes the
                                // next click on an equipment slot go to the finishing branch
                                // below.
                                isTouch = true;
                                isEQPush = true;

                                startArea = 2;
                                startTouchPos = equipPos;
                                // bagGridDic maps a slot index to a grid coordinate and
                                // bagGridTurnDic maps it back; both are used to turn the clicked
                                // cell into the item's origin cell.
                                startTouchPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];

                                // An entry with modelID 1 makes the origin cell come from that
                                // entry's id instead of the clicked position.
                                if (AreaIDTransToDic(2)[equipPos].modelID == 1)
                                {
                                    originItemPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[AreaIDTransToDic(2)[startTouchPos].id];
                                }
                                else
                                {
                                    originItemPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];
                                }

                                originPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[originItemPosV2];
                                // OffsetV2 is the clicked cell relative to the origin cell, e.g.
                                // clicked (3,2) with origin (2,2) gives (1,0); fakeOriginPosV2
                                // then works back to (2,2), the origin cell.
                                OffsetV2 = startTouchPosV2 - originItemPosV2;
                                fakeOriginPosV2 = startTouchPosV2 - OffsetV2;
                                fakeOriginPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[fakeOriginPosV2];

                                // The held rotation is copied from the origin entry, so
                                // ClickFollow and a later drop use the item's current orientation.
                                isTouchRotate = AreaIDTransToDic(2)[originPos].isRotate;
                                if (equipPos <= 8)
                                {
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9035);
                                }
                                else
                                {
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
                                }
                                // The held image is filled before redrawing; ClickOver is not
                                // called, so the item stays held until a later click.
                                PutDataToFollow();
                                RefreshAll();
                            }
                        }
                    }
                }

            }
            else
            {
                // Any blocking mode ends the current hold without moving anything.
                ClickOver();
            }
        }
        else
        {
            // A pick-up from an equipment slot is pending; only a pick-up that started in area 2
            // can lead to a move here, any other area just ends the hold.
            switch (startArea)
            {
                case 0:  // "myBag":
                    ClickOver();
                    break;
                case 1: // "targetBag":
                    ClickOver();
                    break;
                case 2: //"equip":
                        #region //兩個快捷欄的特殊轉換

                    // Moves between slots 6 and 7 only happen when the slots differ, the target is
                    // empty and the source holds a real item; both cases run the same steps.
                    if (originPos == 6 || originPos == 7)
                    {
                        if (equipPos == 6 || equipPos == 7)
                        {
                            if (originPos != equipPos && AreaIDTransToDic(2)[equipPos].modelID == 0 && AreaIDTransToDic(2)[originPos].modelID > 1)
                            {
                                switch (equipPos)
                                {
                                    case 6:
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(2), originPos, AreaIDTransToDic(2), equipPos, AreaIDTransToDic(2)[originPos]);
                                        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                        {
                                            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                        }
                                        ClickOver();
                                        break;
                                    case 7:
                                        ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(2), originPos, AreaIDTransToDic(2), equipPos, AreaIDTransToDic(2)[originPos]);
                                        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                        {
                                            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                        }
                                        ClickOver();
                                        break;
                                    default:
                                        ClickOver();
                                        break;
                                }
                            }
                            else
                            {
                                ClickOver();
                            }
                            // Leaving the switch here keeps a 6-to-7 or 7-to-6 click out of the
                            // belt-slot logic; a click from 6 or 7 onto another slot falls through
                            // and only ends the hold.
                            break;
                        }
                    }
                    #endregion

                    #region //兩個腰包快捷欄的特殊轉換
                    // Both source and target must be slots 9 and up; any other pairing just ends
                    // the hold without moving.
                    if (originPos >= 9 && equipPos >= 9)
                    {
                        if (originPos != equipPos && AreaIDTransToDic(2)[originPos].modelID > 1)
                        {
                            // Same modelID: merge while the target is below its maxStack,
                            // returning any remainder to the source; a full target plays the
                            // rejection sound.
                            if (AreaIDTransToDic(2)[equipPos].modelID == AreaIDTransToDic(2)[originPos].modelID)
                            {
                                if (AreaIDTransToDic(2)[equipPos].nowStack < AreaIDTransToDic(2)[equipPos].GetData().maxStack)
                                {
                                    int leftNumber = ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(2), originPos, AreaIDTransToDic(2), equipPos, AreaIDTransToDic(2)[originPos], true);
                                    if (leftNumber > 0)
                                    {
                                        AreaIDTransToDic(2)[originPos].nowStack = leftNumber;
                                    }
                                    ClickOver();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
                                }
                                else
                                {
                                    ClickOver();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                                }
                            }
                            else if (AreaIDTransToDic(2)[equipPos].modelID == 0)
                            {
                                ManagerBase<CurrentDataHub>.Instance.TransBagGoods(AreaIDTransToDic(2), originPos, AreaIDTransToDic(2), equipPos, AreaIDTransToDic(2)[originPos]);
                                if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                                {
                                    ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                }
                                ClickOver();
                                ManagerBase<AudioManager>.Instance.PlayUIAudio(9036);
                            }
                            else
                            {
                                ClickOver();
                            }

                        }
                        else
                        {
                            ClickOver();
                        }
                    }
                    else
                    {
                        ClickOver();
                    }
                    #endregion
                    break;

                default:
                    ClickOver();
                    break;
            }
        }

        // Every path, including rejected ones, refreshes character data 1 and 2, the character's
        // equipment and the ammo display.
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshEquipment();
        }
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
    }

#pragma warning disable IDE0051 // 删除未使用的私有成员
    /// <summary>
    /// Called repeatedly while an item is held to keep its image under the mouse; it does nothing
    /// if originPos is negative or no image exists for the model.
    /// </summary>
    private void ClickFollow()
#pragma warning restore IDE0051 // 删除未使用的私有成员
    {
        if (originPos >= 0 && ManagerBase<ResourcesHub>.Instance.imageDic[AreaIDTransToDic(startArea)[originPos].modelID] != null)
        {
            // One grid cell is 32 units here, while the click offset is scaled by 64, twice the
            // tile size.
            int tileSize = 32;

            int gridX = ManagerBase<DataHub>.Instance.itemDataDic[AreaIDTransToDic(startArea)[originPos].modelID].gridX;
            int gridY = ManagerBase<DataHub>.Instance.itemDataDic[AreaIDTransToDic(startArea)[originPos].modelID].gridY;

            if (!isTouchRotate)
            {
                nowTouchImage.transform.GetChild(0).transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
                // Example: a 2×3 item with OffsetV2 (1,0) sits at mouse + (32, -64) - (64, 0),
                // i.e. mouse + (-32, -64).
                nowTouchImage.transform.position = Input.mousePosition + new Vector3((gridX - 1) * tileSize, -(gridY - 1) * tileSize) - new Vector3(OffsetV2.x * (tileSize * 2), -OffsetV2.y * (tileSize * 2), 0);  //targetPos.位置補正
            }
            else
            {
                // A rotated item swaps its grid width and height, so the same position formula
                // uses the turned footprint.
                gridX = ManagerBase<DataHub>.Instance.itemDataDic[AreaIDTransToDic(startArea)[originPos].modelID].gridY;
                gridY = ManagerBase<DataHub>.Instance.itemDataDic[AreaIDTransToDic(startArea)[originPos].modelID].gridX;
                nowTouchImage.transform.GetChild(0).transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
                // The image child is turned -90 degrees about z to match the swapped footprint.
                nowTouchImage.transform.GetChild(0).transform.Rotate(0, 0, -90);
                nowTouchImage.transform.position = Input.mousePosition + new Vector3((gridX - 1) * tileSize, -(gridY - 1) * tileSize) - new Vector3(OffsetV2.x * (tileSize * 2), -OffsetV2.y * (tileSize * 2), 0);  //targetPos.位置補正
            }
        }


    }
    //結束
    private void ClickOver()
    {
        // Ends any hold: both drag flags are cleared, so the next equipment click is read as a
        // fresh pick-up or push.
        isTouch = false;
        isEQPush = false;
        // The held image and every active child under it are hidden, so no leftover follow
        // graphics stay visible after the drop.
        nowTouchImage.transform.GetChild(0).GetComponent<Image>().enabled = false;


        if (nowTouchImage.transform.GetChild(0).childCount > 0)
        {
            for (int i = 0; i < nowTouchImage.transform.GetChild(0).childCount; i++)
            {
                if (nowTouchImage.transform.GetChild(0).GetChild(i).gameObject.activeSelf)
                {
                    nowTouchImage.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
                }
            }
        }




        // Redraws all bag views after the hold ends; many ClickEquipment paths rely on this redraw
        // because they do not call RefreshAll themselves.
        RefreshAll();
    }

    //點擊時
    private void ClickShow()
    {
        // While an item is held, the five sorting and collecting buttons are disabled so they
        // cannot rearrange bags under the held item; they come back when nothing is held.
        if (isTouch)
        {
            autoTidy_Bag.interactable = false;
            autoTidy_TargetBag.interactable = false;
            stackAll_BT.interactable = false;
            getAll_BT.interactable = false;
            getMark_BT.interactable = false;
        }
        else
        {
            autoTidy_Bag.interactable = true;
            autoTidy_TargetBag.interactable = true;
            stackAll_BT.interactable = true;
            getAll_BT.interactable = true;
            getMark_BT.interactable = true;
        }
    }

    #region //UI畫面上顯示
    /// <summary>
    /// Fills the follow image with the entry at startArea/originPos, so both must already point at
    /// the picked-up item when this is called.
    /// </summary>
    private void PutDataToFollow()
    {
        PutDataToWeaponImage_UI(nowTouchImage, AreaIDTransToDic(startArea)[originPos]);
    }
    #endregion

}
