/*
 * Applies the effects of consuming one item to the current character, chosen by item ID. Every
 * call first passes the item's maxHunger, maxThirst and maxFatigue values, each multiplied by ten,
 * to the character's CharaState. A switch on the ID then adds the item's own effects. These
 * include repairing the most worn equipped piece, calling GetRes, GetMedic and WantToGetSideEffect
 * with values from DataHub's item table, adding or clearing CharaState statuses, raising the HP
 * ceiling, or starting a TerrainManager escape event. Several cases draw from ToolManager.Lottery,
 * so the same item can give different results on different uses. The method reads and writes
 * CurrentDataHub's shared nowChara, nowCharaData, equipmentBag and myMission state.
 */
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// itemID must be a key of DataHub's itemDataDic, because every path indexes it at least three
    /// times. An ID with no case below gets only the three stat changes, since the switch has no
    /// default. Every case ends in a return, so exactly one case body runs after the shared stat
    /// changes.
    /// </summary>
    public void UseItem(int itemID)
    {
        // Runs before the switch for every item, including the repair items and the escape item.
        // The table value is multiplied by ten before it is passed: an item whose maxHunger is 4
        // sends 40 to HungerChange with the flag true, and a value of 0 sends 0.
        nowChara.GetComponent<CharaState>().HungerChange(true, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxHunger * 10);
        nowChara.GetComponent<CharaState>().ThirstChange(true, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxThirst * 10);
        // Fatigue is scaled the same way. Cases 3021 and 3036 call FatigueChange again later with
        // the flag false and a fixed amount, so those items produce two fatigue changes in this
        // order.
        nowChara.GetComponent<CharaState>().FatigueChange(true, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxFatigue * 10);

        // For the repair items, wornSlot holds the slot of the most worn piece, and -1 means nothing
        // qualifies. wornPercent holds that piece's durability percentage.
        int wornSlot;
        float wornPercent;
        // The switch is on the raw item ID. Related IDs share one body through stacked case
        // labels, and because C# case labels are distinct constants, the order of cases in the
        // source does not change which body runs.
        switch (itemID)
        {
            // These three IDs share one scan over all nine equipment slots, 0 through 8. They
            // differ only in how much durability they restore: 3069 adds 0.05, 3066 adds 0.3 and
            // 3164 adds 0.6 of the chosen piece's maxDurability.
            case 3066:
            case 3069:
            case 3164:
                wornSlot = -1;
                wornPercent = 100f;
                // A slot counts only when its modelID is above 1 and its durability percentage
                // from TwoCountToPercent is strictly below the lowest seen so far. Because the
                // comparison is strict, a tie keeps the earlier slot: if slots 2 and 5 both sit at
                // 40 percent, slot 2 is chosen.
                if (equipmentBag[0].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[0].nowDurability, equipmentBag[0].GetData().maxDurability) < wornPercent)
                {
                    // The percentage is computed again here and stored as the new minimum that
                    // every later slot must beat.
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[0].nowDurability, equipmentBag[0].GetData().maxDurability);
                    wornSlot = 0;
                }

                if (equipmentBag[1].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[1].nowDurability, equipmentBag[1].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[1].nowDurability, equipmentBag[1].GetData().maxDurability);
                    wornSlot = 1;
                }

                if (equipmentBag[2].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[2].nowDurability, equipmentBag[2].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[2].nowDurability, equipmentBag[2].GetData().maxDurability);
                    wornSlot = 2;
                }

                if (equipmentBag[3].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[3].nowDurability, equipmentBag[3].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[3].nowDurability, equipmentBag[3].GetData().maxDurability);
                    wornSlot = 3;
                }

                if (equipmentBag[4].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[4].nowDurability, equipmentBag[4].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[4].nowDurability, equipmentBag[4].GetData().maxDurability);
                    wornSlot = 4;
                }

                if (equipmentBag[5].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[5].nowDurability, equipmentBag[5].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[5].nowDurability, equipmentBag[5].GetData().maxDurability);
                    wornSlot = 5;
                }

                if (equipmentBag[6].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[6].nowDurability, equipmentBag[6].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[6].nowDurability, equipmentBag[6].GetData().maxDurability);
                    wornSlot = 6;
                }

                if (equipmentBag[7].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[7].nowDurability, equipmentBag[7].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[7].nowDurability, equipmentBag[7].GetData().maxDurability);
                    wornSlot = 7;
                }

                // Slot 8 is the last one checked. After this test, wornSlot names the qualifying
                // slot with the lowest percentage, and the earliest such slot on a tie.
                if (equipmentBag[8].modelID > 1 && ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[8].nowDurability, equipmentBag[8].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[8].nowDurability, equipmentBag[8].GetData().maxDurability);
                    wornSlot = 8;
                }

                // wornSlot stays -1 when every slot is skipped or already full. In that case nothing is
                // repaired, and the item's hunger, thirst and fatigue changes still stand.
                if (wornSlot >= 0 && wornSlot < 9)
                {
                    // The three repair IDs are tested one after another, but itemID is fixed, so
                    // only one branch runs. Each branch adds a share of the piece's own
                    // maxDurability, so a piece with a larger maximum gets more points back from
                    // the same item.
                    if (itemID == 3069)
                    {
                        // Example: with maxDurability 200, the float 200 × 0.05, about 10, goes
                        // through FloatToInt_ByUp and the result is added to nowDurability.
                        equipmentBag[wornSlot].nowDurability += ToolManager.FloatToInt_ByUp(equipmentBag[wornSlot].GetData().maxDurability * 0.05f);
                        // The clamp runs after the add. A piece at 195 of 200 would pass 200 and
                        // is set back to 200, so this path never leaves durability above its
                        // maximum.
                        if (equipmentBag[wornSlot].nowDurability > equipmentBag[wornSlot].GetData().maxDurability)
                            equipmentBag[wornSlot].nowDurability = equipmentBag[wornSlot].GetData().maxDurability;
                    }

                    if (itemID == 3066)
                    {
                        // With maxDurability 200, the float is about 60. A piece at 30 rises by
                        // the converted amount, while one at 160 passes 200 and is clamped on the
                        // next line.
                        equipmentBag[wornSlot].nowDurability += ToolManager.FloatToInt_ByUp(equipmentBag[wornSlot].GetData().maxDurability * 0.3f);
                        if (equipmentBag[wornSlot].nowDurability > equipmentBag[wornSlot].GetData().maxDurability)
                            equipmentBag[wornSlot].nowDurability = equipmentBag[wornSlot].GetData().maxDurability;
                    }

                    if (itemID == 3164)
                    {
                        // With maxDurability 200, the added float is about 120, so a piece at 90
                        // passes the cap and ends at exactly 200.
                        equipmentBag[wornSlot].nowDurability += ToolManager.FloatToInt_ByUp(equipmentBag[wornSlot].GetData().maxDurability * 0.6f);
                        // The test is reversed compared with the two branches above. It returns
                        // early when no clamp is needed, and otherwise falls through to write
                        // maxDurability and return itself. The resulting durability follows the
                        // same rule.
                        if (equipmentBag[wornSlot].nowDurability <= equipmentBag[wornSlot].GetData().maxDurability)
                            return;

                        equipmentBag[wornSlot].nowDurability = equipmentBag[wornSlot].GetData().maxDurability;
                        return;
                    }

                    // Reached after the 3069 or 3066 branch has run.
                    return;
                }

                return;
            // 3067 runs the same lowest-percentage scan, but only over slots 6, 7 and 8, and then
            // restores 0.15 of the chosen piece's maxDurability. Slots 0 to 5 are never examined,
            // so a more worn piece there is passed over.
            case 3067:
                wornSlot = -1;
                wornPercent = 100f;
                if (equipmentBag[6].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[6].nowDurability, equipmentBag[6].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[6].nowDurability, equipmentBag[6].GetData().maxDurability);
                    wornSlot = 6;
                }

                if (equipmentBag[7].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[7].nowDurability, equipmentBag[7].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[7].nowDurability, equipmentBag[7].GetData().maxDurability);
                    wornSlot = 7;
                }

                if (equipmentBag[8].modelID > 1 && ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[8].nowDurability, equipmentBag[8].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[8].nowDurability, equipmentBag[8].GetData().maxDurability);
                    wornSlot = 8;
                }

                // When no slot qualified, this case returns before touching equipment. The stat
                // changes made before the switch still stand.
                if (wornSlot < 0 || wornSlot >= 9)
                    return;

                // With maxDurability 200, about 30 is added after conversion. A piece at 185
                // passes the cap and is set to 200 below.
                equipmentBag[wornSlot].nowDurability += ToolManager.FloatToInt_ByUp(equipmentBag[wornSlot].GetData().maxDurability * 0.15f);
                if (equipmentBag[wornSlot].nowDurability <= equipmentBag[wornSlot].GetData().maxDurability)
                    return;

                equipmentBag[wornSlot].nowDurability = equipmentBag[wornSlot].GetData().maxDurability;
                return;
            // 3068 pairs with 3067: it uses the same scan and the same 0.15 restore, but is
            // limited to slots 0 through 5, so slots 6, 7 and 8 are never chosen.
            case 3068:
                wornSlot = -1;
                wornPercent = 100f;
                if (equipmentBag[0].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[0].nowDurability, equipmentBag[0].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[0].nowDurability, equipmentBag[0].GetData().maxDurability);
                    wornSlot = 0;
                }

                if (equipmentBag[1].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[1].nowDurability, equipmentBag[1].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[1].nowDurability, equipmentBag[1].GetData().maxDurability);
                    wornSlot = 1;
                }

                if (equipmentBag[2].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[2].nowDurability, equipmentBag[2].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[2].nowDurability, equipmentBag[2].GetData().maxDurability);
                    wornSlot = 2;
                }

                if (equipmentBag[3].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[3].nowDurability, equipmentBag[3].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[3].nowDurability, equipmentBag[3].GetData().maxDurability);
                    wornSlot = 3;
                }

                if (equipmentBag[4].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[4].nowDurability, equipmentBag[4].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[4].nowDurability, equipmentBag[4].GetData().maxDurability);
                    wornSlot = 4;
                }

                if (equipmentBag[5].modelID > 1 &&
                    ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[5].nowDurability, equipmentBag[5].GetData().maxDurability) < wornPercent)
                {
                    wornPercent = ManagerBase<ToolManager>.Instance.TwoCountToPercent(equipmentBag[5].nowDurability, equipmentBag[5].GetData().maxDurability);
                    wornSlot = 5;
                }

                if (wornSlot < 0 || wornSlot >= 9)
                    return;
                // Same add-then-clamp order as in 3067: the converted share is added first, and
                // nowDurability is cut back to maxDurability only if it went over.
                equipmentBag[wornSlot].nowDurability += ToolManager.FloatToInt_ByUp(equipmentBag[wornSlot].GetData().maxDurability * 0.15f);
                if (equipmentBag[wornSlot].nowDurability <= equipmentBag[wornSlot].GetData().maxDurability)
                    return;
                equipmentBag[wornSlot].nowDurability = equipmentBag[wornSlot].GetData().maxDurability;
                return;
            // Many cases from here call GetRes with a fixed first argument, then GetMedic with the
            // item's own ID. Both receive the item's maxDurability from the table as their second
            // argument. For these items, that table column feeds GetRes and GetMedic rather than
            // any equipment durability.
            case 3000:
                GetRes(35, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3001:
                GetRes(6, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3002:
                GetRes(5, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3003:
                GetRes(3, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3004:
                GetRes(23, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3005:
                // 3005 and 3006 skip GetRes and call only GetMedic.
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3006:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3007:
                // ClearFreezing runs before GetRes and GetMedic, so anything those calls change
                // happens after the clear.
                nowChara.GetComponent<CharaState>().ClearFreezing();
                GetRes(10, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3008:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                // WantToGetSideEffect receives the item ID, GameManager's nowGameCount at the
                // moment of use, and a third value. Here that value is the fixed 0.1f, while other
                // cases pass the item's maxDurability instead.
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3009:
                GetRes(2, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3010:
                GetRes(36, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3011:
                GetRes(8, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3012:
                GetRes(23, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                // The second side-effect call uses 30121, which is the item ID with a 1 appended
                // (3012 × 10 + 1), and passes maxDurability instead of 0.1f. The same pairing
                // appears for 3017 with 30171 and for 3024 with 30241.
                WantToGetSideEffect(30121, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3013:
                // ClearHyperthermal runs first, then the usual GetRes, GetMedic and side-effect
                // calls follow in that order.
                nowChara.GetComponent<CharaState>().ClearHyperthermal();
                GetRes(9, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3014:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3015:
                // 3015 only clears drunkenness and requests a side effect. It calls neither GetRes
                // nor GetMedic.
                nowChara.GetComponent<CharaState>().ClearIsDrunkeness();
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3016:
                GetRes(11, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3017:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                WantToGetSideEffect(30171, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3018:
                GetRes(24, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                // Several cases from here pass maxDurability as the third WantToGetSideEffect
                // argument instead of 0.1f. In those cases one table value drives GetRes, GetMedic
                // and the side-effect call alike.
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3019:
                GetRes(25, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                // GetRes is called twice with the same value, once for each first argument. 3039,
                // 3040 and 3041 extend this to three or four calls before GetMedic.
                GetRes(26, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3020:
                // AddStates_Energetic gets the table's maxDurability here, while the food cases
                // further down pass fixed amounts such as 10f or 60f.
                nowChara.GetComponent<CharaState>().AddStates_Energetic(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3021:
                // A fixed 300 with the flag false, applied on top of the scaled fatigue change
                // made before the switch.
                nowChara.GetComponent<CharaState>().FatigueChange(false, 300);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3022:
                nowChara.GetComponent<CharaState>().InfectionChange(false, 300);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3023:
                // 3023 uses no table value at all. It calls RadiationChange with the flag false
                // and 350, then adds a fixed 10f of Dizzy, with no GetMedic or side-effect call.
                nowChara.GetComponent<CharaState>().RadiationChange(false, 350);
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(10f);
                return;
            case 3024:
                nowChara.GetComponent<CharaState>().AddStates_Adrenergic(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                WantToGetSideEffect(30241, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3025:
                GetRes(12, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3026:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3027:
                GetRes(4, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3028:
                nowChara.GetComponent<CharaState>().AddStates_Powerful(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3029:
                // Writes zero directly into the CameraFollow singleton's shakeDuration field,
                // before the usual GetMedic and side-effect calls.
                ManagerBase<CameraFollow>.Instance.shakeDuration = 0.0f;
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3030:
                GetRes(2, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(23, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3031:
                nowChara.GetComponent<CharaState>().ClearIsDrunkeness();
                GetRes(21, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3032:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3033:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                // Radiation is lowered by a fixed 300 after GetMedic. The amount does not come
                // from the item table.
                nowChara.GetComponent<CharaState>().RadiationChange(false, 300);
                return;
            case 3034:
                GetRes(6, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3035:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3036:
                nowChara.GetComponent<CharaState>().FatigueChange(false, 800);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, 0.1f);
                return;
            case 3037:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3038:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3039:
                GetRes(13, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(14, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(15, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3040:
                GetRes(6, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(7, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(30, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(36, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3041:
                GetRes(24, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(25, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetRes(26, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                WantToGetSideEffect(itemID, ManagerBase<GameManager>.Instance.nowGameCount, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3042:
                // 3042 to 3046 only clear an injury state, passing 1 or 99 as the argument. They
                // make no GetMedic or side-effect call.
                nowChara.GetComponent<CharaState>().ClearBleeding(1);
                return;
            case 3043:
                nowChara.GetComponent<CharaState>().ClearBleeding(99);
                return;
            case 3044:
                nowChara.GetComponent<CharaState>().ClearBoneFracture(1);
                return;
            case 3045:
                nowChara.GetComponent<CharaState>().ClearBoneFracture(99);
                return;
            case 3046:
                nowChara.GetComponent<CharaState>().ClearOcularInjure(1);
                return;
            case 3047:
                GetMedic(itemID, ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3048:
                // 3048 and 3049 both call TemperatureChange with 500, one with the flag false and
                // the other with the flag true.
                nowChara.GetComponent<CharaState>().TemperatureChange(false, 500);
                return;
            case 3049:
                nowChara.GetComponent<CharaState>().TemperatureChange(true, 500);
                return;
            case 3050:
                // Raises currentMaxHp by 350 and clamps it to maxHP. Example: with maxHP 1000 and
                // currentMaxHp 800, the sum 1150 is set back to 1000; starting from 500, it
                // becomes 850 and the early return skips the clamp. This case does not call
                // HPChange.
                nowCharaData.currentMaxHp += 350;
                if (nowCharaData.currentMaxHp <= nowCharaData.maxHP)
                    return;

                nowCharaData.currentMaxHp = nowCharaData.maxHP;
                return;
            case 3051:
                // 3051 calls HPChange with the flag true and 350, and leaves currentMaxHp alone.
                nowChara.GetComponent<CharaState>().HPChange(true, 350);
                return;
            case 3052:
                // The ceiling is raised and clamped first, and HPChange follows with 500. With
                // maxHP 1000 and currentMaxHp 900, the ceiling ends at 1000 before HPChange runs.
                nowCharaData.currentMaxHp += 200;
                if (nowCharaData.currentMaxHp > nowCharaData.maxHP)
                    nowCharaData.currentMaxHp = nowCharaData.maxHP;

                nowChara.GetComponent<CharaState>().HPChange(true, 500);
                return;
            // 3161 sits out of numeric order and combines both kinds of change: the ceiling rises
            // by 350 and is clamped to maxHP, then HPChange runs with 700, then ClearBleeding with
            // 3.
            case 3161:
                nowCharaData.currentMaxHp += 350;
                if (nowCharaData.currentMaxHp > nowCharaData.maxHP)
                    nowCharaData.currentMaxHp = nowCharaData.maxHP;

                nowChara.GetComponent<CharaState>().HPChange(true, 700);
                nowChara.GetComponent<CharaState>().ClearBleeding(3);
                return;
            case 3053:
                nowChara.GetComponent<CharaState>().ClearVisInjure(1);
                return;
            case 3054:
                nowChara.GetComponent<CharaState>().ClearVisInjure(99);
                return;
            case 3070:
                // 3070 always adds both states. Most food cases that follow make their unwanted
                // states depend on a ToolManager.Lottery draw.
                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                nowChara.GetComponent<CharaState>().AddStates_Poisoning(5f);
                return;
            case 3071:
            case 3072:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(10f);
                return;
            case 3073:
                // Each Lottery call is a separate draw, so one use can add both states, either one
                // alone, or neither. Each draw gets its own argument: 10 for the Diarrhea draw and
                // 3 for the Poisoning draw.
                if (ToolManager.Lottery(10))
                    nowChara.GetComponent<CharaState>().AddStates_Diarrhea(15f);
                // The negated test with an early return adds Poisoning only when this draw
                // succeeds. The same shape ends many of the cases below.
                if (!ToolManager.Lottery(3))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Poisoning(5f);
                return;
            case 3075:
                if (!ToolManager.Lottery(10))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Poisoning(5f);
                return;
            case 3077:
                if (!ToolManager.Lottery(8))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3078:
                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3079:
                // Cool takes its amount from the item's maxDurability and is added before the
                // draw, so it applies on every use. Only Diarrhea depends on the Lottery(6) draw.
                nowChara.GetComponent<CharaState>().AddStates_Cool(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                if (!ToolManager.Lottery(6))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3080:
            case 3081:
            case 3082:
                nowChara.GetComponent<CharaState>().AddStates_Cool(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3083:
                // Desiccative is added on every use, and Diarrhea depends on a Lottery(3) draw.
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(120f);
                if (!ToolManager.Lottery(3))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3084:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(60f);
                // 3084, 3085 and 3086 call RadiationChange with the flag false and amounts of 20,
                // 50 and 10, and 3086 also adds Digestive. All three end with the same Lottery(6)
                // draw for Diarrhea.
                nowChara.GetComponent<CharaState>().RadiationChange(false, 20);
                if (!ToolManager.Lottery(6))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3085:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(60f);
                nowChara.GetComponent<CharaState>().RadiationChange(false, 50);
                if (!ToolManager.Lottery(6))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3086:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(60f);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(20f);
                nowChara.GetComponent<CharaState>().RadiationChange(false, 10);
                if (!ToolManager.Lottery(6))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3087:
            case 3088:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(60f);
                nowChara.GetComponent<CharaState>().AddStates_Cool(10f);
                return;
            case 3089:
            case 3090:
            case 3091:
                // 3089 to 3091 add three fixed states with no draws. 3154 to 3156 add the same
                // three states with longer Cool and Digestive amounts.
                nowChara.GetComponent<CharaState>().AddStates_Moisturized(60f);
                nowChara.GetComponent<CharaState>().AddStates_Cool(30f);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(20f);
                return;
            case 3092:
            case 3093:
            case 3094:
                nowChara.GetComponent<CharaState>().AddStates_Cool(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                // Up to four independent draws follow, for Drunkenness, Panic, Palsy and Clumsy in
                // that order, and any number of them can succeed in one use. Cool's amount comes
                // from the table, while the other durations are fixed.
                if (ToolManager.Lottery(5))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(15f);
                if (ToolManager.Lottery(15))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(10f);
                if (ToolManager.Lottery(15))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(10f);
                if (!ToolManager.Lottery(15))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(10f);
                return;
            case 3095:
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                // GetRes gets the fixed 20f here rather than a table value. 3096 and 3097 pass 60f
                // and 180f, with larger Warm amounts and Lottery arguments that are equal or
                // higher.
                GetRes(23, 20f);
                if (ToolManager.Lottery(35))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(30f);
                if (ToolManager.Lottery(25))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(25))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(25))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3096:
                nowChara.GetComponent<CharaState>().AddStates_Warm(90f);
                GetRes(23, 60f);
                if (ToolManager.Lottery(35))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(30f);
                if (ToolManager.Lottery(35))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(35))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(35))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3097:
                nowChara.GetComponent<CharaState>().AddStates_Warm(120f);
                GetRes(23, 180f);
                if (ToolManager.Lottery(50))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(35f);
                if (ToolManager.Lottery(50))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(50))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(50))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3098:
                nowChara.GetComponent<CharaState>().AddStates_Excitatory(60f);
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                return;
            case 3099:
            case 3106:
                // 3099 and 3106 share one body despite the gap between their IDs. Both take the
                // Energetic amount from the table.
                nowChara.GetComponent<CharaState>().AddStates_Energetic(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3101:
            case 3102:
                nowChara.GetComponent<CharaState>().AddStates_Warm(ManagerBase<DataHub>.Instance.itemDataDic[itemID].maxDurability);
                return;
            case 3103:
                nowChara.GetComponent<CharaState>().AddStates_FullStomach(60f);
                nowChara.GetComponent<CharaState>().AddStates_Warm(20f);
                return;
            case 3104:
                // 3104 does nothing beyond the shared stat changes unless the Lottery(30) draw
                // succeeds, in which case it adds Emesis for 10f.
                if (!ToolManager.Lottery(30))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Emesis(10f);
                return;
            case 3105:
                nowChara.GetComponent<CharaState>().AddStates_Digestive(20f);
                return;
            case 3107:
                nowChara.GetComponent<CharaState>().AddStates_Excitatory(60f);
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                return;
            case 3110:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(30f);
                return;
            case 3111:
                nowChara.GetComponent<CharaState>().AddStates_FullStomach(120f);
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(120f);
                return;
            case 3112:
                nowChara.GetComponent<CharaState>().AddStates_Energetic(60f);
                nowChara.GetComponent<CharaState>().AddStates_Excitatory(60f);
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                return;
            case 3113:
                nowChara.GetComponent<CharaState>().AddStates_FullStomach(120f);
                return;
            case 3114:
                // Panic and Excitatory are cleared before Warm is added, so the only state this
                // case adds is Warm.
                nowChara.GetComponent<CharaState>().ClearPanic();
                nowChara.GetComponent<CharaState>().ClearExcitatory();
                nowChara.GetComponent<CharaState>().AddStates_Warm(30f);
                return;
            case 3115:
                nowChara.GetComponent<CharaState>().AddStates_Warm(20f);
                return;
            case 3116:
                nowChara.GetComponent<CharaState>().AddStates_Warm(10f);
                return;
            case 3117:
            case 3118:
            case 3125:
                // 3117, 3118 and 3125 only clear states and add none.
                nowChara.GetComponent<CharaState>().ClearPanic();
                nowChara.GetComponent<CharaState>().ClearPalsy();
                nowChara.GetComponent<CharaState>().ClearExcitatory();
                return;
            case 3136:
            case 3137:
            case 3138:
            case 3139:
                // 3136 to 3139 add no state on every use. Each of the four possible states depends
                // on its own draw: 12 for Drunkenness and 5 for each of the others.
                if (ToolManager.Lottery(12))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(20f);
                if (ToolManager.Lottery(5))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(5))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(5))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3140:
                if (!ToolManager.Lottery(50))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3144:
                if (ToolManager.Lottery(20))
                    nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                if (!ToolManager.Lottery(6))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Poisoning(5f);
                return;
            case 3149:
                // Only InfectionChange with the flag false and 50. Compare 3022, which passes 300
                // and also requests a side effect.
                nowChara.GetComponent<CharaState>().InfectionChange(false, 50);
                return;
            case 3150:
                nowChara.GetComponent<CharaState>().AddStates_Digestive(30f);
                nowChara.GetComponent<CharaState>().AddStates_Energetic(30f);
                return;
            case 3151:
            case 3152:
                // Cool is added for a fixed 60f on every use. 3153 does the same without the
                // Diarrhea draw.
                nowChara.GetComponent<CharaState>().AddStates_Cool(60f);
                if (!ToolManager.Lottery(7))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3153:
                nowChara.GetComponent<CharaState>().AddStates_Cool(60f);
                return;
            case 3154:
            case 3155:
            case 3156:
                nowChara.GetComponent<CharaState>().AddStates_Moisturized(60f);
                nowChara.GetComponent<CharaState>().AddStates_Cool(60f);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(30f);
                return;
            case 3126:
                // 3126, 3127 and 3162 call ArmorChange with the flag true and amounts of 150, 350
                // and 650.
                nowChara.GetComponent<CharaState>().ArmorChange(true, 150);
                return;
            case 3127:
                nowChara.GetComponent<CharaState>().ArmorChange(true, 350);
                return;
            case 3162:
                nowChara.GetComponent<CharaState>().ArmorChange(true, 650);
                return;
            case 3128:
                // && binds tighter than ||, so this test passes when mission 60021 is in
                // myMission, or when mission 60033 is there and TerrainManager's hardCode equals
                // 2. When 60021 is present, hardCode is not checked at all.
                if (myMission.Contains(60021) || myMission.Contains(60033) && ManagerBase<TerrainManager>.Instance.hardCode == 2)
                {
                    // The first matching branch returns, so SpecialEscapeEvent takes precedence
                    // over SpecialEscapeEvent2, and both take precedence over the plain
                    // EscapeEvent.
                    ManagerBase<TerrainManager>.Instance.SpecialEscapeEvent();
                    return;
                }

                // Requires mission 60038 and CheckTerms for indexes 0, 3, 4, 5 and 6. Because &&
                // short-circuits, CheckTerms is never called when the mission is absent, and the
                // checks stop at the first false result.
                if (myMission.Contains(60038) && CheckTerms(60038, 0) && CheckTerms(60038, 3) && CheckTerms(60038, 4) && CheckTerms(60038, 5) && CheckTerms(60038, 6))
                {
                    ManagerBase<TerrainManager>.Instance.SpecialEscapeEvent2();
                    return;
                }

                // Fallback when neither special condition holds, so every use of 3128 starts
                // exactly one of the three escape events.
                ManagerBase<TerrainManager>.Instance.EscapeEvent();
                return;
            case 3165:
                // 3165 always adds Moisturized and Cool, then makes four independent draws in the
                // same order as the drink cases above.
                nowChara.GetComponent<CharaState>().AddStates_Moisturized(60f);
                nowChara.GetComponent<CharaState>().AddStates_Cool(60f);
                if (ToolManager.Lottery(20))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(20f);
                if (ToolManager.Lottery(15))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(15))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(15))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3166:
                // 3166 matches 3095's Warm amount, GetRes call and Lottery arguments, but gives
                // Drunkenness 20f instead of 30f.
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                GetRes(23, 20f);
                if (ToolManager.Lottery(35))
                    nowChara.GetComponent<CharaState>().AddStates_Drunkenness(20f);
                if (ToolManager.Lottery(25))
                    nowChara.GetComponent<CharaState>().AddStates_Panic(20f);
                if (ToolManager.Lottery(25))
                    nowChara.GetComponent<CharaState>().AddStates_Palsy(20f);
                if (!ToolManager.Lottery(25))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Clumsy(20f);
                return;
            case 3169:
            case 3170:
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                return;
            case 3171:
                nowChara.GetComponent<CharaState>().AddStates_Warm(120f);
                nowChara.GetComponent<CharaState>().AddStates_FullStomach(120f);
                return;
            case 3172:
            case 3173:
                nowChara.GetComponent<CharaState>().AddStates_FullStomach(120f);
                return;
            case 3174:
                // 3174 adds only Diarrhea, and only when the Lottery(5) draw succeeds.
                if (!ToolManager.Lottery(5))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10f);
                return;
            case 3175:
                nowChara.GetComponent<CharaState>().AddStates_Warm(60f);
                // Warm and Excitatory are added on every use, and Emesis follows only when the
                // final Lottery(15) draw succeeds.
                nowChara.GetComponent<CharaState>().AddStates_Excitatory(60f);
                if (!ToolManager.Lottery(15))
                    return;

                nowChara.GetComponent<CharaState>().AddStates_Emesis(10f);
                return;
        }
    }
}
