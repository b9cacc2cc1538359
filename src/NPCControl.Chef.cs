/*
 * Runs the kitchen panel, which is child 3 of this object, and also switches tabs on a separate
 * collection list. The panel offers three dishes held in cuisineA, cuisineB and cuisineC, plus a
 * matching ingredient table for each. Paying GP rolls three distinct new dish ids, and each
 * refresh draws the dish cards and the have/need ingredient counts. Choosing a card stores
 * choiceCuisine and cuisine_MetaDic, then opens a confirm dialog if stock allows. Cuisine reads
 * that stored pair, so WantToCuisine must run before it. Confirming removes the ingredients,
 * records the dish as current and redraws the panel.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 目前负责大厅的UI显示与交互
/// </summary>
public partial class NPCControl : ManagerBase<NPCControl>
{
    #region 其余功能方法
    /// <summary>
    /// Stores tp as the active list type. Among the first eight children of collectChange, the one
    /// at index tp is drawn full white and the rest are drawn half grey. A tp outside 0–7 leaves
    /// all eight dimmed, and the list still refreshes.
    /// </summary>
    private void ClickCollectType(int tp)
    {
        craftListType = tp;
        for (int i = 0; i < 8; i++)
        {
            if (i == craftListType)
            {
                collectChange.transform.GetChild(i).GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
            else
            {
                collectChange.transform.GetChild(i).GetComponent<Image>().color = new Color(1f / 2, 1f / 2, 1f / 2, 1);
            }
        }
        // The list is rebuilt only after craftListType is set. The content is then moved back to
        // its origin, so switching tabs does not keep the old scroll offset.
        RefreshCollect();
        collectContent.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
    }
    #endregion
    #region 厨房
    /// <summary>
    /// Shows the panel and sets isCuisine. It redraws the three dish cards and the counts from the
    /// dishes already stored, without rolling new ones. It also clears sign touches, sets the
    /// button label from system text 191 and plays sound 9003.
    /// </summary>
    public void BeOpened_Chef()
    {
        this.transform.GetChild(3).gameObject.SetActive(true);
        isCuisine = true;
        RefreshChefMenu();
        RefreshChefList();
        // Hides a confirm dialog that may have been left open when the panel was last shown.
        CloseCuisine();
        ManagerBase<CurrentDataHub>.Instance.ClearSignTouch();
        this.transform.GetChild(3).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(191);
        
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
    }
    /// <summary>
    /// Hides the panel and clears isCuisine. The dish ids and their ingredient tables are kept, so
    /// reopening shows the same menu.
    /// </summary>
    public void BeClosed_Chef()
    {
        this.transform.GetChild(3).gameObject.SetActive(false);
        isCuisine = false;
    }
    /// <summary>
    /// Rerolls the menu for 10000 GP. The balance is checked before it is charged, so 12000 drops
    /// to 2000 and the menu redraws. With 9999 nothing is charged or rolled, and talk text 3 is
    /// shown instead.
    /// </summary>
    void ChefAllRefresh()
    {
        if (ManagerBase<DataHub>.Instance.CheckMyGP() >= 10000)
        {
            ManagerBase<DataHub>.Instance.ChangeMyGP(-10000);
            GetNewCuisineList();
            RefreshChefMenu();
            RefreshChefList();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
        }
        else
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(3), 3);
        }
    }
    /// <summary>
    /// Rolls three different dish ids. The integer Random.Range excludes its upper bound, so each
    /// id falls in 200–217, giving 18 candidates. B is redrawn while it equals A, and C is redrawn
    /// while it equals either. For example, A=205 followed by a draw of 205 for B is drawn again.
    /// Each id's ingredient table is then fetched.
    /// </summary>
    public void GetNewCuisineList()
    {
        cuisineA = Random.Range(200, 200 + 18);
        cuisineB = Random.Range(200, 200 + 18);
        while (cuisineB == cuisineA)
        {
            cuisineB = Random.Range(200, 200 + 18);
        }
        cuisineC = Random.Range(200, 200 + 18);
        while (cuisineC == cuisineA || cuisineC == cuisineB)
        {
            cuisineC = Random.Range(200, 200 + 18);
        }
        // The later code reads each table as rows 0–5. Column 0 holds an ingredient item id, where
        // a value of 0 or less means an empty row. Column 1 holds the count that row needs.
        cuisineA_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineA);
        cuisineB_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineB);
        cuisineC_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineC);
    }
    /// <summary>
    /// Draws the three dish cards, which are children 0, 1 and 2 of the menu container, using three
    /// identical blocks. A dish id below 200 hides its card; this includes 0, before any roll has
    /// happened. A shown card gets the dish icon at native size and the dish name. Card children
    /// 1–6 show the ingredient rows that have a positive id. Child 7 gets the dish description.
    /// </summary>
    public void RefreshChefMenu()
    {
        if (cuisineA >= 200)
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineA];
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(cuisineA);
            // Slot 1+i mirrors table row i. A row with no ingredient hides its slot instead of
            // leaving the previous dish's icon showing.
            for (int i = 0; i < 6; i++)
            {
                if (cuisineA_MetaDic[i][0] > 0)
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).gameObject.SetActive(true);
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineA_MetaDic[i][0]];
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetChild(0).GetComponent<Image>().SetNativeSize();
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetComponent<EXMessageShow>().ResetData(cuisineA_MetaDic[i][0], 3, null);
                }
                else
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).gameObject.SetActive(false);
                }
            }
            // The description comes from the item text whose id is 90000 plus the dish id. For
            // example, dish 205 reads item text 90205.
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(90000 + cuisineA);
        }
        else
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
        }

        if (cuisineB >= 200)
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineB];
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(cuisineB);
            for (int i = 0; i < 6; i++)
            {
                if (cuisineB_MetaDic[i][0] > 0)
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).gameObject.SetActive(true);
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineB_MetaDic[i][0]];
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetChild(0).GetComponent<Image>().SetNativeSize();
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetComponent<EXMessageShow>().ResetData(cuisineB_MetaDic[i][0], 3, null);
                }
                else
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).gameObject.SetActive(false);
                }
            }
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(90000 + cuisineB);
        }
        else
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
        if (cuisineC >= 200)
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(true);
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineC];
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(cuisineC);
            for (int i = 0; i < 6; i++)
            {
                if (cuisineC_MetaDic[i][0] > 0)
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).gameObject.SetActive(true);
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[cuisineC_MetaDic[i][0]];
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetChild(0).GetComponent<Image>().SetNativeSize();
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetComponent<EXMessageShow>().ResetData(cuisineC_MetaDic[i][0], 3, null);
                }
                else
                {
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).gameObject.SetActive(false);
                }
            }
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(90000 + cuisineC);
        }
        else
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Updates the title and, for each shown dish, the state of every used ingredient slot. An item
    /// found in markList tints the slot background yellow, otherwise grey. The count label reads
    /// have/need, summed over all depots, and turns red when short. For example, 2 held of 5 needed
    /// shows "2/5" in red, while 5 of 5 shows white. Slots for empty rows are left untouched
    /// because the menu refresh hides them.
    /// </summary>
    public void RefreshChefList()
    {
        this.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(246);
        if (cuisineA >= 200)
        {
            // These starting values from row 0 are replaced with the row's own id and count for
            // each row the loop handles.
            int id = cuisineA_MetaDic[0][0];
            int needNum = cuisineA_MetaDic[0][1];
            int nowHave = 0;
            for (int i = 0; i < 6; i++)
            {
                if (cuisineA_MetaDic[i][0] > 0)
                {
                    id = cuisineA_MetaDic[i][0];
                    needNum = cuisineA_MetaDic[i][1];
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(id))
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetComponent<Image>().color = Color.yellow;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetComponent<Image>().color = Color.grey;
                    }
                    nowHave = 0;
                    nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(id);
                    // The count text is rebuilt from the current depot totals on every call. Call
                    // this after any change to the depots so the labels stay in step.
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { nowHave.ToString(), "/", needNum.ToString() });
                    if (nowHave < needNum)
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.white;
                    }
                }
            }
        }
        // Same per-slot update for the second dish card, which is child 1 of the menu container.
        if (cuisineB >= 200)
        {
            int id = cuisineB_MetaDic[0][0];
            int needNum = cuisineB_MetaDic[0][1];
            int nowHave = 0;
            for (int i = 0; i < 6; i++)
            {
                if (cuisineB_MetaDic[i][0] > 0)
                {
                    id = cuisineB_MetaDic[i][0];
                    needNum = cuisineB_MetaDic[i][1];
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(id))
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetComponent<Image>().color = Color.yellow;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetComponent<Image>().color = Color.grey;
                    }
                    nowHave = 0;
                    nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(id);
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { nowHave.ToString(), "/", needNum.ToString() });
                    if (nowHave < needNum)
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.white;
                    }
                }
            }
        }
        // Same per-slot update for the third dish card, which is child 2 of the menu container.
        if (cuisineC >= 200)
        {
            int id = cuisineC_MetaDic[0][0];
            int needNum = cuisineC_MetaDic[0][1];
            int nowHave = 0;
            for (int i = 0; i < 6; i++)
            {
                if (cuisineC_MetaDic[i][0] > 0)
                {
                    id = cuisineC_MetaDic[i][0];
                    needNum = cuisineC_MetaDic[i][1];
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(id))
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetComponent<Image>().color = Color.yellow;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetComponent<Image>().color = Color.grey;
                    }
                    nowHave = 0;
                    nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(id);
                    this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { nowHave.ToString(), "/", needNum.ToString() });
                    if (nowHave < needNum)
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(1 + i).GetChild(1).GetComponent<Text>().color = Color.white;
                    }
                }
            }
        }
        // Shows the current dish card, child 1 of the panel body, only when the recorded cuisine
        // id is 200 or more. The card uses the same icon, name and 90000-offset description scheme
        // as the menu cards, plus system text 247 as its label.
        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() >= 200)
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(true);
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.CheckCuisine()];
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<CurrentDataHub>.Instance.CheckCuisine());
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(247);
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(90000 + ManagerBase<CurrentDataHub>.Instance.CheckCuisine());
        }
        else
        {
            this.transform.GetChild(3).GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Selects card pos, which is 1, 2 or 3. Any other value leaves the previous choiceCuisine and
    /// cuisine_MetaDic in place. It then checks whether the depots can pay for every used
    /// ingredient row. On success it opens the confirm dialog; otherwise it plays sound 9002.
    /// </summary>
    void WantToCuisine(int pos)
    {
        bool isCan = false;
        int id = 0;
        int needNum = 0;
        switch (pos)
        {
            case 1:
                choiceCuisine = cuisineA;
                cuisine_MetaDic = cuisineA_MetaDic;
                break;
            case 2:
                choiceCuisine = cuisineB;
                cuisine_MetaDic = cuisineB_MetaDic;
                break;
            case 3:
                choiceCuisine = cuisineC;
                cuisine_MetaDic = cuisineC_MetaDic;
                break;
        }
        // The check stops at the first short row with false. For example, needing 3 of an item
        // while holding 2 fails, even if later rows are covered. If the table has no positive id
        // at all, isCan stays false.
        for (int i = 0; i < 6; i++)
        {
            id = cuisine_MetaDic[i][0];
            needNum = cuisine_MetaDic[i][1];
            if (id > 0)
            {
                if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(id) >= needNum)
                {
                    isCan = true;
                }
                else
                {
                    isCan = false;
                    break;
                }
            }
        }
        // In debug mode the stock result is ignored and the dialog always opens.
        if (ManagerBase<GameManager>.Instance.isDebugMode)
        {
            isCan = true;
        }
        if (isCan)
        {
            // The dialog title reuses system text 246. Its body joins system text 248 with the
            // chosen dish name.
            this.transform.GetChild(3).GetChild(0).GetChild(2).gameObject.SetActive(true);
            this.transform.GetChild(3).GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(246);
            this.transform.GetChild(3).GetChild(0).GetChild(2).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { ManagerBase<TextManager>.Instance.GetTextBySystem(248), ManagerBase<TextManager>.Instance.GetTextByItems(choiceCuisine) });
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }
    }
    /// <summary>
    /// Acts on the confirm dialog, using the dish and table stored by WantToCuisine. If
    /// choiceCuisine is not above 0, it only closes the dialog. Otherwise, for every row with a
    /// positive id, it removes that row's needed count from the depots. It then records the dish
    /// through SetCuisine, plays sound 9267 and advances quest term 61007.
    /// </summary>
    void Cuisine()
    {
        if (choiceCuisine > 0)
        {
            bool isCan = true;
            int id = 0;
            int needNum = 0;
            for (int i = 0; i < 6; i++)
            {
                id = cuisine_MetaDic[i][0];
                needNum = cuisine_MetaDic[i][1];
                if (id > 0)
                {
                    // Counts are not read again here; the removal relies on the check
                    // WantToCuisine made when it opened the dialog.
                    ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(id, needNum);
                }
            }
            if (isCan)
            {
                ManagerBase<CurrentDataHub>.Instance.SetCuisine(choiceCuisine);
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9267);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61007, 1, 1);
            }
            // The dialog is closed first, then both refreshes run so the have/need labels and the
            // current dish card reflect the removed items and the new dish.
            CloseCuisine();
            RefreshChefMenu();
            RefreshChefList();
        }
        else
        {
            CloseCuisine();
        }
    }
    /// <summary>
    /// Hides only the confirm dialog. choiceCuisine and cuisine_MetaDic keep their values until the
    /// next WantToCuisine call.
    /// </summary>
    void CloseCuisine()
    {
        this.transform.GetChild(3).GetChild(0).GetChild(2).gameObject.SetActive(false);
    }
    #endregion
}
