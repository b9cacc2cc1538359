/*
 * Runs two NPC-side panels and a set of yearly gift handouts. The express box is the 100 PC
 * entries at indices 200–299. PutItemToExpressBox writes an item ID into the first entry below
 * 1000, GetExpressBoxCount counts entries above 1, and RefreshExpressBox redraws the 100 child
 * slots and the two buttons from those entries. The weapon wall is 24 gunWallDic slots.
 * OpenWeaponWall sets isPushWall and pushPos, which RefreshWeaponWall and ClickWeaponWall read to
 * place the bag item at pushPos; a click outside push mode stores getPos and opens a confirmation
 * that GetWallWeapon acts on. SantaTalk, WealthTalk and TSUKTalk each spawn drop items around a
 * position at most once per calendar year, tracked in recordDataDic.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class NPCControl : ManagerBase<NPCControl>
{
    #region 資訊欄

    /// <summary>
    /// 刷新快遞箱
    /// </summary>
    private void RefreshExpressBox()
    {
        // Recounts first so that expressCount is current when the counter text and button states
        // are set after the loop.
        GetExpressBoxCount();
        // Assumes the slot container under child 0 / child 1 has at least 100 children, one for
        // each PC entry 200+i.
        for (int i = 0; i < 100; i++)
        {
            // Reset to white on every pass, so a yellow mark from an earlier refresh does not stay
            // on a slot whose item is no longer in markList.
            expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetComponent<Image>().color = Color.white;
            // A stored value above 1 is treated as an item ID and its slot is shown; 0 or 1 hides
            // the slot.
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i) > 1)
            {
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).gameObject.SetActive(true);
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetComponent<EXMessageShow>()
                    .ResetData(ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i));
                // The stored value is used directly as the key into imageDic here and into
                // itemDataDic below, so both need an entry for every ID placed in the box.
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetChild(0).GetComponent<Image>().sprite =
                    ManagerBase<ResourcesHub>.Instance.imageDic[
                        ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)];
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetChild(0).GetComponent<Image>()
                    .SetNativeSize();
                // The slot label shows the item's maxStack from itemDataDic, not a count kept per
                // slot.
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text =
                    ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)]
                        .maxStack.ToString();
                // markList may be null, in which case no slot is highlighted; otherwise slots
                // whose item ID is in the list turn yellow.
                if (ManagerBase<CurrentDataHub>.Instance.markList != null)
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(
                            ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)))
                        expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetComponent<Image>().color =
                            Color.yellow;
            }
            else
            {
                // Empty slots are only deactivated, so their previous sprite and text remain until
                // the slot is filled again.
                expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).gameObject.SetActive(false);
            }
        }

        // For example, with 37 occupied entries the counter reads "37/100".
        expressWindow.transform.GetChild(0).GetChild(2).GetComponent<Text>().text =
            ToolManager.StringSplicing(new string[] { expressCount.ToString(), "/100" });

        expressWindow.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text =
            ManagerBase<TextManager>.Instance.GetTextBySystem(312);
        expressWindow.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text =
            ManagerBase<TextManager>.Instance.GetTextBySystem(313);
        // Both buttons stay disabled until at least one entry counts as occupied.
        if (expressCount <= 0)
        {
            expressWindow.transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = false;
            expressWindow.transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = false;
        }
        else
        {
            expressWindow.transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
            expressWindow.transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// 清空快遞箱
    /// </summary>
    public void ClearAllExpress()
    {
        // Clears PC entries 200–299 and then redraws, which recounts them and disables the buttons
        // if no entry remains above 1.
        for (int i = 0; i < 100; i++) ManagerBase<CurrentDataHub>.Instance.ClearPC(200 + i);
        RefreshExpressBox();
    }

    /// <summary>
    /// 获取快遞箱物品份数
    /// </summary>
    public void GetExpressBoxCount()
    {
        // Writes the result to the expressCount field instead of returning it; for example, three
        // entries holding item IDs give 3.
        expressCount = 0;
        for (var i = 0; i < 100; i++)
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i) > 1)
                expressCount++;
    }

    /// <summary>
    /// 放置物品到快遞箱
    /// </summary>
    /// <param name="itemID"></param>
    public void PutItemToExpressBox(int itemID)
    {
        // Runs before the free-slot search, so the item is unlocked even when the box is full and
        // nothing gets stored.
        ManagerBase<CurrentDataHub>.Instance.UnlockHandBook(itemID);
        var isUnlockNew = false;
        // The first entry below 1000 counts as free, and the break ensures that only that one
        // entry is written.
        for (var i = 0; i < 100; i++)
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i) < 1000)
            {
                ManagerBase<CurrentDataHub>.Instance.SetPC(200 + i, itemID);
                isUnlockNew = true;
                break;
            }

        // isUnlockNew is true only when an entry was written; otherwise talk text 20 is shown as a
        // system message.
        if (!isUnlockNew) ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(20));
    }

    /// <summary>
    /// 圣诞老人，每年发放礼物
    /// </summary>
    /// <param name="pos"></param>
    public void SantaTalk(Vector3 pos)
    {
        // recordDataDic[47] holds the year of the last handout, and gifts drop only when it
        // differs from the current year.
        if (ManagerBase<DataHub>.Instance.recordDataDic[47] != DateTime.Now.Year)
        {
            // The year is stamped before any drop is spawned, so a second call in the same year
            // gives nothing.
            ManagerBase<DataHub>.Instance.recordDataDic[47] = DateTime.Now.Year;
            // Drops five copies of item 4056. For i 0–3 they land one unit right, left, up and
            // down from pos; for i 4 they land at a random offset within ±1 on x and y.
            for (int i = 0; i < 5; i++)
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                // Position is assigned right after taking the object from the pool, so a reused
                // object starts from pos and not from where it last was.
                dropItem.transform.position = pos;
                switch (i)
                {
                    case 0:
                        dropItem.transform.position += new Vector3(1, 0, 0);
                        break;
                    case 1:
                        dropItem.transform.position += new Vector3(-1, 0, 0);
                        break;
                    case 2:
                        dropItem.transform.position += new Vector3(0, 1, 0);
                        break;
                    case 3:
                        dropItem.transform.position += new Vector3(0, -1, 0);
                        break;
                    case 4:
                        dropItem.transform.position += new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f);
                        break;
                }

                dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4056));
            }

            // Runs once, dropping a single item 4060 on a randomly chosen side.
            for (int i = 0; i < 1; i++)
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                dropItem.transform.position = pos;
                // The int overload of Random.Range excludes its upper bound, so this yields 0 to
                // 3, picking one of the four unit offsets.
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        dropItem.transform.position += new Vector3(1, 0, 0);
                        break;
                    case 1:
                        dropItem.transform.position += new Vector3(-1, 0, 0);

                        break;
                    case 2:
                        dropItem.transform.position += new Vector3(0, 1, 0);
                        break;
                    case 3:
                        dropItem.transform.position += new Vector3(0, -1, 0);
                        break;
                    default:
                        dropItem.transform.position += new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f);
                        break;
                }

                dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4060));
            }

            // Called only inside the branch, so records are saved only when a handout actually
            // happened; SantaTalk shows no talk message either way.
            ManagerBase<DataHub>.Instance.SaveRecord();
        }
    }

    /// <summary>
    /// Same yearly handout as SantaTalk, but tracked under recordDataDic[48], so it is independent
    /// of the Santa gifts; afterwards it always shows talk text 42.
    /// </summary>
    public void WealthTalk(Vector3 pos)
    {
        if (ManagerBase<DataHub>.Instance.recordDataDic[48] != DateTime.Now.Year)
        {
            ManagerBase<DataHub>.Instance.recordDataDic[48] = DateTime.Now.Year;
            for (int i = 0; i < 5; i++)
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                dropItem.transform.position = pos;
                switch (i)
                {
                    case 0:
                        dropItem.transform.position += new Vector3(1, 0, 0);
                        break;
                    case 1:
                        dropItem.transform.position += new Vector3(-1, 0, 0);
                        break;
                    case 2:
                        dropItem.transform.position += new Vector3(0, 1, 0);
                        break;
                    case 3:
                        dropItem.transform.position += new Vector3(0, -1, 0);
                        break;
                    case 4:
                        dropItem.transform.position += new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f);
                        break;
                }

                dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4056));
            }

            for (int i = 0; i < 1; i++)
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                dropItem.transform.position = pos;
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        dropItem.transform.position += new Vector3(1, 0, 0);
                        break;
                    case 1:
                        dropItem.transform.position += new Vector3(-1, 0, 0);

                        break;
                    case 2:
                        dropItem.transform.position += new Vector3(0, 1, 0);
                        break;
                    case 3:
                        dropItem.transform.position += new Vector3(0, -1, 0);
                        break;
                    default:
                        dropItem.transform.position += new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f);
                        break;
                }

                dropItem.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4060));
            }

            ManagerBase<DataHub>.Instance.SaveRecord();
        }

        // Shown on every call, whether or not gifts dropped this time.
        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(42),
            42);
    }

    /// <summary>
    /// Yearly handout under recordDataDic[50] with four fixed drops and no random placement: item
    /// 4752 one unit right and left of pos, 4753 above it and 4765 below it.
    /// </summary>
    public void TSUKTalk(Vector3 pos)
    {
        if (ManagerBase<DataHub>.Instance.recordDataDic[50] != DateTime.Now.Year)
        {
            ManagerBase<DataHub>.Instance.recordDataDic[50] = DateTime.Now.Year;
            GameObject dropRight = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            dropRight.transform.position = pos;
            dropRight.transform.position += new Vector3(1, 0, 0);
            dropRight.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4752));

            GameObject dropLeft = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            dropLeft.transform.position = pos;
            dropLeft.transform.position += new Vector3(-1, 0, 0);
            dropLeft.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4752));

            GameObject dropUp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            dropUp.transform.position = pos;
            dropUp.transform.position += new Vector3(0, 1, 0);
            dropUp.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4753));

            GameObject dropDown = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            dropDown.transform.position = pos;
            dropDown.transform.position += new Vector3(0, -1, 0);
            dropDown.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4765));

            ManagerBase<DataHub>.Instance.SaveRecord();
        }

        // Talk text 41 is shown on every call, including in years already handed out.
        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(41),
            41);
    }

    #region 武器墙

    /// <summary>
    /// 打开兵器墙
    /// </summary>
    /// <param name="isPush"></param>
    /// <param name="ps"></param>
    public void OpenWeaponWall(bool isPush, int ps)
    {
        weaponWallWindow.SetActive(true);
        isWall = true;
        // isPushWall and pushPos must be set before RefreshWeaponWall, which reads both to mark
        // slots red and to dim stored weapons.
        if (isPush)
            isPushWall = true;
        else
            isPushWall = false;
        // pushPos is stored even when isPush is false; it is read only while isPushWall is true.
        pushPos = ps;
        RefreshWeaponWall();
        // Hides any take-out confirmation left open from an earlier opening, so a stale getPos is
        // not confirmed from it.
        CancelGet();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
    }


    /// <summary>
    /// 关闭兵器墙
    /// </summary>
    public void CloseWeaponWall()
    {
        // Only hides the window and clears isWall; isPushWall keeps its value until the next
        // OpenWeaponWall sets it.
        weaponWallWindow.SetActive(false);
        isWall = false;
    }

    /// <summary>
    /// 点击了兵器墙
    /// </summary>
    /// <param name="ps"></param>
    private void ClickWeaponWall(int ps)
    {
        int wallPos = ps;
        // In push mode a click tries to place the bag item at pushPos; otherwise it offers to take
        // out the weapon stored in the clicked slot.
        if (isPushWall)
        {
            // The target must be empty, meaning modelID 0 or below; an occupied slot plays sound
            // 9002 and nothing changes.
            if (ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos].modelID <= 0)
            {
                // Slots 0–11 accept only bag items whose itemPos is 1, 2, 8 or 9, and slots 12–23
                // accept every other itemPos. For example, an item with itemPos 8 fits slot 3 but
                // not slot 15.
                if (wallPos < 12)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 1 ||
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 2||
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 8||
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 9)
                    {
                        // A fresh CurrentItemData is built from the bag item's modelID and filled
                        // with CopyData, and DestroyBagGoods on pushPos is called only after that
                        // copy is made.
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos] = new CurrentItemData();
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos]
                            .GetNew(ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].modelID);
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos]
                            .CopyData(ManagerBase<CurrentDataHub>.Instance.myBag[pushPos]);
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos].isRotate = false;
                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, pushPos);
                        // Push mode ends after one placement, so the next click takes weapons out
                        // instead of placing another.
                        isPushWall = false;
                        RefreshWeaponWall();
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
                    }
                    else
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                }
                else
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos != 1 &&
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos != 2 &&
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos != 8 &&
                        ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos != 9)
                    {
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos] = new CurrentItemData();
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos]
                            .GetNew(ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].modelID);
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos]
                            .CopyData(ManagerBase<CurrentDataHub>.Instance.myBag[pushPos]);
                        ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos].isRotate = false;
                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, pushPos);
                        isPushWall = false;
                        RefreshWeaponWall();
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
                    }
                    else
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                }
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            }
        }
        else
        {
            // Outside push mode, only slots with modelID above 1 open the confirmation; getPos
            // records which slot GetWallWeapon will empty.
            if (ManagerBase<CurrentDataHub>.Instance.gunWallDic[wallPos].modelID > 1)
            {
                getPos = wallPos;
                WantToGetWeapon();
            }
        }
    }

    /// <summary>
    /// 询问是否取走武器
    /// </summary>
    private void WantToGetWeapon()
    {
        // Shows the confirmation panel at child 0 / child 1 with system text 77; GetWallWeapon and
        // CancelGet both close it.
        weaponWallWindow.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
        weaponWallWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>()
            .text = ManagerBase<TextManager>.Instance.GetTextBySystem(77);
    }

    /// <summary>
    /// 取消取走
    /// </summary>
    private void CancelGet()
    {
        // Leaves getPos unchanged; GetWallWeapon rechecks that slot before using it.
        weaponWallWindow.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
    }

    /// <summary>
    /// 确定取走
    /// </summary>
    private void GetWallWeapon()
    {
        // Rechecked because the slot may have changed since getPos was stored; if the slot is
        // empty, the method goes straight to closing the dialog.
        if (ManagerBase<CurrentDataHub>.Instance.gunWallDic[getPos].modelID > 1)
        {
            CurrentItemData weapon = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(
                ManagerBase<CurrentDataHub>.Instance.gunWallDic[getPos].modelID);
            weapon.CopyData(ManagerBase<CurrentDataHub>.Instance.gunWallDic[getPos]);
            // When DataPushToBag returns false, the weapon is spawned as a drop item at the
            // current character's position and talk text 26 is shown.
            if (!ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag,weapon))
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance
                    .prefabs_DropItem);
                dropItem.GetComponent<DropItem>().ResetData(weapon);
                dropItem.transform.position =
                    ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(
                    ManagerBase<TextManager>.Instance.GetTextByTalk(26));
            }

            // The slot is emptied in both outcomes by replacing it with a new CurrentItemData set
            // through GetNull.
            ManagerBase<CurrentDataHub>.Instance.gunWallDic[getPos] = new CurrentItemData();
            ManagerBase<CurrentDataHub>.Instance.gunWallDic[getPos].GetNull();
            RefreshWeaponWall();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
        }

        // Runs whether or not a weapon was taken, so the dialog closes on every call.
        CancelGet();
    }

    /// <summary>
    /// 刷新武器墙
    /// </summary>
    private void RefreshWeaponWall()
    {
        // In push mode the hint bar at child 0 / child 2 is shown with system text 78; otherwise
        // it is hidden.
        if (isPushWall)
        {
            weaponWallWindow.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            weaponWallWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text =
                ManagerBase<TextManager>.Instance.GetTextBySystem(78);
        }
        else
        {
            weaponWallWindow.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
        }

        // Assumes 24 slot children under child 0 / child 0, matching gunWallDic keys 0–23.
        for (int i = 0; i < 24; i++)
        {
            // Reset to white on each pass, so red marks from an earlier push session are cleared.
            weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<Image>().color = Color.white;
            if (isPushWall)
            {
                // A slot turns red when it already holds a weapon (modelID above 1) or lies in the
                // wrong half for the bag item. For example, with itemPos 1 slots 12–23 turn red,
                // and with any itemPos outside 1, 2, 8 and 9 slots 0–11 do.
                bool isOKButton = true;
                if (ManagerBase<CurrentDataHub>.Instance.gunWallDic[i].modelID > 1)
                    isOKButton = false;
                if (ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 1 ||
                    ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 2||
                    ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 8||
                    ManagerBase<CurrentDataHub>.Instance.myBag[pushPos].GetData().itemPos == 9)
                {
                    if (i >= 12)
                        isOKButton = false;
                }
                else
                {
                    if (i < 12)
                        isOKButton = false;
                }

                if (!isOKButton)
                    weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<Image>().color =
                        Color.red;
            }

            // Icons in slots 0–11 are scaled to 1.2 and those in 12–23 to 1.3 on every refresh,
            // whatever the slot holds.
            if (i < 12)
                weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).transform.localScale =
                    new Vector3(1.2f, 1.2f, 1.2f);
            else
                weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).transform.localScale =
                    new Vector3(1.3f, 1.3f, 1.3f);
            // Slots with no entry in gunWallDic, or with modelID 1 or less, get their icon hidden.
            if (ManagerBase<CurrentDataHub>.Instance.gunWallDic.ContainsKey(i) &&
                ManagerBase<CurrentDataHub>.Instance.gunWallDic[i].modelID > 1)
            {
                weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).gameObject.SetActive(true);
                ManagerBase<MyBagControl>.Instance.PutDataToWeaponImage_UI(
                    weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).gameObject,
                    ManagerBase<CurrentDataHub>.Instance.gunWallDic[i]);
                // Stored weapons are drawn at half alpha while placing and at full alpha
                // otherwise.
                if (isPushWall)
                    weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<CanvasGroup>()
                        .alpha = 0.5f;
                else
                    weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<CanvasGroup>()
                        .alpha = 1f;
            }
            else
            {
                weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    #endregion

    #region 公共

    /// <summary>
    /// Closes every NPC panel in turn, ending with the weapon wall, which also clears isWall.
    /// </summary>
    public void CloseAll()
    {
        BeClosed_Collect();
        BeClosed_Skill();
        BeClosed_Nurse();
        BeClosed_Chef();
        BeClosed_Pet();
        BeClosed_Repair();
        BeClosed_Otaku();
        BeClosed_ExpressBox();
        CloseWeaponWall();
    }

    #endregion

    #endregion
}
