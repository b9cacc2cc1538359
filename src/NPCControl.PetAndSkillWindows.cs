/*
 * Runs the pet window and the skill window of this partial NPCControl, reading and changing game
 * state held in the CurrentDataHub singleton. The skin panel lists rows whose index i maps to skin
 * ID 900 + i. Buying a skin spends unlock items, and choosing a skin sets petID. Feeding spends
 * food scaled by petHouseLV and spawns a pet object, while pet upgrades spend one item per level
 * up to 10. Opening the skill window passes through a chain of quest-term checks that can show
 * dialogue instead. UpgradeSkill raises one of seven stats up to 10 and recomputes the related
 * maxima. After each change the code saves through DataHub or JsonManager and refreshes the UI.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class NPCControl : ManagerBase<NPCControl>
{
    #region 宠物

    /// <summary>
    /// Rebuilds the skin-selection panel, which is child 4 of petMessageFrame_A; its rows sit under
    /// GetChild(0).GetChild(0).GetChild(0), so row order must match skin ID order 900, 901 and so
    /// on. In each row, child 0/0 is the skin icon, child 1 is the unlock-cost block, child 2 is a
    /// button labelled with system text 335, and child 3 is a button labelled with text 336.
    /// </summary>
    private void WanToChangePet()
    {
        petMessageFrame_A.transform.GetChild(4).gameObject.SetActive(true);
        // The loop count comes from the row objects in the hierarchy, so adding a row also needs
        // an image entry and data for the next 900 + i ID.
        for (int i = 0; i < petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).childCount; i++)
        {
            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite=ManagerBase<ResourcesHub>.Instance.imageDic[900+i];
            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();

            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetChild(0).GetComponent<Text>().text =
                ManagerBase<TextManager>.Instance.GetTextBySystem(335);
            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetChild(0).GetComponent<Text>().text =
                ManagerBase<TextManager>.Instance.GetTextBySystem(336);

            // GetPetMeta gives the item ID that unlocks this skin; a value above 0 means the skin
            // can be bought with that item, and anything else means this panel offers no purchase
            // for it.
            int unLockMeta = ManagerBase<DataHub>.Instance.GetPetMeta(900 + i);
            if (unLockMeta > 0)
            {
                // An owned skin hides the cost block and the buy button and shows only child 3,
                // which ChangePet relies on being reachable only for owned skins.
                if (ManagerBase<CurrentDataHub>.Instance.petSkinList.Contains(900 + i))
                {
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).gameObject.SetActive(false);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2).gameObject.SetActive(false);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    // An unowned skin shows the cost block and the buy button, points the
                    // EXMessageShow at the unlock item, and draws that item's icon.
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).gameObject.SetActive(true);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2).gameObject.SetActive(true);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).gameObject.SetActive(false);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetComponent<EXMessageShow>().ResetData(unLockMeta, 3, null);
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().sprite =
                        ManagerBase<ResourcesHub>.Instance.imageDic[unLockMeta];
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Image>().SetNativeSize();

                    int nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(unLockMeta);
                    // Item 4575 costs 2 and every other unlock item costs 4; this rule must stay
                    // identical to the one in BuyPet. Example: holding 3 of item 4575 shows "3/2"
                    // in white, while holding 3 of any other item shows "3/4" in red.
                    int cost = unLockMeta == 4575 ? 2 : 4;
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[] { nowHave.ToString(), "/", cost.ToString() });
                    if (nowHave >= cost)
                    {
                        petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.white;
                    }
                    else
                    {
                        petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetChild(1).GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                // With no unlock item, the cost block and the buy button are always hidden, and
                // child 3 appears only if the skin was obtained some other way.
                petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(1).gameObject.SetActive(false);
                petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2).gameObject.SetActive(false);
                if (ManagerBase<CurrentDataHub>.Instance.petSkinList.Contains(900 + i))
                {
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Buys the skin in row pos (ID 900 + pos), recomputing the count and cost the same way as
    /// WanToChangePet instead of trusting the displayed text. If GetPetMeta returns 0 or less,
    /// nothing happens and no sound plays.
    /// </summary>
    void BuyPet(int pos)
    {
        int unLockMeta = ManagerBase<DataHub>.Instance.GetPetMeta(900 + pos);
        if (unLockMeta > 0)
        {
            int nowHave = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(unLockMeta);
            int cost = unLockMeta == 4575 ? 2 : 4;
            if (nowHave >= cost)
            {
                // Items are removed across all depots before the skin is granted. Both the base
                // data and depot 0 are saved, and the panel is then rebuilt so the row switches to
                // its owned state.
                ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(unLockMeta, cost);
                ManagerBase<CurrentDataHub>.Instance.GetNewPetSkin(900 + pos);
                ManagerBase<DataHub>.Instance.SaveBaseData();
                ManagerBase<DataHub>.Instance.SaveDepot(0);
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9013);
                WanToChangePet();

            }
            else
            {
                // On a shortfall only the failure sound plays; nothing is consumed.
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            }
        }
    }

    /// <summary>
    /// Selecting a skin works only if it is in petSkinList; otherwise the click is silently
    /// ignored. On success the new petID is saved, the skin panel is closed, and RefreshPetSkin
    /// redraws the pet's look.
    /// </summary>
    void ChangePet(int pos)
    {
        if (ManagerBase<CurrentDataHub>.Instance.petSkinList.Contains(900 + pos))
        {
            ManagerBase<CurrentDataHub>.Instance.petID = 900 + pos;
            ManagerBase<JsonManager>.Instance.SavePetData();
            petMessageFrame_A.transform.GetChild(4).gameObject.SetActive(false);
            RefreshPetSkin();
        }
    }

    /// <summary>
    /// Food cost grows with petHouseLV: item 4572 needs LV + 1, and from level 4 up, item 4573 also
    /// needs LV − 3. Example: at level 3 it takes 4 of item 4572 only, and at level 5 it takes 6 of
    /// item 4572 plus 2 of item 4573. Both counts are checked before anything is deducted, so a
    /// failed feed spends nothing.
    /// </summary>
    void Feed()
    {
        bool feedCha = true;
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4572) < ManagerBase<CurrentDataHub>.Instance.petHouseLV + 1)
        {
            feedCha = false;
        }
        if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 4)
        {
            if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4573) < ManagerBase<CurrentDataHub>.Instance.petHouseLV - 3)
            {
                feedCha = false;
            }
        }

        if (feedCha)
        {
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4572, ManagerBase<CurrentDataHub>.Instance.petHouseLV + 1);
            if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 4)
            {
                ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4573, ManagerBase<CurrentDataHub>.Instance.petHouseLV - 3);
            }
            // The petFood and refreshHouse flags are set before RefreshPet so that the refreshed
            // view sees the fed state; saving follows.
            ManagerBase<CurrentDataHub>.Instance.petFood = true;
            ManagerBase<CurrentDataHub>.Instance.refreshHouse = true;
            RefreshPet();
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9032);
            // Spawns the prefab for the current petID from the object pool at a fixed world
            // position, resets it, stores it as nowPet, and then rebuilds the pet bag and skin so
            // they see the new object.
            var copPet = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Chara[ManagerBase<CurrentDataHub>.Instance.petID]);
            copPet.transform.position = new Vector3(156.5f, 145.5f, 0);
            copPet.transform.GetComponent<PetControl>().ResetData();
            ManagerBase<CurrentDataHub>.Instance.nowPet = copPet;
            ManagerBase<CurrentDataHub>.Instance.RefreshPetBag();
            RefreshPetSkin();
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }

    }

    /// <summary>
    /// Upgrades pet project pos: GetPetUpgradeMeta(pos) names the required item, and one unit is
    /// spent per level. Only the item count is checked here. The item is deducted before the level
    /// cap of 10 is applied, so the stored level never exceeds 10.
    /// </summary>
    void PetSkillUpgrade(int pos)
    {
        int upgradeItemID = ManagerBase<DataHub>.Instance.GetPetUpgradeMeta(pos);
        bool upgrade = true;
        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(upgradeItemID) < 1)
        {
            upgrade = false;
        }

        if (upgrade)
        {
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(upgradeItemID, 1);
            ManagerBase<CurrentDataHub>.Instance.petPorjectDic[pos] += 1;
            if (ManagerBase<CurrentDataHub>.Instance.petPorjectDic[pos] > 10)
            {
                ManagerBase<CurrentDataHub>.Instance.petPorjectDic[pos] = 10;
            }
            // The upgrade UI is refreshed before the pet data, base data and depot 0 are saved.
            RefreshPetUpgrade();
            ManagerBase<JsonManager>.Instance.SavePetData();
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9013);
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }


        // Project 7 always triggers a pet bag rebuild, whether or not the upgrade went through.
        if (pos == 7)
        {
            ManagerBase<CurrentDataHub>.Instance.RefreshPetBag();
        }
    }


    /// <summary>
    /// Opens the pet window, which is child 4 of this object, and sets isPet. petUnlock chooses
    /// between the working frames A, B and sibling child 2, and the unlock frame C, which is filled
    /// by RefreshPetUnlock.
    /// </summary>
    public void BeOpened_Pet()
    {
        transform.GetChild(4).gameObject.SetActive(true);
        isPet = true;
        ManagerBase<CurrentDataHub>.Instance.ClearSignTouch();
        if (ManagerBase<CurrentDataHub>.Instance.petUnlock)
        {
            petMessageFrame_A.gameObject.SetActive(true);
            petMessageFrame_B.gameObject.SetActive(true);
            transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
            petMessageFrame_C.gameObject.SetActive(false);
            RefreshPet();
            RefreshPetUpgrade();
        }
        else
        {
            petMessageFrame_A.gameObject.SetActive(false);
            petMessageFrame_B.gameObject.SetActive(false);
            transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
            petMessageFrame_C.gameObject.SetActive(true);
            RefreshPetUnlock();
        }

        // The skin panel is always forced closed on open, so it shows only after WanToChangePet
        // runs.
        petMessageFrame_A.transform.GetChild(4).gameObject.SetActive(false);

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);

    }

    /// <summary>
    /// Hides the pet window and clears isPet; no data is saved here.
    /// </summary>
    public void BeClosed_Pet()
    {
        transform.GetChild(4).gameObject.SetActive(false);
        isPet = false;
    }

    #endregion

    #region 技巧UI

    /// <summary>
    /// Each press first walks a fixed list of quest steps. The first mission from 60000 to 60008
    /// that is held and has term 0 unfinished gets that term counted, shows its own dialogue ID,
    /// and blocks opening. Because the branches are else-if, one call advances at most one step.
    /// Example: if 60000 and 60001 are both pending, the first press handles 60000 and the next
    /// press handles 60001.
    /// </summary>
    public void BeOpened_Skill()
    {
        bool canOpen = true;
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60000) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60000, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60000, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70000);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60001) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60001, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60001, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70001);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60002) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60002, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60002, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70002);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60003) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60003, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60003, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70005);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60004) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60004, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60004, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70006);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60005) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60005, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70008);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60006) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60006, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60006, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70009);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60007) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60007, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60007, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70011);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60008) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60008, 0))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60008, 0, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70014);
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60010) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 1))
        {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60010, 1, 1);
            canOpen = false;
            ManagerBase<TalkSystem>.Instance.InputString(70025);
        }

        // This gate applies even when no branch above fired: the window stays closed until terms 0
        // and 1 of 60010 are both complete, whether or not mission 60010 is currently held.
        if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 0) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 1))
        {
            canOpen = false;
        }
        if (canOpen)
        {
            // The skill window is child 1; isSkill and RefreshSkill are set up only on a
            // successful open.
            transform.GetChild(1).gameObject.SetActive(true);
            isSkill = true;
            RefreshSkill();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9003);
        }

    }
    /// <summary>
    /// Hides the skill window and clears isSkill.
    /// </summary>
    public void BeClosed_Skill()
    {
        transform.GetChild(1).gameObject.SetActive(false);
        isSkill = false;
    }

    /// <summary>
    /// Raises the stat selected by ps (0 to 6) by one level, up to 10. A GP balance of at least
    /// 125000 is required even when nothing is charged, and the charge applies only once term 2 of
    /// 60010 is already complete. When the first upgrade is made before that term is done, it costs
    /// nothing and then marks the term.
    /// </summary>
    void UpgradeSkill(int ps)
    {
        // The click sound plays before any check, so a failed attempt plays 9000 followed by 9002.
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        if (ManagerBase<DataHub>.Instance.CheckMyGP() >= 125000)
        {
            switch (ps)
            {
                case 0:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Phy < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Phy += 1;
                        // Each maximum is 1000 plus FloatToInt_ByUp of 1000 × level × 0.1; for
                        // example, level 3 gives 1000 plus the converted value of about 300.
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Phy * 0.1f));
                    }
                    break;
                case 1:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Pow < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Pow += 1;
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxStamina = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Pow * 0.1f));
                    }
                    break;
                case 2:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Wil < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Wil += 1;
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Wil * 0.1f));
                    }
                    break;
                case 3:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Met < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Met += 1;
                        // Stat 3 drives both maxHunger and maxThirst with the same formula.
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Met * 0.1f));
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Met * 0.1f));
                    }
                    break;
                case 4:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Imm < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Imm += 1;
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection = 1000 + ToolManager.FloatToInt_ByUp(1000 * (ManagerBase<CurrentDataHub>.Instance.states_Imm * 0.1f));

                    }
                    break;
                case 5:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Agi < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        // Stats 5 and 6 only raise their counters; no nowCharaData maximum is
                        // changed here.
                        ManagerBase<CurrentDataHub>.Instance.states_Agi += 1;
                    }
                    break;
                case 6:
                    if (ManagerBase<CurrentDataHub>.Instance.states_Dex < 10)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 2))
                        {
                            ManagerBase<DataHub>.Instance.ChangeMyGP(-125000);
                        }
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                        ManagerBase<CurrentDataHub>.Instance.states_Dex += 1;
                    }
                    break;

            }
            // This runs after the switch even when the chosen stat was already at 10 and nothing
            // changed, so the first valid press with enough GP always completes term 2 and shows
            // dialogue 70028.
            if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010 , 2))
            {
                ManagerBase<TalkSystem>.Instance.InputString(70028);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60010, 2, 1);
            }
            ManagerBase<DataHub>.Instance.SaveBaseData();
        }
        else
        {
            // When GP is too low, system message 3 is shown and no stat or save changes happen.
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(3));
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }

        // The skill view is refreshed on every path, including the failure path.
        RefreshSkill();
    }
    #endregion
}
