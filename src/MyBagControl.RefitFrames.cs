/*
 * Shows and edits the refit view of the bag window and switches the target bag beside it. The
 * refresh methods read the CurrentItemData chosen by refitArea and refitPos and write labels,
 * values, button states and part icons into fixed child positions of the refit frames.
 * RefreshAllRefit runs them in sequence after a change. InstallParts writes a chosen part's model
 * ID and skin into that same entry, adjusts some skins, and may move loaded rounds back into the
 * bag. SwitchTheTargetBagWindow opens or clears the target bag held in CurrentDataHub and updates
 * its grid, title and depot window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// Fills a two-column stat table: child 0 of refitMessageFrame holds seven label texts and
    /// child 1 holds the seven matching values, so row n of the labels must sit at the same child
    /// index as row n of the values. Model IDs of 5000 and above and IDs from 1000 to 1999 get
    /// different label and value sets. Any other ID matches neither branch, so the table keeps
    /// whatever it showed last.
    /// </summary>
    private void RefreshRefitMessageFrame(CurrentItemData dt)
    {
        if(dt.modelID >= 5000)
        {
            refitMessageFrame.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(113);
            refitMessageFrame.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(114);
            refitMessageFrame.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(115);
            refitMessageFrame.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(117);
            refitMessageFrame.transform.GetChild(0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(118);
            refitMessageFrame.transform.GetChild(0).GetChild(5).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(119);
            // This branch has only six stats, so the seventh label and value are set to a single
            // space to clear the row.
            refitMessageFrame.transform.GetChild(0).GetChild(6).GetComponent<Text>().text = " ";

            refitMessageFrame.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = dt.GetHP().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = dt.GetDEF().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = dt.GetCRS().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = dt.GetMoveSpeed().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(4).GetComponent<Text>().text = dt.GetAccuracy().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = dt.GetStability().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(6).GetComponent<Text>().text = " ";
        }
        if(dt.modelID >= 1000 && dt.modelID < 2000)
        {
            refitMessageFrame.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(106);
            refitMessageFrame.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(107);
            refitMessageFrame.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(108);
            refitMessageFrame.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(109);
            refitMessageFrame.transform.GetChild(0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(110);
            refitMessageFrame.transform.GetChild(0).GetChild(5).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(111);
            refitMessageFrame.transform.GetChild(0).GetChild(6).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(112);

            // Values come from dt's own getter methods and are shown with plain ToString
            // formatting.
            refitMessageFrame.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = dt.GetDamage().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = dt.GetAccuracy().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = dt.GetRecoil().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = dt.GetStability().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(4).GetComponent<Text>().text = dt.GetErgoromics().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = dt.GetEffectiveRange().ToString();
            refitMessageFrame.transform.GetChild(1).GetChild(6).GetComponent<Text>().text = dt.GetRPM().ToString();
        }

    }

    /// <summary>
    /// Handles seven part slots, children 0 to 6 of refitPartsFrameWeapon, mapped in order to
    /// partsA through partsG. The first pass enables each slot's button from the flags on
    /// dt.GetData(). The second pass draws what is installed, using the int part fields on dt
    /// itself.
    /// </summary>
    private void RefreshRefitPartsFrame_Weapon(CurrentItemData dt)
    {
        // The button's interactable state copies the boolean slot flag, so a slot the data does
        // not allow cannot be clicked.
        if (dt.GetData().partsA) {
            refitPartsFrameWeapon.transform.GetChild(0).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(0).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsB) {
            refitPartsFrameWeapon.transform.GetChild(1).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(1).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsC) {
            refitPartsFrameWeapon.transform.GetChild(2).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(2).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsD) {
            refitPartsFrameWeapon.transform.GetChild(3).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(3).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsE) {
            refitPartsFrameWeapon.transform.GetChild(4).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(4).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsF) {
            refitPartsFrameWeapon.transform.GetChild(5).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(5).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsG) {
            refitPartsFrameWeapon.transform.GetChild(6).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameWeapon.transform.GetChild(6).GetComponent<Button>().interactable = false;
        }

        // A part value above 1 is treated as an installed part model ID; 0 or 1 counts as empty.
        if(dt.partsA > 1)
        {
            // Child 0 is the empty-slot placeholder image and child 1 is the part icon. Only one
            // of the two is visible at a time.
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            // The sprite is looked up in ResourcesHub.imageDic with the part's model ID as the
            // key. SetNativeSize then resizes the icon's rect to the sprite's own pixel size.
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsA];
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            // For an empty slot the placeholder comes back and the icon object is deactivated, so
            // an icon from an earlier item does not stay on screen.
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsB > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsB];
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsC > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsC];
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsD > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsD];
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(3).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsE > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsE];
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsF > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsF];
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsG > 1)
        {
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsG];
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(0).GetComponent<Image>().enabled = true;
            refitPartsFrameWeapon.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does the same job as the weapon version for four slots, children 0 to 3 of
    /// refitPartsFrameEquipment, mapped to partsA through partsD. The buttons again follow the
    /// GetData() flags, and values above 1 again show an icon from imageDic.
    /// </summary>
    private void RefreshRefitPartsFrame_Equipment(CurrentItemData dt)
    {
        if (dt.GetData().partsA) {
            refitPartsFrameEquipment.transform.GetChild(0).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameEquipment.transform.GetChild(0).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsB) {
            refitPartsFrameEquipment.transform.GetChild(1).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameEquipment.transform.GetChild(1).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsC) {
            refitPartsFrameEquipment.transform.GetChild(2).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameEquipment.transform.GetChild(2).GetComponent<Button>().interactable = false;
        }

        if (dt.GetData().partsD) {
            refitPartsFrameEquipment.transform.GetChild(3).GetComponent<Button>().interactable = true;
        } else {
            refitPartsFrameEquipment.transform.GetChild(3).GetComponent<Button>().interactable = false;
        }

        if (dt.partsA > 1)
        {
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsA];
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            // Here an empty slot turns off both the placeholder image and the icon, so the slot
            // shows neither one.
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsB > 1)
        {
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsB];
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsC > 1)
        {
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsC];
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        }

        if (dt.partsD > 1)
        {
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[dt.partsD];
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(1).GetComponent<Image>().SetNativeSize();
        }
        else
        {
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(0).GetComponent<Image>().enabled = false;
            refitPartsFrameEquipment.transform.GetChild(3).GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws the refit main frame, stat table and both part frames for the entry at refitPos in
    /// the dictionary for refitArea. Each call looks the entry up again, so all four get whatever
    /// the dictionary holds at that moment. Call this after InstallParts or after refitArea or
    /// refitPos changes.
    /// </summary>
    private void RefreshAllRefit()
    {
        RefreshRefitMainFrame(AreaIDTransToDic(refitArea)[refitPos]);
        RefreshRefitMessageFrame(AreaIDTransToDic(refitArea)[refitPos]);
        RefreshRefitPartsFrame_Weapon(AreaIDTransToDic(refitArea)[refitPos]);
        RefreshRefitPartsFrame_Equipment(AreaIDTransToDic(refitArea)[refitPos]);
    }

    /// <summary>
    /// With isOp true, it makes tarDic the target bag for type tp and then sets the window title
    /// from tp. With isOp false, it clears the target bag and its unpack selection. Both paths
    /// refresh the target grid and message, through ChangeTargetBag or directly.
    /// </summary>
    public void SwitchTheTargetBagWindow(bool isOp = false, Dictionary<int , CurrentItemData> tarDic = null, int tp = 0)
    {
        if (isOp) {
            // The bag is switched and redrawn before the title and depot window are touched.
            ChangeTargetBag(tarDic, tp);
            // Values of tp from 400 to 599, from -8 to -2, and exactly -12 or -15 are used as
            // system text IDs. For example, tp = -5 shows system text -5. A tp outside every
            // range, such as 600 or 0, leaves the previous title in place.
            if ((tp >= 400 && tp < 600) || (tp <= -2 && tp >= -8) || tp == -12 || tp == -15) {
                targetTile_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(tp);
            }
            // Values of tp from 4000 to 5999 are used as item text IDs, so tp = 4100 shows the
            // item text for 4100.
            if (tp >= 4000 && tp < 6000) {
                targetTile_TXT.text = ManagerBase<TextManager>.Instance.GetTextByItems(tp);
            }
            // The depot window is only activated when there is no combat and none of the isSell,
            // isShopping, isBlackShop or isIns flags is set. This method never deactivates it.
            if(!ManagerBase<TerrainManager>.Instance.GetCombatState() && !isSell && !isShopping &&
                !isBlackShop && !isIns) {
                depotWindow.gameObject.SetActive(true);
            }
        }
        else {
            // Clearing the target bag also resets unpackArea and unpackPos to -1, so no earlier
            // selection points into a bag that is gone.
            ManagerBase<CurrentDataHub>.Instance.targetBag = null;
            unpackArea = -1;
            unpackPos = -1;
            RefreshTheTargetGrid();
            RefreshTheTargetBagMessage();
        }
    }

    /// <summary>
    /// Hands the new target dictionary and type to CurrentDataHub.SwitchTargetBag, then redraws the
    /// grid and the message from that updated state.
    /// </summary>
    private void ChangeTargetBag(Dictionary<int,CurrentItemData> tarDic , int tp)
    {
        ManagerBase<CurrentDataHub>.Instance.SwitchTargetBag(tarDic, tp);
        RefreshTheTargetGrid();
        RefreshTheTargetBagMessage();
    }

    /// <summary>
    /// Puts part dt into slot pos (1 to 7, meaning partsA to partsG) of the item being refitted,
    /// found by refitArea and refitPos. It copies the part's modelID and skin into that item. It
    /// does not refresh the UI; RefreshAllRefit does that.
    /// </summary>
    private void InstallParts(int pos , CurrentItemData dt)
    {
        // While mission 60002 is in myMission, installing one of these listed model IDs adds 1 to
        // that mission's term 2. These checks run before pos is examined.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60002)) {
            if (dt.modelID == 2151 || dt.modelID == 2152 || dt.modelID == 2153 || dt.modelID == 2150 || dt.modelID == 2154 || dt.modelID == 2148 || dt.modelID == 2149) {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60002, 2, 1);
            }
        }
        // The second listed group of model IDs adds 1 to term 3 of the same mission.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60002)) {
            if (dt.modelID == 2127 || dt.modelID == 2128) {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60002, 3, 1);
            }
        }
        switch (pos)
        {
            // A pos outside 1 to 7 leaves the item unchanged. Any mission count above has already
            // been added by then.
            default:
                return;
            case 1:
                AreaIDTransToDic(refitArea)[refitPos].partsA = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinA = dt.skin;
                break;
            case 2:
                AreaIDTransToDic(refitArea)[refitPos].partsB = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinB = dt.skin;
                // The skin stored for slot B is adjusted by a fixed amount according to
                // ToolManager.GetSkinMid of the part's skin: 1000 is subtracted for 2061 and 40000
                // is added for 2072. Other values keep dt.skin as it is.
                if(ManagerBase<ToolManager>.Instance.GetSkinMid(dt.skin) == 2061)
                {
                    AreaIDTransToDic(refitArea)[refitPos].skinB -= 1000;
                }
                if(ManagerBase<ToolManager>.Instance.GetSkinMid(dt.skin) == 2072)
                {
                    AreaIDTransToDic(refitArea)[refitPos].skinB += 40000;
                }
                break;
            case 3:
                AreaIDTransToDic(refitArea)[refitPos].partsC = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinC = dt.skin;
                break;
            case 4:
                AreaIDTransToDic(refitArea)[refitPos].partsD = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinD = dt.skin;

                // For slot D, a skin whose GetSkinMid is 2072 gets 41000 added. This offset
                // differs from the one used for slot B.
                if(ManagerBase<ToolManager>.Instance.GetSkinMid(dt.skin) == 2072)
                {
                    AreaIDTransToDic(refitArea)[refitPos].skinD += 41000;
                }

                // Some slot-D parts also set the item's downAmmoType: 2063 and 2064 set 4024, and
                // 2065 sets 4020. Any other part leaves downAmmoType as it was.
                if (AreaIDTransToDic(refitArea)[refitPos].partsD == 2063 || AreaIDTransToDic(refitArea)[refitPos].partsD == 2064)
                {
                    AreaIDTransToDic(refitArea)[refitPos].downAmmoType = 4024;
                }

                if (AreaIDTransToDic(refitArea)[refitPos].partsD == 2065)
                {
                    AreaIDTransToDic(refitArea)[refitPos].downAmmoType = 4020;
                }
                break;
            case 5:
                AreaIDTransToDic(refitArea)[refitPos].partsE = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinE = dt.skin;

                // For slot E skins whose GetSkinMid is 2018 or 2019, the offset depends on the
                // host item's modelID, not the part's. A host listed in DataHub.spMagazineShow
                // gets 2000 added, and a host of 1013 or 1071 gets 4000 added. The two checks are
                // separate, so a host that meets both ends up 6000 higher.
                if(ManagerBase<ToolManager>.Instance.GetSkinMid(dt.skin) == 2018)
                {
                    if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(AreaIDTransToDic(refitArea)[refitPos].modelID)) {
                        AreaIDTransToDic(refitArea)[refitPos].skinE += 2000;
                    }
                    if (AreaIDTransToDic(refitArea)[refitPos].modelID == 1013 || AreaIDTransToDic(refitArea)[refitPos].modelID == 1071) {
                        AreaIDTransToDic(refitArea)[refitPos].skinE += 4000;
                    }
                }

                if(ManagerBase<ToolManager>.Instance.GetSkinMid(dt.skin) == 2019)
                {
                    if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(AreaIDTransToDic(refitArea)[refitPos].modelID)) {
                        AreaIDTransToDic(refitArea)[refitPos].skinE += 2000;
                    }
                    if (AreaIDTransToDic(refitArea)[refitPos].modelID == 1013 || AreaIDTransToDic(refitArea)[refitPos].modelID == 1071) {
                        AreaIDTransToDic(refitArea)[refitPos].skinE += 4000;
                    }
                }

                // After a slot E part is swapped, the host's loaded rounds are returned to myBag
                // as stacks, and nowAmmoCount is then set to 0. An empty host skips this step.
                if (AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount > 0)
                {
                    int addCount = AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount;
                    int addType = AreaIDTransToDic(refitArea)[refitPos].nowAmmoType;
                    // maxCount is the ammo item's maxStack as a float, so that the division in the
                    // loop header is not integer division.
                    float maxCount = ManagerBase<DataHub>.Instance.itemDataDic[addType].maxStack;

                    // The number of passes i is worked out once, from ToolManager.FloatToInt_ByUp
                    // of count divided by maxStack. For example, 70 rounds with a maxStack of 30
                    // gives 2.33; if that yields 3 passes, they add stacks of 30, 30 and then the
                    // remaining 10.
                    for (int i = ToolManager.FloatToInt_ByUp((float)addCount / maxCount), j = 0; j < i; j++)
                    {
                        // Each full stack is added through GetNewBagGoods and taken off addCount.
                        // A count below maxStack is added as it stands in one call.
                        if (addCount >= ManagerBase<DataHub>.Instance.itemDataDic[addType].maxStack)
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, addType, ManagerBase<DataHub>.Instance.itemDataDic[addType].maxStack);
                            addCount -= ManagerBase<DataHub>.Instance.itemDataDic[addType].maxStack;
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, addType, addCount);
                        }
                    }
                    // The count is cleared only after every stack has been handed to the bag.
                    AreaIDTransToDic(refitArea)[refitPos].nowAmmoCount = 0;
                }
                break;
            case 6:
                AreaIDTransToDic(refitArea)[refitPos].partsF = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinF = dt.skin;
                break;
            case 7:
                AreaIDTransToDic(refitArea)[refitPos].partsG = dt.modelID;
                AreaIDTransToDic(refitArea)[refitPos].skinG = dt.skin;
                break;
        }
    }
}
