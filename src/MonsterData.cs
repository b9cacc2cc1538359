/*
 * Holds one monster's combat stats, current HP and three-language name and description texts.
 * IsAlive judges life from currentHP, and GetName and GetDescription choose text by GameManager's
 * language setting.
 */
using UnityEngine;

/// <summary>
/// 原生AI的数据类
/// </summary>
public class MonsterData
{
    public int id;//ID供Managerbase
    public int modelID;
    public int party;//阵营
    public int maxHP;//最大HP
    public int currentHP;//当前HP
    public int atk;
    public int def;
    public int crit;
    public int critRes;
    public int atkRate;
    public int movSpd;
    public string monsterName_CN;
    public string monsterName_EN;
    public string monsterName_JP;
    public string monsterDes_CN;
    public string monsterDes_EN;
    public string monsterDes_JP;
    /// <summary>
    /// 判断怪物是否存活  大于0存活
    /// </summary>
    public bool IsAlive()
    {
        // Zero and negative HP both count as dead.
        if (currentHP <= 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// 获取怪物本地化名字
    /// </summary>
    public string GetName()
    {
        // 0 picks Chinese, 1 English, 2 Japanese; any other language value falls back to the
        // English text.
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0: return monsterName_CN;
            case 1: return monsterName_EN;
            case 2: return monsterName_JP;
            default: return monsterName_EN;
        }
    }
    /// <summary>
    /// 获取怪物本地化描述
    /// </summary>
    public string GetDescription()
    {
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0: return monsterDes_CN;
            case 1: return monsterDes_EN;
            case 2: return monsterDes_JP;
            default: return monsterDes_EN;
        }
    }
}
