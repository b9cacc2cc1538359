/*
 * Maps numeric part and weapon IDs to fixed layout numbers through three switch tables on the
 * DataHub partial class. GetWeaponPartsOffset and GetWeaponTruePos turn an ID into a Vector2, and
 * GetWeaponBackOffset turns an ID into an int. The methods hold no state and do not call one
 * another, so they can be called in any order and give the same answer for the same ID every time.
 * Each ID appears under at most one case label in a switch, which C# enforces at compile time. IDs
 * that are not listed get a fixed fallback that differs per method.
 */
using UnityEngine;
public partial class DataHub : ManagerBase<DataHub>
{
	/// <summary>
	/// Looks up a Vector2 for a part ID, and each listed case sets both x and y before breaking.
	/// Most values lie between 0 and 1 on both axes, but nothing clamps them, and 2813 yields a y
	/// of 1.5. Example: 2217 and 2218 share a section, so both return (0.566, 0.676).
	/// </summary>
	public Vector2 GetWeaponPartsOffset(int ptID)
	{
		// default(Vector2) is (0, 0), and any ID outside the cases returns it unchanged, for
		// example 1000 or a negative ID.
		Vector2 result = default(Vector2);
		// Section order has no effect on which values match, because every label is a distinct
		// constant, so sections can be moved or merged without changing results. Adding a label
		// that already exists elsewhere in this switch will not compile, so move the existing
		// label instead of copying it.
		switch (ptID)
		{
		case 2216:
			result.x = 0.145f;
			result.y = 0.526f;
			break;
		case 2217:
		case 2218:
			result.x = 0.566f;
			result.y = 0.676f;
			break;
		case 2219:
		case 2220:
			result.x = 0.5f;
			result.y = 0.46f;
			break;
		case 2221:
			result.x = 0.53f;
			result.y = 0.5f;
			break;
		case 2222:
			result.x = 0.95f;
			result.y = 0.5f;
			break;
		case 2223:
			result.x = 0.965f;
			result.y = 0.5f;
			break;
		case 2224:
			result.x = 0.968f;
			result.y = 0.5f;
			break;
		case 2225:
			result.x = 0.978f;
			result.y = 0.5f;
			break;
		case 2226:
			result.x = 0.978f;
			result.y = 0.32f;
			break;
		case 2227:
			result.x = 0.09f;
			result.y = 0.865f;
			break;
		case 2228:
		case 2229:
			result.x = 0.025f;
			result.y = 0.62f;
			break;
		case 2230:
			result.x = 0.06f;
			result.y = 0.82f;
			break;
		case 2231:
			result.x = 0.06f;
			result.y = 0.77f;
			break;
		case 2232:
		case 2233:
			result.x = 0.023f;
			result.y = 0.8f;
			break;
		case 2234:
		case 2235:
			result.x = 0.0235f;
			result.y = 0.66f;
			break;
		case 2236:
		case 2237:
			result.x = 0.02f;
			result.y = 0.56f;
			break;
		case 2238:
		case 2239:
		case 2240:
			result.x = 0.73f;
			result.y = 0.95f;
			break;
		case 2241:
			result.x = 0.66f;
			result.y = 0.95f;
			break;
		case 2242:
		case 2243:
			result.x = 0.7f;
			result.y = 0.96f;
			break;
		case 2244:
		case 2246:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2245:
			result.x = 0.65f;
			result.y = 0.96f;
			break;
		case 2247:
		case 2248:
			result.x = 0.51f;
			result.y = 0.17f;
			break;
		case 2249:
		case 2250:
			result.x = 0.29f;
			result.y = 0.066f;
			break;
		case 2251:
		case 2252:
			result.x = 0.55f;
			result.y = 0.075f;
			break;
		case 2253:
		case 2254:
			result.x = 0.5f;
			result.y = 0.08f;
			break;
		case 2255:
		case 2256:
			result.x = 0.45f;
			result.y = 0.075f;
			break;
		case 2257:
		case 2258:
			result.x = 0.4f;
			result.y = 0.057f;
			break;
		case 2259:
		case 2260:
			result.x = 0.5f;
			result.y = 0.0625f;
			break;
		case 2261:
		case 2262:
			result.x = 0.375f;
			result.y = 0.06f;
			break;
		case 2263:
		case 2264:
			result.x = 0.56f;
			result.y = 0.05f;
			break;
		case 2265:
		case 2266:
			result.x = 0.5f;
			result.y = 0.05f;
			break;
		case 2267:
		case 2268:
			result.x = 0.53f;
			result.y = 0.125f;
			break;
		case 2269:
		case 2270:
			result.x = 0.41f;
			result.y = 0.05f;
			break;
		case 2271:
		case 2272:
			result.x = 0.5f;
			result.y = 0.05f;
			break;
		case 2273:
		case 2274:
			result.x = 0.45f;
			result.y = 0.05f;
			break;
		case 2275:
		case 2276:
			result.x = 0.415f;
			result.y = 0.045f;
			break;
		case 2277:
			result.x = 0.7f;
			result.y = 0.55f;
			break;
		// IDs below 2216 start here, and the table is not sorted by ID, so search for a label
		// rather than relying on its position.
		case 2000:
		case 2006:
		case 2012:
		case 2021:
		case 2027:
		case 2033:
			result.x = 0.95f;
			result.y = 0.5f;
			break;
		case 2039:
		case 2040:
		case 2041:
		case 2042:
		case 2044:
		case 2046:
		case 2047:
		case 2048:
		case 2050:
		case 2051:
		case 2052:
		case 2053:
		case 2055:
		case 2057:
		case 2058:
		case 2059:
		case 2061:
		case 2062:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2043:
		case 2054:
			result.x = 0.37f;
			result.y = 0.95f;
			break;
		case 2045:
		case 2056:
			result.x = 0.44f;
			result.y = 0.95f;
			break;
		case 2049:
		case 2060:
			result.x = 0.1f;
			result.y = 0.95f;
			break;
		case 2063:
		case 2064:
		case 2065:
			result.x = 0.7f;
			result.y = 0.95f;
			break;
		case 2066:
			result.x = 0.16f;
			result.y = 0.95f;
			break;
		// 2966 returns (0.5, 0.95), the same pair as the 2039 group, 2069 and 2866, 2969, 2970,
		// the 2072 group and 2244 and 2246; editing one of these sections changes only the IDs it
		// lists.
		case 2966:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2067:
		case 2068:
			result.x = 0.6f;
			result.y = 0.95f;
			break;
		case 2069:
		case 2866:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2967:
		case 2968:
			result.x = 0.7f;
			result.y = 0.95f;
			break;
		case 2969:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2867:
		case 2868:
			result.x = 0.22f;
			result.y = 0.95f;
			break;
		case 2869:
			result.x = 0.28f;
			result.y = 0.95f;
			break;
		case 2970:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2070:
		case 2071:
			result.x = 0.66f;
			result.y = 0.95f;
			break;
		case 2072:
		case 2073:
		case 2074:
		case 2075:
		case 2076:
		case 2973:
		case 2975:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		// 2077 and 2078 here and 2081 and 2082 below are in separate sections but both return
		// (0.02, 0.77).
		case 2077:
		case 2078:
			result.x = 0.02f;
			result.y = 0.77f;
			break;
		case 2079:
		case 2080:
			result.x = 0.02f;
			result.y = 0.75f;
			break;
		case 2081:
		case 2082:
			result.x = 0.02f;
			result.y = 0.77f;
			break;
		case 2083:
		case 2084:
		case 2085:
		case 2086:
			result.x = 0.02f;
			result.y = 0.72f;
			break;
		case 2087:
		case 2088:
		case 2089:
		case 2090:
			result.x = 0.02f;
			result.y = 0.85f;
			break;
		case 2091:
		case 2092:
			result.x = 0.02f;
			result.y = 0.88f;
			break;
		case 2093:
			result.x = 0.02f;
			result.y = 0.81f;
			break;
		case 2094:
		case 2095:
		case 2096:
		case 2097:
			result.x = 0.02f;
			result.y = 0.74f;
			break;
		case 2098:
			result.x = 0.03f;
			result.y = 0.84f;
			break;
		case 2099:
		case 2100:
			result.x = 0.08f;
			result.y = 0.76f;
			break;
		case 2101:
		case 2102:
			result.x = 0.02f;
			result.y = 0.6f;
			break;
		case 2103:
		case 2104:
			result.x = 0.02f;
			result.y = 0.56f;
			break;
		case 2105:
			result.x = 0.03f;
			result.y = 0.7f;
			break;
		case 2106:
		case 2107:
		case 2108:
		case 2109:
		case 2110:
		case 2111:
			result.x = 0.5f;
			result.y = 0.09f;
			break;
		case 2112:
		case 2113:
			result.x = 0.45f;
			result.y = 0.065f;
			break;
		case 2114:
		case 2115:
			result.x = 0.5f;
			result.y = 0.065f;
			break;
		case 2116:
		case 2117:
			result.x = 0.5f;
			result.y = 0.06f;
			break;
		case 2118:
		case 2119:
			result.x = 0.6f;
			result.y = 0.06f;
			break;
		case 2120:
		case 2121:
			result.x = 0.5f;
			result.y = 0.045f;
			break;
		case 2122:
		case 2123:
		case 2124:
		case 2125:
			result.x = 0.6f;
			result.y = 0.5f;
			break;
		case 2126:
			result.x = 0.5f;
			result.y = 0.56f;
			break;
		// These IDs return (0.95, 0.5), the same pair as the 2000 group above, while 2011 and 2032
		// and then 2017 and 2038 raise only x, to 0.97 and 0.98.
		case 2005:
		case 2026:
			result.x = 0.95f;
			result.y = 0.5f;
			break;
		case 2011:
		case 2032:
			result.x = 0.97f;
			result.y = 0.5f;
			break;
		case 2017:
		case 2038:
			result.x = 0.98f;
			result.y = 0.5f;
			break;
		case 2187:
		case 2188:
			result.x = 0.03f;
			result.y = 0.8f;
			break;
		case 2189:
		case 2190:
			result.x = 0.03f;
			result.y = 0.82f;
			break;
		case 2989:
		case 2990:
			result.x = 0.025f;
			result.y = 0.82f;
			break;
		case 2191:
		case 2192:
			result.x = 0.03f;
			result.y = 0.77f;
			break;
		case 2193:
		case 2194:
			result.x = 0.7f;
			result.y = 0.35f;
			break;
		case 2993:
		case 2994:
			result.x = 0.65f;
			result.y = 0.5f;
			break;
		case 2195:
		case 2198:
			result.x = 0.94f;
			result.y = 0.5f;
			break;
		case 2196:
		case 2199:
			result.x = 0.95f;
			result.y = 0.5f;
			break;
		case 2197:
		case 2200:
			result.x = 0.96f;
			result.y = 0.5f;
			break;
		case 2201:
		case 2202:
			result.x = 0.6f;
			result.y = 0.05f;
			break;
		case 2203:
		case 2204:
			result.x = 0.4f;
			result.y = 0.05f;
			break;
		case 2205:
		case 2206:
			result.x = 0.7f;
			result.y = 0.05f;
			break;
		case 2207:
		case 2208:
		case 2209:
		case 2210:
			result.x = 0.5f;
			result.y = 0.9f;
			break;
		case 2211:
		case 2212:
			result.x = 0.5f;
			result.y = 0.95f;
			break;
		case 2213:
			result.x = 0.02f;
			result.y = 0.5f;
			break;
		// 2813 is the only part ID whose y is above 1, and callers receive 1.5 as written.
		case 2813:
			result.x = 0.02f;
			result.y = 1.5f;
			break;
		case 2913:
			result.x = 0.75f;
			result.y = 0.5f;
			break;
		case 2214:
		case 2215:
			result.x = 0.65f;
			result.y = 0.39f;
			break;
		}
		// Vector2 is a struct, so callers get their own copy and cannot alter the table through
		// the result.
		return result;
	}

	/// <summary>
	/// Looks up an int for a weapon ID, with each section returning directly instead of breaking.
	/// Listed results run from -20 for 1108 up to 41 for 1055, and any unlisted ID gets 20 from the
	/// default. Example: 1043 returns 15, 1108 returns -20 and 1200 returns 20.
	/// </summary>
	public int GetWeaponBackOffset(int wpID)
	{
		switch (wpID)
		{
		case 1009:
		case 1011:
		case 1024:
		case 1028:
		case 1029:
		case 1030:
		case 1034:
		case 1035:
		case 1036:
		case 1039:
		case 1040:
		case 1046:
		case 1053:
		case 1054:
		case 1056:
		case 1057:
		case 1068:
		case 1078:
		case 1079:
		case 1080:
		case 1100:
		case 1101:
		case 1102:
		case 1106:
		case 1112:
		case 1113:
		case 1114:
		case 1115:
		case 1118:
			// Zero is a real result for these IDs, not a marker for a missing entry, since
			// unlisted IDs return 20 instead.
			return 0;
		case 1008:
		case 1010:
		case 1012:
		case 1017:
		case 1018:
		case 1021:
		case 1026:
			return 3;
		case 1006:
		case 1037:
		case 1041:
		case 1048:
		case 1049:
		case 1062:
			return 5;
		case 1016:
		case 1058:
		case 1059:
		case 1060:
		case 1061:
			return 7;
		case 1000:
		case 1005:
		case 1007:
		case 1013:
		case 1015:
		case 1070:
		case 1071:
		case 1116:
		case 1117:
			return 10;
		case 1043:
			return 15;
		case 1044:
			return 18;
		case 1027:
		case 1098:
			return 23;
		case 1103:
		case 1105:
		case 1110:
			return 26;
		case 1055:
			return 41;
		case 1031:
		case 1083:
		case 1109:
			// Negative results start here, running from -2 down to -20.
			return -2;
		case 1084:
		case 1086:
		case 1094:
		case 1111:
			return -5;
		case 1087:
		case 1088:
		case 1089:
		case 1097:
			return -6;
		case 1072:
		case 1090:
			return -10;
		case 1063:
			return -15;
		case 1108:
			return -20;
		// 1064 and 1066 sit in their own sections after the negatives; they could join the 0 and 5
		// groups above without changing any result.
		case 1064:
			return 0;
		case 1066:
			return 5;
		// Any ID not named above, such as 1001 or 1200, returns 20.
		default:
			return 20;
		}
	}

	/// <summary>
	/// Looks up a Vector2 for a weapon ID with the same pattern as GetWeaponPartsOffset: each case
	/// sets both fields, and unlisted IDs return (0, 0). In every listed case x is negative, from
	/// -0.1 for 1105 to -1.2 for 1104, and y stays between -0.2 and 0.03. Example: 1010 shares a
	/// section with 1009, 1011, 1012, 1013 and 1071 and returns (-0.3, -0.07).
	/// </summary>
	public Vector2 GetWeaponTruePos(int wpID)
	{
		// Unlisted IDs keep this zero vector, and since every listed ID has a negative x, an x of
		// 0 in the result means the ID was not in the table.
		Vector2 result = default(Vector2);
		switch (wpID)
		{
		// 1082 has a y of 0 but an x of -0.3, so a zero y alone does not show that an ID was
		// missing.
		case 1082:
			result.x = -0.3f;
			result.y = 0f;
			break;
		case 1000:
			result.x = -0.4f;
			result.y = -0.07f;
			break;
		case 1001:
		case 1002:
		case 1003:
			result.x = -0.4f;
			result.y = -0.085f;
			break;
		case 1004:
		case 1005:
		case 1006:
		case 1007:
			result.x = -0.4f;
			result.y = -0.105f;
			break;
		case 1008:
			result.x = -0.3f;
			result.y = -0.105f;
			break;
		case 1009:
		case 1010:
		case 1011:
		case 1012:
		case 1013:
		case 1071:
			result.x = -0.3f;
			result.y = -0.07f;
			break;
		case 1014:
			result.x = -0.2f;
			result.y = -0.01f;
			break;
		case 1015:
		case 1016:
			result.x = -0.5f;
			result.y = -0.07f;
			break;
		case 1017:
		case 1018:
			result.x = -0.6f;
			result.y = -0.1f;
			break;
		case 1019:
		case 1020:
			result.x = -0.3f;
			result.y = -0.1f;
			break;
		case 1021:
		case 1024:
		case 1027:
		case 1031:
		case 1034:
		case 1068:
			result.x = -0.45f;
			result.y = -0.07f;
			break;
		case 1025:
		case 1030:
			result.x = -0.45f;
			result.y = -0.02f;
			break;
		case 1026:
		case 1028:
		case 1029:
		case 1035:
		case 1036:
			result.x = -0.45f;
			result.y = -0.05f;
			break;
		case 1022:
			result.x = -0.25f;
			result.y = -0.07f;
			break;
		case 1023:
			result.x = -0.25f;
			result.y = -0.03f;
			break;
		case 1032:
			result.x = -0.35f;
			result.y = -0.04f;
			break;
		case 1033:
			result.x = -0.35f;
			result.y = -0.07f;
			break;
		case 1037:
		case 1038:
		case 1039:
		case 1041:
			result.x = -0.55f;
			result.y = -0.1f;
			break;
		case 1040:
			result.x = -0.45f;
			result.y = -0.04f;
			break;
		case 1042:
			result.x = -0.55f;
			result.y = -0.07f;
			break;
		case 1043:
			result.x = -0.6f;
			result.y = -0.08f;
			break;
		case 1044:
			result.x = -0.6f;
			result.y = -0.12f;
			break;
		case 1045:
		case 1047:
			result.x = -0.75f;
			result.y = -0.13f;
			break;
		case 1046:
		case 1048:
		case 1049:
			result.x = -0.85f;
			result.y = -0.13f;
			break;
		case 1050:
		case 1051:
			result.x = -0.55f;
			result.y = -0.05f;
			break;
		case 1052:
			result.x = -0.6f;
			result.y = -0.05f;
			break;
		case 1053:
			result.x = -0.4f;
			result.y = 0.03f;
			break;
		case 1054:
			result.x = -0.5f;
			result.y = -0.1f;
			break;
		case 1055:
			result.x = -0.2f;
			result.y = -0.05f;
			break;
		case 1056:
			result.x = -0.5f;
			result.y = 0f;
			break;
		case 1057:
			result.x = -0.5f;
			result.y = -0.1f;
			break;
		case 1058:
		case 1059:
		case 1060:
		case 1061:
		case 1062:
		case 1116:
		case 1117:
			result.x = -0.4f;
			result.y = -0.1f;
			break;
		case 1112:
		case 1113:
		case 1114:
		case 1115:
			result.x = -0.7f;
			result.y = -0.1f;
			break;
		case 1063:
		case 1070:
			result.x = -0.35f;
			result.y = -0.05f;
			break;
		case 1064:
			result.x = -0.38f;
			result.y = 0f;
			break;
		case 1065:
		case 1067:
			result.x = -0.3f;
			result.y = -0.06f;
			break;
		case 1066:
			result.x = -0.4f;
			result.y = -0.06f;
			break;
		case 1069:
			result.x = -0.3f;
			result.y = -0.08f;
			break;
		case 1072:
			result.x = -0.55f;
			result.y = -0.07f;
			break;
		case 1073:
			result.x = -0.2f;
			result.y = -0.05f;
			break;
		case 1074:
		case 1091:
		case 1092:
		case 1093:
			result.x = -0.3f;
			result.y = -0.08f;
			break;
		case 1075:
			result.x = -0.5f;
			result.y = 0f;
			break;
		case 1076:
			result.x = -0.72f;
			result.y = -0.085f;
			break;
		case 1077:
			result.x = -0.85f;
			result.y = 0f;
			break;
		case 1078:
			result.x = -0.3f;
			result.y = 0f;
			break;
		// 1095 is placed out of numeric order between 1078 and 1079, which has no effect on the
		// lookup.
		case 1095:
			result.x = -0.35f;
			result.y = 0f;
			break;
		case 1079:
			result.x = -0.4f;
			result.y = -0.05f;
			break;
		case 1080:
		case 1083:
			result.x = -0.4f;
			result.y = -0.06f;
			break;
		case 1081:
			result.x = -0.3f;
			result.y = -0.05f;
			break;
		case 1084:
		case 1087:
		case 1088:
		case 1089:
		case 1090:
		case 1094:
		case 1096:
		case 1107:
			result.x = -0.5f;
			result.y = -0.05f;
			break;
		case 1085:
		case 1086:
		case 1109:
			result.x = -0.5f;
			result.y = -0.03f;
			break;
		case 1097:
			result.x = -0.7f;
			result.y = -0.1f;
			break;
		case 1098:
		case 1110:
			result.x = -0.5f;
			result.y = -0.1f;
			break;
		case 1099:
			result.x = -0.6f;
			result.y = -0.1f;
			break;
		// 1100 and 1103 reach an x of -1, and only 1104 just below has a more negative x, at -1.2.
		case 1100:
		case 1103:
			result.x = -1f;
			result.y = -0.1f;
			break;
		case 1101:
			result.x = -0.7f;
			result.y = -0.12f;
			break;
		case 1102:
			result.x = -0.9f;
			result.y = -0.1f;
			break;
		case 1104:
			result.x = -1.2f;
			result.y = -0.2f;
			break;
		case 1105:
			result.x = -0.1f;
			result.y = -0.1f;
			break;
		case 1106:
			result.x = -0.6f;
			result.y = -0.06f;
			break;
		case 1108:
			result.x = -0.5f;
			result.y = -0.06f;
			break;
		case 1111:
			result.x = -0.5f;
			result.y = -0.04f;
			break;
		}
		// Returned by value, as in the part lookup, so the caller's copy is independent of the
		// table.
		return result;
	}
}
