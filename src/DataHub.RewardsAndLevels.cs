/*
 * Answers fixed lookup questions for the game: how much GP, which reward IDs and what counts a
 * quest shows, which character code a dialogue line belongs to, and what WP a dialogue or quest
 * key pays. It also turns difficulty settings read from CurrentDataHub's hardCoreDic into gameplay
 * modifiers. Most methods are plain switches that build their answer from the argument or from one
 * hardCoreDic entry and write nothing back, so they can be called in any order and as often as
 * needed. The quest methods work as a set keyed by the same quest ID. GetQuestRewardsList and
 * GetQuestRewardsCount are read side by side by index, while GetQuestRewardsGP is separate, so a
 * quest can pay GP with no items, or show items and pay no GP. GetBuffByHard is the one method
 * that acts: it rolls through ToolManager.Lottery and adds a state to a target's CharaState.
 */
using UnityEngine;

public partial class DataHub : ManagerBase<DataHub>
{
    #region 菜单panel获得GP
    /// <summary>
    /// Gives the GP paid for a quest; any quest ID not listed pays 0. C# rejects a case label used
    /// twice in one switch, so each quest ID can appear only once here. Amounts are written as
    /// multiples of 10000, for example 5*10000 is 50000 and 100*10000 is 1000000.
    /// </summary>
    public int GetQuestRewardsGP(int qstID)
    {
        // The switch jumps straight to the label that equals the ID, so the order of the case
        // groups has no effect on the result. Quest IDs that the item tables list but this switch
        // does not, such as 60010, 60011 and 60013, still pay nothing. For example, 60025 falls in
        // the 5*10000 group and returns 50000. 61005 is written among the 600xx labels but still
        // returns 30000.
        switch (qstID)
        {
            // Quests 60000 to 60005 share one case group and all pay 5000.
            case 60000:
            case 60001:
            case 60002:
            case 60003:
            case 60004:
            case 60005:
                return 5000;
            case 60006:
                return 10000;
            case 60007:
            case 60012:
            case 60037:
                // The products are int constants. Even the largest, 100*10000 = 1000000, is far
                // below int.MaxValue, so no amount in this table can overflow.
                return 2*10000;
            case 61005:
                return 3*10000;
            case 60008:
            case 60017:
            case 60023:
            case 60025:
            case 60030:
            case 60040:
            case 60046:
            case 60051:
            case 60056:
                // 60056 is in this group, so it pays 50000 GP even though GetQuestRewardsList
                // shows no item for it.
                return 5*10000;
            case 60009:
                return 8*10000;
            case 60048:
                return 10*10000;
            case 60033:
                return 50*10000;
            case 61008:
                // 61008 pays the largest amount in the table and shows no item in
                // GetQuestRewardsList, so this value is its whole reward among the quest methods.
                return 100*10000;
            // This covers every quest not listed above, including the 62000 range, so those quests
            // pay no GP here.
            default:
                return 0; // 其他任务不提供 GP 奖励
        }
    }

    #endregion
    #region 菜单panel查看内容
    /// <summary>
    /// Returns the reward IDs that the menu panel shows for a quest. GetQuestRewardsCount is read
    /// beside it: entry i of that array is the count for entry i here, so both arrays must keep the
    /// same length and order for every quest. The method never returns an empty array. Quests
    /// without items, and unknown IDs, return new int[1], which is a single entry of 0, and the
    /// count side gives a single 0 for the same IDs.
    /// </summary>
    public int[] GetQuestRewardsList(int qstID)// 查看内容
    {
        // Every case listed here has a partner case in GetQuestRewardsCount with an array of the
        // same length, from one to five entries. A quest left out of one switch falls to that
        // switch's default and gets a single slot, which only lines up if the other side also has
        // exactly one entry for it.
        switch (qstID)
        {
            // The same reward ID can appear under several quests, for example 4035 and 4036. Each
            // case returns a newly created array, so a caller that changes the result does not
            // change the table.
            case 60000:
                return new int[] { 5000, 5004, 5008, 5012 };
            case 60001:
                return new int[] { 3126, 2151, 2127, 1058 };
            case 60002:
                return new int[] { 1009, 4000, 3066 };
            case 60003:
                return new int[] { 4001 };
            case 60004:
                return new int[] { 2000, 2067, 2077, 2108, 2122 };
            case 60005:
                return new int[] { 3074, 3080, 4000 };
            case 60006:
                return new int[] { 3042, 3050, 3051, 3044 };
            case 60007:
                return new int[] { 4035, 4036, 4045 };
            case 60008:
                return new int[] { 5016, 4035, 4036, 4045, 4621 };
            case 60009:
                return new int[] { 4616, 3042, 3051, 3044, 3049 };
            case 60010:
                return new int[] { 4645, 4035, 4036 };
            case 60011:
                return new int[] { 4042 };
            // new int[1] is the one-element array { 0 }. It stands for "no item".
            // GetQuestRewardsCount also returns new int[1] for this quest, so the two arrays still
            // line up.
            case 60012:
                return new int[1];
            case 60013:
                return new int[] { 4613, 4042, 4050, 4043 };
            case 60014:
                return new int[] { 4043, 4036 };
            case 60015:
                return new int[] { 3104 };
            case 60016:
                return new int[] { 4036, 4038, 4045 };
            case 60017:
                return new int[] { 4040, 4049 };
            case 60018:
                return new int[] { 3111, 3087 };
            case 60019:
                return new int[] { 3096, 3097, 3121 };
            case 60020:
                return new int[] { 4624, 4036, 4035, 3057, 3058 };
            case 60021:
                return new int[] { 3066, 3067, 3068, 3069 };
            case 60022:
                return new int[] { 1024, 4554, 4038, 4051, 3051 };
            case 60023:
                return new int[] { 4554, 4001, 4005, 4009, 4013 };
            case 60024:
                return new int[] { 4377, 4454, 4458, 4279 };
            case 60025:
                return new int[] { 4045, 4046 };
            case 60026:
                return new int[] { 4614, 4037, 4036, 4047 };
            case 60027:
                return new int[] { 4554, 3051, 3052, 3053, 3054 };
            case 60028:
                return new int[] { 3157, 4149, 3126 };
            case 60029:
                // 60029 returns the same four rewards as 60021, and the count side gives both
                // quests { 1, 1, 1, 5 }, so 3069 comes five at a time in each.
                return new int[] { 3066, 3067, 3068, 3069 };
            case 60030:
                return new int[] { 4625, 4555 };
            case 60031:
                return new int[] { 4555, 4053, 3126 };
            case 60032:
                return new int[] { 4053, 3064, 3065, 3126, 3127 };
            case 60033:
                return new int[] { 2063, 4049, 4050 };
            case 60034:
                return new int[] { 3051, 3052, 3053, 3054, 3049 };
            case 60035:
                return new int[] { 4617, 4051, 3043, 3045, 3049 };
            case 60036:
                return new int[] { 3118, 4472, 4162 };
            case 60037:
                return new int[] { 4039, 4049, 4041 };
            case 60038:
                return new int[] { 4615, 4054, 4055, 4053 };
            case 60039:
                return new int[] { 4044, 4042, 4036, 4037 };
            case 60040:
                return new int[] { 4659, 4692, 4693, 4022, 4023 };
            case 60041:
                return new int[] { 4626, 4024, 4025, 4026 };
            case 60042:
                return new int[] { 4622, 4556, 4049, 4053, 4050 };
            case 60043:
                return new int[] { 3066, 3127, 3052 };
            case 60044:
                return new int[] { 3164, 3162, 3161 };
            case 60045:
                return new int[] { 4623, 4716 };
            case 60046:
                return new int[] { 3024, 3029, 3030 };
            case 60047:
                return new int[] { 3034, 3035, 3037 };
            case 60048:
                return new int[] { 3034, 3035, 3040, 3039, 3038 };
            case 60049:
                return new int[] { 4278, 4279, 4525 };
            case 60050:
                return new int[] { 4627, 4052, 4557 };
            case 60051:
                return new int[] { 4557, 4052 };
            case 60052:
                return new int[] { 3041, 3028, 3026, 4052 };
            case 60053:
                return new int[] { 3036, 3037, 3024 };
            case 60054:
                return new int[] { 3066, 3127, 3051, 3052 };
            case 60055:
                return new int[] { 4659, 3057, 3058, 3059, 3063 };
            case 60056:
                // 60056 has no item but pays 50000 GP in GetQuestRewardsGP, so its panel reward
                // rests on GP alone.
                return new int[1];
            case 60057:
                return new int[] { 4628, 4052, 4278, 4458, 4279 };
            case 60058:
                // 60058 repeats the rewards of 60044, and both have counts { 1, 1, 1 } on the
                // other side.
                return new int[] { 3164, 3162, 3161 };
            case 60059:
                return new int[] { 4618, 3036, 3037, 4679 };
            case 60060:
                return new int[] { 4731, 4678 };
            case 60061:
                return new int[] { 4037, 4046, 4055, 4056 };
            case 60062:
                return new int[] { 1035, 1036 };
            // These five quests share one case group and show no items, just like the matching
            // group in GetQuestRewardsCount.
            case 61000:
            case 61001:
            case 61002:
            case 61003:
            case 61004:
                return new int[1];
            case 61005:
                return new int[] { 3095 };
            case 61006:
                return new int[] { 3111, 3098 };
            case 61007:
                return new int[] { 4273 };
            case 61008:
                // 61008 has no item here but pays 1000000 GP in GetQuestRewardsGP.
                return new int[1];
            case 61009:
                return new int[] { 4619, 3069 };
            case 61010:
                // 61010 and 61011 use the same list as 60021 and 60029, but their counts end in 2
                // instead of 5.
                return new int[] { 3066, 3067, 3068, 3069 };
            case 61011:
                return new int[] { 3066, 3067, 3068, 3069 };
            case 61012:
                return new int[] { 4620 };
            // 61013 to 61016 share one case group here, but GetQuestRewardsCount lists them as
            // separate cases. Both sides give one entry each, so a change to one of these quests
            // must be made in both places.
            case 61013:
            case 61014:
            case 61015:
            case 61016:
                return new int[] { 4662 };
            case 61017:
                // 61017, 61018, 61020 and 61021 show no item here and pay no GP, but GetWPByTalk
                // pays them 1000, 2000, 3000 and 5000 WP.
                return new int[1];
            case 61018:
                return new int[1];
            case 61019:
                // 61019 shows reward 4662, while GetWPByTalk returns 0 for it, the same result as
                // an unlisted key.
                return new int[] { 4662 };
            case 61020:
                return new int[1];
            case 61021:
                return new int[1];
            case 61022:
            case 61023:
                // 61022 and 61023 share one case group here. The count side lists them as two
                // cases that give one of 4055 each.
                return new int[] { 4055 };
            case 61024:
            case 61025:
            case 61026:
            case 61027:
            case 61028:
            case 61029:
            case 61030:
                // The seven quests 61024 to 61030 share this pair. The count side writes each of
                // them as its own case returning { 1, 1 }, so a change to any one of them must be
                // made in both places.
                return new int[] { 4055, 4056 };
            case 62000:
                // 62000 lists 3052 before 3051, and the count side { 1, 2 } follows that order, so
                // 3051 is the reward given twice.
                return new int[] { 3052, 3051 };
            case 62001:
                return new int[] { 3161 };
            case 62002:
                return new int[] { 3127, 3126 };
            case 62003:
                return new int[] { 3162 };
            // Boss物资
            case 62004:
                // Each of 62004 to 62008 returns the same single reward, 4735. Only
                // GetQuestRewardsCount tells them apart, with counts 2, 2, 3, 4 and 5.
                return new int[] { 4735 };
            case 62005:
                return new int[] { 4735 };
            case 62006:
                return new int[] { 4735 };
            case 62007:
                return new int[] { 4735 };
            case 62008:
                return new int[] { 4735 };
            // Unknown quest IDs get { 0 } instead of an empty array, so a caller that reads index
            // 0 still has an element to read.
            default:
                return new int[1]; // 其他任务不提供武器奖励
        }
    }
    /// <summary>
    /// Returns the amount of each reward listed by GetQuestRewardsList for the same quest, matched
    /// by index. For example, quest 60002 lists { 1009, 4000, 3066 } with counts { 1, 1, 2 }, which
    /// means two of 3066. Adding, removing or reordering an entry on one side without the other
    /// moves the counts onto the wrong items.
    /// </summary>
    public int[] GetQuestRewardsCount(int qstID)// 查看内容类型计数
    {
        // Each value is the quantity for the matching slot. Every count is 1 or more, except the
        // single 0 that pairs with a quest that shows no item. For example, 60007 gives { 5, 2, 2
        // } against { 4035, 4036, 4045 }: five of 4035 and two each of the others.
        switch (qstID)
        {
            case 60000:
                return new int[] { 1, 1, 1, 1 };
            case 60001:
                return new int[] { 1, 1, 1, 1 };
            case 60002:
                return new int[] { 1, 1, 2 };
            case 60003:
                return new int[] { 1 };
            case 60004:
                return new int[] { 1, 1, 1, 1, 1 };
            case 60005:
                // The last slot of 60005 is 4000, so it gives five of 4000, while 60002 has 4000
                // in its middle slot with a count of 1.
                return new int[] { 1, 1, 5 };
            case 60006:
                return new int[] { 2, 2, 2, 2 };
            case 60007:
                return new int[] { 5, 2, 2 };
            case 60008:
                return new int[] { 1, 5, 3, 2, 1 };
            case 60009:
                return new int[] { 1, 3, 3, 3, 1 };
            case 60010:
                return new int[] { 1, 5, 2 };
            case 60011:
                return new int[] { 1 };
            // This single 0 lines up with the { 0 } that GetQuestRewardsList returns for 60012.
            case 60012:
                return new int[1];
            case 60013:
                return new int[] { 1, 1, 1, 1 };
            case 60014:
                return new int[] { 2, 2 };
            case 60015:
                return new int[] { 1 };
            case 60016:
                return new int[] { 3, 1, 2 };
            case 60017:
                return new int[] { 3, 1 };
            case 60018:
                return new int[] { 5, 5 };
            case 60019:
                return new int[] { 1, 1, 3 };
            case 60020:
                return new int[] { 1, 5, 5, 3, 2 };
            case 60021:
                return new int[] { 1, 1, 1, 5 };
            case 60022:
                return new int[] { 1, 1, 1, 1, 2 };
            case 60023:
                return new int[] { 1, 3, 3, 3, 3 };
            case 60024:
                return new int[] { 2, 2, 2, 2 };
            case 60025:
                return new int[] { 5, 1 };
            case 60026:
                return new int[] { 1, 1, 2, 1 };
            case 60027:
                return new int[] { 1, 2, 1, 1, 1 };
            case 60028:
                return new int[] { 1, 2, 3 };
            case 60029:
                // Same counts as 60021, matched to the same list of 3066, 3067, 3068 and 3069.
                return new int[] { 1, 1, 1, 5 };
            case 60030:
                return new int[] { 1, 1 };
            case 60031:
                return new int[] { 1, 2, 2 };
            case 60032:
                return new int[] { 1, 5, 3, 3, 1 };
            case 60033:
                return new int[] { 1, 3, 2 };
            case 60034:
                return new int[] { 5, 2, 3, 2, 1 };
            case 60035:
                return new int[] { 1, 1, 2, 2, 1 };
            case 60036:
                return new int[] { 1, 1, 1 };
            case 60037:
                return new int[] { 2, 2, 3 };
            case 60038:
                return new int[] { 1, 3, 1, 1 };
            case 60039:
                return new int[] { 1, 1, 5, 1 };
            case 60040:
                return new int[] { 1, 3, 1, 3, 3 };
            case 60041:
                return new int[] { 1, 5, 2, 1 };
            case 60042:
                return new int[] { 1, 1, 1, 1, 1 };
            case 60043:
                return new int[] { 2, 2, 2 };
            case 60044:
                return new int[] { 1, 1, 1 };
            case 60045:
                return new int[] { 1, 1 };
            case 60046:
                return new int[] { 1, 1, 1 };
            case 60047:
                return new int[] { 1, 1, 1 };
            case 60048:
                return new int[] { 2, 2, 2, 2, 2 };
            case 60049:
                return new int[] { 2, 2, 2 };
            case 60050:
                return new int[] { 1, 1, 1 };
            case 60051:
                return new int[] { 1, 1 };
            case 60052:
                return new int[] { 1, 1, 1, 1 };
            case 60053:
                return new int[] { 1, 1, 1 };
            case 60054:
                return new int[] { 1, 2, 2, 1 };
            case 60055:
                return new int[] { 1, 3, 2, 1, 1 };
            case 60056:
                // 60056 also pays 50000 GP in GetQuestRewardsGP, but it has no item, hence the
                // single 0.
                return new int[1];
            case 60057:
            return new int[] { 1, 1, 2, 2, 2 };
            case 60058:
            return new int[] { 1, 1, 1 };
            case 60059:
            return new int[] { 1, 1, 1, 1 };
            case 60060:
                return new int[] { 1, 1 };
            case 60061:
                // Against { 4037, 4046, 4055, 4056 }, this gives two of 4037, three of 4046 and
                // one each of 4055 and 4056.
                return new int[] { 2,3, 1, 1 };
            case 60062:
                return new int[] { 1, 1 };
            case 61000:
            case 61001:
            case 61002:
            case 61003:
            case 61004:
                return new int[1];
            // Quest 61005 gives two of the single reward 3095. It also pays 30000 GP in
            // GetQuestRewardsGP.
            case 61005:
                return new int[] { 2 };
            case 61006:
                return new int[] { 2, 2 };
            case 61007:
                return new int[] { 1 };
            case 61008:
                return new int[1];
            case 61009:
                return new int[] { 1, 3 };
            case 61010:
                // 61010 and 61011 give two of 3069 in the last slot, where 60021 and 60029 give
                // five.
                return new int[] { 1, 1, 1, 2 };
            case 61011:
            return new int[] { 1, 1, 1, 2 };
            case 61012:
            return new int[] { 1 };
            case 61013:
                return new int[] { 1 };
            case 61014:
                return new int[] { 1 };
            case 61015:
                return new int[] { 1 };
            case 61016:
                return new int[] { 1 };
            case 61017:
                // These no-item quests are the keys that GetWPByTalk pays WP for, apart from
                // 61019, which it pays nothing.
                return new int[1];
            case 61018:
                return new int[1];
            case 61019:
                return new int[] { 1 };
            case 61020:
                return new int[1];
            case 61021:
                return new int[1];
            case 61022:
                return new int[] { 1 };
            case 61023:
                return new int[] { 1 };
            case 61024:
                return new int[] { 1, 1 };
            case 61025:
                return new int[] { 1, 1 };
            case 61026:
                return new int[] { 1, 1 };
            case 61027:
                return new int[] { 1, 1 };
            case 61028:
                return new int[] { 1, 1 };
            case 61029:
                return new int[] { 1, 1 };
            case 61030:
                return new int[] { 1, 1 };
            case 62000:
                return new int[] { 1, 2 };
            case 62001:
                return new int[] { 1 };
            case 62002:
                return new int[] { 1, 2 };
            case 62003:
                return new int[] { 1 };
            // Boss物资类型和数量
            case 62004:
                // The counts rise from 2 to 5 across 62004 to 62008, all for reward 4735. Among
                // the reward methods, this is the only value that differs between these quests.
                return new int[] { 2 };
            case 62005:
                return new int[] { 2 };
            case 62006:
                return new int[] { 3 };
            case 62007:
                return new int[] { 4 };
            case 62008:
                return new int[] { 5 };
            // The single 0 pairs with the { 0 } that GetQuestRewardsList returns for unknown
            // quests.
            default:
                return new int[1]; // 其他任务不提供武器奖励
        }

    }
    #endregion
    #region DataHub
    
    /// <summary>
    /// Maps a dialogue line ID to a character code. Every listed line returns a negative code, and
    /// unlisted lines return 0. Because C# does not allow a case label to appear twice in one
    /// switch, each line can belong to only one character. Moving a line to another character means
    /// removing its old case.
    /// </summary>
    public int GetCharaIDByTalk(int tkID)
    {
        // The result comes only from an exact case match, so an ID's range decides nothing. For
        // example, 70000 gives -6, and the highest listed ID, 70478, gives -3.
        switch (tkID)
        {
            // 所有爱丽丝的编号
            case 70000:
            case 70001:
            case 70002:
            case 70003:
            case 70004:
            case 70005:
            case 70006:
            case 70007:
            case 70008:
            case 70009:
            case 70010:
            case 70011:
            case 70012:
            case 70013:
            case 70014:
            case 70015:
            case 70016:
            case 70017:
            case 70018:
            case 70019:
            case 70025:
            case 70026:
            case 70027:
            case 70028:
                return -6;
            // 所有贤者的编号
            case 70020:
            case 70021:
            case 70022:
            case 70023:
            case 70024:
            case 70029:
            case 70030:
            case 70040:
            case 70041:
            case 70042:
            case 70043:
            case 70138:
            case 70140:
            case 70142:
            case 70144:
            case 70145:
            case 70146:
            case 70275:
            case 70277:
            case 70406:
            case 70407:
            case 70408:
            case 70409:
            case 70434:
            case 70435:
            case 70437:
            case 70439:
                // The -5 lines run from 70020 to 70439 with wide gaps between them. Nearby IDs
                // such as 70436, 70438 and 70440 belong to -3.
                return -5;
            // 所有泡泡怪的编号
            case 70031:
            case 70032:
            case 70033:
            case 70034:
            case 70035:
            case 70036:
            case 70037:
            case 70038:
            // 70038 is one of these -13 lines. It is also the one dialogue ID that GetWPByTalk
            // pays WP for.
            case 70039:
            case 70124:
            case 70333:
            case 70344:
            case 70346:
            case 70348:
            case 70350:
            case 70351:
            case 70456:
            case 70457:
            case 70458:
            case 70459:
            case 70460:
            case 70461:
            case 70462:
            case 70463:
            case 70464:
            case 70465:
                return -13;
            // 静灵Ⅰ的编号
            case 115:
            case 116:
            case 70044:
            case 70045:
            case 70046:
            case 70047:
            case 70048:
            case 70049:
            case 70050:
            case 70051:
            case 70052:
            case 70053:
            case 70054:
            case 70055:
            case 70056:
            case 70057:
            case 70058:
            case 70059:
            case 70060:
            case 70061:
            case 70062:
            case 70063:
            case 70064:
            case 70066:
            case 70069:
            case 70071:
            case 70130:
            case 70147:
            case 70148:
                return -17;
            // This group returns -4. IDs in this range are mixed in with IDs from the -17, -22 and
            // -18 groups, so an ID's nearest neighbour does not show which character it belongs
            // to.
            case 70065:
            case 70067:
            case 70068:
            case 70070:
            case 70072:
            case 70073:
            case 70074:
            case 70075:
            case 70076:
            case 70077:
            case 70078:
            case 70079:
            case 70080:
            case 70081:
            case 70082:
            case 70083:
            case 70084:
            case 70085:
            case 70086:
            case 70092:
            case 70094:
            case 70099:
            case 70101:
            case 70103:
            case 70105:
            case 70109:
            case 70111:
            case 70113:
            case 70115:
            case 70117:
            case 70119:
            case 70120:
            case 70121:
            case 70122:
            case 70123:
            case 70125:
            case 70126:
            case 70127:
            case 70128:
            case 70131:
            case 70132:
            case 70133:
            case 70134:
            case 70135:
            case 70136:
            case 70137:
            case 70139:
            case 70141:
            case 70143:
            case 70149:
            case 70150:
            case 70151:
            case 70152:
            case 70153:
            case 70154:
            case 70155:
            case 70156:
            case 70157:
            case 70158:
            case 70159:
            case 70160:
            case 70161:
            case 70162:
            case 70167:
            case 70168:
            case 70172:
            case 70182:
            case 70185:
            case 70187:
            case 70196:
            case 70198:
            case 70202:
            case 70212:
            case 70223:
            case 70225:
            case 70230:
            case 70239:
            case 70241:
            case 70243:
            case 70244:
            case 70255:
            case 70257:
            case 70259:
            case 70260:
            case 70261:
            case 70264:
            case 70267:
            case 70269:
            case 70271:
            case 70273:
            case 70279:
            case 70286:
            case 70288:
            case 70289:
            case 70291:
            case 70295:
            case 70297:
            case 70299:
            case 70301:
            case 70303:
            case 70308:
            case 70315:
            case 70327:
            case 70329:
            case 70331:
            case 70352:
            case 70354:
            case 70356:
            case 70359:
            case 70361:
            case 70363:
            case 70365:
            case 70366:
            case 70368:
            case 70370:
            case 70372:
            case 70374:
            case 70376:
            case 70379:
            case 70383:
            case 70391:
            case 70393:
            case 70395:
            case 70397:
            case 70399:
            case 70401:
            case 70402:
            case 70403:
            case 70405:
            case 70410:
            case 70413:
            case 70416:
            case 70418:
            case 70420:
            case 70424:
            case 70425:
            case 70426:
            case 70427:
            case 70428:
                return -4;
            // This group returns -3. It mixes IDs from 70112 to 70118 with IDs from 70436 onward.
            case 70112:
            case 70114:
            case 70116:
            case 70118:
            case 70436:
            case 70438:
            case 70440:
            case 70441:
            case 70443:
            case 70444:
            case 70445:
            case 70447:
            case 70448:
            case 70450:
            case 70451:
            case 70452:
            case 70453:
            case 70454:
            case 70455:
            case 70478:
                return -3;
            // 撒电的编号
            case 70129:
            case 70335:
            case 70337:
            case 70339:
            case 70341:
            case 70343:
            case 70349:
            case 70357:
            case 70472:
            case 70473:
            case 70474:
            case 70475:
            case 70476:
            case 70477:
            return -15;
            // 巢龙的编号
            case 70175:
            case 70177:
            case 70179:
            case 70181:
            case 70183:
            case 70188:
            case 70190:
            case 70193:
            case 70194:
            case 70195:
            case 70197:
            case 70200:
            case 70204:
            case 70206:
            case 70208:
            case 70210:
            case 70213:
            case 70214:
            case 70216:
            case 70218:
            case 70220:
            case 70222:
            case 70224:
            case 70226:
            case 70227:
            case 70228:
            case 70229:
            case 70231:
            case 70232:
            case 70233:
            case 70234:
            case 70235:
            case 70236:
            case 70237:
            case 70238:
            case 70240:
            case 70242:
            case 70245:
            case 70246:
            case 70247:
            case 70248:
            case 70250:
            case 70252:
            case 70254:
            case 70256:
            case 70258:
            case 70262:
            case 70263:
            case 70265:
            case 70266:
            case 70268:
            case 70270:
            case 70272:
            case 70274:
            case 70276:
            case 70278:
            case 70281:
            case 70283:
            case 70285:
            case 70287:
            case 70290:
            case 70292:
            case 70293:
            case 70294:
            case 70296:
            case 70298:
            case 70300:
            case 70302:
            case 70304:
            case 70305:
            case 70306:
            case 70307:
            case 70309:
            case 70310:
            case 70311:
            case 70312:
            case 70313:
            case 70314:
            case 70317:
            case 70319:
            case 70321:
            case 70323:
            case 70325:
            case 70326:
            case 70328:
            case 70330:
            case 70332:
            case 70353:
            case 70355:
            case 70358:
            case 70360:
            case 70362:
            case 70364:
            case 70378:
            case 70380:
            case 70382:
            case 70385:
            case 70387:
            case 70389:
            case 70390:
            case 70392:
            case 70394:
            case 70396:
            case 70398:
            case 70400:
            case 70411:
            case 70412:
            case 70415:
            case 70417:
            case 70419:
            case 70421:
            case 70422:
            case 70423:
            case 70429:
            case 70430:
            case 70431:
            case 70432:
            case 70433:
            return -18;
            // The -19, -20 and -21 groups fill in the gaps between the IDs of the -18 group. Check
            // every group before reusing an ID.
            case 70164:
            case 70166:
            case 70170:
            case 70171:
            case 70178:
            case 70180:
            case 70184:
            case 70186:
            case 70189:
                return -19;
            case 70163:
            case 70169:
            case 70191:
                return -20;
            // 泡的编号
            case 70334:
            case 70336:
            case 70338:
            case 70340:
            case 70342:
            case 70345:
            case 70347:
            case 70466:
            case 70467:
            case 70468:
            case 70469:
            case 70470:
            case 70471:
                return -11;
            // -22 is written after -11, but its IDs interleave with the -4 lines. For example,
            // 70093 is -22, while 70092 and 70094 are -4.
            case 70087:
            case 70088:
            case 70089:
            case 70090:
            case 70091:
            case 70093:
            case 70095:
            case 70096:
            case 70097:
            case 70098:
            case 70100:
            case 70102:
            case 70104:
            case 70106:
            case 70107:
            case 70108:
            case 70110:
            case 70199:
            case 70201:
            case 70203:
            case 70205:
            case 70207:
            case 70209:
            case 70211:
            case 70215:
            case 70217:
            case 70219:
            case 70221:
                return -22;
            // 止的编号
            case 70165:
            case 70174:
            case 70176:
            case 70192:
                return -21;
            // -24 takes the odd IDs 70367 to 70377, and -4 holds the even IDs 70366 to 70376
            // between them.
            case 70367:
            case 70369:
            case 70371:
            case 70373:
            case 70375:
            case 70377:
            case 70381:
            case 70384:
            case 70386:
            case 70388:
            case 70404:
            case 70414:
                return -24;
            // 玥的编号
            case 70249:
            case 70251:
            case 70253:
            case 70280:
            case 70282:
            case 70284:
            case 70316:
            case 70318:
            case 70320:
            case 70322:
            case 70324:
                return -23;
            // 70173 is the only line that maps to -25.
            case 70173:
                return -25;
            // Three lines map to -35.
            case 70442:
            case 70446:
            case 70449:
                return -35;
            // 0 is the "not a known character" result. Callers can tell it apart because every
            // real mapping is negative.
            default:
                return 0; // 之前没交互过
        }
    }
    /// <summary>
    /// Returns the WP that a dialogue or quest ID pays out. Keys from the quest range (610xx) are
    /// looked up here alongside the 70038 dialogue ID.
    /// </summary>
    public int GetWPByTalk(int tkID)
    {
        // One switch holds both a dialogue ID and quest IDs, so a new key must be checked against
        // both ranges. 61017, 61018, 61020 and 61021 pay WP here even though GetQuestRewardsList
        // gives them no item and GetQuestRewardsGP pays them nothing.
        switch (tkID) {
            case 70038:
            return 1000;
            case 61017:
            return 1000;
            case 61018:
            return 2000;
            // This returns 0 on purpose, the same as the default, so listing 61019 does not change
            // the result.
            case 61019:
            return 0;
            case 61020:
            return 3000;
            case 61021:
            return 5000;
            // Unlisted keys pay 0 WP, including every dialogue ID that GetCharaIDByTalk knows
            // except 70038.
            default:
            return 0; // 之前没交互过
        }
    }

    // 获取防疫难度对应的逃离时间
    public int GetEscapeTimeByHard()
    {
        // Reads hardCoreDic key 6 on every call, so a change to that setting applies from the next
        // call on. The times rise with the level, from 100 at level 1 to 460 at level 5.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[6])
        {
            case 1:
                return 100;
            case 2:
                return 150;
            case 3:
                return 200;
            case 4:
                return 300;
            case 5:
                return 460;
            // Any other level, such as an unset value, gives 150, the same as level 2.
            default:
                return 150;// 默认是和普通难度一致
        }
    }

    // 获取防疫难度对应的支付耐久消耗(与之前防疫难度对应)
    public int GetDuraCostByHard()
    {
    // Levels on key 4 give costs that climb by 3 per level: 2, 5, 8, 11, 14. For example, level 4
    // costs 2 + 3*3 = 11.
    switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[4]) // 感染症级数
        {
            case 1:
                return 2;
            case 2:
                return 5;
            case 3:
                return 8;
            case 4:
                return 11;
            case 5:
                return 14;
            // The fallback is 10, which is not one of the level values above.
            default:
                return 10;
        }
    }

    // 获取防疫难度对应的僵尸属性加成
    public int GetZombieWaveByHard()
    {
    // The key 7 values are symmetric around level 3: 300 and 180 on one side, -180 and -300 on the
    // other. Level 3 and any unlisted value both give 0.
    switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[7]) // 灾病等级
        {
            case 1:
                return 300;
            case 2:
                return 180;
            case 3:
                return 0;
            case 4:
                return -180;
            case 5:
                return -300;
            default:
                return 0;
        }
    }
    /// <summary>
    /// Same key 7 as GetZombieWaveByHard, with matching signs. Levels 1 to 5 give +3, +2, 0, -2,
    /// -3. Keep the two methods in step when changing the levels.
    /// </summary>
    public int GetZombieLevelByHard()
    {
    switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[7]) // 灾病等级
        {
            case 1:
                return 3;
            case 2:
                return 2;
            case 3:
                return 0;
            case 4:
                return -2;
            case 5:
                return -3;
            default:
                return 0;
        }
    }
    // 获取防疫难度对应的天气等级
    public int GetWeatherLevelByHard()
    {
        // Key 11 is shared with GetWeatherTimeByHard. The steps are not symmetric: -16 and -8
        // below level 3, but only 2 and 5 above it.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[11]) // 极端天气
        {
            case 1:
                return -16;
            case 2:
                return -8;
            case 3:
                return 0;
            case 4:
                return 2;
            case 5:
                return 5;
            default:
                return 0;
        }
    }
    // 获取防疫难度对应的天气时间
    public float GetWeatherTimeByHard()
    {
        // The values are factors around 1f. Level 3 and unlisted values give 1f, level 1 gives
        // half of that, and level 5 gives 1.4 times it.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[11]) // 极端天气
        {
            case 1:
                return 0.5f; // 天气实际数值*0.5f
            case 2:
                return 0.8f; // 天气实际数值*0.8f
            case 3:
                return 1f;
            case 4:
                return 1.2f;  // 天气实际数值*1.2f
            case 5:
                return 1.4f;  // 天气实际数值*1.4f
            default:
                return 1f;
        }
    }

    // 获取防疫难度对应的掉落概率
    public int GetDropRateByHard()
    {
        // Key 9 reaches 35 on the positive side but stops at -20 on the negative side, with 0 at
        // level 3 and for unlisted values.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[9]) // 资源掠夺级
        {
            case 1:
                return 35;
            case 2:
                return 15;
            case 3:
                return 0;
            case 4:
                return -10;
            case 5:
                return -20;
            default:
                return 0;
        }
    }

    // 获取防疫难度对应的可搜刮量
    public int GetLootRateByHard()
    {
        // GetLootCountByHard reads the same key 8. Here the five levels give 5, 2, 0, -1 and -2.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[8]) // 掠夺资源级
        {
            case 1:
                return 5;
            case 2:
                return 2;
            case 3:
                return 0;
            case 4:
                return -1;
            case 5:
                return -2;
            default:
                return 0;
        }
    }

    // 获取防疫难度加成的搜刮类型数
    public int GetLootCountByHard()
    {
        // Levels 1 and 2 both give 1, and levels 4 and 5 both give -1. On the same key, this value
        // changes only when the level crosses 3, while GetLootRateByHard changes at every step.
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[8]) // 掠夺资源级
        {
            case 1:
                return 1;
            case 2:
                return 1;
            case 3:
                return 0;
            case 4:
                return -1;
            case 5:
                return -1;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Called when enemy eneID lands a critical hit on tgt. The crit setting (hardCoreDic key 5,
    /// which also shifts crit resistance) gives the chance of a wound: 0 % at level 1, 25 %, 50 %,
    /// 75 %, and 100 % at level 5, or 50 % for any other value. Zombies leave bleeding; other
    /// enemies follow the player's own crit rule, bleeding 90 % of the time and otherwise a leg
    /// fracture.
    /// </summary>
    public void GetBuffByHard(int eneID, GameObject tgt)
    {
        // Every branch of the switch below, including the default, assigns buffRate, so it always
        // holds a percentage from 0 to 100 before the roll.
        int buffRate;
        switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[5])
        {
            case 1:
                buffRate = 0;
                break;
            case 2:
                buffRate = 25;
                break;
            case 3:
                buffRate = 50;
                break;
            case 4:
                buffRate = 75;
                break;
            case 5:
                buffRate = 100;
                break;
            default:
                buffRate = 50;
                break;
        }
        // A state is added only when this roll succeeds. Otherwise the method returns without
        // touching tgt.
        if (ToolManager.Lottery(buffRate))
        {
            // The || stops once the list check is true, so a zombie enemy gets bleeding without
            // the second roll being made. For other enemies, a success of Lottery(90) picks
            // bleeding and a failure falls through to the leg fracture.
            if (zombieEnemyList.Contains(eneID) || ToolManager.Lottery(90))
            {
                // GetComponent is called only after the rolls, and its result is used directly, so
                // tgt must carry a CharaState component.
                tgt.GetComponent<CharaState>().AddStates_Bleeding(1);
            }
            else
            {
                // At most one state is added per call: bleeding or a fracture, never both.
                tgt.GetComponent<CharaState>().AddStates_LegBoneFracture(1);
            }
        }
    }

    #endregion
}
