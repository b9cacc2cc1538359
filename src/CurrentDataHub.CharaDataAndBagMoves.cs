/*
 * Recomputes the player's derived stats from what is held in equipmentBag, and moves or merges
 * stacks between slot dictionaries. RefreshCharaData first updates mission term counters and one
 * record from the worn armor. With tp 1 it rebuilds the weapon totals from the currently chosen
 * slot and its parts. With tp 2 it rebuilds caps, defense, crit resistance, movement, immunities
 * and concealment from slots 0–5 and their parts. GetNowChoiceData and GetEquipmentPartsByIndex
 * are the two lookups that both branches use, and TransBagGoods relies on BagGoodsCountChange and
 * DestroyBagGoods when it relocates an item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//这个管理器用于存储即时玩家数据，包括玩家身上装备数据
public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// tp picks which group of totals is rebuilt: 1 rebuilds the weapon totals and 2 rebuilds the
    /// character totals. Any other value only runs the mission and record checks above the switch.
    /// The locals below all start at zero, and only some of them are added to later, so any that no
    /// branch touches contribute zero to the results.
    /// </summary>
    public void RefreshCharaData(int tp)        //这个函数用于主动刷新数据
    {
        int mxhp = 0;
        int mxsta = 0;
        int mxhun = 0;
        int mxthi = 0;
        int mxfat = 0;
        int mxinf = 0;
        int mxrad = 0;
        int def = 0;
        int crit = 0;
        int critres = 0;
        int atkrate = 0;
        int movspd = 0;
        int attack_DEF = 0;
        int attack_RES = 0;
        int attack_movspd = 0;
        int attack_hide = 0;
        int attack_spdreduction = 0;

        // This only fires when five slots each hold one exact model ID. It is evaluated on every
        // refresh, so GetRecord(31, 1) is called again on each refresh while that combination
        // stays worn.
        if (equipmentBag[0].modelID == 5019 && equipmentBag[1].modelID == 5003 && equipmentBag[3].modelID == 5011 && equipmentBag[4].modelID == 5007 && equipmentBag[5].modelID == 5015)
        {
            ManagerBase<DataHub>.Instance.GetRecord(31, 1);
        }

        // The mission checks run before the switch on every call, whatever tp is. Each mission
        // only counts when its ID is in myMission, and each condition that matches passes its own
        // term index to AddTermsCount.
        if (myMission.Contains(60003))
        {
            if (equipmentBag[6].modelID == 1009 || equipmentBag[7].modelID == 1009)
            {
                AddTermsCount(60003, 1);
            }
        }

        // Each term tests one slot against a contiguous model range plus a few listed extra IDs.
        // For example, slot 1 holding 5000 satisfies term 1, and so does 5031. Slot 3 or slot 5
        // holding 9999 satisfies term 3 or term 4.
        if (myMission.Contains(60001))
        {
            if ((equipmentBag[1].modelID >= 5000 && equipmentBag[1].modelID <= 5003) || equipmentBag[1].modelID == 5031)
            {
                AddTermsCount(60001, 1);
            }
            if ((equipmentBag[4].modelID >= 5004 && equipmentBag[4].modelID <= 5007) || equipmentBag[4].modelID == 5020 || equipmentBag[4].modelID == 5021 || equipmentBag[4].modelID == 5022 || equipmentBag[4].modelID == 5023)
            {
                AddTermsCount(60001, 2);
            }
            if ((equipmentBag[3].modelID >= 5008 && equipmentBag[3].modelID <= 5011) || equipmentBag[3].modelID == 9999)
            {
                AddTermsCount(60001, 3);
            }
            if ((equipmentBag[5].modelID >= 5012 && equipmentBag[5].modelID <= 5015) || equipmentBag[5].modelID == 9999)
            {
                AddTermsCount(60001, 4);
            }
        }
        // This uses the same slots and extras as 60001, but every range starts one ID higher. So
        // 5000 in slot 1, 5004 in slot 4, 5008 in slot 3 and 5012 in slot 5 no longer count here.
        if (myMission.Contains(60042))
        {
            if ((equipmentBag[1].modelID >= 5001 && equipmentBag[1].modelID <= 5003) || equipmentBag[1].modelID == 5031)
            {
                AddTermsCount(60042, 1);
            }
            if ((equipmentBag[4].modelID >= 5005 && equipmentBag[4].modelID <= 5007) || equipmentBag[4].modelID == 5020 || equipmentBag[4].modelID == 5021 || equipmentBag[4].modelID == 5022 || equipmentBag[4].modelID == 5023)
            {
                AddTermsCount(60042, 2);
            }
            if ((equipmentBag[3].modelID >= 5009 && equipmentBag[3].modelID <= 5011) || equipmentBag[3].modelID == 9999)
            {
                AddTermsCount(60042, 3);
            }
            if ((equipmentBag[5].modelID >= 5013 && equipmentBag[5].modelID <= 5015) || equipmentBag[5].modelID == 9999)
            {
                AddTermsCount(60042, 4);
            }
        }
        // The ranges narrow by another ID, and the term indices shift to 2–5 instead of 1–4. For
        // example, slot 1 holding 5002 counts toward term 2 of 60050.
        if (myMission.Contains(60050))
        {
            if ((equipmentBag[1].modelID >= 5002 && equipmentBag[1].modelID <= 5003) || equipmentBag[1].modelID == 5031)
            {
                AddTermsCount(60050, 2);
            }
            if ((equipmentBag[4].modelID >= 5006 && equipmentBag[4].modelID <= 5007) || equipmentBag[4].modelID == 5020 || equipmentBag[4].modelID == 5021 || equipmentBag[4].modelID == 5022 || equipmentBag[4].modelID == 5023)
            {
                AddTermsCount(60050, 3);
            }
            if ((equipmentBag[3].modelID >= 5010 && equipmentBag[3].modelID <= 5011) || equipmentBag[3].modelID == 9999)
            {
                AddTermsCount(60050, 4);
            }
            if ((equipmentBag[5].modelID >= 5014 && equipmentBag[5].modelID <= 5015) || equipmentBag[5].modelID == 9999)
            {
                AddTermsCount(60050, 5);
            }
        }

        // Only the top ID of each range, or the listed extras, counts for this mission.
        if (myMission.Contains(60059))
        {
            if (equipmentBag[1].modelID == 5003 || equipmentBag[1].modelID == 5031)
            {
                AddTermsCount(60059, 1);
            }
            if (equipmentBag[4].modelID == 5007 || equipmentBag[4].modelID == 5020 || equipmentBag[4].modelID == 5021 || equipmentBag[4].modelID == 5022 || equipmentBag[4].modelID == 5023)
            {
                AddTermsCount(60059, 2);
            }
            if (equipmentBag[3].modelID == 5011 || equipmentBag[3].modelID == 9999)
            {
                AddTermsCount(60059, 3);
            }
            if (equipmentBag[5].modelID == 5015 || equipmentBag[5].modelID == 9999)
            {
                AddTermsCount(60059, 4);
            }
        }

        switch (tp)
        {
            case 1:
                {
                    // These accumulators stay zero when no item is chosen, so the totals assigned
                    // later fall back to zero.
                    int attackDamage = 0;       //武器基础伤害=伤害+配件伤害
                    int attackShootSpeed = 0;   //武器基础射速=射速+配件射速
                    int attackAccuracy = 0;     //武器基础精度=武器精度+配件精度
                    int attackRecoil = 0;       //武器基础后坐力=武器后坐力+配件后坐力
                    int attackStability = 0;    //武器基础稳定性=武器稳定性+配件稳定性
                    int attackErgoromics = 0;   //武器基础操控性=操控性+配件操稳定性
                    int attackEffectiveRange = 0;   //武器基础有效射程=有效射程+配件有效射程
                    int attackTanDan = 0;

                    // Both fields are reset before the scan because the scan only ever sets them.
                    // Without the reset, taking off a light or a silencer would leave its effect
                    // active.
                    totalWeaponLight = 0;       //重置全角度光源
                    totalMuzzleNoiseReduction = 0;//重置消音

                    // Throughout this file, a modelID or part ID greater than 1 means a real item;
                    // 0 and 1 are treated as an empty slot.
                    if (GetNowChoiceData().modelID > 1)
                    {
                        attackDamage += GetNowChoiceData().GetData().damage;
                        if (GetNowChoiceData().partsA > 1)
                        {
                            // partsA adds a percentage of the base damage, converted through
                            // FloatToInt_ByUp. For example, base damage 40 with a partsA damage
                            // value of 25 gives 40 * 0.25 = 10, so the total becomes 50.
                            attackDamage += ToolManager.FloatToInt_ByUp(attackDamage * (ManagerBase<DataHub>.Instance.itemDataDic[GetNowChoiceData().partsA].damage * 0.01f));
                        }

                        attackShootSpeed += GetNowChoiceData().GetData().shotSpeed;
                        if (GetNowChoiceData().partsA > 1)
                        {
                            // Fire rate gets the same percentage treatment from partsA only; the
                            // other parts do not change fire rate.
                            attackShootSpeed += ToolManager.FloatToInt_ByUp(attackShootSpeed * (ManagerBase<DataHub>.Instance.itemDataDic[GetNowChoiceData().partsA].shotSpeed * 0.01f));
                        }

                        attackAccuracy += GetNowChoiceData().GetData().accuracy;
                        attackRecoil += GetNowChoiceData().GetData().recoil;
                        attackStability += GetNowChoiceData().GetData().stability;
                        attackErgoromics += GetNowChoiceData().GetData().ergoromics;
                        attackEffectiveRange += GetNowChoiceData().GetData().effectiveRange;
                        // This loops over all seven part indices, and index 0 is partsA again, so
                        // partsA also contributes accuracy, recoil, stability and ergonomics.
                        // Those four are flat sums. Effective range is a percentage of the running
                        // total, so bonuses compound: a range of 100 with two +10 parts becomes
                        // 110 and then 121.
                        for (int i = 0; i < 7; i++)
                        {
                            if (GetEquipmentPartsByIndex(GetNowChoiceData(), i) > 1)
                            {
                                attackAccuracy += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(GetNowChoiceData(), i)].accuracy;
                                attackRecoil += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(GetNowChoiceData(), i)].recoil;
                                attackStability += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(GetNowChoiceData(), i)].stability;
                                attackErgoromics += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(GetNowChoiceData(), i)].ergoromics;
                                attackEffectiveRange += ToolManager.FloatToInt_ByUp(attackEffectiveRange * (ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(GetNowChoiceData(), i)].effectiveRange * 0.01f));
                                // This only sets the flag value 500; the value is used later as a
                                // negative percentage when the reload time is derived.
                                if(GetEquipmentPartsByIndex(GetNowChoiceData(), i) == 2126 && GetNowChoiceData().GetData().itemPos == 3)//进弹口消音器用于霰弹枪时
                                {
                                    attackTanDan = 500;
                                }
                                // Membership in silenceList sets a fixed level of 3. A second
                                // silencer part does not raise it further.
                                if (ManagerBase<DataHub>.Instance.silenceList.Contains(GetEquipmentPartsByIndex(GetNowChoiceData(), i)))
                                {
                                    totalMuzzleNoiseReduction = 3;
                                }
                            }
                        }
                    }

                    int attackAccuracy2 = 0;
                    int attackRecoil2 = 0;
                    int attackStability2 = 0;

                    // Only part 2132 on slot 1 adds accuracy, and only part indices 0–3 are
                    // checked. If several of those indices hold 2132, each one adds its accuracy
                    // again.
                    if (equipmentBag[1].modelID > 1)
                    {
                        for (int pos = 0; pos < 4; pos++)
                        {
                            if (GetEquipmentPartsByIndex(equipmentBag[1], pos) == 2132)
                            {
                                attackAccuracy2 += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[1], pos)].accuracy;
                            }
                        }

                    }
                    if (equipmentBag[0].modelID > 1)
                    {
                        // Stability from the item in slot 0 is added to the weapon's stability
                        // without checking that item's durability.
                        attackStability2 += equipmentBag[0].GetData().stability;
                    }
                    // Part 2164 on slot 4 sets the same 500 value as the shotgun case above. The
                    // break stops the scan at the first match, because further matches would not
                    // change the result.
                    if (equipmentBag[4].modelID > 1)
                    {
                        for (int pos = 0; pos < 4; pos++)
                        {
                            if (GetEquipmentPartsByIndex(equipmentBag[4], pos) == 2164)
                            {
                                attackTanDan = 500;
                                break;
                            }
                        }
                    }




                    totalDamage = 0 + attackDamage;
                    totalShotSpeed = 0 + attackShootSpeed;

                    // These totals are zeroed before the type checks, so a chosen item that is not
                    // type 1 or type 4 ends with zero ammo and zero handling stats.
                    totalMaxAmmo = 0;
                    totalAccuracy = 0;
                    totalRecoil = 0;
                    totalStability = 0;
                    totalErgoromics = 0;
                    totalEffectiveRange = 0;

                    if (GetNowChoiceData().modelID > 1)
                    {
                        if (GetNowChoiceData().GetData().itemTyep == 1)
                        {
                            // For type 1, ammo capacity comes from the magazine in partsE, unless
                            // itemPos is 8 or 9; in those cases it comes from the weapon's own
                            // maxAmmo. With no magazine fitted (partsE ≤ 1), the capacity stays 0.
                            if (GetNowChoiceData().GetData().itemPos != 9 && GetNowChoiceData().GetData().itemPos != 8)
                            {
                                if (GetNowChoiceData().partsE > 1)
                                {
                                    totalMaxAmmo = ManagerBase<DataHub>.Instance.itemDataDic[GetNowChoiceData().partsE].maxAmmo;

                                }
                            }
                            else
                            {
                                totalMaxAmmo = GetNowChoiceData().GetData().maxAmmo;
                            }
                        }

                        // For type 4, the stack limit is used as the capacity.
                        if (GetNowChoiceData().GetData().itemTyep == 4)
                        {
                            totalMaxAmmo = GetNowChoiceData().GetData().maxStack;
                        }

                        if (GetNowChoiceData().GetData().itemTyep == 1)
                        {
                            // The accuracy, recoil and stability figures from slot 1 and slot 0
                            // are folded in only when the chosen item is type 1.
                            totalAccuracy += attackAccuracy + attackAccuracy2;
                            totalRecoil += attackRecoil + attackRecoil2;
                            totalStability += attackStability + attackStability2;
                            totalErgoromics += attackErgoromics;
                            totalEffectiveRange += attackEffectiveRange;
                        }



                        // These resets sit inside the modelID > 1 check, so when nothing is chosen
                        // they keep their earlier values. totalDownTripodTime and
                        // totalDownGunMaxAmmo are only written for type 1 items.
                        totalShotGunConstrictive = 0;
                        totalDownTripod = 0;
                        totalDownGunType = 0;
                        totalScopeID = 0;

                        // cms is built up by overrides in which the last matching rule wins.
                        // Models listed by CheckWeaponChangeMagazineIsOK start at 100, or 250 when
                        // itemPos is 7. All other models start at 50, with later rules overriding
                        // it: 35 for the three listed models or for itemPos 3, 10 for 1054 and
                        // 1057, and 150 for 1055 and 1056. For example, 1054 with itemPos 3 ends
                        // at 10.
                        int cms = 0;
                        totalChangeMagazineSpeed = 0;
                        if (GetNowChoiceData().GetData().itemTyep == 1)
                        {
                            totalShotGunConstrictive = GetNowChoiceData().partsA;
                            totalDownTripod = GetNowChoiceData().partsD;
                            totalDownTripodTime = 0;
                            totalDownGunType = GetNowChoiceData().partsD;
                            totalDownGunMaxAmmo = 1;
                            if (totalDownGunType == 2065)
                            {
                                totalDownGunMaxAmmo = 3;
                            }
                            totalScopeID = GetNowChoiceData().partsF;
                            if (ManagerBase<DataHub>.Instance.CheckWeaponChangeMagazineIsOK().Contains(GetNowChoiceData().modelID))
                            {
                                cms = 100;
                                if(GetNowChoiceData().GetData().itemPos == 7)
                                {
                                    cms = 250;
                                }
                            }
                            else
                            {
                                cms = 50;
                                if(GetNowChoiceData().modelID == 1000 || GetNowChoiceData().modelID == 1005 || GetNowChoiceData().modelID == 1079)
                                {
                                    cms = 35;
                                }
                                if(GetNowChoiceData().GetData().itemPos == 3)
                                {
                                    cms = 35;
                                }
                                if (GetNowChoiceData().modelID == 1054 || GetNowChoiceData().modelID == 1057)
                                {
                                    cms = 10;
                                }

                                if(GetNowChoiceData().modelID == 1055 || GetNowChoiceData().modelID == 1056)
                                {
                                    cms = 150;
                                }
                            }
                            // Magazine part 2241 scales whatever cms the rules chose by 0.7. For
                            // example, 50 * 0.7 = 35.
                            if (GetNowChoiceData().partsE == 2241)
                            {
                                cms = ToolManager.FloatToInt_ByUp(cms * 0.7f);
                            }
                            // Models 1054 and 1057 skip the percentage step and keep cms as it is.
                            // All other models pass -attackTanDan, which is 0 unless one of the
                            // part checks above set it to 500.
                            if (GetNowChoiceData().modelID != 1054 && GetNowChoiceData().modelID != 1057)
                            {
                                totalChangeMagazineSpeed = ManagerBase<ToolManager>.Instance.IntIncreasePercent_ByUp(cms, -attackTanDan);
                            }else
                            {
                                totalChangeMagazineSpeed = cms;
                            }
                            
                        }

                        // These checks run in order and only assign values, so 2 wins over 1
                        // whenever both kinds of part are fitted. Model 1111 gets level 2
                        // regardless of its parts.
                        if (GetNowChoiceData().partsB == 2122 || GetNowChoiceData().partsC == 2122 || GetNowChoiceData().partsD == 2122)
                        {
                            totalWeaponLight = 1;
                        }
                        if (GetNowChoiceData().partsB == 2193 || GetNowChoiceData().partsC == 2193 || GetNowChoiceData().partsD == 2193)
                        {
                            totalWeaponLight = 2;
                        }
                        if (GetNowChoiceData().partsB == 2123 || GetNowChoiceData().partsC == 2123 || GetNowChoiceData().partsD == 2123)
                        {
                            totalWeaponLight = 2;
                        }
                        if (GetNowChoiceData().partsB == 2194 || GetNowChoiceData().partsC == 2194 || GetNowChoiceData().partsD == 2194)
                        {
                            totalWeaponLight = 2;
                        }
                        if (GetNowChoiceData().partsB == 2221 || GetNowChoiceData().partsC == 2221 || GetNowChoiceData().partsD == 2221)
                        {
                            totalWeaponLight = 2;
                        }
                        if(GetNowChoiceData().modelID == 1111)
                        {
                            totalWeaponLight = 2;
                        }
                    }
                    else
                    {
                        totalWeaponLight = 0;
                    }
                    break;
                }
            case 2:
                {
                    int hyt = 0;
                    int dst = 0;
                    int catk = 0;

                    // Every immunity, light and flag total is zeroed first, because the scan below
                    // only adds to them or raises them. Without this, each refresh would stack the
                    // values on top of the previous ones.
                    totalHeadLight = 0;

                    totalNightVision = 0;
                    totalImmuneStun = 0;
                    totalImmuneDizzy = 0;

                    totalImmnueBlurredVision = 0;
                    totalImmuneStun = 0;
                    totalImmuneDizzy = 0;
                    totalImmuneBurning = 0;
                    totalImmunePoisoning = 0;
                    totalImmuneSoppy = 0;
                    totalImmuneBleeding = 0;
                    totalImmuneVisceralBleeding = 0;
                    totalImmuneDiarrhea = 0;
                    totalImmuneHyperthermal = 0;
                    totalImmuneFreezing = 0;
                    totalImmuneEmesis = 0;
                    totalImmuneDebility = 0;
                    totalImmuneArmBoneFractrue = 0;
                    totalImmuneLegBoneFractrue = 0;
                    totalImmuneRibFractrue = 0;
                    totalImmuneCardiacInjure = 0;
                    totalImmuneLungInjure = 0;
                    totalImmuneGastricInjure = 0;
                    totalImmuneLiverKidneyInjure = 0;
                    totalImmuneOcularInjure = 0;
                    totalImmuneDrunkenness = 0;
                    totalImmuneSlowing = 0;
                    totalImmuneAching = 0;
                    totalImmunePanic = 0;
                    totalImmunePalsy = 0;
                    totalImmuneClumsy = 0;
                    totalImmuneExcitatory = 0;
                    totalImmunePowerful = 0;
                    totalImmuneAdrenergic = 0;
                    totalImmuneEnergetic = 0;
                    totalImmuneMoisturized = 0;
                    totalImmuneFullStomach = 0;
                    totalImmuneCool = 0;
                    totalImmuneWarm = 0;
                    totalImmuneDesiccative = 0;
                    totalImmuneDigestive = 0;
                    totalImmuneBlinding = 0;
                    totalEscapeSpeed = 0;
                    totalUnlockSpeed = 0;

                    // This scans armor slots 0–5. An item's own base stats only count while its
                    // nowDurability is above zero. Its parts are also ignored once that host
                    // item's durability reaches zero.
                    for (int i = 0; i < 6; i++)
                    {
                        if (equipmentBag[i].modelID > 1)
                        {
                            if (equipmentBag[i].nowDurability > 0)
                            {
                                movspd += ManagerBase<DataHub>.Instance.itemDataDic[equipmentBag[i].modelID].moveSpeed;
                                critres += ManagerBase<DataHub>.Instance.itemDataDic[equipmentBag[i].modelID].critRes;
                                def += ManagerBase<DataHub>.Instance.itemDataDic[equipmentBag[i].modelID].def;
                                // These flat +100 values add to whatever the parts give. Nothing
                                // here caps them, so for example two matching pieces give 200.
                                if(equipmentBag[i].modelID == 5025 || equipmentBag[i].modelID == 5026 || equipmentBag[i].modelID == 5029)
                                {
                                    //毒伤抗性100%
                                    totalImmunePoisoning += 100;
                                }
                                if(equipmentBag[i].modelID == 5028)//黑焰部队甲==火伤抗性100%
                                {
                                    totalImmuneBurning += 100;
                                }
                            }

                            // Only part indices 0–3 (partsA to partsD) are read for armor.
                            for (int ii = 0; ii < 4; ii++)
                            {
                                if (GetEquipmentPartsByIndex(equipmentBag[i], ii) > 1 && equipmentBag[i].nowDurability > 0)
                                {
                                    hyt += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[i], ii)].temperature;
                                    movspd += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[i], ii)].moveSpeed;
                                    critres += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[i], ii)].critRes;
                                    def += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[i], ii)].def;

                                    // maxHP is only taken from part 2999; the other parts' maxHP
                                    // values are ignored.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2999)
                                    {
                                        mxhp += ManagerBase<DataHub>.Instance.itemDataDic[GetEquipmentPartsByIndex(equipmentBag[i], ii)].maxHP;
                                    }
                                    // This assigns 50 rather than adding it, so several of these
                                    // parts still give 50 before the slot 2 bonus is applied.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2173)//潜行迷彩伪装+50%
                                    {
                                        dst = 50;
                                    }
                                    // The four parts in this group add cumulatively. For example,
                                    // 2144 and 2146 together give 25 to catk and 62 to poison
                                    // immunity.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2144)//荆棘手护具
                                    {
                                        catk += 5;
                                        totalImmunePoisoning += 12;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2145)//荆棘手护具
                                    {
                                        catk += 10;
                                        totalImmunePoisoning += 24;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2146)//荆棘手护具
                                    {
                                        catk += 20;
                                        totalImmunePoisoning += 50;
                                        totalImmuneOcularInjure += 20;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2147)//荆棘手护具
                                    {
                                        catk += 45;
                                        totalImmunePoisoning += 100;
                                        totalImmuneOcularInjure += 50;
                                    }

                                    // Headlight and night vision keep the highest level found on
                                    // any part, rather than summing levels. So 2128 followed by
                                    // 2127 still leaves the headlight at 2.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2127)
                                    {
                                        if (totalHeadLight < 1)
                                        {
                                            totalHeadLight = 1;
                                        }
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2128)
                                    {
                                        if (totalHeadLight < 2)
                                        {
                                            totalHeadLight = 2;
                                        }
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2129)
                                    {
                                        if (totalNightVision < 1)
                                        {
                                            totalNightVision = 1;
                                        }
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2130)
                                    {
                                        if (totalNightVision < 2)
                                        {
                                            totalNightVision = 2;
                                        }
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2279)
                                    {
                                        if (totalNightVision < 3)
                                        {
                                            totalNightVision = 3;
                                        }
                                    }
                                    // The resistance additions below are cumulative across all
                                    // parts and slots, with no cap applied here.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2142 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2168)
                                    {
                                        totalImmuneBurning += 15;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2159)
                                    {
                                        totalImmuneBurning += 30;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2174)
                                    {
                                        totalImmuneBurning += 25;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2143 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2169)
                                    {
                                        totalImmuneSoppy += 15;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2160)
                                    {
                                        totalImmuneSoppy += 30;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2175)
                                    {
                                        totalImmuneSoppy += 25;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2176)
                                    {
                                        totalImmuneSoppy += 35;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2149)
                                    {
                                        totalImmunePoisoning += 20;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2148 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2166)
                                    {
                                        totalImmuneBleeding += 15;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2165)
                                    {
                                        totalImmuneBleeding += 10;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2177)
                                    {
                                        totalImmuneBleeding += 20;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2162)
                                    {
                                        totalImmuneRibFractrue += 40;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2163)
                                    {
                                        totalImmuneRibFractrue += 50;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2171 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2181)
                                    {
                                        totalImmuneRibFractrue += 30;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2172 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2182)
                                    {
                                        totalImmuneRibFractrue += 35;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2133 || GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2134)
                                    {
                                        totalImmuneBlinding += 100;
                                    }
                                    // These two fields are flags, set to 1 by a single matching
                                    // part.
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2186)
                                    {
                                        totalEscapeSpeed = 1;
                                    }
                                    if (GetEquipmentPartsByIndex(equipmentBag[i], ii) == 2185)
                                    {
                                        totalUnlockSpeed = 1;
                                    }
                                }
                            }
                        }
                    }
                    // This bonus adds to dst, so wearing it together with part 2173 gives a
                    // concealment total of 100.
                    if (equipmentBag[2].modelID == 5024 && equipmentBag[2].nowDurability > 0) //蛙衣喵
                    {
                        dst += 50;
                    }

                    // Each cap is 1000 plus a tenth of 1000 per attribute point, plus any
                    // equipment bonus. For example, states_Phy 5 gives 1000 * 0.5 = 500, so maxHP
                    // is 1500 + mxhp. Hunger and thirst are both derived from states_Met.
                    nowCharaData.maxHP = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Phy * 0.1f)) + mxhp;
                    nowCharaData.maxStamina = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Pow * 0.1f)) + mxsta;
                    nowCharaData.maxHunger = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Met * 0.1f)) + mxhun;
                    nowCharaData.maxThirst = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Met * 0.1f)) + mxthi;
                    nowCharaData.maxFatigue = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Wil * 0.1f)) + mxfat;
                    nowCharaData.maxInfection = 1000 + ToolManager.FloatToInt_ByUp(1000 * (states_Imm * 0.1f)) + mxinf;
                    nowCharaData.maxRadiation = 1000 + mxrad;

                    // The summed defense is multiplied by ten. For example, def 12 gives 120.
                    nowCharaData.def = (attack_DEF + def) * 10;
                    // If the current shield is above the new defense, it is dropped to 0. It is
                    // refilled to the full defense only outside combat. So during combat, removing
                    // armor can empty the shield, but adding armor will not raise it.
                    if(nowChara != null)
                    {
                        if(nowChara.GetComponent<CharaState>().GetDamageShied() > nowCharaData.def)
                        {
                            nowChara.GetComponent<CharaState>().ChangeDamageShied(0);
                        }
                        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            nowChara.GetComponent<CharaState>().ChangeDamageShied(nowCharaData.def);
                        }
                    }
                    
                    nowCharaData.crit = crit;
                    nowCharaData.critRes = attack_RES + critres;

                    // Key 5 of hardCoreDic shifts crit resistance by +6, +3, -3 or -6. The value 3
                    // and any unlisted value leave it unchanged.
                    switch (hardCoreDic[5])
                    {
                        case 1:
                            nowCharaData.critRes += 6;
                            break;
                        case 2:
                            nowCharaData.critRes += 3;
                            break;
                        case 4:
                            nowCharaData.critRes -= 3;
                            break;
                        case 5:
                            nowCharaData.critRes -= 6;
                            break;
                        default:
                            break;
                    }

                    nowCharaData.atkRate = atkrate;
                    // Movement speed starts from a base of 100, and the equipment movement values
                    // are added to it.
                    nowCharaData.movSpd = 100 + attack_movspd + movspd;

                    totalTemperatureOffset = hyt;

                    totalHide = attack_hide + dst;
                    totalStaminaCost = attack_spdreduction + catk;

                    // The look radius shrinks as concealment grows: 6 minus 6 times the hide
                    // percentage, with a floor of 2. For example, hide 50 gives 3, and hide 100
                    // would give 0, which is clamped to 2.
                    float lookLength = 6 - 6 * (totalHide * 0.01f);
                    if (lookLength < 2)
                    {
                        lookLength = 2;
                    }
                    ManagerBase<LookArea>.Instance.ChangeAreaSize(lookLength);
                    break;
                }

        }
    }

    /// <summary>
    /// nowChoice values 1–9 map to equipment slots 6–14, which is nowChoice + 5. Any other value,
    /// including 0, returns DataHub's nullItemData, so the callers' modelID checks decide whether
    /// anything is treated as chosen.
    /// </summary>
    public CurrentItemData GetNowChoiceData()
    {
        if (nowChoice == 1)
        {
            return GetEquipmentData(6);
        }
        else if (nowChoice == 2)
        {
            return GetEquipmentData(7);
        }
        else if (nowChoice == 3)
        {
            return GetEquipmentData(8);
        }
        else if (nowChoice == 4)
        {
            return GetEquipmentData(9);
        }
        else if (nowChoice == 5)
        {
            return GetEquipmentData(10);
        }
        else if (nowChoice == 6)
        {
            return GetEquipmentData(11);
        }
        else if (nowChoice == 7)
        {
            return GetEquipmentData(12);
        }
        else if (nowChoice == 8)
        {
            return GetEquipmentData(13);
        }
        else if (nowChoice == 9)
        {
            return GetEquipmentData(14);
        }
        else
        {
            return ManagerBase<DataHub>.Instance.nullItemData;
        }
    }

    /// <summary>
    /// This indexes equipmentBag directly with no key check, so pos must be a slot that the bag
    /// holds.
    /// </summary>
    public CurrentItemData GetEquipmentData(int pos)
    {
        return equipmentBag[pos];
    }

    /// <summary>
    /// Part indices 0–6 map to partsA–partsG. Any other index returns 0, which the callers' "&gt;
    /// 1" checks treat as an empty part.
    /// </summary>
    public int GetEquipmentPartsByIndex(CurrentItemData dt, int ps)
    {
        switch (ps)
        {
            case 0:
                return dt.partsA;
            case 1:
                return dt.partsB;
            case 2:
                return dt.partsC;
            case 3:
                return dt.partsD;
            case 4:
                return dt.partsE;
            case 5:
                return dt.partsF;
            case 6:
                return dt.partsG;
            default:
                return 0;
        }
    }

    /// <summary>
    /// changeCount is signed. The stack is clamped to maxStack, and any excess is discarded rather
    /// than returned. When the result is 0 or below, the entry is destroyed. For example, stack 18
    /// with max 20 plus 5 becomes 20, and stack 3 minus 5 becomes -2, so it is destroyed.
    /// </summary>
    public void BagGoodsCountChange(Dictionary<int, CurrentItemData> sourceDic, int sourcePos, int changeCount)
    {
        sourceDic[sourcePos].nowStack += changeCount;
        if (sourceDic[sourcePos].nowStack > sourceDic[sourcePos].GetData().maxStack)
        {
            sourceDic[sourcePos].nowStack = sourceDic[sourcePos].GetData().maxStack;
        }
        if (sourceDic[sourcePos].nowStack <= 0)
        {
            DestroyBagGoods(sourceDic, sourcePos);
        }
    }

    /// <summary>
    /// This returns the count left over from a merge that did not fully fit. It returns 0 for a
    /// plain move, for a merge that fit, and for the failed-key case.
    /// </summary>
    public int TransBagGoods(Dictionary<int, CurrentItemData> sourceDic, int sourcePos, Dictionary<int, CurrentItemData> targetDic, int targetPos, CurrentItemData sourceDT, bool isOverlay = false, bool isRT = false)
    {
        int restOverlay = 0;
        // The merge path does not check that either key exists before indexing both dictionaries.
        if (isOverlay)
        {
            int overlayCount = sourceDT.nowStack;
            // If the whole source stack fits, it is added to the target and the source entry is
            // destroyed. Otherwise the target is filled to maxStack and the source entry is left
            // unchanged; the caller gets the rest. For example, target 15 of 20 with a source of 8
            // gives 3 back.
            if (targetDic[targetPos].nowStack + overlayCount <= targetDic[targetPos].GetData().maxStack)
            {
                BagGoodsCountChange(targetDic, targetPos, overlayCount);
                DestroyBagGoods(sourceDic, sourcePos);
            }
            else
            {
                restOverlay = overlayCount - (targetDic[targetPos].GetData().maxStack - targetDic[targetPos].nowStack);
                targetDic[targetPos].nowStack = targetDic[targetPos].GetData().maxStack;
            }
        }
        else
        {
            // A move needs both keys to already exist. The source slot is destroyed before the
            // assignment, and sourceDT is the reference that is then placed in the target slot.
            if (targetDic.ContainsKey(targetPos) && sourceDic.ContainsKey(sourcePos))
            {
                DestroyBagGoods(sourceDic, sourcePos);
                targetDic[targetPos] = sourceDT;
                targetDic[targetPos].isRotate = isRT;
                // Items placed in the equipment bag always lose rotation, whatever isRT was.
                if (targetDic == equipmentBag)
                {
                    targetDic[targetPos].isRotate = false;
                }
                // The item's footprint at its new position is converted to grid indices, and those
                // cells are marked as occupied by targetPos.
                AutoOccupyBagGrid(BagVectorTransToIndex(GetGoodsOccupy(targetDic, targetPos)), targetPos, targetDic);
            }
            else
            {
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: bagKeyOutOfRange by TransBagGoods()");
            }
        }

        return restOverlay;
    }
}
