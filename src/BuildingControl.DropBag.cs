/*
 * Adds randomly chosen goods to myBag for an enemy id, with the number of draws and the Lottery
 * arguments scaled by TerrainManager's hardCode. Every item goes through
 * CurrentDataHub.GetNewBagGoods. Ammunition-style ids also get a quantity derived from the item's
 * maxStack in DataHub.itemDataDic. Most id groups make an optional pick from the range starting at
 * 4038, then loop over equipment, ammunition and vehicle draws, and two groups add a general-goods
 * loop over DataHub's Low/High lists. In each iteration a chain of ToolManager.Lottery calls picks
 * the list, and ToolManager.GetSingleRandomCount draws the id from it.
 */
using UnityEngine;

public partial class BuildingControl : MonoBehaviour
{
    /// <summary>
    /// 爆物品
    /// </summary>
    public void DropBag(int eneID)
    {
        // Chooses a drop table by id. There is no default branch, so an id that matches no case
        // adds nothing to myBag. hardCode is read again at every loop condition and Lottery call
        // rather than cached, so every count and test uses the value current at that moment.
        switch (eneID)
        {
            // For these four ids: one rare extra pick, then 3+hardCode equipment draws, 2+hardCode
            // ammunition draws, 1+hardCode vehicle draws and 5+hardCode general-goods attempts.
            // For example, at hardCode 2 that is 5, 4, 3 and 7 iterations.
            case 622:
            case 623:
            case 628:
            case 629:
                // The extra pick needs hardCode above zero, so at hardCode 0 it never happens.
                // Because of &&, Lottery(3) is only called when hardCode is positive.
                if (ManagerBase<TerrainManager>.Instance.hardCode > 0 && ToolManager.Lottery(3))
                {
                    // Unity's integer Random.Range excludes its upper bound, so this yields an id
                    // from 4038 through 4044: seven possible ids, narrower than the 4038–4053
                    // range used by the other groups.
                    int temp_r = Random.Range(4038, 4045);
                    // The two-argument form passes no quantity. Only the ammunition draws below
                    // pass an explicit count.
                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                }
                // The equipment loop runs 3+hardCode times. Each iteration adds exactly one item,
                // because the if/else-if/else chain always ends in a branch that draws.
                for (int i = 0; i < 3 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    // The firearm list is tried first with 98 - hardCode. The armour test is only
                    // made when this one fails, and melee is reached only when both fail, so melee
                    // is the remainder of two successive failures.
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        // GetSingleRandomCount is handed a freshly built array literal on each
                        // iteration. Edits to one group's list do not carry over to the matching
                        // lists in the other cases, which repeat the same ids and must be changed
                        // separately.
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //枪械
                            3071, 3072, 3073, 3074, 3075, 3076, 3077, 3078, 3079, 3080, 
                            3082, 3084, 3099, 3100, 3105, 3106, 3107, 3108, 3109, 3119,
                            3141, 3142, 3143, 3144, 3145, 3147, 3148 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        // The armour list is reached only after the firearm test failed. Here its
                        // test uses 102 - hardCode, which at hardCode 0 is 102 and drops by one
                        // per level.
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //防具
                            3081, 3083, 3085, 3086, 3087, 3088, 3089, 3090, 3091, 3092,
                            3093, 3094, 3098, 3101, 3110, 3113, 3114, 3115, 3117, 3123,
                            3124, 3140, 3149, 3151, 3152, 3154, 3155, 3156 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        // The melee list is the fallback when both the firearm and armour tests
                        // fail. It has no test of its own.
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //近战
                            3095, 3096, 3097, 3102, 3103, 3104, 3111, 3112, 3118, 3120,
                            3121, 3122, 3125, 3136, 3137, 3138, 3139, 3146, 3150, 3153 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // The ammunition loop runs 2+hardCode times. Each iteration adds one stack whose
                // size depends on the tier reached through the same 98/102 test chain as the
                // equipment loop.
                for (int i = 0; i < 2 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    // The first tier list mixes the four ammunition ids with one material id
                    // (4020). All five share the 0.2–0.5 maxStack quantity band below.
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //弹药
                            4000,4004,4008,4012,
                            //人造战斗材料
                            4020});
                        // The quantity comes from the drawn item's maxStack: its 0.2 and 0.5
                        // fractions, passed through FloatToInt_ByUp, become the bounds of an
                        // integer Random.Range, which excludes the upper bound. For a maxStack of
                        // 100 the raw fractions are 20 and 50. The itemDataDic lookup expects an
                        // entry for every id in the list above.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.5f)));
                    }
                    else if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            4001,4005,4009,4013,
                            4021});
                        // The middle tier uses the 0.2 and 0.4 fractions of maxStack. With a
                        // maxStack of 100 those are 20 and 40 before FloatToInt_ByUp.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.4f)));
                    }
                    else
                    {
                        //弹药低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //生物弹药
                            4002,4003,4006,4007,4010,4011,4014,4015,
                            //战斗消耗品
                            4022,4023,4024,4031});
                        // The fallback tier has the widest list (twelve ids) and the lowest band:
                        // 0.1 to 0.3 of maxStack, i.e. 10 and 30 for a maxStack of 100 before
                        // rounding.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.1f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.3f)));
                    }
                }
                // The vehicle loop runs 1+hardCode times, so at hardCode 0 it makes a single draw.
                // It uses the same 98/102 chain, with the lists kept in separate tiers.
                for (int i = 0; i < 1 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    // The first tier list joins seven vehicle ids with four single ids that the
                    // inline comments mark as mounted weapons and a supply vehicle.
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //高级载具
                            3042,3044,3046,3047,3048,3049,3050,
                            //补给车
                            3000,
                            //车用小炮
                            3002,
                            //车用重炮
                            3003,
                            //车用火箭炮
                            3007});
                        // Vehicle draws, like equipment, pass no quantity.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //摩托车
                            3051,3053,
                            3004});
                        // The middle vehicle tier holds only three ids, so a draw here repeats an
                        // id more often than in the larger lists.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        //载具低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //载具低级
                            3005,3006,3008});
                        // This fallback is reached only when both earlier vehicle tests fail.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // The general-goods loop runs 5+hardCode times. Unlike the loops above, its chain
                // has no final else, so when all five tests fail the iteration adds nothing. The
                // count is therefore an upper bound, not the number of items.
                for (int i = 0; i < 5 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    // Categories are tried in a fixed order with falling arguments 70, 60, 50, 40
                    // and 30, each minus hardCode. A later category is only tested after every
                    // earlier one has failed. At hardCode 2 the arguments are 68, 58, 48, 38 and
                    // 28.
                    if (ToolManager.Lottery(70 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        // Each category then splits between its Low and High list with 102 -
                        // hardCode. The High list is taken only when this test fails.
                        if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            // The Low/High arrays come from DataHub rather than inline literals,
                            // so their contents are set elsewhere and are shared by every case
                            // that draws from them.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_LifeLive_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_LifeLive_High));
                        }
                    }
                    else if (ToolManager.Lottery(60 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            // Same Low/High split as above, for the Tool lists.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Tool_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Tool_High));
                        }
                    }
                    else if (ToolManager.Lottery(50 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            // Same Low/High split, for the Cloth lists.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Cloth_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Cloth_High));
                        }
                    }
                    else if (ToolManager.Lottery(40 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            // Same Low/High split, for the Decorate lists.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Decorate_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Decorate_High));
                        }
                    }
                    else if (ToolManager.Lottery(30 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(102 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            // Digi is the last category tried. Failing its test ends the iteration
                            // with no item.
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Digi_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Digi_High));
                        }
                    }
                }
                // Without this break C# rejects the fall-through, so each case block ends in
                // break.
                break;
            // This group draws more than the previous one: 4+hardCode equipment, 3+hardCode
            // ammunition, 2+hardCode vehicles and 6+hardCode general-goods attempts. Its
            // second-tier and Low/High tests use 100 - hardCode instead of 102 - hardCode.
            case 624:
            case 625:
            case 627:
                // The pick from 4038–4053 follows from the two branches. At hardCode 3 or more
                // exactly one is added: the first branch when Lottery(50) passes, the second
                // otherwise. At hardCode 2 one is added only if Lottery(50) passes. At hardCode 0
                // or 1 none is added, and Lottery is not called.
                if (ManagerBase<TerrainManager>.Instance.hardCode > 1 && ToolManager.Lottery(50))
                {
                    int temp_r = Random.Range(4038, 4054);
                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                }
                else if(ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    // This branch is only reached when the first condition was false, so it cannot
                    // add a second pick on top of the first.
                    int temp_r = Random.Range(4038, 4054);
                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                }
                // At hardCode 2 this loop makes 6 equipment draws, against 5 for the previous
                // group at the same level.
                for (int i = 0; i < 4 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //枪械
                            3071, 3072, 3073, 3074, 3075, 3076, 3077, 3078, 3079, 3080,
                            3082, 3084, 3099, 3100, 3105, 3106, 3107, 3108, 3109, 3119,
                            3141, 3142, 3143, 3144, 3145, 3147, 3148 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        // The armour test here uses 100 - hardCode, two less than in the first
                        // group, so the armour-versus-melee split for this group differs from the
                        // first group's at the same hardCode.
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //防具
                            3081, 3083, 3085, 3086, 3087, 3088, 3089, 3090, 3091, 3092,
                            3093, 3094, 3098, 3101, 3110, 3113, 3114, 3115, 3117, 3123,
                            3124, 3140, 3149, 3151, 3152, 3154, 3155, 3156 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //近战
                            3095, 3096, 3097, 3102, 3103, 3104, 3111, 3112, 3118, 3120,
                            3121, 3122, 3125, 3136, 3137, 3138, 3139, 3146, 3150, 3153 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // The ammunition loop runs 3+hardCode times with the same tier lists and maxStack
                // bands as the first group. Only the second-tier argument differs.
                for (int i = 0; i < 3 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //弹药
                            4000,4004,4008,4012,
                            //人造战斗材料
                            4020});
                        // The quantity bounds are the same 0.2 and 0.5 maxStack fractions as the
                        // first group's top tier.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.5f)));
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            4001,4005,4009,4013,
                            4021});
                        // The middle tier again uses the 0.2 and 0.4 fractions.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.4f)));
                    }
                    else
                    {
                        //弹药低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //生物弹药
                            4002,4003,4006,4007,4010,4011,4014,4015,
                            //战斗消耗品
                            4022,4023,4024,4031});
                        // The fallback tier again uses the 0.1 and 0.3 fractions.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.1f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.3f)));
                    }
                }
                // The vehicle loop runs 2+hardCode times, one more than the first group's.
                for (int i = 0; i < 2 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //高级载具
                            3042,3044,3046,3047,3048,3049,3050,
                            //补给车
                            3000,
                            //车用小炮
                            3002,
                            //车用重炮
                            3003,
                            //车用火箭炮
                            3007});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //摩托车
                            3051,3053,
                            3004});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        //载具低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //载具低级
                            3005,3006,3008});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // General-goods attempts run 6+hardCode times. As before, an iteration where all
                // five category tests fail adds nothing.
                for (int i = 0; i < 6 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(70 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        // The Low/High split here uses 100 - hardCode rather than 102 - hardCode.
                        if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_LifeLive_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_LifeLive_High));
                        }
                    }
                    else if (ToolManager.Lottery(60 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Tool_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Tool_High));
                        }
                    }
                    else if (ToolManager.Lottery(50 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Cloth_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Cloth_High));
                        }
                    }
                    else if (ToolManager.Lottery(40 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Decorate_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Decorate_High));
                        }
                    }
                    else if (ToolManager.Lottery(30 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Digi_Low));
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Digi_High));
                        }
                    }
                }
                // This ends the second group. The next group drops the general-goods loop
                // entirely.
                break;
            // These ids always get one pick from 4038–4053, then 6+hardCode equipment, 5+hardCode
            // ammunition and 3+hardCode vehicle draws. There is no general-goods loop.
            case 500:
            case 501:
            case 502:
                // This pick is unconditional, unlike the other groups. Random.Range excludes 4054,
                // giving sixteen possible ids.
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, Random.Range(4038, 4054));
                // A second pick from the same range is added at hardCode 3 and above, so those
                // levels get two.
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, Random.Range(4038, 4054));
                }
                // At hardCode 0 this makes 6 equipment draws, the most of any group.
                for (int i = 0; i < 6 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //枪械
                            3071, 3072, 3073, 3074, 3075, 3076, 3077, 3078, 3079, 3080,
                            3082, 3084, 3099, 3100, 3105, 3106, 3107, 3108, 3109, 3119,
                            3141, 3142, 3143, 3144, 3145, 3147, 3148 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //防具
                            3081, 3083, 3085, 3086, 3087, 3088, 3089, 3090, 3091, 3092,
                            3093, 3094, 3098, 3101, 3110, 3113, 3114, 3115, 3117, 3123,
                            3124, 3140, 3149, 3151, 3152, 3154, 3155, 3156 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //近战
                            3095, 3096, 3097, 3102, 3103, 3104, 3111, 3112, 3118, 3120,
                            3121, 3122, 3125, 3136, 3137, 3138, 3139, 3146, 3150, 3153 });
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // Five plus hardCode ammunition stacks, each sized from the drawn item's maxStack
                // as in the other groups.
                for (int i = 0; i < 5 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //弹药
                            4000,4004,4008,4012,
                            //人造战斗材料
                            4020});
                        // The quantity bounds use the same 0.2 and 0.5 fractions.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.5f)));
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //弹药中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            4001,4005,4009,4013,
                            4021});
                        // The quantity bounds use the same 0.2 and 0.4 fractions.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.2f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.4f)));
                    }
                    else
                    {
                        //弹药低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //生物弹药
                            4002,4003,4006,4007,4010,4011,4014,4015,
                            //战斗消耗品
                            4022,4023,4024,4031});
                        // The quantity bounds use the same 0.1 and 0.3 fractions.
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r, Random.Range(
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.1f),
                            ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.itemDataDic[temp_r].maxStack * 0.3f)));
                    }
                }
                // Three plus hardCode vehicle draws, each adding one item with no quantity.
                for (int i = 0; i < 3 + ManagerBase<TerrainManager>.Instance.hardCode; i++)
                {
                    if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具高级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //高级载具
                            3042,3044,3046,3047,3048,3049,3050,
                            //补给车
                            3000,
                            //车用小炮
                            3002,
                            //车用重炮
                            3003,
                            //车用火箭炮
                            3007});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode))
                    {
                        //载具中级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //摩托车
                            3051,3053,
                            3004});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                    else
                    {
                        //载具低级
                        int temp_r = ToolManager.GetSingleRandomCount(
                        new int[] {
                            //载具低级
                            3005,3006,3008});
                        ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, temp_r);
                    }
                }
                // This ends the group with no general-goods step, unlike the first two groups.
                break;
            // This id gets only the 4038–4053 picks: one always and a second at hardCode 3 or
            // more. No loops run.
            case 503:
                ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, Random.Range(4038, 4054));
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(myBag, Random.Range(4038, 4054));
                }
                // Nothing else is added for this id, so its result is one or two items.
                break;
            // These ids are matched explicitly but add nothing. The effect is the same as an
            // unmatched id, since the switch has no default.
            case 504:
            case 505:
            case 506:
            case 626:
                // The empty group still needs a break to end its case section.
                break;
        }
    }
}
