/*
 * Answers fixed game-data questions from hard-coded switch tables: given an item, cuisine, level,
 * skill, book, AI or obstacle number it returns an id/count pair, a six-slot dictionary of
 * id/count pairs, a pair of sizes, a price, a rate or a text line, falling back to a default when
 * the key has no case. Methods that return arrays, dictionaries or the GetHardcodeFile list build
 * them fresh on every call. The skill methods share one key range, 80100 to 80124: GetSkillByBook
 * turns a book item into a skill id, GetSkillMaxLevel gives its level cap, and GetSkillContent
 * builds its text from the level via TextManager. Besides that text lookup, only
 * GetWeaponListByHardcode and GetHardcodeFile read other singletons, the TerrainManager hardCode
 * and CurrentDataHub cuisine and skill state, and the weapon method hands back one of the class's
 * existing list fields.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public partial class DataHub : ManagerBase<DataHub>
{
    /// <summary>
    /// Returns a two-element array [id, count] for the given item. The first element uses the same
    /// id space as the keys: 4618 yields {4273, 2} and 4273 in turn yields {4274, 2}, so results
    /// can be chained. Any item without a case gets {4630, 1}.
    /// </summary>
    public int[] GetItemExchangeID(int itemID)
    {
        // The default is created before the switch so unmatched ids, including 0 and negatives,
        // still get a non-null array; every path allocates a new array, so the caller may change
        // it without affecting later calls.
        int[] itemExchange = new int[] { 4630, 1 };
        switch (itemID)
        {
            // 1000 and 1001 share the same pair, as do several other ids below (3054 and 3065 both
            // give {4436, 6}); each case still builds its own array.
            case 1000:itemExchange = new int[] { 4629, 3 };break; 
            case 1001:itemExchange = new int[] { 4629, 3 };break; 
            case 1002:itemExchange = new int[] { 4464, 3 };break; 
            case 1003:itemExchange = new int[] { 4606, 3 };break; 
            case 1004:itemExchange = new int[] { 4607, 3 };break; 
            case 1005:itemExchange = new int[] { 4552, 6 };break; 
            case 1006:itemExchange = new int[] { 3125, 10};break; 
            case 1007:itemExchange = new int[] { 4608, 20};break; 
            case 1009:itemExchange = new int[] { 4615, 1 };break; 
            case 1010:itemExchange = new int[] { 4619, 1 };break; 
            case 1011:itemExchange = new int[] { 4601, 3 };break; 
            case 1012:itemExchange = new int[] { 4286, 3 };break; 
            case 1013:itemExchange = new int[] { 4501, 9 };break; 
            case 1014:itemExchange = new int[] { 4076, 4 };break; 
            case 1015:itemExchange = new int[] { 4600, 7 };break; 
            case 1016:itemExchange = new int[] { 4543, 6 };break; 
            case 1017:itemExchange = new int[] { 4530, 6 };break; 
            case 1018:itemExchange = new int[] { 4527, 6 };break; 
            case 1019:itemExchange = new int[] { 4513, 5 };break; 
            case 1020:itemExchange = new int[] { 4546, 7 };break; 
            case 1021:itemExchange = new int[] { 4547, 5 };break; 
            case 1022:itemExchange = new int[] { 4549, 5 };break; 
            case 1023:itemExchange = new int[] { 4636, 3 };break; 
            case 1024:itemExchange = new int[] { 4637, 3 };break; 
            case 1025:itemExchange = new int[] { 4608, 99};break; 
            case 1026:itemExchange = new int[] { 4525, 15};break; 
            case 1027:itemExchange = new int[] { 3097, 4 };break; 
            case 1028:itemExchange = new int[] { 4488, 7 };break; 
            case 1029:itemExchange = new int[] { 4493, 7 };break; 
            case 1030:itemExchange = new int[] { 4632, 3 };break; 
            case 1031:itemExchange = new int[] { 4495, 8 };break; 
            case 1032:itemExchange = new int[] { 4468, 9 };break; 
            case 1033:itemExchange = new int[] { 4469, 18};break; 
            case 1034:itemExchange = new int[] { 4494, 9 };break; 
            case 1035:itemExchange = new int[] { 4490, 3 };break; 
            case 1037:itemExchange = new int[] { 4496, 3 };break; 
            case 1038:itemExchange = new int[] { 4535, 4 };break; 
            case 1039:itemExchange = new int[] { 4634, 6 };break; 
            case 1040:itemExchange = new int[] { 4539, 7 };break; 
            case 1041:itemExchange = new int[] { 4540, 9 };break; 
            case 1042:itemExchange = new int[] { 4502, 12};break; 
            case 1043:itemExchange = new int[] { 4484, 3 };break; 
            case 1044:itemExchange = new int[] { 4485, 6 };break; 
            case 1045:itemExchange = new int[] { 4162, 5 };break; 
            case 1046:itemExchange = new int[] { 4275, 3 };break; 
            case 1047:itemExchange = new int[] { 4445, 2 };break; 
            case 1050:itemExchange = new int[] { 4503, 12};break; 
            case 1051:itemExchange = new int[] { 4243, 6 };break; 
            case 1056:itemExchange = new int[] { 4253, 12};break;
            case 3024: itemExchange = new int[] { 4604, 3 }; break;
            case 3025: itemExchange = new int[] { 4584, 3 }; break;
            case 3026: itemExchange = new int[] { 4497, 3 }; break;
            case 3027: itemExchange = new int[] { 4496, 1 }; break;
            case 3028: itemExchange = new int[] { 4223, 2 }; break;
            case 3029: itemExchange = new int[] { 4095, 2 }; break;
            case 3030: itemExchange = new int[] { 4098, 3 }; break;
            case 3031: itemExchange = new int[] { 4101, 5 }; break;
            case 3032: itemExchange = new int[] { 3136, 5 }; break;
            case 3033: itemExchange = new int[] { 4276, 1 }; break;
            case 3034: itemExchange = new int[] { 4638, 1 }; break;
            case 3035: itemExchange = new int[] { 4641, 1 }; break;
            case 3036: itemExchange = new int[] { 3125, 2 }; break;
            case 3037: itemExchange = new int[] { 3096, 2 }; break;
            case 3038: itemExchange = new int[] { 3095, 3 }; break;
            case 3039: itemExchange = new int[] { 4278, 4 }; break;
            case 3040: itemExchange = new int[] { 4175, 9 }; break;
            case 3041: itemExchange = new int[] { 4470, 1 }; break;
            case 3043: itemExchange = new int[] { 4423, 5 }; break;
            case 3045: itemExchange = new int[] { 4426, 5 }; break;
            case 3052: itemExchange = new int[] { 4425, 5 }; break;
            case 3054: itemExchange = new int[] { 4436, 6 }; break;
            case 3063: itemExchange = new int[] { 4431, 1 }; break;
            case 3064: itemExchange = new int[] { 4433, 6 }; break;
            case 3065: itemExchange = new int[] { 4436, 6 }; break;
            case 3127: itemExchange = new int[] { 4486, 1 }; break;
            case 3129: itemExchange = new int[] { 4264, 6 }; break;
            case 3130: itemExchange = new int[] { 4489, 3 }; break;
            case 3131: itemExchange = new int[] { 4483, 1 }; break;
            case 3132: itemExchange = new int[] { 4093, 1 }; break;
            case 3134: itemExchange = new int[] { 4112, 1 }; break;
            case 3135: itemExchange = new int[] { 4086, 1 }; break;
            case 4273: itemExchange = new int[] { 4274, 2 }; break;
            case 4613: itemExchange = new int[] { 4333, 3 }; break;
            case 4614: itemExchange = new int[] { 4467, 3 }; break;
            case 4615: itemExchange = new int[] { 4378, 2 }; break;
            case 4616: itemExchange = new int[] { 3052, 2 }; break;
            case 4617: itemExchange = new int[] { 3052, 3 }; break;
            case 4618: itemExchange = new int[] { 4273, 2 }; break;
            case 4619: itemExchange = new int[] { 4267, 5 }; break;
            case 4620: itemExchange = new int[] { 4268, 3 }; break;
            case 4621: itemExchange = new int[] { 4128, 3 }; break;
            case 4622: itemExchange = new int[] { 4245, 2 }; break;
            case 4623: itemExchange = new int[] { 4272, 2 }; break;
            case 4624: itemExchange = new int[] { 4111, 4 }; break;
            case 4625: itemExchange = new int[] { 4057, 4 }; break;
            case 4626: itemExchange = new int[] { 4058, 3 }; break;
            case 4627: itemExchange = new int[] { 4060, 3 }; break;
            case 4628: itemExchange = new int[] { 4069, 2 }; break;
            // Stacked labels share one result, so 4001, 4003, 4005, 4006 and the rest listed up to
            // 4033 all give {4262, 50}, while 4002 gives {4069, 3}. Ids in that span with no
            // label, such as 4004, 4008, 4012, 4016 and 4020, fall through to the default {4630,
            // 1}.
            case 4001: itemExchange = new int[] { 4262, 50 }; break;
            case 4002: itemExchange = new int[] { 4069, 3 }; break;
            case 4003:
            case 4005: itemExchange = new int[] { 4262, 50 }; break;
            case 4006:
            case 4007:
            case 4009: itemExchange = new int[] { 4262, 50 }; break;
            case 4010:
            case 4011:
            case 4013: itemExchange = new int[] { 4262, 50 }; break;
            case 4014:
            case 4015:
            case 4017: itemExchange = new int[] { 4262, 50 }; break;
            case 4018:
            case 4019:
            case 4021:
            case 4022:
            case 4023:
            case 4024:
            case 4025:
            case 4026:
            case 4027:
            case 4028:
            case 4029:
            case 4030:
            case 4031:
            case 4032:
            case 4033: itemExchange = new int[] { 4262, 50 }; break;
            // 5001 to 5019 map to single pairs; 5004, 5008 and 5012 have no case and get the
            // default.
            case 5001: itemExchange = new int[] { 4410, 3 }; break;
            case 5002: itemExchange = new int[] { 4411, 5 }; break;
            case 5003: itemExchange = new int[] { 4427, 5 }; break;
            case 5005: itemExchange = new int[] { 4510, 5 }; break;
            case 5006: itemExchange = new int[] { 4536, 7 }; break;
            case 5007: itemExchange = new int[] { 4428, 5 }; break;
            case 5009: itemExchange = new int[] { 4416, 6 }; break;
            case 5010: itemExchange = new int[] { 4422, 7 }; break;
            case 5011: itemExchange = new int[] { 4429, 5 }; break;
            case 5013: itemExchange = new int[] { 4421, 7 }; break;
            case 5014: itemExchange = new int[] { 4430, 9 }; break;
            case 5015: itemExchange = new int[] { 4431, 4 }; break;
            case 5016: itemExchange = new int[] { 4454, 6 }; break;
            case 5017: itemExchange = new int[] { 4455, 7 }; break;
            case 5018: itemExchange = new int[] { 4458, 8 }; break;
            case 5019: itemExchange = new int[] { 4279, 9 }; break;
            // These cases follow the 5xxx block; case order in a switch does not affect which
            // result is chosen.
            case 4554: itemExchange = new int[] { 4089, 1 }; break;
            case 4555: itemExchange = new int[] { 4382, 2 }; break;
            case 4556: itemExchange = new int[] { 4396, 2 }; break;
            case 4557: itemExchange = new int[] { 4490, 2 }; break;
        }
        // Returns the chosen array directly; every path assigns one, so the result is never null.
        return itemExchange;
    }
    /// <summary>
    /// Builds a six-slot table for a cuisine id: keys 0 to 5, each holding an [id, count] pair.
    /// Slots a case does not set keep {0, 0}, so an unknown id returns six zero pairs rather than
    /// an empty dictionary or null.
    /// </summary>
    public Dictionary<int, int[]> GetCuisineMetaList(int cuisineID)
    {
        Dictionary<int, int[]> cuisineList = new Dictionary<int, int[]>();
        // All six keys are added up front with zeroed arrays, so keys 0 to 5 exist even when no
        // case matches; the indexer writes in the cases then overwrite those existing entries.
        cuisineList.Add(0, new int[2]);
        cuisineList.Add(1, new int[2]);
        cuisineList.Add(2, new int[2]);
        cuisineList.Add(3, new int[2]);
        cuisineList.Add(4, new int[2]);
        cuisineList.Add(5, new int[2]);
        // Ids 200 to 217 are covered. Each slot receives its own new array, so slots never share
        // one array.
        switch (cuisineID)
        {
            case 200://土豆炒肉
                cuisineList[0] = new int[2] { 3137, 1 };
                cuisineList[1] = new int[2] { 3139, 1 };
                cuisineList[2] = new int[2] { 3096, 1 };
                cuisineList[3] = new int[2] { 3082, 1 };
                cuisineList[4] = new int[2] { 3148, 2 };
                cuisineList[5] = new int[2] { 3079, 2 };
                break;
            case 201://素炒
                cuisineList[0] = new int[2] { 3136, 1 };
                cuisineList[1] = new int[2] { 3138, 1 };
                cuisineList[2] = new int[2] { 3095, 1 };
                cuisineList[3] = new int[2] { 3084, 1 };
                cuisineList[4] = new int[2] { 3147, 1 };
                cuisineList[5] = new int[2] { 3079, 2 };
                break;
            case 202://蔬菜烤肉
                cuisineList[0] = new int[2] { 3137, 1 };
                cuisineList[1] = new int[2] { 3139, 1 };
                cuisineList[2] = new int[2] { 3136, 1 };
                cuisineList[3] = new int[2] { 3138, 1 };
                cuisineList[4] = new int[2] { 3097, 1 };
                cuisineList[5] = new int[2] { 3088, 2 };
                break;
            case 203://柠檬肉派
                cuisineList[0] = new int[2] { 3098, 2 };
                cuisineList[1] = new int[2] { 3114, 1 };
                cuisineList[2] = new int[2] { 3097, 1 };
                cuisineList[3] = new int[2] { 3153, 1 };
                cuisineList[4] = new int[2] { 3071, 1 };
                cuisineList[5] = new int[2] { 3079, 3 };
                break;
            case 204://焗蛇
                cuisineList[0] = new int[2] { 3154, 1 };
                cuisineList[1] = new int[2] { 3087, 1 };
                cuisineList[2] = new int[2] { 3099, 1 };
                cuisineList[3] = new int[2] { 3123, 1 };
                cuisineList[4] = new int[2] { 3152, 1 };
                cuisineList[5] = new int[2] { 3151, 2 };
                break;
            case 205://卤肉饭
                cuisineList[0] = new int[2] { 3095, 1 };
                cuisineList[1] = new int[2] { 3097, 1 };
                cuisineList[2] = new int[2] { 3088, 1 };
                cuisineList[3] = new int[2] { 3107, 1 };
                cuisineList[4] = new int[2] { 3147, 1 };
                cuisineList[5] = new int[2] { 3079, 1 };
                break;
            case 206://辣炒虫
                cuisineList[0] = new int[2] { 4410, 1 };
                cuisineList[1] = new int[2] { 4411, 1 };
                cuisineList[2] = new int[2] { 3084, 1 };
                cuisineList[3] = new int[2] { 4414, 1 };
                cuisineList[4] = new int[2] { 4415, 1 };
                cuisineList[5] = new int[2] { 3123, 1 };
                break;
            case 207://章鱼冻半熟
                cuisineList[0] = new int[2] { 4410, 1 };
                cuisineList[1] = new int[2] { 3124, 1 };
                cuisineList[2] = new int[2] { 3099, 1 };
                cuisineList[3] = new int[2] { 3083, 1 };
                cuisineList[4] = new int[2] { 3149, 1 };
                cuisineList[5] = new int[2] { 3071, 1 };
                break;
            // 208 sets only slots 0 and 1, and 209 only slots 0 to 2; the remaining slots stay {0,
            // 0}.
            case 208://红哆肉
                cuisineList[0] = new int[2] { 3074, 1 };
                cuisineList[1] = new int[2] { 3150, 1 };
                break;
            case 209://熊熊肉块
                cuisineList[0] = new int[2] { 3074, 1 };
                cuisineList[1] = new int[2] { 3115, 1 };
                cuisineList[2] = new int[2] { 3106, 1 };
                break;
            case 210://虫虫肉块
                cuisineList[0] = new int[2] { 3144, 1 };
                cuisineList[1] = new int[2] { 3076, 1 };
                cuisineList[2] = new int[2] { 3075, 1 };
                cuisineList[3] = new int[2] { 3141, 1 };
                cuisineList[4] = new int[2] { 4416, 1 };
                cuisineList[5] = new int[2] { 3107, 1 };
                break;
            case 211://狼肉排
                cuisineList[0] = new int[2] { 3074, 2 };
                cuisineList[1] = new int[2] { 3102, 1 };
                cuisineList[2] = new int[2] { 3077, 1 };
                cuisineList[3] = new int[2] { 3142, 1 };
                cuisineList[4] = new int[2] { 3141, 1 };
                cuisineList[5] = new int[2] { 3107, 1 };
                break;
            case 212://地龙腿
                cuisineList[0] = new int[2] { 3116, 1 };
                cuisineList[1] = new int[2] { 3073, 1 };
                cuisineList[2] = new int[2] { 3145, 1 };
                cuisineList[3] = new int[2] { 3077, 1 };
                cuisineList[4] = new int[2] { 3100, 1 };
                cuisineList[5] = new int[2] { 4409, 1 };
                break;
            case 213://宝箱肉块
                cuisineList[0] = new int[2] { 3074, 3 };
                cuisineList[1] = new int[2] { 3086, 1 };
                cuisineList[2] = new int[2] { 3114, 1 };
                cuisineList[3] = new int[2] { 3110, 1 };
                cuisineList[4] = new int[2] { 3124, 1 };
                cuisineList[5] = new int[2] { 3150, 1 };
                break;
            case 214://熊熊炸串
                cuisineList[0] = new int[2] { 3145, 2 };
                cuisineList[1] = new int[2] { 3096, 1 };
                cuisineList[2] = new int[2] { 3075, 1 };
                cuisineList[3] = new int[2] { 3142, 1 };
                cuisineList[4] = new int[2] { 3140, 1 };
                cuisineList[5] = new int[2] { 3081, 1 };
                break;
            case 215://干巴肉乳
                cuisineList[0] = new int[2] { 3103, 2 };
                cuisineList[1] = new int[2] { 3102, 2 };
                cuisineList[2] = new int[2] { 3100, 1 };
                cuisineList[3] = new int[2] { 3095, 1 };
                cuisineList[4] = new int[2] { 3093, 1 };
                cuisineList[5] = new int[2] { 3107, 1 };
                break;
            case 216://火焰虫虫牛
                cuisineList[0] = new int[2] { 3073, 5 };
                cuisineList[1] = new int[2] { 3075, 1 };
                cuisineList[2] = new int[2] { 3077, 1 };
                cuisineList[3] = new int[2] { 3100, 1 };
                cuisineList[4] = new int[2] { 3105, 1 };
                cuisineList[5] = new int[2] { 3143, 1 };
                break;
            // 217 repeats 3104 in slots 0 to 2 and 3078 in slots 3 to 5 as separate entries with
            // count 1 each, instead of one entry with count 3.
            case 217://冰冻虫虫牛
                cuisineList[0] = new int[2] { 3104, 1 };
                cuisineList[1] = new int[2] { 3104, 1 };
                cuisineList[2] = new int[2] { 3104, 1 };
                cuisineList[3] = new int[2] { 3078, 1 };
                cuisineList[4] = new int[2] { 3078, 1 };
                cuisineList[5] = new int[2] { 3078, 1 };
                break;
        }
        // The dictionary is new on every call and always has exactly six keys.
        return cuisineList;
    }
    /// <summary>
    /// Same six-slot [id, count] layout for a level lv from 0 to 5; other levels, including
    /// negative ones, return six {0, 0} pairs.
    /// </summary>
    public Dictionary<int, int[]> GetPetHouseMetaList(int lv)
    {
        Dictionary<int, int[]> petHouseMetaList = new Dictionary<int, int[]>();
        // Pre-adding keys 0 to 5 keeps the result at six keys even for an unmatched lv.
        petHouseMetaList.Add(0, new int[2]);
        petHouseMetaList.Add(1, new int[2]);
        petHouseMetaList.Add(2, new int[2]);
        petHouseMetaList.Add(3, new int[2]);
        petHouseMetaList.Add(4, new int[2]);
        petHouseMetaList.Add(5, new int[2]);
        switch (lv)
        {
            // Level 0 has a case here, unlike GetPetBackpackSize whose cases start at 1.
            case 0:
                petHouseMetaList[0] = new int[2] { 4121, 1 };
                petHouseMetaList[1] = new int[2] { 4115, 1 };
                petHouseMetaList[2] = new int[2] { 4120, 1 };
                petHouseMetaList[3] = new int[2] { 4132, 4 };
                petHouseMetaList[4] = new int[2] { 4521, 2 };
                petHouseMetaList[5] = new int[2] { 4507, 1 };
                break;
            case 1:
                petHouseMetaList[0] = new int[2] { 4111, 1 };
                petHouseMetaList[1] = new int[2] { 4131, 3 };
                petHouseMetaList[2] = new int[2] { 4133, 5 };
                petHouseMetaList[3] = new int[2] { 4138, 3 };
                petHouseMetaList[4] = new int[2] { 4517, 1 };
                petHouseMetaList[5] = new int[2] { 4455, 5 };
                break;
            case 2:
                petHouseMetaList[0] = new int[2] { 4112, 1 };
                petHouseMetaList[1] = new int[2] { 4130, 3 };
                petHouseMetaList[2] = new int[2] { 4137, 5 };
                petHouseMetaList[3] = new int[2] { 4124, 1 };
                petHouseMetaList[4] = new int[2] { 4456, 5 };
                petHouseMetaList[5] = new int[2] { 4279, 5 };
                break;
            case 3:
                petHouseMetaList[0] = new int[2] { 4113, 1 };
                petHouseMetaList[1] = new int[2] { 4130, 5 };
                petHouseMetaList[2] = new int[2] { 4591, 6 };
                petHouseMetaList[3] = new int[2] { 4139, 3 };
                petHouseMetaList[4] = new int[2] { 4456, 9 };
                petHouseMetaList[5] = new int[2] { 4279, 9 };
                break;
            // Levels 4 and 5 list identical pairs, so both return the same six entries.
            case 4:
                petHouseMetaList[0] = new int[2] { 4396, 1 };
                petHouseMetaList[1] = new int[2] { 4143, 1 };
                petHouseMetaList[2] = new int[2] { 4144, 10 };
                petHouseMetaList[3] = new int[2] { 4457, 10 };
                petHouseMetaList[4] = new int[2] { 4593, 3 };
                petHouseMetaList[5] = new int[2] { 4145, 1 };
                break;
            case 5:
                petHouseMetaList[0] = new int[2] { 4396, 1 };
                petHouseMetaList[1] = new int[2] { 4143, 1 };
                petHouseMetaList[2] = new int[2] { 4144, 10 };
                petHouseMetaList[3] = new int[2] { 4457, 10 };
                petHouseMetaList[4] = new int[2] { 4593, 3 };
                petHouseMetaList[5] = new int[2] { 4145, 1 };
                break;
        }
        // Each call returns a newly built dictionary; changing it does not touch any stored table.
        return petHouseMetaList;
    }
    /// <summary>
    /// Returns a two-number size for lv 1 to 10; neither number ever decreases as lv rises, from
    /// {4, 2} at level 1 to {9, 7} at level 10. Level 0, negatives and anything above 10 return {0,
    /// 0}.
    /// </summary>
    public int[] GetPetBackpackSize(int lv)
    {
        // new int[2] starts as {0, 0}, which is the result when no case matches.
        int[] size = new int[2];
        switch(lv)
        {
            case 1:
                size[0] = 4;
                size[1] = 2;
                break;
            case 2:
                size[0] = 4;
                size[1] = 3;
                break;
            case 3:
                size[0] = 4;
                size[1] = 4;
                break;
            case 4:
                size[0] = 5;
                size[1] = 4;
                break;
            case 5:
                size[0] = 6;
                size[1] = 4;
                break;
            case 6:
                size[0] = 6;
                size[1] = 5;
                break;
            case 7:
                size[0] = 7;
                size[1] = 5;
                break;
            case 8:
                size[0] = 8;
                size[1] = 5;
                break;
            case 9:
                size[0] = 8;
                size[1] = 6;
                break;
            // Level 10 is the only step where both numbers grow at once: {8, 6} at level 9 becomes
            // {9, 7}.
            case 10:
                size[0] = 9;
                size[1] = 7;
                break;
        }
        // The returned array is fresh on each call.
        return size;
    }
    /// <summary>
    /// Maps an upgrade type 0 to 8 to a single item id; any other type returns 4000.
    /// </summary>
    public int GetPetUpgradeMeta(int type)//Pet5是牧师新增
    {
        switch (type)
        {
            // Types 0 to 8 each return a different id.
            case 0:return 4584;//神翼翅膀
            case 1: return 4218; //加速鞋
            case 2: return 4171; //核心水晶
            case 3: return 4453; //铃铛
            case 4: return 4223; //游泳圈
            case 5: return 4236; //冬伞
            case 6: return 4532; //全能神戒
            case 7: return 4162; //精英电池
            case 8: return 4089;  //副炉心
        }
        // The fallback 4000 is returned for negative types and for types above 8.
        return 4000;
    }
    /// <summary>
    /// Gives the level cap for skills 80100 to 80124; 80104 is capped at 2 and every other listed
    /// skill at 5. Any other id returns 0.
    /// </summary>
    public int GetSkillMaxLevel(int skillID)
    {
        switch (skillID)
        {
            case 80100: return 5; //锋锐
            case 80101: return 5; //刺击
            case 80102: return 5; //倒刺
            case 80103: return 5; //决心
            // 80104 is the one skill with a lower cap; GetWeaponListByHardcode reads the same
            // skill id through CheckSkill and adds its level to the lottery adjustment.
            case 80104: return 2; //重击
            case 80105: return 5; //急救
            case 80106: return 5; //饱饮
            case 80107: return 5; //大腹
            case 80108: return 5; //耐力
            case 80109: return 5; //浑厚
            case 80110: return 5; //悠闲
            case 80111: return 5; //抗毒
            case 80112: return 5; //忘却
            case 80113: return 5; //魅惑
            case 80114: return 5; //锐利
            case 80115: return 5; //易化
            case 80116: return 5; //制造者
            case 80117: return 5; //庇佑
            case 80118: return 5; //手速
            case 80119: return 5; //攻击
            case 80120: return 5; //防御
            case 80121: return 5; //回应
            case 80122: return 5; //赤手
            case 80123: return 5; //无畏
            case 80124: return 5; //音律
        }
        // 0 for any id outside the table, including ids just past the range such as 80125.
        return 0;
    }
    /// <summary>
    /// Translates a book item id into a skill id; each listed book maps to a distinct id in the
    /// 80100 to 80124 range used by GetSkillMaxLevel and GetSkillContent.
    /// </summary>
    public int GetSkillByBook(int bookID)
    {
        switch (bookID)
        {
            // Books 4645 to 4658 map in order to 80100 to 80113, and 4663 to 4670 map to 80114 to
            // 80121.
            case 4645: return 80100; //锋锐
            case 4646: return 80101; //刺击
            case 4647: return 80102; //倒刺
            case 4648: return 80103; //决心
            case 4649: return 80104; //重击
            case 4650: return 80105; //急救
            case 4651: return 80106; //饱饮
            case 4652: return 80107; //大腹
            case 4653: return 80108; //耐力
            case 4654: return 80109; //浑厚
            case 4655: return 80110; //悠闲
            case 4656: return 80111; //抗毒
            case 4657: return 80112; //忘却
            case 4658: return 80113; //魅惑
            case 4663: return 80114; //锐利
            case 4664: return 80115; //易化
            case 4665: return 80116; //制造者
            case 4666: return 80117; //庇佑
            case 4667: return 80118; //手速
            case 4668: return 80119; //攻击
            case 4669: return 80120; //防御
            case 4670: return 80121; //回应
            // The remaining books are out of sequence: 4662 gives 80122, and 4736 and 4737 give
            // 80123 and 80124. Book ids 4659 to 4661 have no case.
            case 4662: return 80122; //赤手
            case 4736: return 80123; //无畏
            case 4737: return 80124; //音律
        }
        // 0 lies outside the 80100 to 80124 range, so GetSkillMaxLevel also returns 0 for it.
        return 0;
    }
    /// <summary>
    /// Builds a skill description: fetches system text number skillID + 1000, then passes it with
    /// pieces computed from skillLevel to ToolManager.StringSplicing. Skill ids without a case,
    /// such as 80122, return the fetched text unchanged.
    /// </summary>
    public string GetSkillContent(int skillID, int skillLevel)
    {
        // The text key is the skill id shifted by 1000, so 80100 reads system text 81100 and 80124
        // reads 81124; an unknown skill still triggers a lookup.
        string content = ManagerBase<TextManager>.Instance.GetTextBySystem(skillID + 1000);
        switch (skillID)
        {
            // Uses the level itself: level 3 passes "3" and "%".
            case 80100: content = ToolManager.StringSplicing(content,skillLevel.ToString(),"%"); break;
            // Each level adds 20: level 3 passes "60" then "%".
            case 80101: content = ToolManager.StringSplicing(content, (skillLevel * 20).ToString(),"%"); break;
            case 80102: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(),"%"); break;
            // The value counts down as the level rises: level 4 passes " 1 / ", "6" and "s", and
            // level 10 would give "0".
            case 80103: content = ToolManager.StringSplicing(content, " 1 / ",(10 - skillLevel).ToString(),"s"); break;
            case 80104: content = ToolManager.StringSplicing(content, skillLevel.ToString()); break;
            case 80105: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(),"%"); break;
            case 80106: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(),"%"); break;
            // The float product goes through ToString, so level 3 gives "1.5" and level 2 gives
            // "1"; the decimal separator follows the current culture. System text 278 is placed
            // between "(" and the fixed part "1s)".
            case 80107: content = ToolManager.StringSplicing(content, (skillLevel * 0.5f).ToString(),"s","(", ManagerBase<TextManager>.Instance.GetTextBySystem(278),"1s)"); break;
            // Same half-per-level value as the line above, with "5s)" as the closing part.
            case 80108: content = ToolManager.StringSplicing(content, (skillLevel * 0.5f).ToString(),"s", "(", ManagerBase<TextManager>.Instance.GetTextBySystem(278), "5s)"); break;
            // Uses the whole level, not half: level 3 gives "3" and "s".
            case 80109: content = ToolManager.StringSplicing(content, skillLevel.ToString(), "s", "(", ManagerBase<TextManager>.Instance.GetTextBySystem(278), "15s)"); break;
            case 80110: content = ToolManager.StringSplicing(content, (skillLevel * 0.5f).ToString(), "s", "(", ManagerBase<TextManager>.Instance.GetTextBySystem(278), "10s)"); break;
            case 80111: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(), "%"); break;
            // Starts from a base of 30: level 2 gives 30 + 20 = "50".
            case 80112: content = ToolManager.StringSplicing(content, (30+skillLevel * 10).ToString(), "%"); break;
            case 80113: content = ToolManager.StringSplicing(content, (30 + skillLevel * 10).ToString(), "%"); break;
            case 80114: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(), "%"); break;
            case 80115: content = ToolManager.StringSplicing(content, (skillLevel * 10).ToString(), "%"); break;
            case 80116: content = ToolManager.StringSplicing(content, (skillLevel).ToString()); break;
            // Two per level: level 5 gives "10" and "%".
            case 80117: content = ToolManager.StringSplicing(content, (skillLevel *2).ToString(),"%"); break;
            case 80118: content = ToolManager.StringSplicing(content, (skillLevel).ToString()); break;
            case 80119: content = ToolManager.StringSplicing(content, (skillLevel).ToString(),"s"); break;
            case 80120: content = ToolManager.StringSplicing(content, (skillLevel*10).ToString(),"%"); break;
            // One more than the level: level 4 gives "5".
            case 80121: content = ToolManager.StringSplicing(content, (skillLevel + 1).ToString(), "%"); break;
            // Base 10 plus two per level, with no unit: level 5 gives "20".
            case 80123: content = ToolManager.StringSplicing(content, (10+skillLevel * 2).ToString()); break;
            // Six per level: level 5 gives "30" and "%".
            case 80124: content = ToolManager.StringSplicing(content, (skillLevel * 6).ToString(), "%"); break;
        }
        // Content always starts from the TextManager text, whether a case spliced onto it or not.
        return content;
    }
    /// <summary>
    /// Another six-slot [id, count] table, for lv 0 to 6; every listed count is 1. Unset slots and
    /// unknown levels give {0, 0}.
    /// </summary>
    public Dictionary<int,int[]> GetPCMetaList(int lv)
    {
        Dictionary<int, int[]> metaList = new Dictionary<int, int[]>();
        metaList.Add(0, new int[2]);
        metaList.Add(1, new int[2]);
        metaList.Add(2, new int[2]);
        metaList.Add(3, new int[2]);
        metaList.Add(4, new int[2]);
        metaList.Add(5, new int[2]);
        switch (lv)
        {
            // Level 0 fills all six slots, while level 1 fills only three; from level 1 the filled
            // slots grow to four at level 2, five at levels 3 and 4, and six at levels 5 and 6.
            case 0:
                metaList[0] = new int[2] { 4057, 1 };
                metaList[1] = new int[2] { 4060, 1 };
                metaList[2] = new int[2] { 4058, 1 };
                metaList[3] = new int[2] { 4061, 1 };
                metaList[4] = new int[2] { 4070, 1 };
                metaList[5] = new int[2] { 4071, 1 };
                break; 
            case 1:
                metaList[0] = new int[2] { 4062, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4065, 1 };
                break; 
            case 2:
                metaList[0] = new int[2] { 4062, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4063, 1 };
                metaList[3] = new int[2] { 4065, 1 };
                break; 
            case 3:
                metaList[0] = new int[2] { 4062, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4063, 1 };
                metaList[3] = new int[2] { 4058, 1 };
                metaList[4] = new int[2] { 4065, 1 };
                break;
            // Level 4 repeats level 3's five pairs exactly, and level 6 repeats level 5.
            case 4:
                metaList[0] = new int[2] { 4062, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4063, 1 };
                metaList[3] = new int[2] { 4058, 1 };
                metaList[4] = new int[2] { 4065, 1 };
                break;
            case 5:
                metaList[0] = new int[2] { 4067, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4063, 1 };
                metaList[3] = new int[2] { 4058, 1 };
                metaList[4] = new int[2] { 4065, 1 };
                metaList[5] = new int[2] { 4060, 1 };
                break;
            case 6:
                metaList[0] = new int[2] { 4067, 1 };
                metaList[1] = new int[2] { 4066, 1 };
                metaList[2] = new int[2] { 4063, 1 };
                metaList[3] = new int[2] { 4058, 1 };
                metaList[4] = new int[2] { 4065, 1 };
                metaList[5] = new int[2] { 4060, 1 };
                break;
        }
        // A fresh dictionary on each call, always with keys 0 to 5.
        return metaList;
    }

    /// <summary>
    /// Price lookup for fourteen item ids; anything else, including 0 and negatives, returns 9999.
    /// GetItemExpressPrice covers the same fourteen ids with its own prices.
    /// </summary>
    public int GetItemBPPrice(int itemIDDD)
    {
        switch (itemIDDD)
        {
            // The ids are not sorted; order has no effect on which case matches.
            case 5020: return 860;
            case 5021: return 1400;
            case 5028: return 635;
            case 915: return 592;
            case 916: return 658;
            case 917: return 710;
            case 4660: return 220;
            case 1092: return 780;
            case 1093: return 680;
            case 1094: return 1296;
            case 1097: return 980;
            case 1098: return 880;
            case 1103: return 988;
            case 1108: return 780;
        }
        // Unlisted ids return 9999.
        return 9999;
    }
    /// <summary>
    /// Second price list keyed by the same ids as GetItemBPPrice, with a fallback of 999 instead of
    /// 9999; for the listed ids the two prices differ, for example 5020 gives 860 there and 26
    /// here.
    /// </summary>
    public int GetItemExpressPrice(int itemIDDD)
    {
        switch (itemIDDD)
        {
            case 5020: return 26;
            case 5021: return 86;
            case 5028: return 15;
            case 915: return 68;
            case 916: return 87;
            case 917: return 188;
            case 4660: return 10;
            case 1092: return 58;
            case 1093: return 58;
            case 1094: return 68;
            case 1097: return 108;
            case 1098: return 108;
            case 1103: return 126;
            case 1108: return 58;
        }
        // 999 for unlisted ids.
        return 999;
    }
    /// <summary>
    /// Returns a per-AI value: 622 to 629 have individual values from 5 to 40, 642 to 646 all give
    /// 15, and a listed group between 500 and 520 gives 1. Everything else, including unlisted
    /// numbers in that group such as 504 to 506 and 509, returns 0.
    /// </summary>
    public int GetAISeeTime(int aiID)
    {
        switch(aiID)
        {
            // Values do not rise from 622 to 627, going from 40 down to 5; 628 and 629 then return
            // 30 and 25.
            case 622: return 40;
            case 623: return 30;
            case 624: return 20;
            case 625: return 10;
            case 626: return 10;
            case 627: return 5;
            case 628: return 30;
            case 629: return 25;
            // Stacked case labels share the return below them, so all five ids give 15.
            case 642:
            case 643:
            case 644:
            case 645:
            case 646:return 15;
            case 500:
            case 501:
            case 502:
            case 503:
            case 507:
            case 508:
            case 510:
            case 511:
            case 512:
            case 513:
            case 514:
            case 515:
            case 516:
            case 517:
            case 518:
            case 519:
            case 520: return 1;
        }
        // 0 for any id without a case.
        return 0;
    }
    /// <summary>
    /// Maps an obstacle id to a rate by testing id ranges in order; the first matching test
    /// returns.
    /// </summary>
    public int ObsThroughRate(int obsID)
    {
        // The ranges do not overlap: 400 to 426 and 480 to 482 give 100, 460 to 468 and 475 to 479
        // give 50, 427 to 430 give 5, and 431 to 459 give 30. For example 427 gives 5, 450 gives
        // 30 and 478 gives 50.
        if ((obsID >= 400 && obsID <= 426)||(obsID >= 480 && obsID <= 482))
            return 100;
        else if ((obsID >= 460 && obsID <= 468) || (obsID >= 475 && obsID <= 479))
            return 50;
        else if (obsID >=427 && obsID <=430)
            return 5;
        else if (obsID >=431 && obsID <=459)
            return 30;
        // Everything outside those ranges returns 15, including ids below 400, 469 to 474, and 483
        // upward.
        return 15;
    }
    /// <summary>
    /// Picks one of the fields Goods_Weapon_Map1 to Goods_Weapon_Map6 for the current
    /// TerrainManager hardCode, using up to two ToolManager.Lottery calls whose thresholds are
    /// lowered by lotteryPlus. The list returned is the field itself, not a copy, so changes made
    /// by a caller show up in later results.
    /// </summary>
    public List<int> GetWeaponListByHardcode()
    {
        // lotteryPlus collects two adjustments and is subtracted from every threshold below.
        int lotteryPlus = 0;
        // Cuisine 213 adds 2 to the adjustment.
        if(ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 213)
        {
            lotteryPlus += 2;
        }
        // Only a level of 1 to 4 for skill 80104 adds to the adjustment, by the level itself; any
        // other level adds nothing. With cuisine 213 and level 2 the adjustment is 4, so hardCode
        // 0 calls Lottery(94) and, if that returns false, Lottery(95).
        if(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104)>0 && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104) < 5)
        {
            lotteryPlus += ManagerBase<CurrentDataHub>.Instance.CheckSkill(80104);
        }
        // hardCode 0 to 2 each offer three lists in a sliding window: a true first Lottery call
        // selects the lowest of the three, a true second call the middle one, and the highest is
        // returned when both are false.
        if (ManagerBase<TerrainManager>.Instance.hardCode == 0)
        {
            // Thresholds are 98 and 99 less the adjustment; the first true result returns.
            if (ToolManager.Lottery(98 - lotteryPlus))
            {
                return Goods_Weapon_Map1;
            }
            else if (ToolManager.Lottery(99 - lotteryPlus))
            {
                return Goods_Weapon_Map2;
            }
            else
            {
                // Map3 is reached here only when both Lottery calls return false.
                return Goods_Weapon_Map3;
            }

        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 1)
        {
            // hardCode 1 shifts the window up by one list: Map2, Map3, Map4.
            if (ToolManager.Lottery(98 - lotteryPlus))
            {
                return Goods_Weapon_Map2;
            }
            else if (ToolManager.Lottery(99 - lotteryPlus))
            {
                return Goods_Weapon_Map3;
            }
            else
            {
                return Goods_Weapon_Map4;
            }
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 2)
        {
            // hardCode 2 uses Map3, Map4, Map5.
            if (ToolManager.Lottery(98 - lotteryPlus))
            {
                return Goods_Weapon_Map3;
            }
            else if (ToolManager.Lottery(99 - lotteryPlus))
            {
                return Goods_Weapon_Map4;
            }
            else
            {
                return Goods_Weapon_Map5;
            }
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 3)
        {
            // hardCode 3 makes a single Lottery call with threshold 98 less the adjustment,
            // choosing between Map4 and Map5.
            if (ToolManager.Lottery(98 - lotteryPlus))
            {
                return Goods_Weapon_Map4;
            }
            else
            {
                return Goods_Weapon_Map5;
            }
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 4)
        {
            // hardCode 4 also chooses between Map4 and Map5, with a lower threshold of 70 less the
            // adjustment.
            if (ToolManager.Lottery(70 - lotteryPlus))
            {
                return Goods_Weapon_Map4;
            }
            else
            {
                return Goods_Weapon_Map5;
            }
        }
        else
        {
            // Any other hardCode, including negatives and values above 4, uses thresholds 40 and
            // 80 and is the only path that can return Map6.
            if (ToolManager.Lottery(40 - lotteryPlus))
            {
                return Goods_Weapon_Map4;
            }
            else if (ToolManager.Lottery(80 - lotteryPlus))
            {
                return Goods_Weapon_Map5;
            }
            else
            {
                // Map6 is reached only when both Lottery calls return false.
                return Goods_Weapon_Map6;
            }
        }
    }
    /// <summary>
    /// Returns a list holding the single id 4554; every branch, including the final else for
    /// negative values or values above 3, builds the same one-element list.
    /// </summary>
    public List<int> GetHardcodeFile()
    {
        if (ManagerBase<TerrainManager>.Instance.hardCode == 0)
        {
            // Each branch makes its own list, so the caller always receives a fresh one it can
            // change.
            List<int> tmpList = new List<int>();
            tmpList.Add(4554);
            return tmpList;
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 1)
        {
            List<int> tmpList = new List<int>();
            tmpList.Add(4554);
            return tmpList;
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 2)
        {
            List<int> tmpList = new List<int>();
            tmpList.Add(4554);
            return tmpList;
        }
        else if (ManagerBase<TerrainManager>.Instance.hardCode == 3)
        {
            List<int> tmpList = new List<int>();
            tmpList.Add(4554);
            return tmpList;
        }
        else
        {
            List<int> tmpList = new List<int>();
            tmpList.Add(4554);
            // Same content as the branches above.
            return tmpList;
        }
    }
}
