/*
 * Static lookup tables on DataHub that turn numeric IDs into other numeric IDs: enemy weapon
 * pools, equipment skins, building icons, effect sprites, attack types, pet values, shop stock and
 * quest flags. Each method is a self-contained switch or range check and none of them writes
 * state. Several read shared state at call time: TerrainManager.Instance.hardCode,
 * CurrentDataHub.Instance.hardCoreDic and equipmentBag, and DataHub's own itemDataDic and
 * meleeUnitMove, so their results follow that state. Each call that returns a list or array builds
 * a new one, so a caller can change it without affecting later calls.
 */
using System.Collections.Generic;

public partial class DataHub : ManagerBase<DataHub>
{
    /// <summary>
    /// Returns the weapon ID pool for an AI ID. It branches first on aiID, then for most IDs on
    /// TerrainManager.Instance.hardCode, which is read again in each if-test. Entries may repeat,
    /// so one ID can fill several slots: for 503 at hardCode 0 the list has ten entries and nine of
    /// them are 1048. An aiID with no case gets { 1002 }.
    /// </summary>
    public List<int> GetAIWeaponByHardcode(int aiID)
    {
        switch (aiID)
        {
            case 622://达师长
                // The chain tests 0 to 3 and lets else catch every other value, so hardCode 4, 7
                // or -1 all return the last list. The other chains in this switch are built the
                // same way.
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1002, 1003, 1004, 1007, 1008, 1015 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1004, 1007, 1008, 1009, 1015, 1016 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1007, 1008, 1009, 1015, 1016, 1021, 1022 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1009, 1010, 1016, 1017, 1022, 1023 };
                }
                else
                {
                    return new List<int>() { 1010, 1011, 1016, 1017, 1023, 1024 };
                }
            // 623 and 629 share one section, so they always get the same pools.
            case 623://高司令
            case 629://第一连长
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1004, 1009, 1015, 1016, 1021, 1022 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1007, 1009, 1010, 1015, 1016, 1022, 1023 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1007, 1009, 1010, 1011, 1015, 1016, 1017, 1023, 1024 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1010, 1011, 1012, 1016, 1017, 1018, 1024, 1025, 1026 };
                }
                else
                {
                    return new List<int>() { 1011, 1012, 1017, 1018, 1026, 1027, 1028 };
                }
            case 624://本雅明
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1010, 1016, 1023 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1011, 1016, 1017, 1023, 1024 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1011, 1012, 1017, 1018, 1024, 1025, 1026 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1012, 1017, 1018, 1027, 1028, 1039 };
                }
                else
                {
                    return new List<int>() { 1014, 1018, 1030, 1039 };
                }
            case 625://岗田哨长：近战|石子P/步枪普通小怪
            // 626 has no body of its own and falls into 625's section. hardCode 0 and 1 give
            // identical lists here.
            case 626:
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1011, 1012, 1017, 1018, 1024, 1025, 1026 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1011, 1012, 1017, 1018, 1024, 1025, 1026 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1012, 1018, 1026, 1028 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1013, 1018, 1028, 1039 };
                }
                else
                {
                    return new List<int>() { 1014, 1029, 1039 };
                }
            case 627://猿石
                if (TerrainManager.Instance.hardCode == 0)
                {
                    // Every hardCode branch for 627 returns { 1029 }, so its pool never changes.
                    return new List<int>() { 1029 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1029 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1029 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1029 };
                }
                else
                {
                    return new List<int>() { 1029 };
                }
            case 628://轰炸士兵
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1009, 1015,1021};
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1010, 1016, 1021 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1010, 1011, 1016, 1017, 1023};
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1010, 1011, 1016, 1017, 1023,1025,1027};
                }
                else if (TerrainManager.Instance.hardCode == 4)
                {
                    // hardCode 4 is tested on its own, but its list matches the else list, so any
                    // value from 4 up gives { 1012, 1018, 1027 }.
                    return new List<int>() { 1012, 1018, 1027 };
                }
                else
                {
                    return new List<int>() { 1012, 1018, 1027 };
                }
            case 500://左一号
                // 500 and 501 return one weapon per hardCode. Their hardCode 4 branch and their
                // else branch match, so every value of 4 and above gives the same ID.
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1024 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1026 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1027 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1028 };
                }
                else if (TerrainManager.Instance.hardCode == 4)
                {
                    return new List<int>() { 1031 };
                }
                else
                {
                    return new List<int>() { 1031 };
                }
            case 501://左二号
                if (TerrainManager.Instance.hardCode == 0)
                {
                    return new List<int>() { 1017 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1027 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1014};
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1050 };
                }
                else if (TerrainManager.Instance.hardCode == 4)
                {
                    return new List<int>() { 1051};
                }
                else
                {
                    return new List<int>() { 1051 };
                }
            case 502://左三号
                return new List<int>() { 1005 };
            case 503: //左4上校
                if (TerrainManager.Instance.hardCode == 0)
                {
                    // For hardCode 0 to 3 the 503 list is the same: nine 1048 entries and one
                    // 1049.
                    return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049};
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049};
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049};
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049};
                }
                else if (TerrainManager.Instance.hardCode == 4)
                {
                    // At hardCode exactly 4 the mix is chosen by
                    // CurrentDataHub.Instance.hardCoreDic[9], and index 9 must be readable when
                    // this branch runs. A lower value puts more 1049 entries in the list: 1 gives
                    // six 1048 and four 1049, 2 gives eight and two, and 3 gives nine and one.
                    switch (CurrentDataHub.Instance.hardCoreDic[9])
                    {
                        case 1:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1049, 1049, 1049, 1049 };
                        case 2:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049, 1049 };
                        case 3:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049 };
                        // case 5 shares the default section. So 0, 4, 5 or any value other than 1
                        // to 3 gives the same list as 3.
                        case 5:
                        default:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049 };
                    }
                }
                else//地狱
                {
                    // Above hardCode 4, each hardCoreDic[9] value gives more 1049 entries than at
                    // exactly 4. Value 1 gives four 1048 and six 1049, and the default gives eight
                    // and two.
                    switch (CurrentDataHub.Instance.hardCoreDic[9])
                    {
                        case 1:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1049, 1049, 1049, 1049, 1049, 1049 };
                        case 2:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1049, 1049, 1049, 1049 };
                        case 3:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049, 1049, 1049 };
                        case 5:
                        default:
                            return new List<int>() { 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1048, 1049, 1049 };
                    }
                }
            case 642://国道枪手
                if (TerrainManager.Instance.hardCode == 0)
                {
                    // 642 returns the same twelve-entry list at every hardCode, with 1014, 1031
                    // and 1033 each appearing twice.
                    return new List<int>() { 1014, 1014, 1019, 1031, 1031, 1032, 1033, 1033, 1047, 1050,1063,1064 };
                }
                else if (TerrainManager.Instance.hardCode == 1)
                {
                    return new List<int>() { 1014, 1014, 1019, 1031, 1031, 1032, 1033, 1033, 1047, 1050,1063,1064 };
                }
                else if (TerrainManager.Instance.hardCode == 2)
                {
                    return new List<int>() { 1014, 1014, 1019, 1031, 1031, 1032, 1033, 1033, 1047, 1050,1063,1064 };
                }
                else if (TerrainManager.Instance.hardCode == 3)
                {
                    return new List<int>() { 1014, 1014, 1019, 1031, 1031, 1032, 1033, 1033, 1047, 1050,1063,1064 };
                }
                else
                {
                    return new List<int>() { 1014, 1014, 1019, 1031, 1031, 1032, 1033, 1033, 1047, 1050,1063,1064 };
                }
            case 643://辣妹
                return new List<int>() { 1012, 1064, 1081 };
            case 644: //木等波长 //美等波长
            case 645: //美等波长美粽猴
                // 644 falls into 645's section. The test is less-than, so hardCode 0 to 2 and
                // negative values get { 1012 }, and 3 or more get { 1014 }.
                if (TerrainManager.Instance.hardCode < 3)
                {
                    return new List<int>() { 1012 };
                }
                else
                {
                    return new List<int>() { 1014 };
                }

            case 646: //鼹鼠 //美粽猴
                // Here the threshold is 4, one higher than for 644 and 645, so hardCode 3 still
                // gives { 1028 }.
                if (TerrainManager.Instance.hardCode < 4)
                {
                    return new List<int>() { 1028 };
                }
                else
                {
                    return new List<int>() { 1033,1031,1018,1014 };
                }
            case 507://晓寒
                // 502, 643 and 507 to 520 return a fixed list no matter what hardCode holds.
                return new List<int>() { 1052 };
            case 508://白狼女
                return new List<int>() { 1036 };
            case 510://天狗少女
                return new List<int>() { 1111 };
            case 511://赛勒妖精
                return new List<int>() { 1031 };
            case 512://十里长街
                return new List<int>() { 1027 };
            case 513://席兹拉
                return new List<int>() { 1080 };
            case 514://杉
                return new List<int>() { 1099 };
            case 515://捷克师长
                return new List<int>() { 1101 };
            case 516://火箭兵
                return new List<int>() { 1051 };
            case 517://手雷兵
                return new List<int>() { 1050 };
            case 518://燕女士
                return new List<int>() { 1040 };
            case 519://手枪女士
                return new List<int>() { 1032 };
            case 520://第三师长
                return new List<int>() { 1028 };
            default:
                // Any aiID without a case, including IDs next to listed ones such as 621 or 630,
                // gets this single-entry list.
                return new List<int>() { 1002 };



        }
    }

    /// <summary>
    /// Maps an equipment position to a skin ID by reading the modelID of an equipmentBag slot at
    /// call time. The slot read is not always eqPos. Positions 0 and 2 both read slot 2 but give
    /// different ranges, so 5024 yields 990006 at position 0 and 990018 at position 2. Position 3
    /// reads slot 4. Each position has its own fallback for unlisted models, and an eqPos outside 0
    /// to 5 returns 0 because rst starts at 0 and no case changes it.
    /// </summary>
    public int GetSkinByEquipment(int eqPos)
    {
        int rst = 0;
        switch (eqPos)
        {
            case 0://战术腿甲
                switch (CurrentDataHub.Instance.equipmentBag[2].modelID)
                {
                    case 5024://战术护甲
                        rst = 990006;
                        break;
                    case 5025:
                        rst = 990007;
                        break;
                    case 5026:
                        rst = 990008;
                        break;
                    case 5027:
                        rst = 990009;
                        break;
                    case 5028:
                        rst = 990010;
                        break;
                    case 5029:
                        rst = 990011;
                        break;
                    default:
                        rst = 0;
                        break;
                }
                break;
            case 1://headset
                // Unlisted models in slot 1 fall back to 990000, not to 0 as positions 0 and 2 do.
                switch (CurrentDataHub.Instance.equipmentBag[1].modelID)
                {
                    case 5000://火师右灰
                        rst = 990001;
                        break;
                    case 5001://火师红白
                        rst = 990002;
                        break;
                    case 5002://火师左灰
                        rst = 990003;
                        break;
                    case 5003://火师全灰
                        rst = 990004;
                        break;
                    case 5031://骑兵
                        rst = 990005;
                        break;
                    default:
                        rst = 990000;
                        break;
                }
                break;
            case 2://战术护甲
                switch (CurrentDataHub.Instance.equipmentBag[2].modelID)
                {
                    case 5024://战术护甲
                        rst = 990018;
                        break;
                    case 5025:
                        rst = 990019;
                        break;
                    case 5026:
                        rst = 990020;
                        break;
                    case 5027:
                        rst = 990021;
                        break;
                    case 5028:
                        rst = 990022;
                        break;
                    case 5029:
                        rst = 990023;
                        break;
                    default:
                        rst = 0;
                        break;
                }
                break;
            // Position 3 has no body and uses position 4's lookup of slot 4.
            case 3:
            case 4://军装
                switch (CurrentDataHub.Instance.equipmentBag[4].modelID)
                {
                    case 5004://火师右灰
                        rst = 990012;
                        break;
                    case 5005://火师红白
                        rst = 990013;
                        break;
                    case 5006://火师左灰
                        rst = 990014;
                        break;
                    case 5007://火师全灰
                        rst = 990015;
                        break;
                    // 5020 and 5021 map to one skin, and 5022 gives 990013 just as 5005 does, so a
                    // skin ID can belong to more than one model.
                    case 5020://派对装
                    case 5021://甘雨服(3)
                        rst = 990017;
                        break;
                    case 5022://手臂袜
                        rst = 990013;
                        break;
                    case 5023://超电导护甲
                        rst = 990016;
                        break;
                    // An unknown model in slot 4 gets 990012, the same skin as 5004.
                    default:
                        rst = 990012;
                        break;

                }
                break;
            case 5://战术内衣套
                switch (CurrentDataHub.Instance.equipmentBag[5].modelID)
                {
                    case 5012://炼金内衣口罩
                    case 5013://炼金内衣
                    case 5014://炼金内衣压哈
                        rst = 990024;
                        break;
                    case 5015:
                        rst = 990025;
                        break;
                    // 5030 sits beside default and, like 5012 to 5014, yields 990024. Only 5015
                    // yields a different skin.
                    case 5030:
                    default:
                        rst = 990024;
                        break;
                }
                break;

        }

        return rst;
    }

    /// <summary>
    /// Grid capacity is width times height, for example 3 x 2 = 6 cells. Indexing itemDataDic
    /// throws when modelID has no entry.
    /// </summary>
    public int GetItemMaxGrid(int modelID)
    {
        return itemDataDic[modelID].gridX * itemDataDic[modelID].gridY;
    }

    /// <summary>
    /// Maps a building ID to an icon ID, with a fixed offset inside each run of consecutive IDs.
    /// 709 to 724 give the ID minus 406, so 709 gives 303 and 724 gives 318. 729 to 738 give the ID
    /// minus 409, so 729 gives 320 and 738 gives 329. 725 to 728 share 319.
    /// </summary>
    public int GetBuildingIcon(int bdID)
    {
        switch (bdID)
        {
            // 701 to 704 share icon 301, which is also the default value, so an unknown building
            // ID returns the same icon as these four.
            case 701://仓储机械,auto
            case 702:
            case 703:
            case 704:
                return 301;
            case 705://仓储机械,item
            case 706:
            case 707:
            case 708:
                return 302;
            case 709://浴室
                return 303;
            case 710://发电机
                return 304;
            case 711://强化工作台
                return 305;
            case 712://修复台
                return 306;
            case 713://岚影收容桩
                return 307;
            case 714://收集终端
                return 308;
            case 715://超级通讯器
                return 309;
            case 716://炼金箱
                return 310;
            case 717://厨房
                return 311;
            case 718://晓寒哨岗
                return 312;
            case 719://手枪女士
                return 313;
            case 720://白狼女哨塔
                return 314;
            case 721://杉1
                return 315;
            case 722://杉2
                return 316;
            case 723://杉3
                return 317;
            case 724://收集者
                return 318;
            case 725://裁缝工具箱
            case 726:
            case 727:
            case 728:
                return 319;
            case 729://精炼工坊
                return 320;
            case 730://狂暴岗哨
                return 321;
            case 731://超电发射台
                return 322;
            case 732://昏迷岗哨
                return 323;
            case 733://赛勒妖精哨岗
                return 324;
            case 734://LO技术器械
                return 325;
            case 735://斥候哨塔
                return 326;
            case 736://野狼督战台
                return 327;
            case 737://十里基地
                return 328;
            case 738://捷克控制台
                return 329;
            default:
                return 301;
        }
    }

    /// <summary>
    /// Converts an effect ID to a sprite ID by subtracting a fixed offset chosen by range, so IDs
    /// keep their order inside each range. Both bounds of each range are inclusive: 8052 still uses
    /// the first offset and 8053 starts the second. Any ID outside 8042 to 8059, such as 8041 or
    /// 8060, gets 1000.
    /// </summary>
    public int GetSpriteByFX(int fxID)
    {
        if (fxID >= 8042 && fxID <= 8052)
        {
            return fxID - 4987; //8042-8052对应3055-3065；4987等于8042-3055
        }
        else if (fxID >= 8053 && fxID <= 8059)
        {
            return fxID - 4924; //8053-8059对应4129-4135;4924等于8053-4129
        }

        else return 1000;
    }

    /// <summary>
    /// Returns 328 when the enemy ID is in meleeUnitMove and 329 otherwise. Every ID gets one of
    /// the two values, even one listed nowhere else, and the result depends on what meleeUnitMove
    /// holds at call time.
    /// </summary>
    public int GetEnemyAttackType(int eneID)
    {
        if (meleeUnitMove.Contains(eneID))
            return 328;
        else
            return 329;
    }
    /// <summary>
    /// 900 to 907 give 4571 and 908 to 914 give 4575. 915 to 917 have their own case but return 0
    /// just as the default does, so they and any unknown pet ID all get 0.
    /// </summary>
    public int GetPetMeta(int petID)
    {
        switch (petID)
        {
            case 900:
            case 901:
            case 902:
            case 903:
            case 904:
            case 905:
            case 906:
            case 907:
                return 4571;
            case 908:
            case 909:
            case 910:
            case 911:
            case 912:
            case 913:
            case 914:
                return 4575;
            case 915:
            case 916:
            case 917:
                return 0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Returns the shop stock for a level as a new array built on each call. Levels 1 to 6 have
    /// their own lists. Level 0, negative levels and any level above 6 fall to default and get the
    /// single-entry array { 4635 }. Some IDs appear at more than one level; for example 1009 is in
    /// both the level 1 and level 2 lists.
    /// </summary>
    public int[] GetBlackShopList(int level)
    {
        switch (level)
        {
            case 1:
                return new int[] { 4000, 4004, 4008, 4012, 4020, 3061, 3055, 3056, 4035, 3062, 2001, 2007, 2013, 2039, 2077, 2079, 2106, 2137, 2154, 2167, 2127, 3126, 5000, 5004, 5008, 5012, 1000, 1001, 1008, 1015, 1021, 1022, 1058, 1009 };
            case 2:
                return new int[] { 4554, 4021, 4028, 3057, 2002, 2008, 2014, 2019, 2040, 2041, 2042, 2061, 2081, 2083, 2085, 2108, 2110, 2122, 2124, 2131, 2135, 2136, 2144, 2148, 2149, 2150, 2227, 2238, 1002, 1003, 1007, 1009, 1016, 1023, 1024, 1025, 1043 };
            case 3:
                return new int[] { 4555, 4608, 3058, 2003, 2009, 2015, 2020, 2043, 2044, 2087, 2089, 2112, 2126, 2132, 2151, 2165, 2166, 2205, 2221, 2217, 1004, 1010, 1017, 1027, 1037, 1038, 1044, 1063, 1064, 2216 };
            case 4:
                return new int[] { 4556, 4692, 3059, 3060, 3127, 2000, 2006, 2012, 2045, 2046, 2067, 2070, 2091, 2094, 2114, 2152, 2178, 2201, 2203, 2277, 2239, 2247, 2249, 1018, 1011, 1012, 1083, 1028, 1039, 1045, 2228, 5001, 5005, 5009, 5013};
            case 5:
                return new int[] { 4557, 4016, 2004, 2010, 2016, 2047, 2048, 2073, 2099, 2101, 2116, 2179, 2191, 2207, 2245, 2251,2253, 2259, 2230 , 2103,2219 , 1029, 1081, 1084, 1040, 1046, 1069, 5002, 5006, 5010, 5014 };
            case 6:
                return new int[] { 4679 , 2005, 2011,2017,2049,2118,2193, 1101 ,1014 ,1041 ,1031 ,1065 , 1067 ,1006 ,1070 , 1013,1030 ,1105, 1047, 4056 };
            default :
                return new int[] { 4635 };        
        }   
    }

    /// <summary>
    /// Returns 1 for quests in the listed set and 0 otherwise. The constant labels share one
    /// section with the pattern label, and the when guard applies only to that pattern, so each
    /// listed 600xx ID returns 1 without the range test. The listed IDs have gaps: 60012 returns 0
    /// while 60011 and 60013 return 1. The range is inclusive, so 61000 and 61030 return 1 and
    /// 61031 returns 0.
    /// </summary>
    public int GetQuestConti(int qstID)
    {       
        switch (qstID)
        {
            //主线
            case 60000: case 60001: case 60002: case 60003: case 60004: case 60005: case 60006: case 60007: case 60008:
            case 60009: case 60010: case 60011: case 60013: case 60014: case 60015: case 60016: case 60017: case 60019:
            case 60020: case 60027: case 60028: case 60030: case 60031: case 60034: case 60035: case 60042: case 60050:
            case 60051: case 60056: case 60058: case 60059: case 60061: case 60062: 

            //支线
            case int n when (n >= 61000 && n <= 61030): return 1;
            default: return 0;
        }
    }

}
