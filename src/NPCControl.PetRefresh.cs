/*
 * Fills three pet panels (frames A, B and C) from CurrentDataHub state, and runs the pet house
 * build and level-up steps. Every widget is found by fixed child indices, so the scene hierarchy
 * order is part of the contract. Item counts come from CheckAllDepotHaveSomeThing: a count shown
 * white means the requirement is met, red means it is not, and a yellow background marks item IDs
 * in markList. BuildPetHouse and HouseUpgrade check every cost before deleting anything. On
 * success they set refreshHouse and petUnlock, save pet, base and depot 0 data, close the panel
 * and play sound 9272; on failure they play 9002 and change nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.EventSystems;
using Steamworks;

public partial class NPCControl : ManagerBase<NPCControl>
{
    //刷新宠物面板
    public void RefreshPet()
    {
        // The title is system text 251, then " LV.", then petHouseLV; at level 3 it reads "<text>
        // LV.3".
        petMessageFrame_A.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(251), " LV.", ManagerBase<CurrentDataHub>.Instance.petHouseLV.ToString());
        // Child 7 is hidden first and shown again only from level 5. This resets whatever
        // visibility a previous refresh left on this reused panel. Its label is set even while it
        // is hidden.
        petMessageFrame_A.transform.GetChild(1).GetChild(7).gameObject.SetActive(false);
        petMessageFrame_A.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(256);
        if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 5)
        {
            petMessageFrame_A.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
        }
        petMessageFrame_A.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(253);
        // From level 5 the button at child 6 is disabled; below that it is re-enabled on each
        // refresh. HouseUpgrade does not check the level itself.
        if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 5)
        {
            petMessageFrame_A.transform.GetChild(1).GetChild(6).GetComponent<Button>().interactable = false;
        }
        else
        {
            petMessageFrame_A.transform.GetChild(1).GetChild(6).GetComponent<Button>().interactable = true;
        }
        // houseDmc maps slot keys 0..5 to [itemID, requiredCount] for the current level. The loop
        // and HouseUpgrade index keys 0 to 5 directly, so a level table missing one of them throws
        // KeyNotFoundException. Each itemID must also be a key in imageDic.
        Dictionary<int, int[]> houseDmc = ManagerBase<DataHub>.Instance.GetPetHouseMetaList(ManagerBase<CurrentDataHub>.Instance.petHouseLV);
        for (int i = 0; i < 6; i++)
        {
            petMessageFrame_A.transform.GetChild(1).GetChild(i).GetComponent<EXMessageShow>().ResetData(houseDmc[i][0], 3, null);
            petMessageFrame_A.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[houseDmc[i][0]];
            petMessageFrame_A.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Image>().SetNativeSize();
            // The owned count is compared with the required count. With 2 owned and 5 needed the
            // text reads "2/5" in red; with 5 owned it reads "5/5" in white.
            int nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[i][0]);
            petMessageFrame_A.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/", houseDmc[i][1].ToString());
            if (nowHave >= houseDmc[i][1])
            {
                petMessageFrame_A.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().color = Color.white;
            }
            else
            {
                petMessageFrame_A.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().color = Color.red;
            }
            // Both colours are set explicitly, so a mark removed since the last refresh clears its
            // yellow background.
            if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(houseDmc[i][0]))
            {
                petMessageFrame_A.transform.GetChild(1).GetChild(i).GetComponent<Image>().color = Color.yellow;
            }
            else
            {
                petMessageFrame_A.transform.GetChild(1).GetChild(i).GetComponent<Image>().color = Color.white;
            }

        }
        petMessageFrame_A.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(254);
        petMessageFrame_A.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(255);
        // Called mid-refresh so the pet image and the button under group 2 are updated along with
        // the rest of panel A.
        RefreshPetSkin();
        petMessageFrame_A.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(267);
        // The count needed for item 4572 grows with the house level as petHouseLV + 1. At level 2
        // the text reads "n/3".
        int num_forest = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4572);
        petMessageFrame_A.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(num_forest.ToString(), "/", (ManagerBase<CurrentDataHub>.Instance.petHouseLV + 1).ToString());
        if (num_forest >= ManagerBase<CurrentDataHub>.Instance.petHouseLV + 1)
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.red;
        }

        // Item 4573 is needed only from level 4, in the amount petHouseLV - 3: one at level 4, two
        // at level 5. Below level 4 the icon is blacked out and the text reads "n/0". The text
        // colour is not set in that branch, so it keeps its previous value.
        int num_wood = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4573);
        if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 4)
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Image>().color = Color.white;
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(num_wood.ToString(), "/", (ManagerBase<CurrentDataHub>.Instance.petHouseLV - 3).ToString());
            if (num_wood >= ManagerBase<CurrentDataHub>.Instance.petHouseLV - 3)
            {
                petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.white;
            }
            else
            {
                petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
            }
        }
        else
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Image>().color = Color.black;
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(num_wood.ToString(), "/0");
        }
        // When petFood is set, child 4 of group 3 is shown with system text 247; otherwise it is
        // hidden.
        if (ManagerBase<CurrentDataHub>.Instance.petFood)
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
            petMessageFrame_A.transform.GetChild(3).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(247);
        }
        else
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
        }
        // These are the same yellow/white mark rules as the slot loop, applied to the rows for
        // items 4572 and 4573.
        if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(4572))
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(1).GetComponent<Image>().color = Color.yellow;
        }
        else
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(1).GetComponent<Image>().color = Color.white;
        }
        if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(4573))
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetComponent<Image>().color = Color.yellow;
        }
        else
        {
            petMessageFrame_A.transform.GetChild(3).GetChild(2).GetComponent<Image>().color = Color.white;
        }
    }
    //刷新宠物升级面板
    public void RefreshPetUpgrade()
    {
        petMessageFrame_B.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(252);
        // Each of the nine rows is rebuilt from petPorjectDic[i]: a name, " LV.n", and a bonus
        // derived from that level. Row 0 shows +n, row 1 shows n*5 %, and rows 2, 3, 5 and 6 show
        // n*10 %. At level 3, row 1 reads "+15%". petPorjectDic must hold keys 0 to 8.
        petMessageFrame_B.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(258), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[0].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(106), " +" , ManagerBase<CurrentDataHub>.Instance.petPorjectDic[0].ToString());
        petMessageFrame_B.transform.GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(259), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[1].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(116), " +",(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[1] * 5).ToString(),"%");
        petMessageFrame_B.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>().text =  ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(260), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[2].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(117), " +",(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[2] * 10).ToString(),"%");
        petMessageFrame_B.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(261), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[3].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(270), " +",(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[3] * 10).ToString(),"%");
        // Row 4 shows n*0.1 as a float with an "s" suffix, so level 3 gives about 0.3. Row 8 below
        // shows +n with "s".
        petMessageFrame_B.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(262), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[4].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(271), " +",(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[4] * 0.1f).ToString(),"s");
        petMessageFrame_B.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(263), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(45),(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10).ToString(),"%");
        petMessageFrame_B.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(264), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[6].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(272), " +",(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[6] * 10).ToString(),"%");
        // GetPetBackpackSize returns [width, height] for row 7's level. The text shows both and
        // their product, so [4,3] gives "4x3(12)".
        int[] dataSize = ManagerBase<DataHub>.Instance.GetPetBackpackSize(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[7]);
        petMessageFrame_B.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(265), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[7].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(274), " ", dataSize[0].ToString(), "x", dataSize[1].ToString(), "(", (dataSize[0]*dataSize[1]).ToString(), ")");
        petMessageFrame_B.transform.GetChild(1).GetChild(8).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("* ",ManagerBase<TextManager>.Instance.GetTextBySystem(266), " LV.", ManagerBase<CurrentDataHub>.Instance.petPorjectDic[8].ToString(), " *\n\n", ManagerBase<TextManager>.Instance.GetTextBySystem(273), " +",ManagerBase<CurrentDataHub>.Instance.petPorjectDic[8].ToString(),"s");
        // The cost item for each row is not set here. It is read from the myID of the row's
        // EXMessageShow, so it comes from the scene setup. Each upgrade needs one of it.
        for (int i = 0; i < 9; i++)
        {
            int id = petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<EXMessageShow>().myID;
            int nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(id);
            petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/1");
            petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(253);
            // The button is enabled exactly when at least one cost item is owned. The checks below
            // may disable it again, so their order after this block matters.
            if (nowHave >= 1)
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.white;
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.red;
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Button>().interactable = false;
            }
            // The button image is reset to white first, so the red from an earlier level-cap
            // refresh does not persist.
            petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Image>().color = Color.white;
            // From row level 10 the button is hidden and text 256 is appended. All nine row texts
            // were rebuilt above, so the appended line does not pile up across refreshes.
            if (ManagerBase<CurrentDataHub>.Instance.petPorjectDic[i] >= 10)
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Text>().text, "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(256));
            }
            // While the house is below level 5, a row cannot go past twice the house level. For
            // example, at house level 3 a row at level 6 gets a disabled red button and text 257
            // appended. From house level 5 only the level-10 rule applies. At house level 4 a row
            // at level 10 meets both rules and gets both lines.
            if (ManagerBase<CurrentDataHub>.Instance.petPorjectDic[i] >= ManagerBase<CurrentDataHub>.Instance.petHouseLV * 2 && ManagerBase<CurrentDataHub>.Instance.petHouseLV < 5)
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Button>().interactable = false;
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Image>().color = Color.red;
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Text>().text, "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(257));
            }
            // The marker goes on the cost item's child (GetChild(1)), not the whole row.
            if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(id))
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Image>().color = Color.yellow;
            }
            else
            {
                petMessageFrame_B.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Image>().color = Color.white;
            }
        }
    }
    //刷新宠物解锁面板
    public void RefreshPetUnlock()
    {
        // Shows the four fixed build costs: 4571×1, 4572×3, 4573×2 and 4574×1. These must match
        // the checks in BuildPetHouse. nowHave is reused for each item in turn.
        petMessageFrame_C.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(269);
        int nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4571);
        petMessageFrame_C.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/1");
        if (nowHave >= 1)
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().color = Color.red;
        }
        // The same pattern repeats for each item. The number after "/" and the threshold in the if
        // are written separately, so both must change together.
        nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4572);
        petMessageFrame_C.transform.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/3");
        if (nowHave >= 3)
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.red;
        }
        nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4573);
        petMessageFrame_C.transform.GetChild(1).GetChild(2).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/2");
        if (nowHave >= 2)
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
        }
        nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4574);
        petMessageFrame_C.transform.GetChild(1).GetChild(3).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(nowHave.ToString(), "/1");
        if (nowHave >= 1)
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            petMessageFrame_C.transform.GetChild(1).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.red;
        }
    }
    //刷新宠物皮肤
    public void RefreshPetSkin()
    {
        // petID is used as the key into imageDic, so it must name a loaded sprite. SetNativeSize
        // resizes the image to the new sprite.
        petMessageFrame_A.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.petID];
        petMessageFrame_A.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
        // The button at group 2 child 2 is disabled while petFood is set, and re-enabled
        // otherwise.
        if (ManagerBase<CurrentDataHub>.Instance.petFood)
        {
            petMessageFrame_A.transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = false;
        }
        else
        {
            petMessageFrame_A.transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// Checks all four fixed costs first and deletes only if every one is met. This way a shortfall
    /// in one item never consumes the others.
    /// </summary>
    void BuildPetHouse()
    {
        bool haveNum = true;
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4571) < 1)
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4572) < 3)
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4573) < 2)
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4574) < 1)
        {
            haveNum = false;
        }
        if (haveNum)
        {
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4571, 1);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4572, 3);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4573, 2);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4574, 1);
            // Both flags are set before the save calls run. BeClosed_Pet then closes the panel
            // instead of refreshing it.
            ManagerBase<CurrentDataHub>.Instance.refreshHouse = true;
            ManagerBase<CurrentDataHub>.Instance.petUnlock = true;
            ManagerBase<JsonManager>.Instance.SavePetData();
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            BeClosed_Pet();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9272);
        }
        else
        {
            //不可交互音效
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }
    }
    /// <summary>
    /// Reads the same six-slot cost table for the current level that RefreshPet displays. So the
    /// shown costs and the charged costs come from one source.
    /// </summary>
    void HouseUpgrade()
    {
        bool haveNum = true;
        Dictionary<int, int[]> houseDmc = ManagerBase<DataHub>.Instance.GetPetHouseMetaList(ManagerBase<CurrentDataHub>.Instance.petHouseLV);
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[0][0]) < houseDmc[0][1])
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[1][0]) < houseDmc[1][1])
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[2][0]) < houseDmc[2][1])
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[3][0]) < houseDmc[3][1])
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[4][0]) < houseDmc[4][1])
        {
            haveNum = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(houseDmc[5][0]) < houseDmc[5][1])
        {
            haveNum = false;
        }
        if (haveNum)
        {
            // Costs are deleted using the table fetched before petHouseLV++. This charges the
            // level being left, not the next one.
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[0][0], houseDmc[0][1]);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[1][0], houseDmc[1][1]);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[2][0], houseDmc[2][1]);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[3][0], houseDmc[3][1]);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[4][0], houseDmc[4][1]);
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(houseDmc[5][0], houseDmc[5][1]);
            ManagerBase<CurrentDataHub>.Instance.refreshHouse = true;
            ManagerBase<CurrentDataHub>.Instance.petUnlock = true;
            // The level is raised only after payment. No upper bound is checked here; RefreshPet
            // disables the button from level 5.
            ManagerBase<CurrentDataHub>.Instance.petHouseLV++;
            ManagerBase<JsonManager>.Instance.SavePetData();
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            // As in BuildPetHouse, the panel is closed after saving rather than refreshed in
            // place.
            BeClosed_Pet();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9272);
        }
        else
        {
            //不可交互音效
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }
    }
}
