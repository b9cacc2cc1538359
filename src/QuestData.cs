using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务数据
/// </summary>
public class QuestData
{
    public int qstID;//任务ID

    public int qstType;//任务类型 0~主线 1~支线 2~运营

    public int qstState;//场上任务状态 0未解锁待解锁 1已解锁待完成 2已完成待结算

    public int qstConti;//此任务完成后将会解锁的任务ID集合

    public List<Terms> qstTermsList;//所有任务条件
    public Dictionary<Terms, int> qstTermsDic;//待定方式
    /// <summary>
    /// 重置清空数据自动填入数据
    /// </summary>
    /// <param name="questID"></param>
    public void ResetData(int questID)
    {
        qstID = questID;
        qstType = 0;
        qstState = 0;
        qstConti = 0;
        qstTermsList = new List<Terms>();
        // The ID range sets the type: 60000-60999 main, 61000-61999 side, 62000-62999 operations;
        // IDs outside all three stay type 0.
        if (qstID >= 60000 && qstID < 61000)
            qstType = 0;
        if (qstID >= 61000 && qstID < 62000)
            qstType = 1;
        if (qstID >= 62000 && qstID < 63000)
            qstType = 2;
        qstConti = ManagerBase<DataHub>.Instance.GetQuestConti(qstID);
        // Replaces the list built just above with the one returned by DataHub.
        qstTermsList = ManagerBase<DataHub>.Instance.GetQuestTerms(qstID);
    }
    /// <summary>
    /// 无论是否领取任务都清除当前进度
    /// </summary>
    public void Clear()
    {
        // Throws if qstTermsList is null, so ResetData must run first.
        for (int i = 0; i < qstTermsList.Count; i++)
        {
            var clear = true;
            // Main and side quests (below 62000) keep their first condition's progress; some
            // listed quests keep the first two or three; operations quests clear everything.
            if (qstID < 62000)
            {
                if (i == 0)
                {
                    clear = false;
                }
                if (qstID == 60036 || qstID == 60037 || qstID == 60041 || qstID == 60046)
                {
                    if (i == 0 || i == 1)
                    {
                        clear = false;
                    }
                }
                if (qstID == 60040)
                {
                    if (i == 0 || i == 1 || i == 2)
                    {
                        clear = false;
                    }
                }
            }
            if (clear)
            {
                qstTermsList[i].nowCount = 0;
            }
        }
    }
}
/// <summary>
/// 皮肤接口类
/// </summary>
public class SkinData
{
    public int skinID;//皮肤ID
    public float skinA;//change系颜色
    public float skinB;
    public float skinC;
    /// <summary>
    /// 创建新的皮肤数据
    /// </summary>
    public void CreateNew()
    {
        skinID = 0;
        skinA = 0;
        skinB = 0;
        skinC = 0;
    }
    /// <summary>
    /// 皮肤的颜色随机变化
    /// </summary>
    public void ChangeC()
    {
        // Each channel is an independent float in [0, 1].
        skinA = Random.Range(0, 1f);
        skinB = Random.Range(0, 1f);
        skinC = Random.Range(0, 1f);
    }
}
/// <summary>
/// 任务条件数据
/// </summary>
public class Terms
{
    /// <summary>
    /// 任务条件类型 + 1.单次采集获得的物品类目 + 2.制造系统产出的物品类目 
    /// + 3.完成敌方npc侦察活动 + 4.阿尔戈号街机游玩次数 + 5.阿尔戈号街机获得的物品类目
    /// + 6.阿尔戈号地图使用 + 7.地图打捞箱数量 + 8.地图天时地利 + 9.某个指定物品交付
    /// + 10.解谜 + 11.可视机械所需证件 + 12结算携带不同物品ModelID + 13 100~199 结算携带少于数量的食材
    /// + 14.使用各种防线改造点 + 15.鉴定重要钥匙物品 + 16.购买决定性机制生物标本
    /// + 17.玩20000以上阿尔戈号1次 + 18.攻击骷髅，需要使用指定近战和远程 + 19.打诅魔俑3次
    /// </summary>
    public int tmType;
    public int tmTargetID;//目标ID
    public int maxCount;//最大量值
    public int nowCount;//当前值
    /// <summary>
    /// 重置并填入任务数据
    /// </summary>
    /// <param name="tp">任务类型</param>
    /// <param name="target">任务目标ID</param>
    /// <param name="max">任务目标总量</param>
    public void ResetData(int tp, int target, int max)
    {
        tmType = tp;
        tmTargetID = target;
        maxCount = max;
        // Progress always restarts at 0 on reset.
        nowCount = 0;
    }
}
