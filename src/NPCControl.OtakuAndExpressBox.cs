/*
 * Handles four kinds of NPC interaction, and all of them share the CurrentDataHub PC table as
 * persistent state. Repair charges GP and refills the durability of the first nine equipment
 * slots. The otaku window lists up to six material requirements for the level held in PC key 101
 * and consumes them on upgrade. The talk methods each advance the first matching quest term and
 * hand a talk ID to TalkSystem. The express box stores one item ID per PC key from 200 to 299 and
 * supports claiming or selling them. Changes are written back with SavePC, SaveBaseData, SaveBag
 * or SaveDepot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// NPC对象，负责处理跟NPC交互的相关内容
public partial class NPCControl : ManagerBase<NPCControl> {
    #region 工匠相关
    private void Repair() { // 按下后修理武器的处理方法
        // The check uses >=, so holding exactly repairPrice is enough. For example, 500 GP against
        // a price of 300 leaves 200 after the deduction below.
        if (ManagerBase<DataHub>.Instance.CheckMyGP() >= repairPrice) {
            ManagerBase<DataHub>.Instance.ChangeMyGP(-repairPrice);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
            // 恢复武器的耐久值
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[0].modelID > 1) {
                // A modelID of 0 or 1 is treated as an empty slot and skipped. Any other slot gets
                // nowDurability reset to the maxDurability of its item definition, looked up by
                // modelID.
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[0].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[0].modelID].maxDurability;
            }
            // The same refill is repeated for slots 0 through 8, so equipmentBag must hold at
            // least nine entries. Adding a slot means adding another block here.
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[3].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[3].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[3].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[5].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[5].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[5].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].modelID].maxDurability;
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID > 1) {
                ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].nowDurability = 
                ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID].maxDurability;
            }
            // The quest progress, the save and the close happen only on the paid branch. A refused
            // repair changes no data and saves nothing.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61011, 0, 1); // 用于工匠的任务
            ManagerBase<DataHub>.Instance.SaveBaseData();
            NoRepair();
        } else {
            // Both branches end in NoRepair, so each press of the button closes the repair panel
            // whether or not the player could pay.
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(3));
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            NoRepair();
        }
    }

    /// <summary>
    /// Serves as the cancel path, and Repair also calls it to close the panel after either outcome.
    /// </summary>
    private void NoRepair() {
        BeClosed_Repair(); // 关闭面板
    }
    #endregion

    #region 宅男相关
    /// <summary>
    /// Fills the otaku window's texts from the PC table before refreshing the material slots. The
    /// hierarchy is read by child index: 0.0 is the title, 0.1.0 the body text, 0.2 the six
    /// material slots and 0.3 a button.
    /// </summary>
    public void BeOpened_Otaku() {
        otakuWindow.gameObject.SetActive(true);
        isOtaku = true;
        otakuWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-13);
        // A value above 0 in PC key 100 chooses system text 303 over 302 for the body.
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(100) > 0) {
            otakuWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(303);
        } else {
            otakuWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(302);
        }
        // The button is re-enabled on every open before the cap check below. Without this, a
        // button disabled by an earlier open would stay disabled.
        otakuWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
        // A level above 3 in PC key 101 appends text 304 to the body and disables the button.
        // Level 4 or higher therefore cannot be upgraded from this window.
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(101) > 3) {
            otakuWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(otakuWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text, ManagerBase<TextManager>.Instance.GetTextBySystem(304));
            otakuWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = false;
        }
        RefreshOtakuMessage();
    }

    public void BeClosed_Otaku() {
        otakuWindow.gameObject.SetActive(false);
        isOtaku = false;
    }

    /// <summary>
    /// Rows are filled from the requirement table of the current PC level. Entry i is read as
    /// [itemID, required count] and drives material slot i. The method only runs when the table is
    /// non-null and has at least six entries. If not, the slots keep whatever they showed before.
    /// </summary>
    public void RefreshOtakuMessage() { // 刷新宅男的消息
        Dictionary<int, int[]> pcMeta = ManagerBase<DataHub>.Instance.GetPCMetaList(ManagerBase<CurrentDataHub>.Instance.CheckPC(101));
        if ((pcMeta != null) && (pcMeta.Count >= 6)) {
            for (int i = 0; i < 6; i++) {
                // An item ID of 0 or 1 means slot i has no requirement, so the slot is hidden
                // instead of filled.
                if (pcMeta[i][0] > 1) { // 需求的物品编号不为空
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).gameObject.SetActive(true);
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetComponent<EXMessageShow>().ResetData(pcMeta[i][0], 3, null);
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetChild(0).GetComponent<Image>().sprite = 
                    ManagerBase<ResourcesHub>.Instance.imageDic[pcMeta[i][0]];
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetChild(0).GetComponent<Image>().SetNativeSize();
                    // The owned count is summed over all depots, not just the bag. For example,
                    // holding 3 of an item that needs 5 shows "3/5" in red, and holding 5 or more
                    // turns the text white.
                    int haveNum = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(pcMeta[i][0]);
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = 
                    ToolManager.StringSplicing(haveNum.ToString(), "/", pcMeta[i][1].ToString());
                    if (haveNum >= pcMeta[i][1]) {
                        otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().color = Color.white;
                    } else {
                        otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().color = Color.red;
                    }
                    // Items in markList get a yellow slot background, and all other items get
                    // white. The colour is set in both branches so a reused slot never keeps the
                    // previous highlight.
                    if (ManagerBase<CurrentDataHub>.Instance.markList.Contains(pcMeta[i][0])) { // 欲求表里有
                        otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetComponent<Image>().color = Color.yellow;
                    } else { // 欲求表里没有
                        otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).GetComponent<Image>().color = Color.white;
                    }
                } else {
                    otakuWindow.transform.GetChild(0).GetChild(2).GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Upgrading is all-or-nothing. Every requirement with an item ID above 1 is checked first, and
    /// materials are deleted only when all of them are met. This means a shortfall never consumes
    /// part of the materials. Unlike RefreshOtakuMessage, this method indexes pcMeta without a null
    /// or size check, so keys 0 through 5 are expected to exist.
    /// </summary>
    private void PCUpgrade() { // 进行PC升级
        Dictionary<int, int[]> pcMeta = ManagerBase<DataHub>.Instance.GetPCMetaList(ManagerBase<CurrentDataHub>.Instance.CheckPC(101));
        bool isCanUp = true;
        for (int i = 0; i < 6; i++) { // 升级判断，外层储物柜
            if (pcMeta[i][0] > 1) {
                if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(pcMeta[i][0]) < pcMeta[i][1]) {
                    isCanUp = false;
                }
            }
        }
        if (isCanUp) { // 符合升级条件
            // Each requirement's exact count is removed from across all depots, matching how
            // CheckAllDepotHaveSomeThing counted it above.
            for (int i = 0; i < 6; i++) { // 删除材料，外层储物柜
                if (pcMeta[i][0] > 1) {
                    ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(pcMeta[i][0], pcMeta[i][1]);
                }
            }
            // refreshPC is raised before the two GetPC calls, so both calls run with the flag set.
            // The PC, base data and depot 0 are saved only after those calls.
            ManagerBase<CurrentDataHub>.Instance.refreshPC = true; // 刷新PC
            ManagerBase<CurrentDataHub>.Instance.GetPC(100); // 获取PC表数据
            ManagerBase<CurrentDataHub>.Instance.GetPC(101);
            ManagerBase<CurrentDataHub>.Instance.SavePC();
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            BeClosed_Otaku(); // 关闭面板
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9272);
        } else {
            // A failed check only plays a sound and leaves the window open, so the player can see
            // which counts are still red.
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }
    }

    private void NoPCUpgrade() {
        BeClosed_Otaku();
    }
    #endregion

    #region NPC对话检测
    /// <summary>
    /// Quest blocks are tested top to bottom, and the first match adds 1 to one term count, queues
    /// one talk ID and returns. One conversation therefore advances at most one term, and earlier
    /// blocks take priority. Each block fires only while CheckTerms is false for the term it
    /// advances, and some blocks also require earlier terms of the same quest to be true.
    /// </summary>
    public void BossTalk() {
        /* 主线附属任务 */
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 0))) {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70195);
            return;
        }
        // This block needs term 1 of quest 60040 to be true, but no block in this method advances
        // term 1. That term must be satisfied by some other path before this dialog can run.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 0) &&
        ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 1) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 2))) { // 收集武器升级支援所需的材料
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 2, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70212);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 0) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 1))) { // 领取支援物资
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60041, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70222);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60042) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60042, 0))) { // 支援物资发送完成
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60042, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70235);
            // Besides the dialog, this step raises two TerrainManager flags, everyBodyGather and
            // CampRefresh.
            ManagerBase<TerrainManager>.Instance.everyBodyGather = true; // 降落队长至前线营地（交收物资）
            ManagerBase<TerrainManager>.Instance.CampRefresh = true;
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60043) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60043, 0))) { // 从队长那里领取飞行器模型
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60043, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70245);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0) && 
        (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 1))) { // 前往冰料搜集地带，收集飞行器模型
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60046, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70254);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60048) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60048, 0))) { // 飞行器搜集完成
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60048, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70263);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60050) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60050, 0) && 
        (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60050, 1))) { // 前往红质搜集地带，收集武器再生液
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60050, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70285);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60052) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60052, 0))) { // 武器再生液材料搜集完成
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60052, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70293);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60054) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60054, 0))) { // 领取维修用具
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60054, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70310);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60055) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60055, 0))) { // 收集资源修复运输船（小域探索
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60055, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70312);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60056) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60056, 0) && 
        (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60056, 1))) { // 收集外装齿轮
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60056, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70326);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60058) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0) && 
        ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 1) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 2))) { // 收集液压电路板
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60058, 2, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70390);
            return;
        }
        // This is the last block, so leaving out the return changes nothing.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60060, 0))) { // 进入领航舰， 结束队长线
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60060, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70411);
        }
    }

    /// <summary>
    /// Follows the same first-match rule as BossTalk. Each block here checks a single term, except
    /// the blocks for 60036 and 60037, which gate on term 1 instead of term 0.
    /// </summary>
    public void ZevialTalk() {
        /* 主线附属任务 */
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60021) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60021, 0))) { // 收集物资，修复宅男的PC
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60021, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70070);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60022, 0))) { // 获得初始修复工具
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60022, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70073);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60023) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60023, 0))) { // 调试第一件工具，修复宅男的PC
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60023, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70075);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60025) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60025, 0))) { // 遭到突袭,前往森林营地
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60025, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70081);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60026) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60026, 0))) { // 获得初始自动拾荒器
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60026, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70083);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60029) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60029, 0))) { // 检测可调试模块，修复宅男的PC
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60029, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70121);
            return;
        }
        // Term 0 of quest 60030 is advanced here, and it is one of the four terms OtakuTalk
        // requires before it advances term 4 of the same quest.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60030) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 0))) { // 获得追猎者号船长日志
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60030, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70123);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 0))) { // 获得宅男的超速型自动拾荒器
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60033, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70128);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 1))) { // 前往冰域森林支线，收集冰料调度机零件
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60036, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70149);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 1))) { // 前往红域森林支线，收集红质调度机零件
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60037, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70157);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0))) { // 获得运输船接驳器，修复宅男的PC
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60038, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70162);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60039) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60039, 0))) { // 搜集空域支线调查报告
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60039, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70168);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0))) { // 进入领航舰， 结束宅男线
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60059, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70401);
        }
    }

    /// <summary>
    /// Tries two quest blocks first. Only when neither matches does it fall through to the
    /// record-based dialog below.
    /// </summary>
    public void EchoTalk() {
        /* 主线附属任务 */
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60015) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60015, 0))) { // 在回响的协助下修复宅男的Pc机
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60015, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70044);
            return;
        }
        // Term 3 becomes available only after terms 0, 1 and 2 of quest 60019 are all true.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60019) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 0) && 
        ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 1) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 2) && 
        (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 3))) {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60019, 3, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70059);
            return;
        }
        // The dialog only runs when record 45 equals 1. The first time, record 46 moves from 0 to
        // 1 and is saved, and talk 115 plays. On later visits record 46 is already 1, so talk 116
        // plays. Saving before the talk keeps the one-time dialog from repeating after a reload.
        if (ManagerBase<DataHub>.Instance.recordDataDic[45] == 1) {
            if (ManagerBase<DataHub>.Instance.recordDataDic[46] == 0) {
                ManagerBase<DataHub>.Instance.recordDataDic[46] = 1;
                ManagerBase<DataHub>.Instance.SaveBaseData();
                ManagerBase<DataHub>.Instance.SaveDepot(0);
                ManagerBase<TalkSystem>.Instance.InputString(115);
            } else {
                ManagerBase<TalkSystem>.Instance.InputString(116);
            }
        }
    }

    /// <summary>
    /// Uses the same first-match order as the other talk methods. Its last block needs terms 0 to 3
    /// of quest 60030, one of which ZevialTalk advances.
    /// </summary>
    public void OtakuTalk() {
        /* 主线附属任务 */
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60011) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60011, 1))) { // 提供数牛重要物品
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60011, 1, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70031);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60013) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 0))) { // 支线任务报告
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60013, 0, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70035);
            return;
        }
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60030) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 0) && 
        ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 1) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 2) && 
        ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 3) && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60030, 4))) {
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60030, 4, 1);
            ManagerBase<TalkSystem>.Instance.InputString(70124);
        }
    }
    #endregion

    #region 快递箱相关
    public void BeOpened_ExpressBox() {
        // GetGoldCard runs before RefreshExpressBox, so an item it places is already visible when
        // the window first draws.
        GetGoldCard();
        expressWindow.gameObject.SetActive(true);
        isExpress = true;
        expressWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-16);
        RefreshExpressBox();
    }

    public void BeClosed_ExpressBox() {
        expressWindow.gameObject.SetActive(false);
        isExpress = false;
    }

    /// <summary>
    /// Places item 4056 only while PC key 104 is 0 or less. It then sets that key to 125 and saves,
    /// so later opens skip the grant.
    /// </summary>
    private void GetGoldCard() {
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(104) <= 0) {
            PutItemToExpressBox(4056);
            ManagerBase<CurrentDataHub>.Instance.SetPC(104, 125);
            ManagerBase<CurrentDataHub>.Instance.SavePC();
        }
    }

    /// <summary>
    /// Walks the box slots, which are PC keys 200 to 299, and moves each item ID above 1 into
    /// myBag. Each item is passed with its item's maxStack as the amount.
    /// </summary>
    private void ExpressAllGet() {
        for (int i = 0; i < 100; i++) {
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i) > 1) {
                // A slot is cleared only after GetNewBagGoods succeeds. At the first slot that
                // does not fit, the loop stops, and that slot and every later slot stay in the
                // box.
                if (ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, 
                ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i), ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)].maxStack)) {
                    ManagerBase<CurrentDataHub>.Instance.ClearPC(200 + i);
                } else {
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));// 您的背包空间不符
                    break;
                }
            }
        }
        // Saving runs after the loop whether or not it stopped early, so slots claimed before a
        // failure stay claimed.
        ManagerBase<CurrentDataHub>.Instance.SavePC();
        ManagerBase<DataHub>.Instance.SaveBag();
        RefreshExpressBox();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
    }

    /// <summary>
    /// Sells every non-empty slot without touching the bag. Each slot is paid as half the item
    /// price times its maxStack, converted by ToolManager.FloatToInt_ByUp. For example, price 15
    /// and maxStack 3 gives 15 × 0.5 × 3 = 22.5 before conversion.
    /// </summary>
    private void ExpressAllSell() {
        int getPrice = 0;
        for (int i = 0; i < 100; i++) {
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i) > 1) {
                getPrice += ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)].price * 0.5f 
                * ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i)].maxStack);
                // UnlockPrice is called with each sold item's ID before its slot is cleared.
                ManagerBase<CurrentDataHub>.Instance.UnlockPrice(ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + i));
                ManagerBase<CurrentDataHub>.Instance.ClearPC(200 + i);
            }
        }
        // The total is credited in one ChangeMyGP call after the loop. An empty box adds 0.
        ManagerBase<DataHub>.Instance.ChangeMyGP(getPrice);
        ManagerBase<CurrentDataHub>.Instance.SavePC();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9018);
        RefreshExpressBox();
    }

    /// <summary>
    /// pos is the slot index, so pos 0 reads PC key 200. This is the single-slot version of
    /// ExpressAllGet, and it saves and refreshes only when the item fits in the bag.
    /// </summary>
    private void GetBoxContent(int pos) {
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + pos) > 1) {
            if (ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, 
            ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + pos), ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.CheckPC(200 + pos)].maxStack)) {
                ManagerBase<CurrentDataHub>.Instance.ClearPC(200 + pos);
                ManagerBase<CurrentDataHub>.Instance.SavePC();
                ManagerBase<DataHub>.Instance.SaveBag();
                RefreshExpressBox();
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
            } else {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));// 您的背包空间不符
            }
        } else {
            // Calling this on an empty slot, with an item ID of 1 or less, only writes a debug
            // line and changes nothing.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: CheckPC 200 + pos is Null");
        }
    }
    #endregion
}
