/*
 * Looks up a fixed pair of float offsets from two integer keys through a hard-coded two-level
 * switch. GetWeaponPartsPos switches first on wpID, which has an entry for every id from 1000
 * through 1111, and then on ptPos, which has entries 1 through 7. It writes the matching x and y
 * into a Vector2 that starts at zero and returns it by value. It reads and writes no state outside
 * the call, so calls can come in any order and always give the same result for the same keys. Any
 * key pair without an entry comes back as (0, 0), and so does every entry written as 0f, 0f.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public partial class DataHub : ManagerBase<DataHub>
{

    /// <summary>
    /// Returns the offset for one wpID and ptPos pair. It never throws and never returns null,
    /// because Vector2 is a value type and every path ends at the single return at the bottom. A
    /// caller cannot tell these three cases apart: an unknown wpID, a known wpID with a ptPos
    /// outside 1 to 7, and an entry stored as zero. All three give (0, 0). For example, (1078, 4)
    /// gives (-0.248, -0.065), while (1078, 8) and (999, 1) both give (0, 0).
    /// </summary>
    public Vector2 GetWeaponPartsPos(int wpID, int ptPos)
    {
        // The parameterless Vector2 constructor sets x and y to 0. This zero is the result
        // whenever neither switch matches, so any wpID or ptPos without a case falls through to
        // (0, 0).
        Vector2 pos = new Vector2();
        // The outer switch is on an int, so case order has no effect on lookup. A wpID label that
        // appears twice fails to compile, which makes a clash visible when a new id is added. The
        // labels cover exactly the 112 ids from 1000 to 1111. There is no default, so ids below
        // 1000 or above 1111, and negative ids, return zero.
        switch (wpID)
        {
            // For 1078, ptPos 1 to 6 have non-zero offsets and ptPos 7 is stored as zero. Example:
            // GetWeaponPartsPos(1078, 5) returns (0.228, -0.0675).
            case 1078:
                // Each inner switch has cases for 1 through 7 only and no default. A ptPos of 0, 8
                // or a negative number leaves pos at its zero start value. That result looks the
                // same as an entry deliberately stored as zero.
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.335f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = -0.3f;
                        pos.y = 0.2f;
                        break;
                    case 3:
                        pos.x = -0.25f;
                        pos.y = 0.03f;
                        break;
                    case 4:
                        pos.x = -0.248f;
                        pos.y = -0.065f;
                        break;
                    case 5:
                        pos.x = 0.228f;
                        pos.y = -0.0675f;
                        break;
                    case 6:
                        pos.x = 0.15f;
                        pos.y = 0.19f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        // This explicit 0f, 0f entry gives the same result as leaving the case
                        // out, because pos already starts at zero. It is kept so that every ptPos
                        // from 1 to 7 is listed.
                        break;
                }
                // C# does not allow a non-empty case to fall through into the next one. Removing
                // this break, or any other break after an inner switch, is a compile error, not a
                // silent change in result.
                break;
            // 1079 has non-zero offsets only at ptPos 1, 4 and 6. ptPos 2, 3, 5 and 7 return (0,
            // 0). Example: (1079, 6) returns (0.013, 0.212).
            case 1079:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.56f;
                        pos.y = 0.046f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.28f;
                        pos.y = -0.026f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.013f;
                        pos.y = 0.212f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven ptPos entries for 1080 are non-zero. Example: (1080, 7) returns (0.5647,
            // 0.098), one of the few tables that uses four decimal places for x.
            case 1080:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.535f;
                        pos.y = 0.084f;
                        break;
                    case 2:
                        pos.x = -0.358f;
                        pos.y = 0.265f;
                        break;
                    case 3:
                        pos.x = -0.357f;
                        pos.y = 0.09f;
                        break;
                    case 4:
                        pos.x = -0.258f;
                        pos.y = 0.01f;
                        break;
                    case 5:
                        pos.x = 0.081f;
                        pos.y = -0.035f;
                        break;
                    case 6:
                        pos.x = 0.115f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0.5647f;
                        pos.y = 0.098f;
                        break;
                }
                break;
            // For 1081, ptPos 2 and 7 are stored as zero and the other five are non-zero. Example:
            // (1081, 5) returns (-0.119, -0.127), one of the entries where both components are
            // negative.
            case 1081:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.707f;
                        pos.y = 0.033f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = -0.524f;
                        pos.y = 0.032f;
                        break;
                    case 4:
                        pos.x = -0.424f;
                        pos.y = -0.055f;
                        break;
                    case 5:
                        pos.x = -0.119f;
                        pos.y = -0.127f;
                        break;
                    case 6:
                        pos.x = -0.05f;
                        pos.y = 0.227f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1082, ptPos 2, 4 and 7 are zero. ptPos 3 returns (-0.37, 0), so a zero y alone
            // does not mean the entry is unset. Only both components at zero match the not-found
            // result.
            case 1082:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.578f;
                        pos.y = -0.0157f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        // This x of -0.37 is paired with a y of exactly 0. Code that tests for a
                        // missing entry by checking a single component would wrongly treat this
                        // entry as empty.
                        pos.x = -0.37f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.235f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = -0.246f;
                        pos.y = 0.28f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1083 are non-zero. Example: (1083, 7) returns (0.55, 0.085).
            // ptPos 2 is the only zero entry, so (1083, 2) returns (0, 0).
            case 1083:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.6f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = -0.275f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.25f;
                        pos.y = -0.015f;
                        break;
                    case 5:
                        pos.x = 0.135f;
                        pos.y = -0.006f;
                        break;
                    case 6:
                        pos.x = 0.226f;
                        pos.y = 0.234f;
                        break;
                    case 7:
                        pos.x = 0.55f;
                        pos.y = 0.085f;
                        break;
                }
                break;
            // All seven entries for 1084 are non-zero. Example: (1084, 4) returns (0.013, 0.013),
            // where x equals y. Across ptPos 1 to 7 the x values rise from -0.8 to 0.85.
            case 1084:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.065f;
                        break;
                    case 2:
                        pos.x = -0.335f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.13f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = 0.013f;
                        pos.y = 0.013f;
                        break;
                    case 5:
                        pos.x = 0.365f;
                        pos.y = -0.024f;
                        break;
                    case 6:
                        pos.x = 0.46f;
                        pos.y = 0.24f;
                        break;
                    case 7:
                        pos.x = 0.85f;
                        pos.y = 0.07f;
                        break;
                }
                break;
            // For 1085, only ptPos 7 is zero. Example: (1085, 1) returns (-1.17, 0.055). The same
            // x of -1.17 appears for ptPos 1 of 1098.
            case 1085:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.17f;
                        pos.y = 0.055f;
                        break;
                    case 2:
                        pos.x = -0.533f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.6f;
                        pos.y = 0.07f;
                        break;
                    case 4:
                        pos.x = -0.5f;
                        pos.y = -0.013f;
                        break;
                    case 5:
                        pos.x = 0.085f;
                        pos.y = -0.045f;
                        break;
                    case 6:
                        pos.x = 0.12f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1086 are non-zero. Example: (1086, 4) returns (-0.114,
            // 0.0016). ptPos 5 returns (0.367, 0), another entry with a zero y but a non-zero x.
            case 1086:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7f;
                        pos.y = 0.05f;
                        break;
                    case 2:
                        pos.x = -0.14f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.175f;
                        pos.y = 0.08f;
                        break;
                    case 4:
                        pos.x = -0.114f;
                        pos.y = 0.0016f;
                        break;
                    case 5:
                        pos.x = 0.367f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.37f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0.85f;
                        pos.y = 0.05f;
                        break;
                }
                break;
            // All seven entries for 1087 are non-zero. Example: (1087, 7) returns (0.85, 0.0678),
            // the same pair that 1090 stores for ptPos 7. Editing one of them does not change the
            // other.
            case 1087:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.083f;
                        break;
                    case 2:
                        pos.x = -0.3f;
                        pos.y = 0.233f;
                        break;
                    case 3:
                        pos.x = -0.14f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.1f;
                        pos.y = -0.0082f;
                        break;
                    case 5:
                        pos.x = 0.37f;
                        pos.y = 0.01f;
                        break;
                    case 6:
                        pos.x = 0.5f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.85f;
                        pos.y = 0.0678f;
                        break;
                }
                break;
            // All seven entries for 1088 are non-zero. Example: (1088, 4) returns (-0.1955,
            // -0.0257). ptPos 7 returns (0.8666, 0.05).
            case 1088:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.75f;
                        pos.y = 0.083f;
                        break;
                    case 2:
                        pos.x = -0.258f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.292f;
                        pos.y = 0.117f;
                        break;
                    case 4:
                        pos.x = -0.1955f;
                        pos.y = -0.0257f;
                        break;
                    case 5:
                        pos.x = 0.3842f;
                        pos.y = -0.007f;
                        break;
                    case 6:
                        pos.x = 0.382f;
                        pos.y = 0.228f;
                        break;
                    case 7:
                        pos.x = 0.8666f;
                        pos.y = 0.05f;
                        break;
                }
                break;
            // All seven entries for 1089 are non-zero. Example: (1089, 1) returns (-0.7, 0.085),
            // which is also what 1090 returns for ptPos 1. ptPos 4 returns (-0.2, 0).
            case 1089:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7f;
                        pos.y = 0.085f;
                        break;
                    case 2:
                        pos.x = -0.37f;
                        pos.y = 0.2666f;
                        break;
                    case 3:
                        pos.x = -0.376f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.37f;
                        pos.y = 0.0115f;
                        break;
                    case 6:
                        pos.x = 0.45f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.8484f;
                        pos.y = 0.0672f;
                        break;
                }
                break;
            // All seven entries for 1090 are non-zero. ptPos 1 matches 1089 and ptPos 7 matches
            // 1087, but each value is typed out separately. Example: (1090, 4) returns (-0.1328,
            // 0).
            case 1090:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7f;
                        pos.y = 0.085f;
                        break;
                    case 2:
                        pos.x = -0.273f;
                        pos.y = 0.266f;
                        break;
                    case 3:
                        pos.x = -0.406f;
                        pos.y = 0.081f;
                        break;
                    case 4:
                        pos.x = -0.1328f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.367f;
                        pos.y = 0.01f;
                        break;
                    case 6:
                        pos.x = 0.39f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.85f;
                        pos.y = 0.0678f;
                        break;
                }
                break;
            // For 1091, only ptPos 7 is zero. ptPos 2 and 3 share the x value -0.61 and differ
            // only in y, 0.334 against 0.06. Example: (1091, 5) returns (0.331, -0.124).
            case 1091:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.865f;
                        pos.y = 0.033f;
                        break;
                    case 2:
                        pos.x = -0.61f;
                        pos.y = 0.334f;
                        break;
                    case 3:
                        pos.x = -0.61f;
                        pos.y = 0.06f;
                        break;
                    case 4:
                        pos.x = -0.567f;
                        pos.y = -0.065f;
                        break;
                    case 5:
                        pos.x = 0.331f;
                        pos.y = -0.124f;
                        break;
                    case 6:
                        pos.x = -0.1f;
                        pos.y = 0.31f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1092, only ptPos 7 is zero. Example: (1092, 2) returns (-0.8387, 0.35). ptPos 6
            // has a negative x of -0.15 even though ptPos 5 has a positive x of 0.53.
            case 1092:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.995f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = -0.8387f;
                        pos.y = 0.35f;
                        break;
                    case 3:
                        pos.x = -0.836f;
                        pos.y = 0.118f;
                        break;
                    case 4:
                        pos.x = -0.585f;
                        pos.y = 0.01f;
                        break;
                    case 5:
                        pos.x = 0.53f;
                        pos.y = -0.076f;
                        break;
                    case 6:
                        pos.x = -0.15f;
                        pos.y = 0.297f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1093, only ptPos 7 is zero. Example: (1093, 1) returns (-0.7815, 0.1175). ptPos
            // 2 and 3 have nearly the same x, -0.525 and -0.522.
            case 1093:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7815f;
                        pos.y = 0.1175f;
                        break;
                    case 2:
                        pos.x = -0.525f;
                        pos.y = 0.315f;
                        break;
                    case 3:
                        pos.x = -0.522f;
                        pos.y = 0.07f;
                        break;
                    case 4:
                        pos.x = -0.487f;
                        pos.y = -0.051f;
                        break;
                    case 5:
                        pos.x = 0.48f;
                        pos.y = -0.043f;
                        break;
                    case 6:
                        pos.x = -0.06f;
                        pos.y = 0.295f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1094 are non-zero. Example: (1094, 7) returns (0.7681,
            // 0.1198). ptPos 5 and 6 have nearly the same x, 0.31 and 0.314.
            case 1094:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.64f;
                        pos.y = 0.1165f;
                        break;
                    case 2:
                        pos.x = -0.456f;
                        pos.y = 0.299f;
                        break;
                    case 3:
                        pos.x = -0.488f;
                        pos.y = 0.118f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = 0.048f;
                        break;
                    case 5:
                        pos.x = 0.31f;
                        pos.y = -0.026f;
                        break;
                    case 6:
                        pos.x = 0.314f;
                        pos.y = 0.246f;
                        break;
                    case 7:
                        pos.x = 0.7681f;
                        pos.y = 0.1198f;
                        break;
                }
                break;
            // 1095 has non-zero offsets only at ptPos 1, 3 and 5. ptPos 2, 4, 6 and 7 return (0,
            // 0). Example: (1095, 5) returns (-0.022, -0.16).
            case 1095:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.99f;
                        pos.y = -0.05f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = -0.725f;
                        pos.y = -0.03f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = -0.022f;
                        pos.y = -0.16f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1096 are non-zero. Example: (1096, 5) returns (0.3985,
            // -0.0469). ptPos 7 returns (0.8494, 0.1142).
            case 1096:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.75f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.54f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.537f;
                        pos.y = 0.097f;
                        break;
                    case 4:
                        pos.x = -0.323f;
                        pos.y = 0.017f;
                        break;
                    case 5:
                        pos.x = 0.3985f;
                        pos.y = -0.0469f;
                        break;
                    case 6:
                        pos.x = 0.3f;
                        pos.y = 0.281f;
                        break;
                    case 7:
                        pos.x = 0.8494f;
                        pos.y = 0.1142f;
                        break;
                }
                break;
            // All seven entries for 1097 are non-zero. Example: (1097, 7) returns (1.0665, 0.147),
            // an x above 1. ptPos 4 returns (-0.6171, -0.0474).
            case 1097:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.9987f;
                        pos.y = 0.0826f;
                        break;
                    case 2:
                        pos.x = -0.39f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.425f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.6171f;
                        pos.y = -0.0474f;
                        break;
                    case 5:
                        pos.x = 0.2188f;
                        pos.y = 0.145f;
                        break;
                    case 6:
                        pos.x = 0.482f;
                        pos.y = 0.28f;
                        break;
                    case 7:
                        pos.x = 1.0665f;
                        pos.y = 0.147f;
                        break;
                }
                break;
            // For 1098, only ptPos 7 is zero. Example: (1098, 1) returns (-1.17, 0.1), with the
            // same x as 1085 ptPos 1 but a different y.
            case 1098:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.17f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.6f;
                        pos.y = 0.345f;
                        break;
                    case 3:
                        pos.x = -0.61f;
                        pos.y = 0.117f;
                        break;
                    case 4:
                        pos.x = -0.693f;
                        pos.y = -0.09f;
                        break;
                    case 5:
                        pos.x = -0.035f;
                        pos.y = 0.06f;
                        break;
                    case 6:
                        pos.x = 0.234f;
                        pos.y = 0.297f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1099, only ptPos 7 is zero. ptPos 4 returns (-1.18, 0.075), an x further left
            // than ptPos 2 and 3. This shows that the x values are not ordered by ptPos within a
            // table.
            case 1099:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.3f;
                        pos.y = 0.135f;
                        break;
                    case 2:
                        pos.x = -0.685f;
                        pos.y = 0.224f;
                        break;
                    case 3:
                        pos.x = -0.427f;
                        pos.y = 0.016f;
                        break;
                    case 4:
                        pos.x = -1.18f;
                        pos.y = 0.075f;
                        break;
                    case 5:
                        pos.x = 0.451f;
                        pos.y = 0.098f;
                        break;
                    case 6:
                        pos.x = -0.02f;
                        pos.y = 0.32f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1100 are non-zero. Example: (1100, 7) returns (1.4533,
            // 0.1153). ptPos 1 returns (-1.34, 0.1), so the x values in this table span more than
            // 2.7.
            case 1100:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.34f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.41f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.408f;
                        pos.y = 0.115f;
                        break;
                    case 4:
                        pos.x = -0.528f;
                        pos.y = 0.016f;
                        break;
                    case 5:
                        pos.x = 0.498f;
                        pos.y = 0.16f;
                        break;
                    case 6:
                        pos.x = 1.06f;
                        pos.y = 0.265f;
                        break;
                    case 7:
                        pos.x = 1.4533f;
                        pos.y = 0.1153f;
                        break;
                }
                break;
            // For 1101, only ptPos 7 is zero. ptPos 2 returns (0, 0.317), which has a zero x but
            // is not the not-found value. ptPos 1 returns (-0.3, 0.1), the same pair as ptPos 1 of
            // 1000 and 1104.
            case 1101:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.3f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0.317f;
                        break;
                    case 3:
                        pos.x = 0.061f;
                        pos.y = 0.16f;
                        break;
                    case 4:
                        pos.x = -0.905f;
                        pos.y = 0.058f;
                        break;
                    case 5:
                        pos.x = 0.35f;
                        pos.y = 0.0054f;
                        break;
                    case 6:
                        pos.x = 0.33f;
                        pos.y = 0.313f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1102 are non-zero. Example: (1102, 5) returns (0.8145,
            // -0.0123). ptPos 3 returns (-0.4412, 0.12).
            case 1102:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.21f;
                        pos.y = 0.133f;
                        break;
                    case 2:
                        pos.x = -0.44f;
                        pos.y = 0.2845f;
                        break;
                    case 3:
                        pos.x = -0.4412f;
                        pos.y = 0.12f;
                        break;
                    case 4:
                        pos.x = -0.52f;
                        pos.y = -0.023f;
                        break;
                    case 5:
                        pos.x = 0.8145f;
                        pos.y = -0.0123f;
                        break;
                    case 6:
                        pos.x = 0.85f;
                        pos.y = 0.265f;
                        break;
                    case 7:
                        pos.x = 1.2487f;
                        pos.y = 0.08f;
                        break;
                }
                break;
            // For 1103, only ptPos 7 is zero. Example: (1103, 1) returns (-1.565, 0.135). ptPos 5
            // and 6 share x 0.7 and differ only in y, 0.004 against 0.28.
            case 1103:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.565f;
                        pos.y = 0.135f;
                        break;
                    case 2:
                        pos.x = -0.5565f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.59f;
                        pos.y = 0.155f;
                        break;
                    case 4:
                        pos.x = -0.54f;
                        pos.y = 0.026f;
                        break;
                    case 5:
                        pos.x = 0.7f;
                        pos.y = 0.004f;
                        break;
                    case 6:
                        pos.x = 0.7f;
                        pos.y = 0.28f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1104 has non-zero offsets only at ptPos 1 and 6. ptPos 2, 3, 4, 5 and 7 return (0,
            // 0). Example: (1104, 6) returns (1.05, 0.431), and ptPos 1 returns (-0.3, 0.1).
            case 1104:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.3f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 1.05f;
                        pos.y = 0.431f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1105, only ptPos 7 is zero. Example: (1105, 1) returns (-1, 0.15). ptPos 6
            // returns (-0.245, 0.345), a negative x placed after the positive x of ptPos 5.
            case 1105:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = -0.72f;
                        pos.y = 0.365f;
                        break;
                    case 3:
                        pos.x = -0.785f;
                        pos.y = 0.167f;
                        break;
                    case 4:
                        pos.x = -0.738f;
                        pos.y = 0.018f;
                        break;
                    case 5:
                        pos.x = 0.369f;
                        pos.y = -0.016f;
                        break;
                    case 6:
                        pos.x = -0.245f;
                        pos.y = 0.345f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1106 are non-zero. Example: (1106, 7) returns (0.9496,
            // 0.0625). ptPos 2 and 3 have nearly the same x, -0.175 and -0.177.
            case 1106:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.715f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.175f;
                        pos.y = 0.299f;
                        break;
                    case 3:
                        pos.x = -0.177f;
                        pos.y = 0.065f;
                        break;
                    case 4:
                        pos.x = -0.084f;
                        pos.y = -0.059f;
                        break;
                    case 5:
                        pos.x = 0.4173f;
                        pos.y = -0.0169f;
                        break;
                    case 6:
                        pos.x = 0.3f;
                        pos.y = 0.275f;
                        break;
                    case 7:
                        pos.x = 0.9496f;
                        pos.y = 0.0625f;
                        break;
                }
                break;
            // All seven entries for 1107 are non-zero. ptPos 2 and 3 share x -0.54 and differ only
            // in y, 0.315 against 0.1. Example: (1107, 7) returns (0.684, 0.063).
            case 1107:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.75f;
                        pos.y = 0.065f;
                        break;
                    case 2:
                        pos.x = -0.54f;
                        pos.y = 0.315f;
                        break;
                    case 3:
                        pos.x = -0.54f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.368f;
                        pos.y = -0.05f;
                        break;
                    case 5:
                        pos.x = 0.118f;
                        pos.y = -0.07f;
                        break;
                    case 6:
                        pos.x = 0.15f;
                        pos.y = 0.26f;
                        break;
                    case 7:
                        pos.x = 0.684f;
                        pos.y = 0.063f;
                        break;
                }
                break;
            // All seven entries for 1108 are non-zero. Example: (1108, 7) returns (0.935, 0.137).
            // ptPos 1 returns (-0.857, 0.145).
            case 1108:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.857f;
                        pos.y = 0.145f;
                        break;
                    case 2:
                        pos.x = -0.625f;
                        pos.y = 0.318f;
                        break;
                    case 3:
                        pos.x = -0.165f;
                        pos.y = 0.15f;
                        break;
                    case 4:
                        pos.x = -0.109f;
                        pos.y = 0.043f;
                        break;
                    case 5:
                        pos.x = 0.432f;
                        pos.y = -0.033f;
                        break;
                    case 6:
                        pos.x = 0.517f;
                        pos.y = 0.266f;
                        break;
                    case 7:
                        pos.x = 0.935f;
                        pos.y = 0.137f;
                        break;
                }
                break;
            // For 1109, ptPos 5 and 7 are zero. ptPos 2 and 3 share x -0.73 and differ only in y,
            // 0.265 against 0.115. Example: (1109, 1) returns (-1.307, 0.032).
            case 1109:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.307f;
                        pos.y = 0.032f;
                        break;
                    case 2:
                        pos.x = -0.73f;
                        pos.y = 0.265f;
                        break;
                    case 3:
                        pos.x = -0.73f;
                        pos.y = 0.115f;
                        break;
                    case 4:
                        pos.x = -0.554f;
                        pos.y = -0.097f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = -0.045f;
                        pos.y = 0.2125f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1110, ptPos 5 and 7 are zero. Example: (1110, 2) returns (-0.8237, 0.3507), one
            // of the few entries that uses four decimal places for both components.
            case 1110:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.07f;
                        pos.y = 0.088f;
                        break;
                    case 2:
                        pos.x = -0.8237f;
                        pos.y = 0.3507f;
                        break;
                    case 3:
                        pos.x = -0.155f;
                        pos.y = 0.23f;
                        break;
                    case 4:
                        pos.x = -0.6f;
                        pos.y = -0.08f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.08f;
                        pos.y = 0.33f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1111 has non-zero offsets only at ptPos 1 to 4. ptPos 5, 6 and 7 return (0, 0).
            // Example: (1111, 4) returns (-0.62, 0.049).
            case 1111:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.75f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.6f;
                        pos.y = 0.232f;
                        break;
                    case 3:
                        pos.x = -0.268f;
                        pos.y = 0.093f;
                        break;
                    case 4:
                        pos.x = -0.62f;
                        pos.y = 0.049f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1000 has a non-zero offset only at ptPos 1, which returns (-0.3, 0.1). Every other
            // ptPos from 2 to 7 returns (0, 0). The outer case labels are not in numeric order,
            // which is harmless because the switch matches on value.
            case 1000:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.3f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1001 has non-zero offsets only at ptPos 1 and 5: (-0.36, 0.1) and (0.17, -0.1).
            // ptPos 2, 3, 4, 6 and 7 return (0, 0).
            case 1001:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.36f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.17f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1002, only ptPos 3 is zero. Example: (1002, 7) returns (0.32, 0.1). ptPos 1, 4
            // and 5 hold the same pairs as 1003, but each table is written out separately.
            case 1002:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.36f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.2f;
                        pos.y = 0.24f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.02f;
                        break;
                    case 5:
                        pos.x = 0.23f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = 0.15f;
                        pos.y = 0.195f;
                        break;
                    case 7:
                        pos.x = 0.32f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // For 1003, ptPos 3 and 7 are zero. It matches 1002 at ptPos 1, 4 and 5. It differs in
            // ptPos 2, where y is 0.25 against 0.24, and in ptPos 6, where y is 0.21 against
            // 0.195. Example: (1003, 6) returns (0.15, 0.21).
            case 1003:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.36f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.2f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.02f;
                        break;
                    case 5:
                        pos.x = 0.23f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = 0.15f;
                        pos.y = 0.21f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1004, ptPos 3 and 7 are zero. Example: (1004, 5) returns (0.26, -0.15). ptPos 1
            // returns (-0.4, 0.14).
            case 1004:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.4f;
                        pos.y = 0.14f;
                        break;
                    case 2:
                        pos.x = -0.25f;
                        pos.y = 0.27f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.04f;
                        break;
                    case 5:
                        pos.x = 0.26f;
                        pos.y = -0.15f;
                        break;
                    case 6:
                        pos.x = 0.17f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1005 has a non-zero offset only at ptPos 1, which returns (-0.6, 0.12). ptPos 2 to 7
            // return (0, 0).
            case 1005:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.6f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1006 has a non-zero offset only at ptPos 1, which returns (-0.45, 0.15). ptPos 2 to
            // 7 return (0, 0). 1007 differs only in that y, with 0.12.
            case 1006:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.45f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1007 has a non-zero offset only at ptPos 1, which returns (-0.45, 0.12). ptPos 2 to
            // 7 return (0, 0).
            case 1007:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.45f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1008, ptPos 2, 3 and 4 are zero, and ptPos 1, 5, 6 and 7 are non-zero. Example:
            // (1008, 7) returns (0.36, 0.08).
            case 1008:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.37f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.085f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = 0.17f;
                        pos.y = 0.25f;
                        break;
                    case 7:
                        pos.x = 0.36f;
                        pos.y = 0.08f;
                        break;
                }
                break;
            // All seven entries for 1009 are non-zero, although ptPos 5 returns (0.035, 0) with a
            // zero y. ptPos 2 and 3 share x -0.3. Example: (1009, 7) returns (0.44, 0.1).
            case 1009:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.45f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.3f;
                        pos.y = 0.22f;
                        break;
                    case 3:
                        pos.x = -0.3f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.25f;
                        pos.y = 0.035f;
                        break;
                    case 5:
                        pos.x = 0.035f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.19f;
                        break;
                    case 7:
                        pos.x = 0.44f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // For 1010, only ptPos 3 is zero. Example: (1010, 4) returns (-0.22, -0.01). ptPos 2
            // shares that x of -0.22.
            case 1010:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.35f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.22f;
                        pos.y = 0.23f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.22f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = 0.13f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0.4f;
                        pos.y = 0.085f;
                        break;
                }
                break;
            // All seven entries for 1011 are non-zero. Example: (1011, 5) returns (-0.025,
            // -0.065), the same pair as 1064 ptPos 5. ptPos 2 and 3 share x -0.37.
            case 1011:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.52f;
                        pos.y = 0.055f;
                        break;
                    case 2:
                        pos.x = -0.37f;
                        pos.y = 0.234f;
                        break;
                    case 3:
                        pos.x = -0.37f;
                        pos.y = 0.05f;
                        break;
                    case 4:
                        pos.x = -0.34f;
                        pos.y = -0.02f;
                        break;
                    case 5:
                        pos.x = -0.025f;
                        pos.y = -0.065f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.199f;
                        break;
                    case 7:
                        pos.x = 0.47f;
                        pos.y = 0.07f;
                        break;
                }
                break;
            // All seven entries for 1012 are non-zero. ptPos 2, 3 and 4 all share x -0.22, with y
            // values of 0.3, 0.066 and 0.02. Example: (1012, 5) returns (0.13, -0.15).
            case 1012:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.45f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.22f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.22f;
                        pos.y = 0.066f;
                        break;
                    case 4:
                        pos.x = -0.22f;
                        pos.y = 0.02f;
                        break;
                    case 5:
                        pos.x = 0.13f;
                        pos.y = -0.15f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.25f;
                        break;
                    case 7:
                        pos.x = 0.46f;
                        pos.y = 0.085f;
                        break;
                }
                break;
            // All seven entries for 1013 are non-zero, and ptPos 6 returns (0, 0.21). The 1071
            // table repeats this one except for ptPos 1, where x is -0.56 here and -0.51 there.
            // Changing one table does not change the other.
            case 1013:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.56f;
                        pos.y = 0.065f;
                        break;
                    case 2:
                        pos.x = -0.36f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.36f;
                        pos.y = 0.066f;
                        break;
                    case 4:
                        pos.x = -0.369f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = -0.08f;
                        pos.y = -0.15f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0.21f;
                        break;
                    case 7:
                        pos.x = 0.53f;
                        pos.y = 0.15f;
                        break;
                }
                break;
            // 1071 matches 1013 in ptPos 2 to 7, and its ptPos 1 returns (-0.51, 0.065). Its label
            // sits between 1013 and 1014 rather than in numeric order, which is harmless for a
            // value switch.
            case 1071:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.51f;
                        pos.y = 0.065f;
                        break;
                    case 2:
                        pos.x = -0.36f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.36f;
                        pos.y = 0.066f;
                        break;
                    case 4:
                        pos.x = -0.369f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = -0.08f;
                        pos.y = -0.15f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0.21f;
                        break;
                    case 7:
                        pos.x = 0.53f;
                        pos.y = 0.15f;
                        break;
                }
                break;
            // 1014 has non-zero offsets only at ptPos 1, 3 and 6. ptPos 1 returns (-0.48, 0) and
            // ptPos 3 returns (-0.3, 0), both with a zero y. ptPos 2, 4, 5 and 7 return (0, 0).
            case 1014:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.48f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = -0.3f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = -0.15f;
                        pos.y = 0.25f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1015 has non-zero offsets only at ptPos 1 and 3. Example: (1015, 3) returns (0.64,
            // -0.03). ptPos 2 and 4 to 7 return (0, 0).
            case 1015:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0.64f;
                        pos.y = -0.03f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1016 has non-zero offsets only at ptPos 1 and 3: (-0.9, 0.09) and (0.7, -0.015). The
            // other five entries return (0, 0).
            case 1016:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.9f;
                        pos.y = 0.09f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0.7f;
                        pos.y = -0.015f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1017, ptPos 2, 4 and 5 are zero. Example: (1017, 7) returns (0.75, 0.068). ptPos
            // 1 returns (-0.85, 0.12), the same pair as 1019 ptPos 1.
            case 1017:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.85f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0.3f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.41f;
                        pos.y = 0.21f;
                        break;
                    case 7:
                        pos.x = 0.75f;
                        pos.y = 0.068f;
                        break;
                }
                break;
            // For 1018, ptPos 2, 4 and 5 are zero. Example: (1018, 3) returns (0.49, 0.1), the
            // same pair as 1020 ptPos 3.
            case 1018:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.863f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0.49f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.46f;
                        pos.y = 0.199f;
                        break;
                    case 7:
                        pos.x = 0.78f;
                        pos.y = 0.082f;
                        break;
                }
                break;
            // 1019 has a non-zero offset only at ptPos 1, which returns (-0.85, 0.12). ptPos 2 to
            // 7 return (0, 0).
            case 1019:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.85f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1020, ptPos 5 and 7 are zero. ptPos 3 returns (0.49, 0.1), a positive x, while
            // ptPos 4 returns (-0.42, 0) and ptPos 6 returns (-0.066, 0.266).
            case 1020:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.83f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.675f;
                        pos.y = 0.33f;
                        break;
                    case 3:
                        pos.x = 0.49f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.42f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = -0.066f;
                        pos.y = 0.266f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1021 are non-zero. ptPos 2 and 3 share x -0.32. Example:
            // (1021, 7) returns (0.7, 0.07).
            case 1021:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.64f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.32f;
                        pos.y = 0.2f;
                        break;
                    case 3:
                        pos.x = -0.32f;
                        pos.y = 0.05f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.03f;
                        break;
                    case 5:
                        pos.x = 0.25f;
                        pos.y = -0.05f;
                        break;
                    case 6:
                        pos.x = 0.45f;
                        pos.y = 0.199f;
                        break;
                    case 7:
                        pos.x = 0.7f;
                        pos.y = 0.07f;
                        break;
                }
                break;
            // 1022 has non-zero offsets only at ptPos 1, 5 and 6. Example: (1022, 5) returns (0.3,
            // -0.06). ptPos 2, 3, 4 and 7 return (0, 0).
            case 1022:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.63f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.3f;
                        pos.y = -0.06f;
                        break;
                    case 6:
                        pos.x = 0.1f;
                        pos.y = 0.19f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1023, ptPos 2, 3 and 7 are zero. Example: (1023, 5) returns (0.448, -0.065).
            // ptPos 6 has a negative x, -0.05.
            case 1023:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.65f;
                        pos.y = 0.02f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.42f;
                        pos.y = -0.06f;
                        break;
                    case 5:
                        pos.x = 0.448f;
                        pos.y = -0.065f;
                        break;
                    case 6:
                        pos.x = -0.05f;
                        pos.y = 0.29f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1024 are non-zero. ptPos 2 and 3 share x -0.557. Example:
            // (1024, 7) returns (0.78, 0.085).
            case 1024:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7f;
                        pos.y = 0.08f;
                        break;
                    case 2:
                        pos.x = -0.557f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.557f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = 0.018f;
                        break;
                    case 5:
                        pos.x = 0.281f;
                        pos.y = -0.01f;
                        break;
                    case 6:
                        pos.x = 0.416f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0.78f;
                        pos.y = 0.085f;
                        break;
                }
                break;
            // 1025 has non-zero offsets only at ptPos 1 and 5: (-1, 0.036) and (0.05, -0.07). The
            // other five entries return (0, 0).
            case 1025:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1f;
                        pos.y = 0.036f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.05f;
                        pos.y = -0.07f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1026 are non-zero. Example: (1026, 7) returns (0.62, 0.096).
            // ptPos 2 and 3 share x -0.35.
            case 1026:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.56f;
                        pos.y = 0.05f;
                        break;
                    case 2:
                        pos.x = -0.35f;
                        pos.y = 0.26f;
                        break;
                    case 3:
                        pos.x = -0.35f;
                        pos.y = 0.055f;
                        break;
                    case 4:
                        pos.x = -0.318f;
                        pos.y = -0.03f;
                        break;
                    case 5:
                        pos.x = 0.2f;
                        pos.y = -0.05f;
                        break;
                    case 6:
                        pos.x = 0.26f;
                        pos.y = 0.199f;
                        break;
                    case 7:
                        pos.x = 0.62f;
                        pos.y = 0.096f;
                        break;
                }
                break;
            // For 1027, only ptPos 7 is zero. Example: (1027, 4) returns (-0.3, 0.0145). ptPos 1
            // returns (-1, 0.07).
            case 1027:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.585f;
                        pos.y = 0.317f;
                        break;
                    case 3:
                        pos.x = -0.45f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.3f;
                        pos.y = 0.0145f;
                        break;
                    case 5:
                        pos.x = 0.08f;
                        pos.y = 0.02f;
                        break;
                    case 6:
                        pos.x = 0.285f;
                        pos.y = 0.24f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1028 are non-zero. Example: (1028, 7) returns (0.65, 0.09).
            // ptPos 5 and 6 hold the same pairs as 1029.
            case 1028:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.68f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.35f;
                        pos.y = 0.215f;
                        break;
                    case 3:
                        pos.x = -0.35f;
                        pos.y = 0.06f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.016f;
                        break;
                    case 5:
                        pos.x = 0.25f;
                        pos.y = -0.045f;
                        break;
                    case 6:
                        pos.x = 0.38f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0.65f;
                        pos.y = 0.09f;
                        break;
                }
                break;
            // All seven entries for 1029 are non-zero. It shares ptPos 5 (0.25, -0.045) and ptPos
            // 6 (0.38, 0.18) with 1028. ptPos 7 differs slightly, (0.65, 0.086) against 0.09.
            case 1029:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.61f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.46f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.46f;
                        pos.y = 0.06f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.04f;
                        break;
                    case 5:
                        pos.x = 0.25f;
                        pos.y = -0.045f;
                        break;
                    case 6:
                        pos.x = 0.38f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0.65f;
                        pos.y = 0.086f;
                        break;
                }
                break;
            // All seven entries for 1030 are non-zero. Example: (1030, 6) returns (0.42, 0.299).
            // ptPos 3 returns (-0.35, 0.016).
            case 1030:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.61f;
                        pos.y = 0.017f;
                        break;
                    case 2:
                        pos.x = -0.325f;
                        pos.y = 0.23f;
                        break;
                    case 3:
                        pos.x = -0.35f;
                        pos.y = 0.016f;
                        break;
                    case 4:
                        pos.x = -0.2f;
                        pos.y = -0.06f;
                        break;
                    case 5:
                        pos.x = 0.28f;
                        pos.y = -0.045f;
                        break;
                    case 6:
                        pos.x = 0.42f;
                        pos.y = 0.299f;
                        break;
                    case 7:
                        pos.x = 0.73f;
                        pos.y = 0.06f;
                        break;
                }
                break;
            // All seven entries for 1031 are non-zero. ptPos 5 returns (0.35, 0), the same pair as
            // 1034 ptPos 5. Example: (1031, 7) returns (0.825, 0.084).
            case 1031:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.65f;
                        pos.y = 0.085f;
                        break;
                    case 2:
                        pos.x = -0.2f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.22f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.1f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = 0.35f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.485f;
                        pos.y = 0.247f;
                        break;
                    case 7:
                        pos.x = 0.825f;
                        pos.y = 0.084f;
                        break;
                }
                break;
            // 1032 has non-zero offsets only at ptPos 1 and 5: (-0.76, 0.065) and (0.45, -0.13).
            // ptPos 2, 3, 4, 6 and 7 return (0, 0).
            case 1032:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.76f;
                        pos.y = 0.065f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.45f;
                        pos.y = -0.13f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1033, only ptPos 7 is zero. Example: (1033, 6) returns (-0.04, 0.248). ptPos 5
            // returns (0.5, -0.1).
            case 1033:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.76f;
                        pos.y = 0.085f;
                        break;
                    case 2:
                        pos.x = -0.38f;
                        pos.y = 0.283f;
                        break;
                    case 3:
                        pos.x = -0.4f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.348f;
                        pos.y = -0.045f;
                        break;
                    case 5:
                        pos.x = 0.5f;
                        pos.y = -0.1f;
                        break;
                    case 6:
                        pos.x = -0.04f;
                        pos.y = 0.248f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1034 are non-zero. ptPos 2 returns (-0.5, 0.285), the same as
            // 1035 ptPos 2. Example: (1034, 7) returns (0.82, 0.11).
            case 1034:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.75f;
                        pos.y = 0.085f;
                        break;
                    case 2:
                        pos.x = -0.5f;
                        pos.y = 0.285f;
                        break;
                    case 3:
                        pos.x = -0.55f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.15f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = 0.35f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.45f;
                        pos.y = 0.215f;
                        break;
                    case 7:
                        pos.x = 0.82f;
                        pos.y = 0.11f;
                        break;
                }
                break;
            // All seven entries for 1035 are non-zero. Example: (1035, 5) returns (0.415, -0.04).
            // ptPos 1 returns (-0.78, 0.035).
            case 1035:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.78f;
                        pos.y = 0.035f;
                        break;
                    case 2:
                        pos.x = -0.5f;
                        pos.y = 0.285f;
                        break;
                    case 3:
                        pos.x = -0.56f;
                        pos.y = 0.065f;
                        break;
                    case 4:
                        pos.x = -0.15f;
                        pos.y = -0.03f;
                        break;
                    case 5:
                        pos.x = 0.415f;
                        pos.y = -0.04f;
                        break;
                    case 6:
                        pos.x = 0.52f;
                        pos.y = 0.199f;
                        break;
                    case 7:
                        pos.x = 0.81f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // For 1036, ptPos 4 and 7 are zero. Example: (1036, 6) returns (0.5, 0.215). ptPos 1
            // returns (-0.78, 0.05).
            case 1036:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.78f;
                        pos.y = 0.05f;
                        break;
                    case 2:
                        pos.x = -0.57f;
                        pos.y = 0.282f;
                        break;
                    case 3:
                        pos.x = -0.58f;
                        pos.y = 0.065f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.4f;
                        pos.y = -0.04f;
                        break;
                    case 6:
                        pos.x = 0.5f;
                        pos.y = 0.215f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1037, only ptPos 3 is zero. Example: (1037, 7) returns (0.82, 0.05). ptPos 4
            // returns (-0.095, 0.02).
            case 1037:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.85f;
                        pos.y = 0.13f;
                        break;
                    case 2:
                        pos.x = -0.156f;
                        pos.y = 0.315f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.095f;
                        pos.y = 0.02f;
                        break;
                    case 5:
                        pos.x = 0.35f;
                        pos.y = 0.03f;
                        break;
                    case 6:
                        pos.x = 0.45f;
                        pos.y = 0.248f;
                        break;
                    case 7:
                        pos.x = 0.82f;
                        pos.y = 0.05f;
                        break;
                }
                break;
            // For 1038, ptPos 2, 3 and 7 are zero. Example: (1038, 1) returns (-1.1, 0.16). ptPos
            // 6 returns (0.344, 0.261).
            case 1038:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.1f;
                        pos.y = 0.16f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.72f;
                        pos.y = 0.095f;
                        break;
                    case 5:
                        pos.x = 0.082f;
                        pos.y = 0.1f;
                        break;
                    case 6:
                        pos.x = 0.344f;
                        pos.y = 0.261f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1039, ptPos 2 and 3 are zero. Example: (1039, 7) returns (1.01, 0.1). ptPos 5
            // returns (0.318, 0.05).
            case 1039:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.94f;
                        pos.y = 0.136f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.56f;
                        pos.y = 0.095f;
                        break;
                    case 5:
                        pos.x = 0.318f;
                        pos.y = 0.05f;
                        break;
                    case 6:
                        pos.x = 0.584f;
                        pos.y = 0.248f;
                        break;
                    case 7:
                        pos.x = 1.01f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // All seven entries for 1040 are non-zero. Example: (1040, 7) returns (0.815, 0.045).
            // ptPos 4 returns (-0.5, -0.042).
            case 1040:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.55f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.58f;
                        pos.y = 0.035f;
                        break;
                    case 4:
                        pos.x = -0.5f;
                        pos.y = -0.042f;
                        break;
                    case 5:
                        pos.x = 0.215f;
                        pos.y = -0.08f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0.815f;
                        pos.y = 0.045f;
                        break;
                }
                break;
            // For 1041, only ptPos 3 is zero. Example: (1041, 7) returns (0.975, 0.048). ptPos 1
            // returns (-0.97, 0.1).
            case 1041:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.97f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.54f;
                        pos.y = 0.315f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.32f;
                        pos.y = -0.04f;
                        break;
                    case 5:
                        pos.x = 0.24f;
                        pos.y = 0.03f;
                        break;
                    case 6:
                        pos.x = 0.33f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.975f;
                        pos.y = 0.048f;
                        break;
                }
                break;
            // All seven entries for 1042 are non-zero. Example: (1042, 7) returns (0.915, 0.111).
            // ptPos 6 returns (0.33, 0.245), the same pair as 1041 ptPos 6.
            case 1042:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = -0.61f;
                        pos.y = 0.315f;
                        break;
                    case 3:
                        pos.x = -0.15f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.28f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = 0.38f;
                        pos.y = -0.02f;
                        break;
                    case 6:
                        pos.x = 0.33f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.915f;
                        pos.y = 0.111f;
                        break;
                }
                break;
            // 1043 has non-zero offsets only at ptPos 1 and 6: (-1.05, 0.1) and (0.27, 0.135). The
            // other five entries return (0, 0).
            case 1043:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.05f;
                        pos.y = 0.1f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0.27f;
                        pos.y = 0.135f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1044, ptPos 2, 3 and 7 are zero. Example: (1044, 5) returns (0.018, 0.05). ptPos
            // 1 returns (-1.1, 0.135).
            case 1044:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.1f;
                        pos.y = 0.135f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.62f;
                        pos.y = 0.075f;
                        break;
                    case 5:
                        pos.x = 0.018f;
                        pos.y = 0.05f;
                        break;
                    case 6:
                        pos.x = 0.12f;
                        pos.y = 0.17f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1045, ptPos 2, 3 and 7 are zero. Example: (1045, 1) returns (-1, 0.166). ptPos 6
            // returns (0.2, 0.2).
            case 1045:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1f;
                        pos.y = 0.166f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.48f;
                        pos.y = 0.06f;
                        break;
                    case 5:
                        pos.x = 0.216f;
                        pos.y = 0.05f;
                        break;
                    case 6:
                        pos.x = 0.2f;
                        pos.y = 0.2f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1046, only ptPos 3 is zero. ptPos 2 returns (0.06, 0.28), a positive x. Example:
            // (1046, 7) returns (1.1, 0.045).
            case 1046:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.97f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = 0.06f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.29f;
                        pos.y = 0.09f;
                        break;
                    case 5:
                        pos.x = 0.58f;
                        pos.y = 0.08f;
                        break;
                    case 6:
                        pos.x = 0.65f;
                        pos.y = 0.25f;
                        break;
                    case 7:
                        pos.x = 1.1f;
                        pos.y = 0.045f;
                        break;
                }
                break;
            // For 1047, ptPos 3 and 7 are zero. Example: (1047, 4) returns (-0.438, 0.065). ptPos
            // 5 returns (0.3, 0.02).
            case 1047:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.1f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = -0.35f;
                        pos.y = 0.22f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.438f;
                        pos.y = 0.065f;
                        break;
                    case 5:
                        pos.x = 0.3f;
                        pos.y = 0.02f;
                        break;
                    case 6:
                        pos.x = 0.29f;
                        pos.y = 0.215f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1048 are non-zero. ptPos 3 returns (0.33, 0.13), a positive x.
            // Example: (1048, 7) returns (1.081, 0.045).
            case 1048:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.97f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = -0.374f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = 0.33f;
                        pos.y = 0.13f;
                        break;
                    case 4:
                        pos.x = -0.355f;
                        pos.y = 0.065f;
                        break;
                    case 5:
                        pos.x = 0.55f;
                        pos.y = -0.05f;
                        break;
                    case 6:
                        pos.x = 0.6f;
                        pos.y = 0.25f;
                        break;
                    case 7:
                        pos.x = 1.081f;
                        pos.y = 0.045f;
                        break;
                }
                break;
            // All seven entries for 1049 are non-zero. Example: (1049, 7) returns (1.1175, 0.045),
            // with the same y as 1048 ptPos 7. ptPos 1 has x -0.97 like 1048, but its y is 0.133
            // against 0.15.
            case 1049:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.97f;
                        pos.y = 0.133f;
                        break;
                    case 2:
                        pos.x = -0.34f;
                        pos.y = 0.27f;
                        break;
                    case 3:
                        pos.x = 0.13f;
                        pos.y = 0.126f;
                        break;
                    case 4:
                        pos.x = -0.555f;
                        pos.y = 0.075f;
                        break;
                    case 5:
                        pos.x = 0.55f;
                        pos.y = 0.15f;
                        break;
                    case 6:
                        pos.x = 0.6f;
                        pos.y = 0.232f;
                        break;
                    case 7:
                        pos.x = 1.1175f;
                        pos.y = 0.045f;
                        break;
                }
                break;
            // For 1050, ptPos 2, 3 and 7 are zero. Example: (1050, 1) returns (-1.1, 0.052). 1051
            // has the same y there but x -1.
            case 1050:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.1f;
                        pos.y = 0.052f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.485f;
                        pos.y = -0.07f;
                        break;
                    case 5:
                        pos.x = 0.1f;
                        pos.y = 0.045f;
                        break;
                    case 6:
                        pos.x = 0.365f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1051, ptPos 2, 3 and 7 are zero, the same zero entries as 1050. Example: (1051,
            // 4) returns (-0.635, -0.077).
            case 1051:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1f;
                        pos.y = 0.052f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.635f;
                        pos.y = -0.077f;
                        break;
                    case 5:
                        pos.x = 0.085f;
                        pos.y = 0.045f;
                        break;
                    case 6:
                        pos.x = 0.35f;
                        pos.y = 0.18f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // For 1052, ptPos 3 and 7 are zero. Example: (1052, 4) returns (-0.78, -0.0275). ptPos
            // 6 returns (0.26, 0.198).
            case 1052:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.1f;
                        pos.y = 0.033f;
                        break;
                    case 2:
                        pos.x = -0.74f;
                        pos.y = 0.199f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = -0.78f;
                        pos.y = -0.0275f;
                        break;
                    case 5:
                        pos.x = 0.157f;
                        pos.y = 0.03f;
                        break;
                    case 6:
                        pos.x = 0.26f;
                        pos.y = 0.198f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1053 has non-zero offsets only at ptPos 1 to 4, and all four have a negative x.
            // ptPos 5, 6 and 7 return (0, 0). Example: (1053, 4) returns (-0.43, -0.15).
            case 1053:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.82f;
                        pos.y = -0.06f;
                        break;
                    case 2:
                        pos.x = -0.45f;
                        pos.y = 0.11f;
                        break;
                    case 3:
                        pos.x = -0.45f;
                        pos.y = -0.07f;
                        break;
                    case 4:
                        pos.x = -0.43f;
                        pos.y = -0.15f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1054 has a non-zero offset only at ptPos 1, which returns (-0.95, 0.15). ptPos 2 to
            // 7 return (0, 0).
            case 1054:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.95f;
                        pos.y = 0.15f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1055 has non-zero offsets only at ptPos 1 and 5. ptPos 5 returns (-1.2, 0.066), an x
            // further left than ptPos 1 at -0.8. The other five entries return (0, 0).
            case 1055:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = -1.2f;
                        pos.y = 0.066f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1056 has a non-zero offset only at ptPos 1, which returns (-0.6, 0) with a zero y.
            // ptPos 2 to 7 return (0, 0).
            case 1056:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.6f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // 1057 has a non-zero offset only at ptPos 1, which returns (-0.3, -0.055). ptPos 2 to
            // 7 return (0, 0).
            case 1057:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.3f;
                        pos.y = -0.055f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // Every entry for 1058 is 0f, 0f, so any ptPos gives the same (0, 0) as an id with no
            // case at all. 1059, 1060, 1061 and 1062 are also all zeros.
            case 1058:
                switch (ptPos)
                {
                    case 1:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // Every entry for 1059 is zero. A call with 1059 and any ptPos returns (0, 0), the
            // same as 1058.
            case 1059:
                switch (ptPos)
                {
                    case 1:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // Every entry for 1060 is zero. Any non-zero value added here affects only 1060,
            // because this table shares no case label.
            case 1060:
                switch (ptPos)
                {
                    case 1:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // Every entry for 1061 is zero. Any ptPos returns (0, 0).
            case 1061:
                switch (ptPos)
                {
                    case 1:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // Every entry for 1062 is zero. It is the last of the five all-zero tables that run
            // from 1058.
            case 1062:
                switch (ptPos)
                {
                    case 1:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 2:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 3:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 4:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                    case 7:
                        pos.x = 0f;
                        pos.y = 0f;
                        break;
                }
                break;
            // All seven entries for 1063 are non-zero. Example: (1063, 7) returns (0.58, 0.1), the
            // same pair as ptPos 7 of 1065 and 1067. ptPos 2 and 3 share x -0.27.
            case 1063:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.4f;
                        pos.y = 0.086f;
                        break;
                    case 2:
                        pos.x = -0.27f;
                        pos.y = 0.25f;
                        break;
                    case 3:
                        pos.x = -0.27f;
                        pos.y = 0.08f;
                        break;
                    case 4:
                        pos.x = -0.12f;
                        pos.y = -0.02f;
                        break;
                    case 5:
                        pos.x = 0.165f;
                        pos.y = -0.06f;
                        break;
                    case 6:
                        pos.x = 0.235f;
                        pos.y = 0.195f;
                        break;
                    case 7:
                        pos.x = 0.58f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // All seven entries for 1064 are non-zero. Example: (1064, 4) returns (-0.255,
            // -0.135). ptPos 5 returns (-0.025, -0.065), matching 1011 ptPos 5.
            case 1064:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.545f;
                        pos.y = 0.05f;
                        break;
                    case 2:
                        pos.x = -0.29f;
                        pos.y = 0.195f;
                        break;
                    case 3:
                        pos.x = -0.27f;
                        pos.y = 0.07f;
                        break;
                    case 4:
                        pos.x = -0.255f;
                        pos.y = -0.135f;
                        break;
                    case 5:
                        pos.x = -0.025f;
                        pos.y = -0.065f;
                        break;
                    case 6:
                        pos.x = 0.22f;
                        pos.y = 0.195f;
                        break;
                    case 7:
                        pos.x = 0.56f;
                        pos.y = 0.07f;
                        break;
                }
                break;
            // 1065 has no body of its own and falls through to the 1067 label. This is the only
            // stacked label in the outer switch, and C# allows the fall-through because the case
            // is empty. Both ids return identical values for every ptPos.
            case 1065:
            // This table serves 1065 and 1067 together. An edit here changes both ids, so giving
            // one of them different values means splitting the labels into two case blocks.
            // Example: (1065, 6) and (1067, 6) both return (0, 0.245).
            case 1067:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.73f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.5f;
                        pos.y = 0.3f;
                        break;
                    case 3:
                        pos.x = -0.5f;
                        pos.y = 0.035f;
                        break;
                    case 4:
                        pos.x = -0.47f;
                        pos.y = -0.01f;
                        break;
                    case 5:
                        pos.x = 0.37f;
                        pos.y = -0.05f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.58f;
                        pos.y = 0.1f;
                        break;
                }
                break;
            // All seven entries for 1066 are non-zero. Example: (1066, 7) returns (0.66, 0.095),
            // the same pair as 1069 ptPos 7. ptPos 2 and 3 share x -0.39.
            case 1066:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.58f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = -0.39f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.39f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.26f;
                        pos.y = 0.01f;
                        break;
                    case 5:
                        pos.x = 0.22f;
                        pos.y = -0.03f;
                        break;
                    case 6:
                        pos.x = 0.24f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0.66f;
                        pos.y = 0.095f;
                        break;
                }
                break;
            // All seven entries for 1068 are non-zero. Example: (1068, 7) returns (0.8, 0.12).
            // ptPos 2 and 3 share x -0.58.
            case 1068:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.7f;
                        pos.y = 0.116f;
                        break;
                    case 2:
                        pos.x = -0.58f;
                        pos.y = 0.31f;
                        break;
                    case 3:
                        pos.x = -0.58f;
                        pos.y = 0.135f;
                        break;
                    case 4:
                        pos.x = -0.157f;
                        pos.y = 0.03f;
                        break;
                    case 5:
                        pos.x = 0.35f;
                        pos.y = -0.06f;
                        break;
                    case 6:
                        pos.x = 0.33f;
                        pos.y = 0.245f;
                        break;
                    case 7:
                        pos.x = 0.8f;
                        pos.y = 0.12f;
                        break;
                }
                break;
            // All seven entries for 1069 are non-zero. ptPos 4 returns (-0.45, 0) and ptPos 6
            // returns (0, 0.21), each with one zero component. Example: (1069, 5) returns (0.045,
            // -0.06).
            case 1069:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.8f;
                        pos.y = 0.07f;
                        break;
                    case 2:
                        pos.x = -0.5f;
                        pos.y = 0.265f;
                        break;
                    case 3:
                        pos.x = -0.5f;
                        pos.y = 0.068f;
                        break;
                    case 4:
                        pos.x = -0.45f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.045f;
                        pos.y = -0.06f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0.21f;
                        break;
                    case 7:
                        pos.x = 0.66f;
                        pos.y = 0.095f;
                        break;
                }
                break;
            // All seven entries for 1070 are non-zero. ptPos 6 returns (0, 0.23), with a zero x.
            // Example: (1070, 7) returns (0.85, 0.085).
            case 1070:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.6f;
                        pos.y = 0.12f;
                        break;
                    case 2:
                        pos.x = -0.45f;
                        pos.y = 0.28f;
                        break;
                    case 3:
                        pos.x = -0.45f;
                        pos.y = 0.1f;
                        break;
                    case 4:
                        pos.x = -0.4f;
                        pos.y = 0.034f;
                        break;
                    case 5:
                        pos.x = 0.01f;
                        pos.y = -0.05f;
                        break;
                    case 6:
                        pos.x = 0f;
                        pos.y = 0.23f;
                        break;
                    case 7:
                        pos.x = 0.85f;
                        pos.y = 0.085f;
                        break;
                }
                break;
            // All seven entries for 1072 are non-zero. ptPos 7 returns (0.88, 0.115), and 1073
            // through 1077 store the same pair at ptPos 7. Each copy is typed out separately, so
            // changing one leaves the others as they are.
            case 1072:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.67f;
                        pos.y = 0.078f;
                        break;
                    case 2:
                        pos.x = -0.5f;
                        pos.y = 0.246f;
                        break;
                    case 3:
                        pos.x = -0.5f;
                        pos.y = 0.07f;
                        break;
                    case 4:
                        pos.x = -0.1f;
                        pos.y = 0f;
                        break;
                    case 5:
                        pos.x = 0.41f;
                        pos.y = -0.06f;
                        break;
                    case 6:
                        pos.x = 0.3f;
                        pos.y = 0.195f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
            // All seven entries for 1073 are non-zero. It shares ptPos 3 (-0.655, 0.037) and ptPos
            // 4 (-0.608, -0.105) with 1074. Example: (1073, 5) returns (0.335, -0.125).
            case 1073:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.85f;
                        pos.y = 0.033f;
                        break;
                    case 2:
                        pos.x = -0.655f;
                        pos.y = 0.23f;
                        break;
                    case 3:
                        pos.x = -0.655f;
                        pos.y = 0.037f;
                        break;
                    case 4:
                        pos.x = -0.608f;
                        pos.y = -0.105f;
                        break;
                    case 5:
                        pos.x = 0.335f;
                        pos.y = -0.125f;
                        break;
                    case 6:
                        pos.x = -0.1f;
                        pos.y = 0.315f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
            // All seven entries for 1074 are non-zero. It shares ptPos 3 and 4 with 1073, and
            // ptPos 2 (-0.537, 0.269) and 6 (-0.15, 0.315) with 1075. Example: (1074, 5) returns
            // (0.566, -0.126).
            case 1074:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.9f;
                        pos.y = 0.077f;
                        break;
                    case 2:
                        pos.x = -0.537f;
                        pos.y = 0.269f;
                        break;
                    case 3:
                        pos.x = -0.655f;
                        pos.y = 0.037f;
                        break;
                    case 4:
                        pos.x = -0.608f;
                        pos.y = -0.105f;
                        break;
                    case 5:
                        pos.x = 0.566f;
                        pos.y = -0.126f;
                        break;
                    case 6:
                        pos.x = -0.15f;
                        pos.y = 0.315f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
            // All seven entries for 1075 are non-zero. ptPos 2, 3, 6 and 7 match 1074, while ptPos
            // 1, 4 and 5 differ. Example: (1075, 4) returns (-0.87, -0.09).
            case 1075:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -0.99f;
                        pos.y = 0.034f;
                        break;
                    case 2:
                        pos.x = -0.537f;
                        pos.y = 0.269f;
                        break;
                    case 3:
                        pos.x = -0.655f;
                        pos.y = 0.037f;
                        break;
                    case 4:
                        pos.x = -0.87f;
                        pos.y = -0.09f;
                        break;
                    case 5:
                        pos.x = 0.835f;
                        pos.y = -0.09f;
                        break;
                    case 6:
                        pos.x = -0.15f;
                        pos.y = 0.315f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
            // All seven entries for 1076 are non-zero. Example: (1076, 1) returns (-1.65, 0.135).
            // ptPos 2, 3, 6 and 7 hold the same pairs as 1077.
            case 1076:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.65f;
                        pos.y = 0.135f;
                        break;
                    case 2:
                        pos.x = -0.37f;
                        pos.y = 0.269f;
                        break;
                    case 3:
                        pos.x = -0.37f;
                        pos.y = 0.15f;
                        break;
                    case 4:
                        pos.x = -0.22f;
                        pos.y = 0.07f;
                        break;
                    case 5:
                        pos.x = 0.6f;
                        pos.y = 0.08f;
                        break;
                    case 6:
                        pos.x = 0.56f;
                        pos.y = 0.26f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
            // All seven entries for 1077 are non-zero. ptPos 4 returns (0.013, -0.26), a positive
            // x where most tables have a negative one. Example: (1077, 5) returns (0.9, 0.035).
            case 1077:
                switch (ptPos)
                {
                    case 1:
                        pos.x = -1.6f;
                        pos.y = -0.017f;
                        break;
                    case 2:
                        pos.x = -0.37f;
                        pos.y = 0.269f;
                        break;
                    case 3:
                        pos.x = -0.37f;
                        pos.y = 0.15f;
                        break;
                    case 4:
                        pos.x = 0.013f;
                        pos.y = -0.26f;
                        break;
                    case 5:
                        pos.x = 0.9f;
                        pos.y = 0.035f;
                        break;
                    case 6:
                        pos.x = 0.56f;
                        pos.y = 0.26f;
                        break;
                    case 7:
                        pos.x = 0.88f;
                        pos.y = 0.115f;
                        break;
                }
                break;
        }
        // Every path reaches this single return, whether or not a case matched. Because Vector2 is
        // a struct, the caller gets its own copy and can change it without affecting later calls.
        return pos;
    }
}
