/*
 * Turns integer weapon IDs and scope IDs into game data through hard-coded switch tables, with no
 * lookup files or caches. The tables give lists of item IDs for a weapon, a single image or name
 * ID, the stamina cost of a melee swing, and a scope's accuracy multiplier and crit bonus. The
 * methods share no fields, call each other nowhere and need no call order, so any one can be
 * edited alone. Only GetMeleeWeaponStaminaCost reads outside state, through
 * CurrentDataHub.Instance.CheckSkill(80106). Each method has its own answer for an ID it does not
 * list: an empty list, a list holding 0, 2866, 0, 1 or 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class DataHub : ManagerBase<DataHub>
{
    //武器彈匣ID =>子彈ID
    public List<int> GetWeaponMagazineList(int wpID)
    {
        // A new list is built on every call, so a caller may change the returned list without
        // affecting later calls. There is no default case, so an unlisted ID such as 1058 or 1104
        // returns an empty list rather than null.
        List<int> tMagazineList = new List<int>();
        switch (wpID)
        {
            // Stacked case labels share one body. IDs are added in the order written, and callers
            // get them in that order.
            case 1000:
            case 1005://獵槍
                tMagazineList.Add(4004);
                tMagazineList.Add(4005);
                tMagazineList.Add(4006);
                tMagazineList.Add(4007);
                break;
            case 1007://BW
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1020:
                tMagazineList.Add(4020);
                tMagazineList.Add(4021);
                tMagazineList.Add(4022);
                tMagazineList.Add(4023);
                break;
            case 1043://沙漠之鷹
                tMagazineList.Add(4012);
                tMagazineList.Add(4013);
                tMagazineList.Add(4014);
                tMagazineList.Add(4015);
                break;
            case 1053://求生者
                tMagazineList.Add(4024);
                tMagazineList.Add(4025);
                tMagazineList.Add(4026);
                break;
            case 1055://斷牙
                tMagazineList.Add(4031);
                tMagazineList.Add(4032);
                tMagazineList.Add(4033);
                break;
            case 1056://鐵拳
                tMagazineList.Add(4028);
                tMagazineList.Add(4029);
                tMagazineList.Add(4030);
                break;
            case 1054://爆破者
            case 1057:
                tMagazineList.Add(4027);
                break;
            // This single-entry list reuses 2072, which is also the third entry returned for the
            // 1021 group below.
            case 1019://影心
                tMagazineList.Add(2072);
                break;
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1006:
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1014:
            case 1063:
            case 1071:
            case 1078:
            case 1080:
            case 1081:
                // Seventeen weapon IDs, not all consecutive (1001–1014 without 1005 and 1007, plus
                // 1063, 1071, 1078, 1080, 1081), share this three-entry list.
                tMagazineList.Add(2067);
                tMagazineList.Add(2068);
                tMagazineList.Add(2069);
                break;
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1027:
            case 1028:
            case 1029:
            case 1030:
            case 1031:
            case 1032:
            case 1033:
            case 1034:
            case 1035:
            case 1036:
            case 1065:
            case 1066:
            case 1067:
            case 1068:
            case 1069:
            case 1070:
            case 1072:
            case 1073:
            case 1074:
                tMagazineList.Add(2070);
                tMagazineList.Add(2071);
                tMagazineList.Add(2072);
                break;
            case 1037:
            case 1038:
            case 1039:
            case 1040:
            case 1041:
            case 1042:
            case 1044:
            case 1045:
            case 1046:
            case 1047:
            case 1048:
            case 1049:
            case 1075:
            case 1076:
            case 1077:
                tMagazineList.Add(2073);
                tMagazineList.Add(2074);
                break;
            case 1050:
            case 1051:
            case 1052:
                tMagazineList.Add(2075);
                tMagazineList.Add(2076);
                break;

		}
        return tMagazineList;
    }
	//武器彈箱ID =>子彈ID
	public List<int> GetWeaponAmmoTypeList(int wpID)
	{
		// Unlike GetWeaponMagazineList, this table has a default that adds 0, so the result is
		// never empty. An unknown ID gives the one-element list [0].
		List<int> tAmmoTypeList = new List<int>();
		switch (wpID)
        {
            // Most groups return six IDs: four consecutive ones followed by a pair from the
            // 4680–4701 range. For example, 1000 gives 4000, 4001, 4002, 4003, 4680, 4681.
            case 1000:
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1063:
            case 1064:
            case 1078:
            case 1081:
                tAmmoTypeList.Add(4000);
                tAmmoTypeList.Add(4001);
                tAmmoTypeList.Add(4002);
                tAmmoTypeList.Add(4003);
                tAmmoTypeList.Add(4680);
                tAmmoTypeList.Add(4681);
                break;
            case 1005:
            case 1006:
            case 1014:
            case 1071:
            case 1080:
                tAmmoTypeList.Add(4004);
                tAmmoTypeList.Add(4005);
                tAmmoTypeList.Add(4006);
                tAmmoTypeList.Add(4007);
                tAmmoTypeList.Add(4682);
                tAmmoTypeList.Add(4683);
                break;
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1028:
            case 1029:
            case 1030:
            case 1032:
            case 1033:
            case 1035:
            case 1036:
            case 1051:
            case 1065:
            case 1066:
            case 1069:
            case 1070:
            case 1072:
            case 1074:
            case 1085:
            case 1091:
            case 1093:
            case 1094:
            case 1095:
            case 1098:
            case 1111:
                tAmmoTypeList.Add(4008);
                tAmmoTypeList.Add(4009);
                tAmmoTypeList.Add(4010);
                tAmmoTypeList.Add(4011);
                tAmmoTypeList.Add(4684);
                tAmmoTypeList.Add(4685);
                break;
            case 1027:
            case 1031:
            case 1034:
            case 1037:
            case 1038:
            case 1039:
            case 1040:
            case 1041:
            case 1042:
            case 1043:
            case 1044:
            case 1045:
            case 1046:
            case 1047:
            case 1050:
            case 1052:
            case 1067:
            case 1068:
            case 1075:
            case 1082:
            case 1083:
            case 1084:
            case 1086:
            case 1087:
            case 1088:
            case 1089:
            case 1090:
            case 1092:
            case 1096:
            case 1097:
            case 1099:
                tAmmoTypeList.Add(4012);
                tAmmoTypeList.Add(4013);
                tAmmoTypeList.Add(4014);
                tAmmoTypeList.Add(4015);
                tAmmoTypeList.Add(4686);
                tAmmoTypeList.Add(4687);
                break;
            case 1100:
            case 1101:
            case 1102:
                tAmmoTypeList.Add(4692);
                tAmmoTypeList.Add(4693);
                tAmmoTypeList.Add(4694);
                tAmmoTypeList.Add(4695);
                tAmmoTypeList.Add(4696);
                tAmmoTypeList.Add(4697);
                break;
            case 1048:
            case 1049:
            case 1073:
            case 1076:
            case 1079:
            case 1103:
                tAmmoTypeList.Add(4016);
                tAmmoTypeList.Add(4017);
                tAmmoTypeList.Add(4018);
                tAmmoTypeList.Add(4019);
                tAmmoTypeList.Add(4690);
                tAmmoTypeList.Add(4691);
                break;
            // 1104 is the only weapon here whose list holds just two IDs, both from the upper
            // range.
            case 1104:
				tAmmoTypeList.Add(4698);
				tAmmoTypeList.Add(4699);
				break;
            // 1077 returns the same six IDs as the 1048 group plus 4700, for seven entries in all.
            case 1077:
				tAmmoTypeList.Add(4016);
				tAmmoTypeList.Add(4017);
				tAmmoTypeList.Add(4018);
				tAmmoTypeList.Add(4019);
				tAmmoTypeList.Add(4690);
				tAmmoTypeList.Add(4691);
                tAmmoTypeList.Add(4700);
				break;
            case 1007:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
            case 1105:
            case 1106:
            case 1107:
            case 1108:
            case 1109:
            case 1110:
                tAmmoTypeList.Add(4020);
                tAmmoTypeList.Add(4021);
                tAmmoTypeList.Add(4022);
                tAmmoTypeList.Add(4023);
                tAmmoTypeList.Add(4688);
                tAmmoTypeList.Add(4689);
                break;
            // 1053 gets three consecutive IDs plus 4701, so its list has four entries rather than
            // six.
            case 1053:
                tAmmoTypeList.Add(4024);
                tAmmoTypeList.Add(4025);
                tAmmoTypeList.Add(4026);
				tAmmoTypeList.Add(4701);
				break;
            case 1054:
            case 1057:
                tAmmoTypeList.Add(4027);
                break;
            case 1056:
                tAmmoTypeList.Add(4028);
                tAmmoTypeList.Add(4029);
                tAmmoTypeList.Add(4030);
                break;
            case 1055:
                tAmmoTypeList.Add(4031);
                tAmmoTypeList.Add(4032);
                tAmmoTypeList.Add(4033);
                break;
            // These IDs sit outside the 1000-range used by the other cases. Each gets a
            // one-element list that reuses an ID from a weapon group above.
            case 2063:
            case 2064:
                tAmmoTypeList.Add(4024);
                break;
            case 2065:
                tAmmoTypeList.Add(4020);
                break;
            // 1058–1062 are listed but share the default body. They get [0] just as an unlisted ID
            // would, so the result alone cannot tell them apart from an unknown ID.
            case 1058:
            case 1059:
            case 1060:
            case 1061:
            case 1062:
            default:
                tAmmoTypeList.Add(0);
                break;


        }
        return tAmmoTypeList;
    }

    //確認武器是否可以常規換彈
    public List<int> CheckWeaponChangeMagazineIsOK()
    {
        List<int> tIDList = new List<int>();
        // Builds every ID from 1000 through 1114 (115 IDs) in ascending order. The excluded IDs
        // are removed afterwards, so an ID of 1115 or above never appears, even if it is not
        // excluded.
        for (int i = 0; i < 115; i++)
        {
            tIDList.Add(1000 + i);
        }
        // Any ID in this array is left out of the result. Adding a weapon to the exclusions only
        // needs a new entry here, and it takes effect only if the ID lies in 1000–1114.
        int[] tIsNot = {
            //獵槍
            1000,
            1005,
            //BW衝鋒槍
            1007,
            1015,
            1016,
            1017,
            1018,
            1020,
            //沙漠之鷹
            1043,
            //求生者
            1053,
			//爆破
			1054,
			//斷牙
			1055,
			//鐵拳
			1056,
			//爆破
			1057,
			//拳
			1058,
			//爆破
			1059,
			//砍
			1060,
			//砍
			1061,
			//砍
			1062,
            //JD-M4145
            1079,
            //HSR-158
            1109,
            1110,
			//砍
			1112,
			1113,
			1114,


        };
        // List.Remove drops the first match and returns false when there is none, so an entry
        // outside the range is ignored. All 25 entries are distinct and in range, so the result
        // holds 90 IDs and keeps ascending order.
        for (int i = 0; i < tIsNot.Length; i++)
        {
            tIDList.Remove(tIsNot[i]);
        }

        // The method takes no weapon ID. It returns the whole allowed list, and callers test
        // membership themselves.
        return tIDList;

    }

    public int GetMeleeWeaponStaminaCost(int wpID)
    {
        // Every listed case overwrites this value, and the default returns 0 at once, so the skill
        // reduction below runs only for the listed IDs.
        int tCost = 25;
        switch (wpID)
        {
			// The base costs for listed IDs range from 20 (1058) up to 85 (1062).
			case 1058:
				tCost = 20;
				break;
			case 1059:
			case 1118:
				tCost = 30;
				break;
			case 1060:
            case 1116:
            case 1117:
				tCost = 40;
				break;
            case 1061:
            case 1112:
            case 1113:
            case 1114:
            case 1115:
				tCost = 60;
				break;
            case 1062:
			    tCost = 85;
                break;
			// An unlisted ID returns 0 here, before CheckSkill is ever called.
			default:
				return 0;
		}
        // Skill 80106 lowers the cost by its value times 10%, converted to an int by
        // ToolManager.FloatToInt_ByUp. For example, a cost of 60 with a skill value of 1 gives 60
        // × 0.1 = 6, so the cost becomes 54.
        if (CurrentDataHub.Instance.CheckSkill(80106) > 0)
        {
			tCost -= ToolManager.FloatToInt_ByUp(tCost * (CurrentDataHub.Instance.CheckSkill(80106) * 0.1f));
		}

        // A skill value of 10 or more makes the reduction reach or exceed the base cost. For
        // example, cost 20 with value 12 gives 20 × 1.2 = 24, so 20 − 24 = −4, which this clamp
        // turns into 0.
        if (tCost<0)
        {
            tCost = 0;
		}
        return tCost;


	}


	//武器彈甲名稱
	public int GetMagazineImage(int wpID)
	{
		// An ID matched by no case keeps 2866, the same value the 1009 group sets on purpose
		// below.
		int tID = 2866;
		switch (wpID)
		{
			case 1000:
			case 1001:
			case 1002:
			case 1003:
			case 1004:
			case 1005:
			case 1006:
			case 1007:
			case 1008:
			case 1010:
			case 1013:
			case 1014:
			case 1015:
			case 1016:
			case 1017:
			case 1018:
			case 1019:
			case 1020:
            case 1043:
            case 1048:
            case 1049:
			case 1053:
			case 1054:
			case 1055:
			case 1056:
			case 1057:
			case 1058:
			case 1059:
			case 1060:
			case 1061:
			case 1062:
            case 1064:
			case 1071:
            case 1078:
            case 1079:
            case 1101:
            case 1104:
            case 1109:
            case 1110:
                case 1111:
                case 1112:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1117:
                case 1118:
                    // These IDs, including the melee range 1058–1062 and 1112–1118, map to 0.
                    tID = 0;
					break;
            // 1080 is the only ID given 2067.
            case 1080:
				tID = 2067;
				break;
			case 1009:
				case 1011:
				case 1012:
				case 1063:
                case 1081:
				tID = 2866;
				break;
			case 1021:
				case 1022:
				case 1023:
				case 1024:
				case 1025:
                case 1091:
								case 1092:
                                case 1093:
								case 1105:
								case 1108:
				tID = 2970;
				break;
			case 1026:
				case 1027:
				case 1028:
				case 1029:
				case 1030:
				case 1031:
				case 1032:
				case 1033:
				case 1034:
				case 1035:
				case 1036:
			case 1065:
			case 1066:
			case 1067:
			case 1068:
			case 1069:
			case 1070:
			case 1072:
			case 1073:
			case 1074:
			case 1082:
				case 1083:
				case 1084:
				case 1085:
				case 1086:
				case 1087:
				case 1088:
				case 1089:
				case 1090:
                case 1094:
				case 1095:
				case 1106:
				case 1107:
				// Evaluates to 2070.
				tID = 2970 - 900;
				break;
			case 1037:
			case 1038:
				case 1039:
				case 1040:
				case 1041:
			case 1042:
			case 1044:
			case 1045:
			case 1046:
			case 1047:
			case 1075:
			case 1076:
				case 1077:
				case 1096:
				case 1102:
				case 1103:
				// Each group here maps to one fixed value: 2973 for this group, then 2975 for the
				// 1050 group.
				tID = 2973;
				break;
			case 1050:
			case 1051:
			case 1052:
			case 1097:
				case 1098:
				case 1099:
				case 1100:
				tID = 2975;
					break;
		}
		return tID;
	}
    //武器彈箱名稱
	public int GetWeaponAmmoTypeName(int wpID)
    {
        // Unlisted IDs return 0, and this table lists fewer IDs than GetWeaponAmmoTypeList. For
        // example, 1063 returns 0 here even though its ammo list starts with 4000.
        int tID = 0;
		switch (wpID)
        {
			case 1000:
			case 1001:
			case 1002:
			case 1003:
			case 1004:
			case 1008:
			case 1009:
			case 1010:
			case 1011:
			case 1012:
			case 1013:
                // For every ID this switch lists, the value returned is the first entry
                // GetWeaponAmmoTypeList gives for the same ID. For example, 1043 gives 4012 in
                // both, so the two tables must be edited together.
                tID = 4000;
                break;
            case 1005:
            case 1006:
            case 1014:
                tID = 4004;
                break;
                case 1021:
                case 1022:
                case 1023:
                case 1024:
                case 1025:
                case 1026:
                case 1028:
                case 1029:
                case 1030:
                case 1032:
                case 1033:
                case 1035:
                case 1036:
                case 1051:
                    tID = 4008;
                    break;
                case 1027:
                case 1031:
                case 1034:
                case 1037:
                    case 1038:
                case 1039:
                case 1040:
                    case 1041:
                    case 1042:
                case 1043:
                    case 1044:
                    case 1045:
                    case 1046:
                    case 1047:
                    case 1050:
                    case 1052:
                    tID = 4012;
                    break;
                    // 1048 and 1049 are the only IDs here mapped to 4016. Other IDs whose ammo
                    // list starts with 4016, such as 1073 and 1077, fall to 0.
                    case 1048:
                case 1049:
                    tID = 4016;
                    break;
            case 1007:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
                tID = 4020;
                break;
            case 1053:
                tID = 4024;
                break;
            case 1054:
            case 1057:
                tID = 4027;
                break;
            case 1056:
                tID = 4028;
                break;
            case 1055:
                tID = 4031;
                break;



        }


        return tID;
    }

    //武器配件數據=======================================


    /// <summary>
    /// 取得瞄具穩定度
    /// </summary>
    public float GetScopeAccuracy(int scopIDD)
	{
        // An unlisted scope ID keeps 1. Every listed ID maps to a value between 1.2 and 1.72.
        float tValue = 1;
		switch (scopIDD)
        {
            // Values are not sorted by ID. For example, 2119 maps to 1.7 while 2120 maps to 1.6,
            // so look up each ID rather than assuming an order.
            case 2106:
				tValue = 1.2f;
				break;
			case 2107:
				tValue = 1.22f;
				break;
			case 2108:
            case 2110:
            case 2201:
            case 2205:
            case 2251:
            case 2253:
                tValue = 1.25f;
				break;
			case 2109:
			case 2111:
			case 2202:
			case 2206:
            case 2247:
			case 2252:
			case 2254:
            case 2271:
                tValue = 1.27f;
				break; 
			case 2248:
			case 2272:
				tValue = 1.29f;
				break;
			case 2203:
				tValue = 1.3f;
				break;
			case 2112:
			case 2204:
			case 2249:
			case 2269:
				tValue = 1.32f;
				break;
			case 2259:
			case 2270:
				tValue = 1.35f;
				break;
			case 2113:
			case 2250:
				tValue = 1.37f;
				break;
			case 2260:
				tValue = 1.39f;
				break;
			case 2114:
			case 2255:
			case 2273:
				tValue = 1.4f;
				break;
			case 2257:
				tValue = 1.41f;
				break;
			case 2115:
			case 2256:
			case 2274:
				tValue = 1.45f;
				break;
			case 2258:
				tValue = 1.46f;
				break;
			case 2116:
				tValue = 1.5f;
				break;
			case 2261:
				tValue = 1.52f;
				break;
			case 2117:
			case 2263:
				tValue = 1.55f;
				break;
			case 2262:
				tValue = 1.57f;
                break;
			case 2264:
			case 2265:
				tValue = 1.59f;
                break;
			case 2118:
				tValue = 1.6f;
				break;
			case 2119:
				tValue = 1.7f;
				break;
			case 2120:
				tValue = 1.6f;
                break;
			case 2266:
				tValue = 1.62f;
				break;
			case 2267:
				tValue = 1.66f;
				break;
            case 2275:
                tValue = 1.68f;
                break;
			// 2121 and 2276 share 1.7, the same value 2119 gets in its own case above.
			case 2121:
            case 2276:
				tValue = 1.7f;
				break;
			case 2268:
				tValue = 1.72f;
				break;
				
		}
		return tValue;
	}

    /// <summary>
    /// 取得瞄具加成值(%)
    /// </summary>
    public int GetScopeCrit(int scopIDD)
    {
        // An unlisted scope ID adds 0. This table is keyed independently of GetScopeAccuracy: 2201
        // and 2205 share accuracy 1.25 here but get crit 7 and 5.
        int tValue = 0;
        switch (scopIDD)
        {
            case 2106:
				tValue = 2;
				break;
			case 2107:
				tValue = 3;
				break;
			case 2108:
            case 2110:
				 tValue = 4; 
				 break;
			case 2109:
			case 2111:
			case 2205:
				 tValue = 5; 
				 break;
			case 2112:
			case 2206:
			case 2251:
			case 2253:
				 tValue = 6; 
				 break;
			case 2113:
			case 2201:
			case 2247:
			case 2249:
			case 2252:
			case 2254:
			case 2271:
				 tValue = 7; 
				 break;
			case 2114:
			case 2202:
			case 2203:
			case 2248:
			case 2250:
			case 2255:
			case 2269:
			case 2272:
				 tValue = 8; 
				 break;
			case 2115:
			case 2204:
			case 2256:
			case 2257:
			case 2259:
			case 2270:
			case 2273:
				 tValue = 9; 
				 break;
			case 2116:
			case 2258:
			case 2260:
			case 2274:
				 tValue = 10; 
				 break;
			case 2117:
				 tValue = 12; 
				 break;
			case 2261:
				 tValue = 13; 
				 break;
			case 2263:
				 tValue = 14; 
				 break;
			case 2262:
				 tValue = 15; 
				 break;
			case 2264:
				 tValue = 16; 
				 break;
			case 2265:
				 tValue = 18; 
				 break;
			// The top values jump from 18 straight to 30, 35 and 40.
			case 2118:
			case 2120:
			case 2266:
            case 2275:
                tValue = 30;
                break;
			case 2119:
			case 2121:
			case 2267:
            case 2276:
                tValue = 35;
                break;
			case 2268:
				 tValue = 40; 
				 break;

                



        }
        // Returns a whole number that GetScopeCrit's summary describes as a percentage. No scaling
        // is applied here.
        return tValue;
    }




}
