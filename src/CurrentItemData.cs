/*
 * Holds the live state of one inventory item, including stack, durability, ammo, fire mode,
 * toggles, seven part slots, skins and an optional nested bag. It works out effective stats and
 * prices by combining the item's ItemData row, looked up by modelID through DataHub, with the rows
 * of its installed parts. An instance is reset in place by GetNull, GetOccupy or GetNew, or filled
 * from another item by CopyData, and each of these builds a fresh exBagDic. In the part slots,
 * values above 1 are part modelIDs; GetNew starts each slot at 0 or 1 from the model's flags. All
 * getters read DataHub's itemDataDic, and GetSellPrice also reads CurrentDataHub's hardCoreDic.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 当前存活玩家的物品数据类，背包内的所有物品使用此类
/// </summary>
public class CurrentItemData
{
    /// <summary>
    /// 道具ID（物品唯一表示）
    /// </summary>
    public int id;
    /// <summary>
    /// 物品模型ID
    /// </summary>
    public int modelID;
    /// <summary>
    /// 物品堆叠数量
    /// </summary>
    public int nowStack;
    /// <summary>
    /// 物品当前耐久度
    /// </summary>
    public int nowDurability;
    /// <summary>
    /// 物品当前弹药类型
    /// </summary>
    public int nowAmmoType;
    /// <summary>
    /// 物品当前弹药数量
    /// </summary>
    public int nowAmmoCount;
    /// <summary>
    /// 物品替他弹药类型
    /// </summary>
    public int downAmmoType;
    /// <summary>
    /// 物品替他弹药数量
    /// </summary>
    public int downAmmoCount;
    /// <summary>
    /// 物品当前射击模式
    /// </summary>
    public int nowShotMode;
    /// <summary>
    /// 物品是否旋转
    /// </summary>
    public bool isRotate;
    /// <summary>
    /// 物品是否开灯
    /// </summary>
    public bool isLight;
    /// <summary>
    /// 物品是否开激光
    /// </summary>
    public bool isLaser;
    /// <summary>
    /// 物品是否默认开启自动
    /// </summary>
    public bool isAuto;
    /// <summary>
    /// 物品配件位置1
    /// </summary>
    public int partsA;
    /// <summary>
    /// 物品配件位置2
    /// </summary>
    public int partsB;
    /// <summary>
    /// 物品配件位置3
    /// </summary>
    public int partsC;
    /// <summary>
    /// 物品配件位置4
    /// </summary>
    public int partsD;
    /// <summary>
    /// 物品配件位置5
    /// </summary>
    public int partsE;
    /// <summary>
    /// 物品配件位置6
    /// </summary>
    public int partsF;
    /// <summary>
    /// 物品配件位置7
    /// </summary>
    public int partsG;
    /// <summary>
    /// Maps slot index to the item held in this item's built-in bag. GetNew and CopyData give it
    /// 117 keys (0 to 116) only when the model's myBagX is above 0. Otherwise it stays empty, but
    /// never null after any reset method.
    /// </summary>
    public Dictionary<int, CurrentItemData> exBagDic;
    /// <summary>
    /// Reset to an empty string by every reset method and copied as-is by CopyData; nothing else in
    /// this class reads it.
    /// </summary>
    public string notes;
    /// <summary>
    /// 物品换皮
    /// </summary>
    public int skin;
    /// <summary>
    /// Reset to 0 alongside skin by each reset method and copied one-to-one by CopyData; no getter
    /// here reads them.
    /// </summary>
    public int skinA;
    public int skinB;
    public int skinC;
    public int skinD;
    public int skinE;
    public int skinF;
    public int skinG;



    /// <summary>
    /// 获取空道具的实体类实例
    /// </summary>
    public void GetNull()
    {
        // Empty-slot values: id 0 and modelID 0, so every price check with modelID > 1 skips this
        // item.
        id = 0;
        modelID = 0;
        nowStack = 1;
        nowDurability = 1;
        nowAmmoType = 0;
        nowAmmoCount = 0;
        downAmmoType = 0;
        downAmmoCount = 0;
        nowShotMode = 0;

        isRotate = false;
        isLight = false;
        isLaser = false;
        isAuto = false;
        // A part value of 1 is never treated as an installed part, because every stat getter
        // requires a value above 1 before looking it up.
        partsA = 1;
        partsB = 1;
        partsC = 1;
        partsD = 1;
        partsE = 1;
        partsF = 1;
        partsG = 1;
        // Clear empties the old dictionary object in place, so any other holder of that same
        // reference also sees it emptied before the new dictionary replaces it.
        if (exBagDic != null)
        {
            exBagDic.Clear();
        }
        exBagDic = new Dictionary<int, CurrentItemData>();
        notes = "";
        skin = 0;
        skinA = 0;
        skinB = 0;
        skinC = 0;
        skinD = 0;
        skinE = 0;
        skinF = 0;
        skinG = 0;
    }
    /// <summary>
    /// 获取占位符用的道具的实体类实例
    /// </summary>
    public void GetOccupy()
    {
        // Matches GetNull except for id -1 and modelID 1; the two states can be told apart only by
        // these fields.
        id = -1;
        modelID = 1;
        nowStack = 1;
        nowDurability = 1;
        nowAmmoType = 0;
        nowAmmoCount = 0;
        downAmmoType = 0;
        downAmmoCount = 0;
        nowShotMode = 0;
        isRotate = false;
        isLight = false;
        isLaser = false;
        isAuto = false;
        partsA = 1;
        partsB = 1;
        partsC = 1;
        partsD = 1;
        partsE = 1;
        partsF = 1;
        partsG = 1;
        if (exBagDic != null)
        {
            exBagDic.Clear();
        }
        exBagDic = new Dictionary<int, CurrentItemData>();
        notes = "";
        skin = 0;
        skinA = 0;
        skinB = 0;
        skinC = 0;
        skinD = 0;
        skinE = 0;
        skinF = 0;
        skinG = 0;
    }
    /// <summary>
    /// 获取新道具
    /// </summary>
    public void GetNew(int mdID)
    {
        // modelID must be set first, because GetData on the following lines and at the bag check
        // below reads it.
        modelID = mdID;
        id = 0;
        nowStack = 1;
        // modelID must be a key in itemDataDic, or this indexer throws KeyNotFoundException and
        // the item is left half-reset.
        nowDurability = ManagerBase<DataHub>.Instance.itemDataDic[modelID].maxDurability;
        nowAmmoType = 0;
        // Only models 1000–1057 and 1063–1111 get a starting ammo type, taken from the first entry
        // of their ammo list, which must be non-empty. Any other model, including 1058–1062, keeps
        // type 0.
        if ((modelID >= 1000 && modelID <= 1057)
            || (modelID >= 1063 && modelID <= 1111))
        {
            nowAmmoType = ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(modelID)[0];
        }
        nowAmmoCount = 0;
        downAmmoType = 0;
        downAmmoCount = 0;
        nowShotMode = 0;

        isRotate = false;
        isLight = false;
        isLaser = false;
        // Automatic fire defaults to on; models 1078, 1096 and 1108 are the only ones switched
        // off.
        isAuto = true;
        switch (mdID)
        {
            case 1078:
                isAuto = false;
                break;
            case 1096:
                isAuto = false;
                break;
            case 1108:
                isAuto = false;
                break;
        }
        // A slot starts at 0 when the model's ItemData flag for it is true, and at 1 when it is
        // false. Installing a part later replaces the value with the part's modelID.
        partsA = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsA ? 0 : 1;
        partsB = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsB ? 0 : 1;
        partsC = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsC ? 0 : 1;
        partsD = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsD ? 0 : 1;
        partsE = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsE ? 0 : 1;
        partsF = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsF ? 0 : 1;
        partsG = ManagerBase<DataHub>.Instance.itemDataDic[modelID].partsG ? 0 : 1;
        if (exBagDic != null)
        {
            exBagDic.Clear();
        }
        exBagDic = new Dictionary<int, CurrentItemData>();
        // Builds the nested bag only for models with a built-in grid. All 117 keys first point to
        // one shared placeholder object. Each cell of the myBagX by myBagY grid is then swapped
        // for DataHub's nullItemData. For example, a 2×3 bag maps the six 1-based cells (1,1) to
        // (2,3) through bagGridTurnDic, and the other keys keep the placeholder.
        if (GetData().myBagX > 0)
        {
            CurrentItemData nullItem = new CurrentItemData();
            nullItem.GetOccupy();
            // GetOccupy sets modelID to 1; it is overwritten to -1 here, so these slots have id -1
            // and modelID -1 and fail every modelID > 1 check.
            nullItem.modelID = -1;
            for (int i = 0; i < 117; i++)
            {
                exBagDic.Add(i, nullItem);
            }
            for (int iy = 0; iy < GetData().myBagY; iy++)
            {
                for (int ix = 0; ix < GetData().myBagX; ix++)
                {
                    // Every grid cell points at the same nullItemData instance, so CopyData puts
                    // new objects into slots rather than changing these.
                    exBagDic[ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(ix + 1, iy + 1)]] = ManagerBase<DataHub>.Instance.nullItemData;
                }
            }
        }
        notes = "";
        skin = 0;
        skinA = 0;
        skinB = 0;
        skinC = 0;
        skinD = 0;
        skinE = 0;
        skinF = 0;
        skinG = 0;
    }
    /// <summary>
    /// 克隆当前道具数据，传入Data克隆数据传出
    /// </summary>
    public void CopyData(CurrentItemData dt)
    {
        modelID = dt.modelID;
        // The id is not copied; the copy always starts with id 0.
        id = 0;
        nowStack = dt.nowStack;
        nowDurability = dt.nowDurability;
        nowAmmoCount = dt.nowAmmoCount;
        nowAmmoType = dt.nowAmmoType;
        downAmmoCount = dt.downAmmoCount;
        downAmmoType = dt.downAmmoType;
        nowShotMode = dt.nowShotMode;

        isRotate = dt.isRotate;
        isLight = dt.isLight;
        isLaser = dt.isLaser;
        isAuto = dt.isAuto;
        partsA = dt.partsA;
        partsB = dt.partsB;
        partsC = dt.partsC;
        partsD = dt.partsD;
        partsE = dt.partsE;
        partsF = dt.partsF;
        partsG = dt.partsG;
        if (exBagDic != null)
        {
            exBagDic.Clear();
        }
        exBagDic = new Dictionary<int, CurrentItemData>();
        // Uses the modelID already copied from dt, so the empty layout matches the source model's
        // bag size before any items are placed into it.
        if (GetData().myBagX > 0)
        {
            CurrentItemData nullItem = new CurrentItemData();
            nullItem.GetOccupy();
            nullItem.modelID = -1;
            for (int i = 0; i < 117; i++)
            {
                exBagDic.Add(i, nullItem);
            }
            for (int iy = 0; iy < GetData().myBagY; iy++)
            {
                for (int ix = 0; ix < GetData().myBagX; ix++)
                {
                    exBagDic[ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(ix + 1, iy + 1)]] = ManagerBase<DataHub>.Instance.nullItemData;
                }
            }
        }
        // dt.exBagDic must not be null. The loop reads keys 0 to Count-1, so the source's keys
        // must be exactly that range, or the indexer throws KeyNotFoundException.
        if (dt.exBagDic.Count > 0)
        {
            for (int i = 0; i < dt.exBagDic.Count; i++)
            {
                // Only real items (modelID above 1) are copied. Null cells (0), occupy
                // placeholders (1) and bag placeholders (-1) keep the fresh layout from above.
                if (dt.exBagDic[i].modelID > 1)
                {
                    exBagDic[i] = new CurrentItemData();
                    // Recursive: a nested item runs CopyData too, so bags inside bags are
                    // deep-copied before this slot's grid occupation is applied.
                    exBagDic[i].CopyData(dt.exBagDic[i]);
                    // After the copy exists, its slot index i and the result of GetGoodsOccupy,
                    // converted by BagVectorTransToIndex, go to AutoOccupyBagGrid together with
                    // this item's own exBagDic.
                    ManagerBase<CurrentDataHub>.Instance.AutoOccupyBagGrid(ManagerBase<CurrentDataHub>.Instance.BagVectorTransToIndex(ManagerBase<CurrentDataHub>.Instance.GetGoodsOccupy(exBagDic, i)), i, exBagDic);
                }
            }
        }
        notes = dt.notes;
        skin = dt.skin;
        skinA = dt.skinA;
        skinB = dt.skinB;
        skinC = dt.skinC;
        skinD = dt.skinD;
        skinE = dt.skinE;
        skinF = dt.skinF;
        skinG = dt.skinG;
    }
    /// <summary>
    /// 根据当前物品数据类的 modelID 获取唯一的物品数据表实例
    /// </summary>
    public ItemData GetData()
    {
        // Every getter below goes through this lookup, so modelID must be a key of itemDataDic;
        // each call looks it up again rather than caching it.
        return ManagerBase<DataHub>.Instance.itemDataDic[modelID];
    }
    /// <summary>
    /// 武器携带弹药最大值包含配件
    /// </summary>
    public int GetAmmoMax()
    {
        int ammo = GetData().maxAmmo;
        // Only slot E adds to ammo capacity; the other part slots are ignored here.
        if (partsE > 1)
        {
            // The part's maxAmmo is used as a percentage of the base. For example, base 30 with a
            // part value of 50 gives 30 × 0.5 = 15, which FloatToInt_ByUp turns into the int added
            // to 30.
            ammo += ToolManager.FloatToInt_ByUp((float)(ammo) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsE].maxAmmo * 0.01f));
        }
        return ammo;
    }
    /// <summary>
    /// 获取当前耐久度和最大耐久度的百分比
    /// </summary>
    public float GetDuration()
    {
        // The current and maximum durability go to TwoCountToPercent, with the maximum taken from
        // the table row and not from this item.
        return ManagerBase<ToolManager>.Instance.TwoCountToPercent(nowDurability, GetData().maxDurability);
    }
    /// <summary>
    /// 获取当前物品售出价格
    /// </summary>
    public int GetSellPrice()
    {
        int count = 0;
        // modelID values of 1 or below (empty, occupy and bag placeholders) are worth 0 and skip
        // all lookups.
        if (modelID > 1)
        {
            // Models 1000–1999 and 5000–5999 add the table price of each installed part; all other
            // models use only their own price.
            if ((modelID >= 1000 && modelID <= 1999) || (modelID >= 5000 && modelID <= 5999))
            {
                count = GetData().price;
                if (partsA > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsA].price;
                if (partsB > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsB].price;
                if (partsC > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsC].price;
                if (partsD > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsD].price;
                if (partsE > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsE].price;
                if (partsF > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsF].price;
                if (partsG > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsG].price;
                // Loaded ammo adds to the price only for models 1000–1999, only when the count is
                // positive, and only when the ammo type has a table row. For example, 20 rounds of
                // a type priced 3 add 60.
                if (modelID >= 1000 && modelID <= 1999 && nowAmmoCount > 0 && ManagerBase<DataHub>.Instance.itemDataDic.ContainsKey(nowAmmoType))
                {
                    count += ManagerBase<DataHub>.Instance.itemDataDic[nowAmmoType].price * nowAmmoCount;
                }
            }
            else
            {
                count = GetData().price;
            }
            // hardCoreDic[10] scales the total: 1 gives ×1.6, 2 gives ×1.3, 4 gives ×0.8 and 5
            // gives ×0.5, while 3 or any other value leaves it unchanged. For example, 100 with
            // setting 2 becomes FloatToInt_ByUp(130).
            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[10])
            {
                case 1: count = ToolManager.FloatToInt_ByUp(count * 1.6f); break;
                case 2: count = ToolManager.FloatToInt_ByUp(count * 1.3f); break;
                case 4: count = ToolManager.FloatToInt_ByUp(count * 0.8f); break;
                case 5: count = ToolManager.FloatToInt_ByUp(count * 0.5f); break;
            }
        }
        return count;
    }
    /// <summary>
    /// 获取当前物品购入价格
    /// </summary>
    public int GetShoppingPrice()
    {
        int count = 0;
        // Unlike the sell price, this adds no loaded ammo and applies no hardCoreDic multiplier.
        if (modelID > 1)
        {
            if ((modelID >= 1000 && modelID <= 1999) || (modelID >= 5000 && modelID <= 5999))
            {
                count = GetData().price;
                if (partsA > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsA].price;
                if (partsB > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsB].price;
                if (partsC > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsC].price;
                if (partsD > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsD].price;
                if (partsE > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsE].price;
                if (partsF > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsF].price;
                if (partsG > 1) count += ManagerBase<DataHub>.Instance.itemDataDic[partsG].price;
            }
            else
            {
                count = GetData().price;
            }
            // The buy price is five times the summed price. The fixed values set just below
            // replace this product entirely instead of scaling it.
            count *= 5;
            if (modelID == 4056)
            {
                count = 840000;//黑卡5倍后
            }
            if (modelID == 3055)
            {
                count = 113;//金钱5倍后
            }
            if (modelID == 3056)
            {
                count = 456;//传记5倍后
            }
            if (modelID == 4035)
            {
                count = 383;//随身包 5倍后
            }
            // These scalings run after the ×5 step. For example, a price of 100 becomes 500, then
            // FloatToInt_ByUp(200) for 4554 or 4555, or FloatToInt_ByUp(250) for the models listed
            // next.
            if (modelID == 4554 || modelID == 4555)
            {
                count = ToolManager.FloatToInt_ByUp(count * 0.4f);
            }
            if (modelID == 4556 || modelID == 4557 || modelID == 4679
                || modelID == 3057 || modelID == 3058 || modelID == 3059 || modelID == 3060 || modelID == 3061)
            {
                count = ToolManager.FloatToInt_ByUp(count * 0.5f);
            }
        }
        return count;
    }
    /// <summary>
    /// 获取当前武器伤害
    /// </summary>
    public int GetDamage()
    {
        int damage = GetData().damage;
        if (partsA > 1)
        {
            // Part damage values are percentages that compound, applied in order A to G to the
            // running total. For example, base 100 with two +10 parts becomes about 110, then
            // about 121, not 120. Rounding happens at each step, so the slot order can change the
            // result.
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsA].damage * 0.01f));
        }
        if (partsB > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsB].damage * 0.01f));
        }
        if (partsC > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsC].damage * 0.01f));
        }
        if (partsD > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsD].damage * 0.01f));
        }
        if (partsE > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsE].damage * 0.01f));
        }
        if (partsF > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsF].damage * 0.01f));
        }
        if (partsG > 1)
        {
            damage += ToolManager.FloatToInt_ByUp((float)(damage) * ((float)ManagerBase<DataHub>.Instance.itemDataDic[partsG].damage * 0.01f));
        }
        return damage;
    }
    /// <summary>
    /// 获取当前武器精准
    /// </summary>
    public int GetAccuracy()
    {
        // Unlike damage, accuracy and the recoil, stability, ergonomics, RPM, HP, DEF, CRS and
        // move-speed getters below add each installed part's value directly to the base, with no
        // percentage step.
        int accuracy = GetData().accuracy;
        if (partsA > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsA].accuracy;
        }
        if (partsB > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsB].accuracy;
        }
        if (partsC > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsC].accuracy;
        }
        if (partsD > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsD].accuracy;
        }
        if (partsE > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsE].accuracy;
        }
        if (partsF > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsF].accuracy;
        }
        if (partsG > 1)
        {
            accuracy += ManagerBase<DataHub>.Instance.itemDataDic[partsG].accuracy;
        }
        return accuracy;
    }
    /// <summary>
    /// 获取当前武器后座
    /// </summary>
    public int GetRecoil()
    {
        int recoil = GetData().recoil;
        if (partsA > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsA].recoil;
        }
        if (partsB > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsB].recoil;
        }
        if (partsC > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsC].recoil;
        }
        if (partsD > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsD].recoil;
        }
        if (partsE > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsE].recoil;
        }
        if (partsF > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsF].recoil;
        }
        if (partsG > 1)
        {
            recoil += ManagerBase<DataHub>.Instance.itemDataDic[partsG].recoil;
        }
        return recoil;
    }
    /// <summary>
    /// 获取当前武器稳定
    /// </summary>
    public int GetStability()
    {
        int stability = GetData().stability;
        if (partsA > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsA].stability;
        }
        if (partsB > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsB].stability;
        }
        if (partsC > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsC].stability;
        }
        if (partsD > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsD].stability;
        }
        if (partsE > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsE].stability;
        }
        if (partsF > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsF].stability;
        }
        if (partsG > 1)
        {
            stability += ManagerBase<DataHub>.Instance.itemDataDic[partsG].stability;
        }
        return stability;
    }
    /// <summary>
    /// 获取当前武器操控
    /// </summary>
    public int GetErgoromics()
    {
        int ergoromics = GetData().ergoromics;
        if (partsA > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsA].ergoromics;
        }
        if (partsB > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsB].ergoromics;
        }
        if (partsC > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsC].ergoromics;
        }
        if (partsD > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsD].ergoromics;
        }
        if (partsE > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsE].ergoromics;
        }
        if (partsF > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsF].ergoromics;
        }
        if (partsG > 1)
        {
            ergoromics += ManagerBase<DataHub>.Instance.itemDataDic[partsG].ergoromics;
        }
        return ergoromics;
    }
    /// <summary>
    /// 获取当前武器有效射程
    /// </summary>
    public int GetEffectiveRange()
    {
        int enf = GetData().effectiveRange;
        // Range adds up all part percentages first and applies them once. For example, base 200
        // with parts of 10 and 15 gives mult 25, and the result is 200 plus FloatToInt_ByUp(50),
        // with no compounding as in GetDamage.
        float mult = 0;
        if (partsA > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsA].effectiveRange;
        }
        if (partsB > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsB].effectiveRange;
        }
        if (partsC > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsC].effectiveRange;
        }
        if (partsD > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsD].effectiveRange;
        }
        if (partsE > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsE].effectiveRange;
        }
        if (partsF > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsF].effectiveRange;
        }
        if (partsG > 1)
        {
            mult += ManagerBase<DataHub>.Instance.itemDataDic[partsG].effectiveRange;
        }
        return enf + ToolManager.FloatToInt_ByUp((float)(enf) * (0.01f * mult));
    }
    /// <summary>
    /// 获取当前设备RPM ，武器射速，发电机32功率，净水器8功率
    /// </summary>
    public int GetRPM()
    {
        // The same table field serves as fire rate for weapons and as output for other devices;
        // parts add to it flatly.
        int rpm = GetData().shotSpeed;
        if (partsA > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsA].shotSpeed;
        }
        if (partsB > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsB].shotSpeed;
        }
        if (partsC > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsC].shotSpeed;
        }
        if (partsD > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsD].shotSpeed;
        }
        if (partsE > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsE].shotSpeed;
        }
        if (partsF > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsF].shotSpeed;
        }
        if (partsG > 1)
        {
            rpm += ManagerBase<DataHub>.Instance.itemDataDic[partsG].shotSpeed;
        }
        return rpm;
    }

    /// <summary>
    /// 获取当前防具或挂饰的HP
    /// </summary>
    public int GetHP()
    {
        // Read for armour and charms, but it has the same slot rules as the weapon getters: any
        // slot above 1 must be a valid part key.
        int HP = GetData().maxHP;
        if (partsA > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsA].maxHP;
        }
        if (partsB > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsB].maxHP;
        }
        if (partsC > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsC].maxHP;
        }
        if (partsD > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsD].maxHP;
        }
        if (partsE > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsE].maxHP;
        }
        if (partsF > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsF].maxHP;
        }
        if (partsG > 1)
        {
            HP += ManagerBase<DataHub>.Instance.itemDataDic[partsG].maxHP;
        }
        return HP;
    }
    /// <summary>
    /// 获取当前防具或挂饰的DEF
    /// </summary>
    public int GetDEF()
    {
        int DEF = GetData().def;
        if (partsA > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsA].def;
        }
        if (partsB > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsB].def;
        }
        if (partsC > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsC].def;
        }
        if (partsD > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsD].def;
        }
        if (partsE > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsE].def;
        }
        if (partsF > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsF].def;
        }
        if (partsG > 1)
        {
            DEF += ManagerBase<DataHub>.Instance.itemDataDic[partsG].def;
        }
        return DEF;
    }
    /// <summary>
    /// 获取当前防具或挂饰的CRS
    /// </summary>
    public int GetCRS()
    {
        int CRS = GetData().critRes;
        if (partsA > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsA].critRes;
        }
        if (partsB > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsB].critRes;
        }
        if (partsC > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsC].critRes;
        }
        if (partsD > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsD].critRes;
        }
        if (partsE > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsE].critRes;
        }
        if (partsF > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsF].critRes;
        }
        if (partsG > 1)
        {
            CRS += ManagerBase<DataHub>.Instance.itemDataDic[partsG].critRes;
        }
        return CRS;
    }
    /// <summary>
    /// 获取当前防具或挂饰的推荐携行能力
    /// </summary>
    public int GetMoveSpeed()
    {
        // Despite the name, it sums the table's moveSpeed field for the base item and each
        // installed part.
        int speed = GetData().moveSpeed;
        if (partsA > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsA].moveSpeed;
        }
        if (partsB > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsB].moveSpeed;
        }
        if (partsC > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsC].moveSpeed;
        }
        if (partsD > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsD].moveSpeed;
        }
        if (partsE > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsE].moveSpeed;
        }
        if (partsF > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsF].moveSpeed;
        }
        if (partsG > 1)
        {
            speed += ManagerBase<DataHub>.Instance.itemDataDic[partsG].moveSpeed;
        }
        return speed;
    }
}
