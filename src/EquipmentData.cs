using UnityEngine;

/// <summary>
/// 装备生成数据类 唯一
/// </summary>
public class EquipmentData
{
    /// <summary>
    /// Fields here are read from data, not computed; nothing in this class validates them.
    /// </summary>
    public int id;//装备ID
    public int modelID;//装备模型
    public int itemTyep;//装备数据类型
    /// <summary>
    /// Despite the name, the comment describes carrying capacity rather than a level.
    /// </summary>
    public int itemLevel;//装备攜行能力

    public int maxDurability;//道具最大耐久值
    public int nowDurability;//道具当前耐久值
    public int nowAmmoType;//道具当前弹药类型
    public int nowAmmoCount;//道具当前弹药数量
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

    public int muzzleParts;//配件位置1
    public int lowerParts;//配件位置2
    public int sideParts;//配件位置3
    public int magazineParts;//配件位置4
    public int sightParts;//配件位置5
    public int gunstockParts;//配件位置6

    public int maxHP;//生命值上限 + 左侧MAX生命值上限 + 左侧Rec生命值加成
    public int maxStamina;//耐力值上限 + 左侧MAX耐力值上限 + 左侧Rec耐力值加成
    public int maxHunger;//饥饿值上限 + 左侧MAX饥饿值上限 + 左侧Rec饥饿值加成
    public int maxThirst;//口渴值上限 + 左侧MAX口渴值上限 + 左侧Rec口渴值加成
    public int temperature;//体温值上限 + 左侧Rec体温值加成
    public int atk;//攻击力
    public int def;//防御力
    public int crit;//暴击率
    public int critRes;//暴击抵抗，减少被暴击的概率
    public int atkRate;//攻击速率
    public int moveSpeed;//移动速度
    public int bagpackSpace;//携行能力
    /// <summary>
    /// Only three attachment slots exist here, unlike the seven in CurrentItemData.
    /// </summary>
    public int partsA;//装备的携带配装1
    public int partsB;//装备的携带配装2
    public int partsC;//装备的携带配装3
}
