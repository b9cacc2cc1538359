using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物品数据表
/// </summary>
public class ItemData
{
    /// <summary>
    /// Key into DataHub.itemDataDic; CurrentItemData.GetData looks rows up by this value.
    /// </summary>
    public int modelID;//物品模型ID
    public int itemTyep;//物品数据类型
    public int itemPos;//物品图片序号
    public bool canUse;//是否存在功能
    public int maxStack;//最大堆叠数量
    public int maxDurability;//道具最大耐久值
    public int gridX;//格子占用横向数量
    public int gridY;//格子占用纵向数量
    /// <summary>
    /// A value above 0 gives the item a built-in bag; CurrentItemData then fills the 117-slot
    /// dictionary.
    /// </summary>
    public int myBagX;//内置背包横向数量
    public int myBagY;//内置背包纵向数量
    public int price;//标准价格
    /// <summary>
    /// Attachment rows store damage, maxAmmo and effectiveRange as percentage bonuses; the other
    /// stats are added as flat values.
    /// </summary>
    public int damage;//武器 伤害 单一射击伤害 子弹单弹伤害
    public int shotSpeed;//武器 射速 RPM 每秒射击数 发电机功率 净水器功率
    public int maxAmmo;//武器 弹药 携带
    public int accuracy;//武器 精度 单一射击子弹落点偏差 散弹中心偏差
    public int recoil;//武器 后座力 单次射击抖动和镜头抬升
    public int stability;//武器 稳定 单次射击镜头抬升可以下压回来
    public int ergoromics;//武器 操控 切枪速度和弹药切换速度和枪械操作速度如装填 拉栓速度
    public int effectiveRange;//武器 射程 有效射程
    public int ammoSystem;//武器 弹药体系
    public bool singleShot;//武器 是否拥有单射模式
    public bool barrageShot;//武器 是否拥有连射模式
    public bool TripleShot;//武器 是否拥有三连射模式
    public bool fullAutomatic;//武器 是否拥有全自动模式
    public int maxHP;//生命值上限 + 左侧MAX生命值上限 + 左侧Rec生命值加成
    public int maxStamina;//耐力值上限 + 左侧MAX耐力值上限 + 左侧Rec耐力值加成
    public int maxHunger;//饥饿值上限 + 左侧MAX饥饿值上限 + 左侧Rec饥饿值加成
    public int maxThirst;//口渴值上限 + 左侧MAX口渴值上限 + 左侧Rec口渴值加成
    public int maxFatigue;//疲劳值上限 + 左侧MAX疲劳值上限 + 左侧Rec疲劳值加成
    public int temperature;//体温值上限 + 左侧Rec体温值加成
    public int atk;//攻击力
    public int def;//防御力
    public int crit;//暴击率
    public int critRes;//暴击抵抗，减少被暴击的概率
    public int atkRate;//攻击速率
    public int moveSpeed;//移动速度
    public int backpackSpace;//携行能力
    /// <summary>
    /// True means the slot starts open (0) in a new CurrentItemData; false makes it unavailable
    /// (1).
    /// </summary>
    public bool partsA;//是否可以装配配件1
    public bool partsB;//是否可以装配配件2
    public bool partsC;//是否可以装配配件3
    public bool partsD;//是否可以装配配件4
    public bool partsE;//是否可以装配配件5
    public bool partsF;//是否可以装配配件6
    public bool partsG;//是否可以装配配件7

    public List<int> partsWhiteList;//装备白名单
}
