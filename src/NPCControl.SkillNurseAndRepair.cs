/*
 * Builds the NPC's attribute and talent panel, the nurse window and the repair window, and works
 * out what healing and repairs cost. RefreshSkill rebuilds the skill panel from CurrentDataHub's
 * attribute levels and the GP from DataHub. It can also advance quest 60010 once every attribute
 * is maxed. BeOpened_Nurse stores its total in curePrice, which Cure later charges, so the price
 * paid is the one shown when the window was last opened. Cure always ends by closing the window
 * through NoCure. BeOpened_Repair likewise stores its total in repairPrice, and the open and close
 * methods keep isNurse and isRepair in step with the windows' active state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class NPCControl : ManagerBase<NPCControl>
{
    #region 方法

    //刷新技能
    private void RefreshSkill()
    {
        //刷新文本
        skillTitle_TXT.text = TextManager.Instance.GetTextBySystem(29);
        // The description shows the player's GP in short form against a fixed "/125k" text, which
        // matches the 125000 GP threshold that enables the upgrade buttons further down.
        skillDes_TXT.text = ToolManager.StringSplicing(TextManager.Instance.GetTextBySystem(30),
            ToolManager.numberToShort(DataHub.Instance.CheckMyGP()), "/125k");

        //属性
        skillContent.transform.GetChild(0).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(31);
        // Rows 0 to 6 of skillContent stand for Phy, Pow, Wil, Met, Imm, Agi and Dex in that
        // order. Within a row, child 0 is the name label, child 1 the slider, child 2 the upgrade
        // button and child 3 the description text. Every block in this method depends on that
        // order.
        skillContent.transform.GetChild(1).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(32);
        skillContent.transform.GetChild(2).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(33);
        skillContent.transform.GetChild(3).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(34);
        skillContent.transform.GetChild(4).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(35);
        skillContent.transform.GetChild(5).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(36);
        skillContent.transform.GetChild(6).GetChild(0).GetComponent<Text>().text =
            TextManager.Instance.GetTextBySystem(37);

        //具体描述
        skillContent.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(38),
            (CurrentDataHub.Instance.states_Phy * 10).ToString());
        // Most descriptions show the level times 10, so a states_Pow of 4 is shown as 40 after
        // system text 39.
        skillContent.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(39),
            (CurrentDataHub.Instance.states_Pow * 10).ToString());
        skillContent.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(40),
            (CurrentDataHub.Instance.states_Wil * 10).ToString());
        // The Met row shows the same scaled value twice, under two system texts separated by three
        // spaces, so states_Met 3 yields "…30   …30".
        skillContent.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(41),
            (CurrentDataHub.Instance.states_Met * 10).ToString(), "   ",
            TextManager.Instance.GetTextBySystem(42), (CurrentDataHub.Instance.states_Met * 10).ToString());
        skillContent.transform.GetChild(4).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(43),
            (CurrentDataHub.Instance.states_Imm * 10).ToString());
        // Agi is scaled by 5 and Dex by 10, and both get a percent sign, so states_Agi 4 reads
        // "20%" and states_Dex 4 reads "40%".
        skillContent.transform.GetChild(5).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(44),
            (CurrentDataHub.Instance.states_Agi * 5).ToString(), "%");
        skillContent.transform.GetChild(6).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(
            TextManager.Instance.GetTextBySystem(45),
            (CurrentDataHub.Instance.states_Dex * 10).ToString(), "%");

        //进度
        skillContent.transform.GetChild(0).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Phy * 0.1f;
        // Each slider gets the level times 0.1, so level 10 gives 1.0 and level 5 gives 0.5.
        skillContent.transform.GetChild(1).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Pow * 0.1f;
        skillContent.transform.GetChild(2).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Wil * 0.1f;
        skillContent.transform.GetChild(3).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Met * 0.1f;
        skillContent.transform.GetChild(4).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Imm * 0.1f;
        skillContent.transform.GetChild(5).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Agi * 0.1f;
        skillContent.transform.GetChild(6).GetChild(1).GetComponent<Slider>().value =
            CurrentDataHub.Instance.states_Dex * 0.1f;

        //按钮限制
        if (DataHub.Instance.CheckMyGP() >= 125000)
        {
            // Only reached with at least 125000 GP. Each row's upgrade button then stays usable
            // only while that attribute is below 10, so a level of 10 or more disables it even
            // when GP is enough.
            if (CurrentDataHub.Instance.states_Phy < 10)
            {
                skillContent.transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Pow < 10)
            {
                skillContent.transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Wil < 10)
            {
                skillContent.transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Met < 10)
            {
                skillContent.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Imm < 10)
            {
                skillContent.transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Agi < 10)
            {
                skillContent.transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = false;
            }

            if (CurrentDataHub.Instance.states_Dex < 10)
            {
                skillContent.transform.GetChild(6).GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                skillContent.transform.GetChild(6).GetChild(2).GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            // With less than 125000 GP, all seven upgrade buttons are disabled whatever the levels
            // are.
            skillContent.transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = false;
            skillContent.transform.GetChild(6).GetChild(2).GetComponent<Button>().interactable = false;
        }

        if (CurrentDataHub.Instance.myMission.Contains(60010) &&
            CurrentDataHub.Instance.CheckTerms(60010, 0) && CurrentDataHub.Instance.CheckTerms(60010, 1) &&
            CurrentDataHub.Instance.states_Phy >= 10 && CurrentDataHub.Instance.states_Pow >= 10 &&
            CurrentDataHub.Instance.states_Wil >= 10 && CurrentDataHub.Instance.states_Met >= 10 &&
            CurrentDataHub.Instance.states_Imm >= 10 && CurrentDataHub.Instance.states_Agi >= 10 &&
            CurrentDataHub.Instance.states_Dex >= 10 && !CurrentDataHub.Instance.CheckTerms(60010, 2))
        {
            // Starts talk 70028 before term 2 is marked, while the quest condition above still
            // holds.
            TalkSystem.Instance.InputString(70028);
            CurrentDataHub.Instance.QuestTermsOver(60010, 2, 1);
        }

        //刷新天赋文本
        talentTitle_TXT.text = TextManager.Instance.GetTextBySystem(276);

        // Talent row i stands for skill ID 80100 + i, so the third row (i = 2) reads skill 80102.
        // The loop count comes from the number of child rows, not from skillDic.
        for (int i = 0; i < talentContent.transform.childCount; i++)
        {
            // If skillDic is null or has no entry for this ID, the row's text and colour are left
            // as they were.
            if (CurrentDataHub.Instance.skillDic != null && CurrentDataHub.Instance.skillDic.ContainsKey(80100 + i))
            {
                if (CurrentDataHub.Instance.skillDic[80100 + i] < DataHub.Instance.GetSkillMaxLevel(80100 + i))
                {
                    // Between level 1 and one below the maximum, the row shows "[name LV.n] " and
                    // the level's content in white. A level of 0 or less is hidden as grey "???".
                    if (CurrentDataHub.Instance.skillDic[80100 + i] > 0)
                    {
                        talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().text =
                            ToolManager.StringSplicing("[", TextManager.Instance.GetTextBySystem(80100 + i), " LV.",
                                CurrentDataHub.Instance.skillDic[80100 + i].ToString(), "] ",
                                DataHub.Instance.GetSkillContent(80100 + i,
                                    CurrentDataHub.Instance.skillDic[80100 + i]));
                        talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().color = Color.white;
                    }
                    else
                    {
                        talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = "???";
                        talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().color = Color.gray;
                    }
                }
                else
                {
                    // A level at or above the value from GetSkillMaxLevel shows "LV.MAX" in
                    // yellow, with the content for the stored level.
                    talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().text =
                        ToolManager.StringSplicing("[",
                            TextManager.Instance.GetTextBySystem(80100 + i),
                            " LV.MAX] ",
                            DataHub.Instance.GetSkillContent(80100 + i,
                                CurrentDataHub.Instance.skillDic[80100 + i]));
                    talentContent.transform.GetChild(i).GetChild(0).GetComponent<Text>().color = Color.yellow;
                }
            }
        }
    }

    //开启医生界面
    public void BeOpened_Nurse()
    {
        // Opening the window sets isNurse and recomputes the price each time, so the total
        // reflects the character's current state.
        nurseWindow.gameObject.SetActive(true);
        isNurse = true;

        // Reset first so that opening the window again does not add onto the previous total.
        curePrice = 0;
        #region 计算花费

        //最大生命值
        int discrepancy = CurrentDataHub.Instance.nowCharaData.maxHP - CurrentDataHub.Instance.nowCharaData.currentMaxHp;
        // Lost maximum HP costs 6 per point. With maxHP 1000 and currentMaxHp 800, this adds 1200.
        if (discrepancy > 0)
        {
            curePrice += discrepancy * 6;
        }

        // The second term measures from maxHP, not from currentMaxHp, so lost maximum HP is
        // counted again here. With maxHP 1000, currentMaxHp 800 and currentHP 500, it adds 3000,
        // making 4200 in all.
        int deathDiscrepancy =
            CurrentDataHub.Instance.nowCharaData.maxHP - CurrentDataHub.Instance.nowCharaData.currentHP;
        if (deathDiscrepancy > 0)
        {
            curePrice += deathDiscrepancy * 6;
        }

        //饱腹值
        int hunger = CurrentDataHub.Instance.nowCharaData.currentHunger;
        // Hunger, thirst and fatigue cost 5 per point, infection 6 and radiation 10. Zero or
        // negative values add nothing, so 20 hunger and 10 radiation add 100 + 100.
        if (hunger > 0)
        {
            curePrice += hunger * 5;
        }

        //口渴值
        int thirst = CurrentDataHub.Instance.nowCharaData.currentThirst;
        if (thirst > 0)
        {
            curePrice += thirst * 5;
        }

        //疲劳值
        int fat = CurrentDataHub.Instance.nowCharaData.currentFatigue;
        if (fat > 0)
        {
            curePrice += fat * 5;
        }

        //感染值
        int infection = CurrentDataHub.Instance.nowCharaData.currentInfection;
        if (infection > 0)
        {
            curePrice += infection * 6;
        }

        //辐射值
        int rad = CurrentDataHub.Instance.nowCharaData.currentRadiation;
        if (rad > 0)
        {
            curePrice += rad * 10;
        }

        //负面状态 眩晕
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDizzy() > 0)
        {
            // Each active negative state adds a flat fee however strong it is. Every one of the 24
            // checks charges 5000 except fainting, so all states at once add 118000.
            curePrice += 5000;
        }

        //负面状态 燃烧
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsBurning() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 中毒
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsPoisoning() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 昏厥
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsSoppy() > 0)
        {
            // Fainting is the single cheaper state, at 3000.
            curePrice += 3000;
        }

        //负面状态 流血
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsBleeding() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 腹泻
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDiarrhea() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 过热
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsHyperthermal() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 失温
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsFreezing() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 呕吐
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsEmesis() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 乏力
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDebility() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 臂骨骨折
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsArmBoneFracture() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 腿骨骨折
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsLegBoneFracture() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 肋骨骨折
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsRibFracture() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 心脏损伤
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsCardiacInjure() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 肺部损伤
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsLungInjure() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 胃部损伤
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsGastricInjure() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 肝脏和肾脏损伤
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsLiverKidneyInjure() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 眼部损伤
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsOcularInjure() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 醉酒
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDrunkenness() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 惊恐
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsPanic() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 麻痹
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsPalsy() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 迟钝
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsClumsy() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 失水
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDesiccative() > 0)
        {
            curePrice += 5000;
        }

        //负面状态 消化系统紊乱
        if (CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().CheckIsDigestive() > 0)
        {
            curePrice += 5000;
        }

        #endregion

        //刷新文本
        nurseWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(-10);
        // The title uses system text -10. The total is formatted by StringSplicingCoin and placed
        // after system text 192.
        nurseWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text =
            ToolManager.StringSplicing(TextManager.Instance.GetTextBySystem(192),
                ToolManager.StringSplicingCoin(curePrice.ToString()));
    }

    //关闭医生界面
    public void BeClosed_Nurse()
    {
        // Closing only hides the window and clears isNurse. curePrice keeps its last value until
        // the window is opened again.
        nurseWindow.gameObject.SetActive(false);
        isNurse = false;
    }

    //治疗
    void Cure()
    {
        //金币充足
        if (DataHub.Instance.CheckMyGP() >= curePrice)
        {
            //扣除金币
            DataHub.Instance.ChangeMyGP(-curePrice);

            //音效
            AudioManager.Instance.PlayUIAudio(9017);


            //根据最高生命值初始化生命值
            CurrentDataHub.Instance.nowCharaData.currentMaxHp = CurrentDataHub.Instance.nowCharaData.maxHP;

            //回复生命
            CurrentDataHub.Instance.nowCharaData.currentHP = CurrentDataHub.Instance.nowCharaData.currentMaxHp;

            //回复耐力
            CurrentDataHub.Instance.nowCharaData.currentStamina = CurrentDataHub.Instance.nowCharaData.maxStamina;

            //回复饱食度
            CurrentDataHub.Instance.nowCharaData.currentHunger = 0;

            //回复水分
            CurrentDataHub.Instance.nowCharaData.currentThirst = 0;

            //回复疲劳
            CurrentDataHub.Instance.nowCharaData.currentFatigue = 0;

            //清除感染
            CurrentDataHub.Instance.nowCharaData.currentInfection = 0;

            //清除辐射值
            CurrentDataHub.Instance.nowCharaData.currentRadiation = 0;

            //回复体温
            CurrentDataHub.Instance.nowCharaData.currentTemperature = 2500;

            //清除负面状态
            CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().ClearStates();

            //清除所有药物
            CurrentDataHub.Instance.ClearMedic();

            //完成条件
            CurrentDataHub.Instance.QuestTermsOver(60009, 1, 1);

            //重新保存
            DataHub.Instance.SaveBaseData();

            // After deducting curePrice, the character is restored as follows. currentMaxHp is
            // reset to maxHP before currentHP copies it, so HP ends at the full maxHP. Stamina
            // goes to maximum, hunger, thirst, fatigue, infection and radiation go to 0, and
            // temperature goes to 2500. States and medicine are cleared, quest 60009 term 1 is
            // marked, and the data is saved before the window closes.
            NoCure();
        }
        else
        {
            // If GP is below curePrice, nothing is changed. A message and sound 9002 are played
            // and the window still closes, so the player must reopen it to try again. A price of 0
            // always passes the check above.
            SystemMessageShow.Instance.ShowMessage(TextManager.Instance.GetTextByTalk(3));
            //音效
            AudioManager.Instance.PlayUIAudio(9002);
            NoCure();
        }
    }

    //不治疗
    void NoCure()
    {
        // Shared by both outcomes of Cure. It only closes the window and charges nothing.
        BeClosed_Nurse();
    }

    //开启修理界面
    public void BeOpened_Repair()
    {
        // The bag window is closed when repair opens, then isRepair is set and the previous total
        // is discarded.
        repairWindow.gameObject.SetActive(true);
        MyBagControl.Instance.BeClosed();

        isRepair = true;
        repairPrice = 0;

        // Equipment slots 0 to 8 are priced one by one in the same way. A slot whose modelID is 1
        // or less is skipped and adds nothing.
        if (CurrentDataHub.Instance.equipmentBag[0].modelID > 1)
        {
            // The wear is 100 minus TwoCountToPercent of current against maximum durability, with
            // the maximum read from itemDataDic by the slot's modelID. A result of 75 gives wear
            // 25, which is priced at 25 × 2300 = 57500 before FloatToInt_ByUp turns it into an
            // int.
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[0].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[0].modelID].maxDurability);
            // Wear of 0 or less, such as durability at or above the maximum, adds nothing.
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[1].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[1].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[1].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[2].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[2].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[2].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[3].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[3].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[3].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[4].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[4].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[4].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[5].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[5].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[5].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[6].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[6].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[6].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        if (CurrentDataHub.Instance.equipmentBag[7].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[7].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[7].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        // Slot 8 is the last slot priced. Any higher index in equipmentBag is not part of the
        // total.
        if (CurrentDataHub.Instance.equipmentBag[8].modelID > 1)
        {
            float damage =
                100 - ToolManager.Instance.TwoCountToPercent(
                    CurrentDataHub.Instance.equipmentBag[8].nowDurability,
                    DataHub.Instance.itemDataDic[CurrentDataHub.Instance.equipmentBag[8].modelID].maxDurability);
            if (damage > 0)
            {
                repairPrice += ToolManager.FloatToInt_ByUp(damage * 2300);
            }
        }

        #region 任务相关

        //任务 修理
        if (CurrentDataHub.Instance.myMission.Contains(61011) &&
            CurrentDataHub.Instance.CheckTerms(61011, 0) == false)
        {
            // While quest 61011 is held and its term 0 is not done, the repair is free. This
            // overrides the whole total computed above.
            repairPrice = 0;
        }

        #endregion

        //刷新文本
        repairWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(-15);
        // The title uses system text -15. The total is formatted by StringSplicingCoin after
        // system text 279.
        repairWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text =
            ToolManager.StringSplicing(TextManager.Instance.GetTextBySystem(279),
                ToolManager.StringSplicingCoin(repairPrice.ToString()));
    }

    //关闭修理界面
    public void BeClosed_Repair()
    {
        repairWindow.gameObject.SetActive(false);

        // Only the flag is cleared. repairPrice is kept until BeOpened_Repair recomputes it.
        isRepair = false;
    }


    #endregion
}
