/*
 * Loads the game's fixed tables from a bundled JSON resource, restores the saved record table and
 * the player settings from JSON sources held by JsonManager, and keeps lifetime counters that
 * unlock achievements through AchievementManager. GetFixedData parses the resource into
 * fixedDataSource_JD, the item and monster dictionaries and many id lists, and GetCraftItemMet
 * later reads recipes back from that same parsed data. LoadRecord rebuilds recordDataDic, which
 * CheckMyGP, ChangeMyGP, GetRecord and GetFileData all read, so it has to run before any of them.
 * ChangeMyGP saves the records itself, but GetRecord only changes memory and leaves saving to its
 * caller. The Save methods pass work to JsonManager, and SaveBaseData chains several of them
 * before the combined file is written.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public partial class DataHub : ManagerBase<DataHub>
{
    // The fixed data file, kept for the recipe lookups in GetCraftItemMet.
    private JsonData fixedDataSource_JD;

    /// <summary>
    /// Order matters: the record table must be loaded before the two copies below read keys 42 and
    /// 43 from it.
    /// </summary>
    public void GetFileData()
    {
        // LoadFile only replaces fileDataDic with an empty table. The two copies below depend only
        // on what LoadRecord puts into recordDataDic.
        LoadFile();
        // When the record source is null, LoadRecord leaves recordDataDic empty. Both ContainsKey
        // checks below then fail, and lostDic is left exactly as it was.
        LoadRecord();

        // Each copy needs the record key and the lostDic entry to both exist, so a missing save
        // value leaves the current lostDic entry unchanged.
        if (recordDataDic.ContainsKey(42) && ManagerBase<CurrentDataHub>.Instance.lostDic != null
            && ManagerBase<CurrentDataHub>.Instance.lostDic.ContainsKey(4678))
        {
            // Record 42 overwrites lostDic entry 4678, and record 43 below overwrites entry 4056.
            ManagerBase<CurrentDataHub>.Instance.lostDic[4678] =
                recordDataDic[42];
        }

        // This block does not depend on the one above. A missing key 42 or a missing lostDic entry
        // 4678 does not stop record 43 from being copied.
        if (recordDataDic.ContainsKey(43) && ManagerBase<CurrentDataHub>.Instance.lostDic != null
            && ManagerBase<CurrentDataHub>.Instance.lostDic.ContainsKey(4056))
        {
            // The int is copied by value. Later changes to record 43 reach lostDic only when
            // GetFileData runs again.
            ManagerBase<CurrentDataHub>.Instance.lostDic[4056] =
                recordDataDic[43];
        }
    }

    /// <summary>
    /// Needs LoadRecord to have added key 0 first. When the record source was null, the table is
    /// empty and this indexer throws.
    /// </summary>
    public int CheckMyGP()
    {
        // The currency total is read straight from the table, with no clamp and no default.
        // ChangeMyGP keeps the stored value between 0 and 1,000,000,000, so a loaded value is
        // returned as it came from the source.
        return recordDataDic[0];
    }

    /// <summary>
    /// Adds vl to record 0, clamps the result, checks achievements 0 and 1, then saves the records
    /// at once, so every call writes to storage.
    /// </summary>
    public void ChangeMyGP(int vl)
    {
        // The addition happens first, and the clamps below correct the stored value afterwards.
        // For example, 999,999,500 + 1,000 stores 1,000,000,500, and the upper clamp then turns
        // that into 999,999,999. Like CheckMyGP, this indexer needs key 0, so it throws when
        // LoadRecord found no source.
        recordDataDic[0] += vl;
        // A negative vl can take the total below zero, so it is floored at 0. For example, 300 +
        // (-500) becomes 0.
        if (recordDataDic[0] < 0) recordDataDic[0] = 0; //检查是否超出累计JB上下限
        // Only values strictly above 1,000,000,000 are pulled back to 999,999,999. A total of
        // exactly 1,000,000,000 is kept.
        if (recordDataDic[0] > 1000000000) recordDataDic[0] = 999999999;
        // Both thresholds are checked on every call, so UnlockAchievement can be asked again for
        // an achievement that is already unlocked.
        if (recordDataDic[0] >= 1000000) ManagerBase<AchievementManager>.Instance.UnlockAchievement(0);
        // A total of 10,000,000 or more passes both checks, so one call can request achievements 0
        // and 1 together. Lowering the total requests no change to any achievement.
        if (recordDataDic[0] >= 10000000) ManagerBase<AchievementManager>.Instance.UnlockAchievement(1);

        // The save runs after the clamps and the achievement checks, so the value written is the
        // clamped total.
        SaveRecord();
    }

    /// <summary>
    /// Passes the call to JsonManager.SaveCoreSet. Nothing is collected or changed here, and
    /// SaveBaseData does not call it, so core settings are written only when this is called
    /// directly.
    /// </summary>
    public void SaveSetting()
    {
        ManagerBase<JsonManager>.Instance.SaveCoreSet();
    }

    /// <summary>
    /// Passes the call to JsonManager.SaveFileData. SaveBaseData calls this first in its chain.
    /// </summary>
    public void SaveFile()
    {
        ManagerBase<JsonManager>.Instance.SaveFileData();
    }

    /// <summary>
    /// Updates lifetime counter ps from count and unlocks the achievements tied to it. Nothing
    /// happens when the table is null or ps is not a loaded key (0–199). Nothing is saved here, so
    /// callers must save the records themselves.
    /// </summary>
    public void GetRecord(int ps, int count = 1)
    {
        // Both checks guard the indexers below. A null table, or a ps that is not a loaded key,
        // returns without touching any counter or achievement. Keys 39 to 199 pass the check but
        // match no case in the switch, so they are also left unchanged.
        if (recordDataDic != null && recordDataDic.ContainsKey(ps))
        {
            // Each case follows one of three patterns: a best value (record 1), a counter that is
            // tested against its cap before it grows (records 2 to 27), or a one-time flag
            // (records 28 to 38).
            switch (ps)
            {
                // Record 0 is the currency total. It changes only through ChangeMyGP and is
                // ignored here.
                case 0:
                    break;
                // Record 1 keeps a best value, not a sum. It changes only when count is higher
                // than the stored value, so a lower count has no effect.
                case 1:
                    // For example, with 40 stored, a count of 55 replaces it with 55. With 55
                    // stored, a count of 40 leaves 55 in place.
                    if (recordDataDic[ps] < count)
                    {
                        recordDataDic[ps] = count;
                        // Achievement 2 is checked only when a new best is written. A stored best
                        // already past 1,000,000 does not request it again when a lower count
                        // arrives.
                        if (recordDataDic[ps] >= 1000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(2);
                    }

                    break;
                // Record 2 adds count without a sign check. A negative count lowers the counter,
                // and a count of 0 leaves it as it was, though the thresholds below are still
                // tested.
                case 2:
                    // The cap is tested before adding, so the stored value can go past it by one
                    // step. For example, 99,999,998 + 50 gives 100,000,048, and after that the
                    // counter stops growing.
                    if (recordDataDic[ps] < 99999999)
                    {
                        // Records 2, 3, 5, 6 and 16 add count. Most other counters ignore count
                        // and add exactly 1 per call.
                        recordDataDic[ps] += count;
                        if (recordDataDic[ps] >= 1000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(3);
                        // A single large count can cross both thresholds in one call. For example,
                        // 900,000 + 10,000,000 gives 10,900,000, which requests achievements 3 and
                        // 4 together.
                        if (recordDataDic[ps] >= 10000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(4);
                    }

                    break;
                case 3:
                    // Same pattern as record 2, with the same 99,999,999 cap and achievements 5
                    // and 6 at 1,000,000 and 10,000,000.
                    if (recordDataDic[ps] < 99999999)
                    {
                        recordDataDic[ps] += count;
                        if (recordDataDic[ps] >= 1000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(5);
                        if (recordDataDic[ps] >= 10000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(6);
                    }

                    break;
                case 4:
                    // This counter caps at 9,999,999 instead of the 99,999,999 used by records 2
                    // and 3.
                    if (recordDataDic[ps] < 9999999)
                    {
                        // count is ignored here. Each call counts as one event.
                        recordDataDic[ps] += 1;
                        // The counter grows by one per call. Starting from 0, achievement 7 is
                        // first requested on the hundredth call, and on every later call too,
                        // because this case has no ReadAchi check.
                        if (recordDataDic[ps] >= 100)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(7);
                    }

                    break;
                case 5:
                    // The lower cap is also tested before adding. For example, 9,999,998 + 5
                    // stores 10,000,003, and after that the counter stops growing.
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += count;
                        // count is added here. A single count of 1,000 from 0 reaches both 100 and
                        // 1,000, so achievements 8 and 9 are requested in one call.
                        if (recordDataDic[ps] >= 100)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(8);
                        if (recordDataDic[ps] >= 1000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(9);
                    }

                    break;
                case 6:
                    // Record 6 adds count like record 5, with its own thresholds of 500 and 2,000.
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += count;
                        if (recordDataDic[ps] >= 500)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(10);
                        if (recordDataDic[ps] >= 2000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(11);
                    }

                    break;
                case 7:
                    // Records 7 and 8 ignore count and add 1 per call, up to the same 9,999,999
                    // cap.
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // The three thresholds are checked separately on each call. From 1,000
                        // upward, achievements 12, 13 and 14 are all requested every time this
                        // record grows.
                        if (recordDataDic[ps] >= 50)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(12);
                        if (recordDataDic[ps] >= 200)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(13);
                        if (recordDataDic[ps] >= 1000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(14);
                    }

                    break;
                case 8:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // Counting from 0, achievement 15 is first requested on the tenth call, 16
                        // on the fiftieth and 17 on the two hundredth. Without a ReadAchi check,
                        // each is requested again on every later call.
                        if (recordDataDic[ps] >= 10)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(15);
                        if (recordDataDic[ps] >= 50)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(16);
                        if (recordDataDic[ps] >= 200)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(17);
                    }

                    break;
                case 9:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // From this case on, ReadAchi is checked first, so an unlock is requested
                        // only when the achievement is not already held.
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(18))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(18);
                    }

                    break;
                case 10:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // Each check asks ReadAchi on its own. A counter already past 100 still
                        // queries both achievements 19 and 20 on every call, but requests an
                        // unlock for neither once both are held.
                        if (recordDataDic[ps] >= 10 && !ManagerBase<AchievementManager>.Instance.ReadAchi(19))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(19);
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(20))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(20);
                    }

                    break;
                case 11:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(21))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(21);
                    }

                    break;
                case 12:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(22))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(22);
                    }

                    break;
                case 13:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(23))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(23);
                    }

                    break;
                case 14:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // Starting from 0, the three tiers unlock achievements 24, 25 and 26 on
                        // the hundredth, five hundredth and thousandth call.
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(24))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(24);
                        if (recordDataDic[ps] >= 500 && !ManagerBase<AchievementManager>.Instance.ReadAchi(25))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(25);
                        if (recordDataDic[ps] >= 1000 && !ManagerBase<AchievementManager>.Instance.ReadAchi(26))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(26);
                    }

                    break;
                case 15:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // A threshold of 1 means the first event unlocks achievement 27.
                        if (recordDataDic[ps] >= 1 && !ManagerBase<AchievementManager>.Instance.ReadAchi(27))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(27);
                        // After the first event only achievement 27 can be requested. Counting
                        // from 0, achievement 28 follows on the twentieth event and 29 on the
                        // hundredth.
                        if (recordDataDic[ps] >= 20 && !ManagerBase<AchievementManager>.Instance.ReadAchi(28))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(28);
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(29))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(29);
                    }

                    break;
                case 16:
                    if (recordDataDic[ps] < 9999999)
                    {
                        // Record 16 adds count like records 2, 3, 5 and 6. A count of 60,000 from
                        // 0 crosses both 10,000 and 50,000, so achievements 30 and 31 are
                        // requested in one call.
                        recordDataDic[ps] += count;
                        if (recordDataDic[ps] >= 10000 && !ManagerBase<AchievementManager>.Instance.ReadAchi(30))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(30);
                        if (recordDataDic[ps] >= 50000 && !ManagerBase<AchievementManager>.Instance.ReadAchi(31))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(31);
                    }

                    break;
                case 17:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(32))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(32);
                    }

                    break;
                case 18:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 10 && !ManagerBase<AchievementManager>.Instance.ReadAchi(33))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(33);
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(34))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(34);
                    }

                    break;
                case 19:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(35))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(35);
                    }

                    break;
                case 20:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(36))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(36);
                    }

                    break;
                case 21:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 20 && !ManagerBase<AchievementManager>.Instance.ReadAchi(37))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(37);
                    }

                    break;
                case 22:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(38))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(38);
                    }

                    break;
                case 23:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(39))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(39);
                    }

                    break;
                case 24:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(40))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(40);
                    }

                    break;
                case 25:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // Achievements 41, 42 and 43 unlock at the first, fiftieth and
                        // ninety-ninth event.
                        if (recordDataDic[ps] >= 1 && !ManagerBase<AchievementManager>.Instance.ReadAchi(41))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(41);
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(42))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(42);
                        // The last step is at 99, not 100.
                        if (recordDataDic[ps] >= 99 && !ManagerBase<AchievementManager>.Instance.ReadAchi(43))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(43);
                    }

                    break;
                case 26:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        // As with records 15 and 25, a threshold of 1 means the first call unlocks
                        // achievement 44.
                        if (recordDataDic[ps] >= 1 && !ManagerBase<AchievementManager>.Instance.ReadAchi(44))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(44);
                        if (recordDataDic[ps] >= 30 && !ManagerBase<AchievementManager>.Instance.ReadAchi(45))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(45);
                    }

                    break;
                case 27:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
                        if (recordDataDic[ps] >= 1 && !ManagerBase<AchievementManager>.Instance.ReadAchi(46))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(46);
                        if (recordDataDic[ps] >= 50 && !ManagerBase<AchievementManager>.Instance.ReadAchi(47))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(47);
                    }

                    break;
                // Records 28 to 38 are one-time flags. They are set to 1 (not incremented) and
                // each unlocks one achievement, 48 to 58 in order.
                case 28:
                    // The flag is written with no cap and no test of its old value. Repeated calls
                    // leave it at 1 and only ask ReadAchi again.
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(48))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(48);
                    break;
                case 29:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(49))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(49);
                    break;
                case 30:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(50))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(50);
                    break;
                case 31:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(51))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(51);
                    break;
                case 32:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(52))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(52);
                    break;
                case 33:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(53))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(53);
                    break;
                case 34:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(54))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(54);
                    break;
                case 35:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(55))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(55);
                    break;
                case 36:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(56))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(56);
                    break;
                case 37:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(57))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(57);
                    break;
                case 38:
                    recordDataDic[ps] = 1;
                    if (!ManagerBase<AchievementManager>.Instance.ReadAchi(58))
                        ManagerBase<AchievementManager>.Instance.UnlockAchievement(58);
                    break;
            }
        }
    }

    /// <summary>
    /// Saves the setting data. This is different from SaveSetting, which saves the core settings.
    /// </summary>
    public void SaveMarkAndLock()
    {
        ManagerBase<JsonManager>.Instance.SaveSettingData();
    }

    public void SaveRecord()
    {
        // JsonManager.SaveRecord does the writing. ChangeMyGP and SaveBaseData both reach storage
        // through this method.
        ManagerBase<JsonManager>.Instance.SaveRecord();
    }

    public void SaveBag()
    {
        // Passes the call to JsonManager.SaveMyBag. SaveBaseData calls it third, after the file
        // and record saves.
        ManagerBase<JsonManager>.Instance.SaveMyBag();
    }

    public void SaveScav()
    {
        // Passes the call to JsonManager.SaveScavBag. SaveBaseData calls it fourth.
        ManagerBase<JsonManager>.Instance.SaveScavBag();
    }

    public void SaveMission()
    {
        // Passes the call to JsonManager.SaveMainQuest. SaveBaseData calls it after the pet bag.
        ManagerBase<JsonManager>.Instance.SaveMainQuest();
    }

    /// <summary>
    /// Writes every part in turn, then PushDataToTotalFile runs after all the individual saves, and
    /// the save indicator is shown last.
    /// </summary>
    public void SaveBaseData()
    {
        // Depots, core settings and the data saved by SaveMarkAndLock are not part of this chain.
        // Callers need SaveDepot, SaveSetting or SaveMarkAndLock for those.
        SaveFile();
        SaveRecord();
        SaveBag();
        SaveScav();
        SavePetBag();
        SaveMission();
        // The gun wall data is the only part saved here directly through JsonManager, without a
        // DataHub wrapper.
        ManagerBase<JsonManager>.Instance.SaveGunWallData();
        ManagerBase<JsonManager>.Instance.PushDataToTotalFile();
        // If any earlier call throws, the method stops before this line and no save indicator is
        // shown.
        ManagerBase<GameSaveShow>.Instance.Show();
    }

    public void SavePetBag()
    {
        ManagerBase<JsonManager>.Instance.SavePetBagData();
    }

    /// <summary>
    /// pos 0 saves all twelve depots, A to L. pos 1 to 12 saves only the matching depot (1 is A, 12
    /// is L). Any other value saves nothing.
    /// </summary>
    public void SaveDepot(int pos = 0)
    {
        // SaveDepot() with no argument takes the default 0 and saves all twelve depots, A first
        // and L last.
        switch (pos)
        {
            case 0:
                ManagerBase<JsonManager>.Instance.SaveDepotA();
                ManagerBase<JsonManager>.Instance.SaveDepotB();
                ManagerBase<JsonManager>.Instance.SaveDepotC();
                ManagerBase<JsonManager>.Instance.SaveDepotD();
                ManagerBase<JsonManager>.Instance.SaveDepotE();
                ManagerBase<JsonManager>.Instance.SaveDepotF();
                ManagerBase<JsonManager>.Instance.SaveDepotG();
                ManagerBase<JsonManager>.Instance.SaveDepotH();
                ManagerBase<JsonManager>.Instance.SaveDepotI();
                ManagerBase<JsonManager>.Instance.SaveDepotJ();
                ManagerBase<JsonManager>.Instance.SaveDepotK();
                ManagerBase<JsonManager>.Instance.SaveDepotL();
                break;
            case 1:
                ManagerBase<JsonManager>.Instance.SaveDepotA();
                break;
            case 2:
                ManagerBase<JsonManager>.Instance.SaveDepotB();
                break;
            case 3:
                ManagerBase<JsonManager>.Instance.SaveDepotC();
                break;
            case 4:
                ManagerBase<JsonManager>.Instance.SaveDepotD();
                break;
            case 5:
                ManagerBase<JsonManager>.Instance.SaveDepotE();
                break;
            case 6:
                ManagerBase<JsonManager>.Instance.SaveDepotF();
                break;
            case 7:
                ManagerBase<JsonManager>.Instance.SaveDepotG();
                break;
            case 8:
                ManagerBase<JsonManager>.Instance.SaveDepotH();
                break;
            case 9:
                ManagerBase<JsonManager>.Instance.SaveDepotI();
                break;
            case 10:
                ManagerBase<JsonManager>.Instance.SaveDepotJ();
                break;
            case 11:
                ManagerBase<JsonManager>.Instance.SaveDepotK();
                break;
            case 12:
                ManagerBase<JsonManager>.Instance.SaveDepotL();
                break;
        }
    }
    
    /// <summary>
    /// Fills the fixed tables from Resources/Data/fixedData: the item and monster rows, keyed by
    /// modelID, and every id list, each stored under the name of its field. Runs once from
    /// CreateManager, before anything reads the tables.
    /// </summary>
    public void GetFixedData()
    {
        // Resources.Load returns null when the asset is missing, and the as cast gives null when
        // the asset is not a TextAsset. In both cases reading text throws here, and none of the
        // tables below is built.
        fixedDataSource_JD = JsonMapper.ToObject((Resources.Load("Data/fixedData") as TextAsset).text);

        // Each row holds every ItemData or CharaData field under its own name.
        itemDataDic = new Dictionary<int, ItemData>();
        // The dictionary is created new just above, so running this again starts from an empty
        // table instead of failing on keys that already exist.
        for (int i = 0; i < fixedDataSource_JD["itemData"].Count; i++)
        {
            // Each row is turned back into JSON text and mapped onto a new ItemData by JsonMapper.
            ItemData itemRow = JsonMapper.ToObject<ItemData>(fixedDataSource_JD["itemData"][i].ToJson());
            // Dictionary.Add throws on a repeated key. Two rows with the same modelID stop the
            // load at the second row, and every table after it stays unassigned by this call.
            itemDataDic.Add(itemRow.modelID, itemRow);
        }
        monsterDataDic = new Dictionary<int, CharaData>();
        for (int i = 0; i < fixedDataSource_JD["monsterData"].Count; i++)
        {
            CharaData monsterRow = JsonMapper.ToObject<CharaData>(fixedDataSource_JD["monsterData"][i].ToJson());
            // Monster rows follow the same rule. A repeated modelID throws and ends the load here,
            // before any id list is read.
            monsterDataDic.Add(monsterRow.modelID, monsterRow);
        }

        // Each GetFixedList call below reads the JSON key with the same name. A missing key throws
        // and ends the load at that line, so the fields after it are not assigned by this call.
        partsADis = GetFixedList("partsADis");
        partsBDis = GetFixedList("partsBDis");
        partsCDis = GetFixedList("partsCDis");
        partsDDis = GetFixedList("partsDDis");
        partsEDis = GetFixedList("partsEDis");
        partsFDis = GetFixedList("partsFDis");
        partsGDis = GetFixedList("partsGDis");
        autoWeaponList = GetFixedList("autoWeaponList");
        noAmmoJumpWeaponList = GetFixedList("noAmmoJumpWeaponList");
        kakaWaitWeapon = GetFixedList("kakaWaitWeapon");
        noMagazineShow = GetFixedList("noMagazineShow");
        spMagazineShow = GetFixedList("spMagazineShow");
        muzzleShow = GetFixedList("muzzleShow");
        MiniWoba = GetFixedList("MiniWoba");
        MiniStock = GetFixedList("MiniStock");
        MiniMelee = GetFixedList("MiniMelee");
        MiniGunMu = GetFixedList("MiniGunMu");
        MiniScope = GetFixedList("MiniScope");
        MiniHighScope = GetFixedList("MiniHighScope");
        MiniMaga = GetFixedList("MiniMaga");
        // ToArray copies the parsed list into an array. The fields filled with ToArray are arrays,
        // and the others keep the List<int> itself.
        partsSkinIDToName = GetFixedList("partsSkinIDToName").ToArray();
        disWeaponSkin = GetFixedList("disWeaponSkin");
        disPartsSkin = GetFixedList("disPartsSkin");
        muzzleRandom_Low = GetFixedList("muzzleRandom_Low").ToArray();
        topPartsRandom_Low = GetFixedList("topPartsRandom_Low").ToArray();
        midPartsRandom_Low = GetFixedList("midPartsRandom_Low").ToArray();
        downPartsRandom_Low = GetFixedList("downPartsRandom_Low").ToArray();
        magazinePartsRandom_Low = GetFixedList("magazinePartsRandom_Low").ToArray();
        scopePartsRandom_Low = GetFixedList("scopePartsRandom_Low").ToArray();
        stockPartsRandom_Low = GetFixedList("stockPartsRandom_Low").ToArray();
        // The craft lists hold ids only. Per-item recipes stay in fixedDataSource_JD and are read
        // when needed by GetCraftItemMet.
        craft01 = GetFixedList("craft01");
        craft02 = GetFixedList("craft02");
        craft03 = GetFixedList("craft03");
        craft04 = GetFixedList("craft04");
        craft05 = GetFixedList("craft05");
        bagList = GetFixedList("bagList");
        bagCheckList = GetFixedList("bagCheckList");
        armorCheckList = GetFixedList("armorCheckList");
        foodTypeList = GetFixedList("foodTypeList");
        cardTypeList = GetFixedList("cardTypeList");
        fileTypeList = GetFixedList("fileTypeList");
        medicTypeList = GetFixedList("medicTypeList");
        toolTypeList = GetFixedList("toolTypeList");
        magazineList = GetFixedList("magazineList");
        ammoList = GetFixedList("ammoList");
        ammoBoxList = GetFixedList("ammoBoxList");
        grenadeBoxList = GetFixedList("grenadeBoxList");
        throwList = GetFixedList("throwList");
        metaList = GetFixedList("metaList");
        useToolList = GetFixedList("useToolList");
        campBanItemList = GetFixedList("campBanItemList");
        durationShowList = GetFixedList("durationShowList");
        clearAreaList = GetFixedList("clearAreaList");
        weaponLightList = GetFixedList("weaponLightList");
        weaponLaserList = GetFixedList("weaponLaserList");
        silenceList = GetFixedList("silenceList");
        silenceWeaponList = GetFixedList("silenceWeaponList");
        noScopeWeaponList = GetFixedList("noScopeWeaponList");
        zombieMelee_Low = GetFixedList("zombieMelee_Low");
        zombieMelee_Mid = GetFixedList("zombieMelee_Mid");
        zombieMelee_High = GetFixedList("zombieMelee_High");
        zombieRange_Low = GetFixedList("zombieRange_Low");
        zombieRange_Mid = GetFixedList("zombieRange_Mid");
        zombieRange_High = GetFixedList("zombieRange_High");
        zombieMelee_Low_Prison = GetFixedList("zombieMelee_Low_Prison");
        zombieMelee_Mid_Prison = GetFixedList("zombieMelee_Mid_Prison");
        zombieMelee_High_Prison = GetFixedList("zombieMelee_High_Prison");
        zombieRange_Low_Prison = GetFixedList("zombieRange_Low_Prison");
        zombieRange_Mid_Prison = GetFixedList("zombieRange_Mid_Prison");
        zombieRange_High_Prison = GetFixedList("zombieRange_High_Prison");
        meleeUnitMove = GetFixedList("meleeUnitMove");
        rangeUnitMove = GetFixedList("rangeUnitMove");
        humanEnemyList = GetFixedList("humanEnemyList");
        zombieEnemyList = GetFixedList("zombieEnemyList");
        Item_UseList = GetFixedList("Item_UseList");
        Item_UseBookList = GetFixedList("Item_UseBookList");
        Item_RefitList = GetFixedList("Item_RefitList");
        Item_Unpack = GetFixedList("Item_Unpack");
        // The Goods lists are loaded one key at a time with no checks in between. Their order
        // matters only for where a missing key would stop the load.
        Goods_Weapon_Map1 = GetFixedList("Goods_Weapon_Map1");
        Goods_Weapon_Map2 = GetFixedList("Goods_Weapon_Map2");
        Goods_Weapon_Map3 = GetFixedList("Goods_Weapon_Map3");
        Goods_Weapon_Map4 = GetFixedList("Goods_Weapon_Map4");
        Goods_Weapon_Map5 = GetFixedList("Goods_Weapon_Map5");
        Goods_Weapon_Map6 = GetFixedList("Goods_Weapon_Map6");
        Goods_EquipParts_Low = GetFixedList("Goods_EquipParts_Low");
        Goods_EquipParts_Hig = GetFixedList("Goods_EquipParts_Hig");
        Goods_AllParts_Low = GetFixedList("Goods_AllParts_Low");
        Goods_AllParts_Hig = GetFixedList("Goods_AllParts_Hig");
        Goods_AllParts_Mil = GetFixedList("Goods_AllParts_Mil");
        Goods_CollectibleWeapon = GetFixedList("Goods_CollectibleWeapon");
        Goods_Medic_Home = GetFixedList("Goods_Medic_Home");
        Goods_Medic_HomeTop = GetFixedList("Goods_Medic_HomeTop");
        Goods_Medic_Low = GetFixedList("Goods_Medic_Low");
        Goods_Medic_Mid = GetFixedList("Goods_Medic_Mid");
        Goods_Medic_High = GetFixedList("Goods_Medic_High");
        Goods_Medic_INJ = GetFixedList("Goods_Medic_INJ");
        Goods_Medic_Best = GetFixedList("Goods_Medic_Best");
        Goods_Throw_Low = GetFixedList("Goods_Throw_Low");
        Goods_Throw_High = GetFixedList("Goods_Throw_High");
        Goods_Ammo_Low = GetFixedList("Goods_Ammo_Low");
        Goods_Ammo_High = GetFixedList("Goods_Ammo_High");
        Goods_Ammo_Sp = GetFixedList("Goods_Ammo_Sp");
        Goods_Food_Fresh = GetFixedList("Goods_Food_Fresh");
        Goods_Food_Freeze = GetFixedList("Goods_Food_Freeze");
        Goods_Food_Snakes = GetFixedList("Goods_Food_Snakes");
        Goods_Drink_Normal = GetFixedList("Goods_Drink_Normal");
        Goods_Drink_Freeze = GetFixedList("Goods_Drink_Freeze");
        Goods_Drink_Alcohol = GetFixedList("Goods_Drink_Alcohol");
        Goods_Drink_Cofee = GetFixedList("Goods_Drink_Cofee");
        Goods_Key_Low = GetFixedList("Goods_Key_Low");
        Goods_Key_Mid = GetFixedList("Goods_Key_Mid");
        Goods_Key_High = GetFixedList("Goods_Key_High");
        Goods_Key_Drop = GetFixedList("Goods_Key_Drop");
        Goods_Digi_Low = GetFixedList("Goods_Digi_Low");
        Goods_Digi_High = GetFixedList("Goods_Digi_High");
        Goods_Hospi_Low = GetFixedList("Goods_Hospi_Low");
        Goods_Hospi_High = GetFixedList("Goods_Hospi_High");
        Goods_Lab_Low = GetFixedList("Goods_Lab_Low");
        Goods_Lab_High = GetFixedList("Goods_Lab_High");
        Goods_Tool_Low = GetFixedList("Goods_Tool_Low");
        Goods_Tool_High = GetFixedList("Goods_Tool_High");
        Goods_CarRepair_Low = GetFixedList("Goods_CarRepair_Low");
        Goods_CarRepair_High = GetFixedList("Goods_CarRepair_High");
        Goods_CarParts = GetFixedList("Goods_CarParts");
        Goods_Office_Low = GetFixedList("Goods_Office_Low");
        Goods_Office_high = GetFixedList("Goods_Office_high");
        Goods_Kids_Low = GetFixedList("Goods_Kids_Low");
        Goods_Kids_High = GetFixedList("Goods_Kids_High");
        Goods_Book_Low = GetFixedList("Goods_Book_Low");
        Goods_Book_High = GetFixedList("Goods_Book_High");
        Goods_Book_SkillHigh = GetFixedList("Goods_Book_SkillHigh");
        Goods_Kitchen_Low = GetFixedList("Goods_Kitchen_Low");
        Goods_Kitchen_High = GetFixedList("Goods_Kitchen_High");
        Goods_LifeLive_Low = GetFixedList("Goods_LifeLive_Low");
        Goods_LifeLive_High = GetFixedList("Goods_LifeLive_High");
        Goods_Cos_Low = GetFixedList("Goods_Cos_Low");
        Goods_Cos_High = GetFixedList("Goods_Cos_High");
        Goods_Decorate_Low = GetFixedList("Goods_Decorate_Low");
        Goods_Decorate_High = GetFixedList("Goods_Decorate_High");
        Goods_Figma = GetFixedList("Goods_Figma");
        Goods_Bank_Low = GetFixedList("Goods_Bank_Low");
        Goods_Bank_Mid = GetFixedList("Goods_Bank_Mid");
        Goods_Bank_High = GetFixedList("Goods_Bank_High");
        Goods_WC_Low = GetFixedList("Goods_WC_Low");
        Goods_WC_High = GetFixedList("Goods_WC_High");
        Goods_Cloth_Low = GetFixedList("Goods_Cloth_Low");
        Goods_Cloth_High = GetFixedList("Goods_Cloth_High");
        Goods_ClothEX_Low = GetFixedList("Goods_ClothEX_Low");
        Goods_ClothEX_High = GetFixedList("Goods_ClothEX_High");
        Goods_Cloth_Police = GetFixedList("Goods_Cloth_Police");
        Goods_Cloth_PoliceTop = GetFixedList("Goods_Cloth_PoliceTop");
        Goods_Cloth_Hospital = GetFixedList("Goods_Cloth_Hospital");
        Goods_Cloth_Army = GetFixedList("Goods_Cloth_Army");
        Goods_Cloth_ArmyTop = GetFixedList("Goods_Cloth_ArmyTop");
        Goods_ArmyBox = GetFixedList("Goods_ArmyBox");
        Goods_Shoes_Low = GetFixedList("Goods_Shoes_Low");
        Goods_Shoes_High = GetFixedList("Goods_Shoes_High");
        Goods_PieceCloth_Low = GetFixedList("Goods_PieceCloth_Low");
        Goods_PieceCloth_High = GetFixedList("Goods_PieceCloth_High");
        Goods_Luxury_Low = GetFixedList("Goods_Luxury_Low");
        Goods_Luxury_Hight = GetFixedList("Goods_Luxury_Hight");
        Goods_Sports_Low = GetFixedList("Goods_Sports_Low");
        Goods_Sports_High = GetFixedList("Goods_Sports_High");
        Goods_DropHeli_High = GetFixedList("Goods_DropHeli_High");
        GoodsBag_Trash_Low = GetFixedList("GoodsBag_Trash_Low");
        GoodsBag_Trash_High = GetFixedList("GoodsBag_Trash_High");
        Goods_TravalBox_Low = GetFixedList("Goods_TravalBox_Low");
        Goods_TravalBox_Mid = GetFixedList("Goods_TravalBox_Mid");
        Goods_travalBox_High = GetFixedList("Goods_travalBox_High");
        GoodsBag_PCdesk_Low = GetFixedList("GoodsBag_PCdesk_Low");
        GoodsBag_PCdesk_Mid = GetFixedList("GoodsBag_PCdesk_Mid");
        GoodsBag_PCdesk_High = GetFixedList("GoodsBag_PCdesk_High");
        GoodsBag_PCwork_Low = GetFixedList("GoodsBag_PCwork_Low");
        GoodsBag_PCwork_Mid = GetFixedList("GoodsBag_PCwork_Mid");
        GoodsBag_PCwork_High = GetFixedList("GoodsBag_PCwork_High");
        GoodsBag_DeskPolice_Low = GetFixedList("GoodsBag_DeskPolice_Low");
        GoodsBag_DeskPolice_Mid = GetFixedList("GoodsBag_DeskPolice_Mid");
        GoodsBag_DeskPolice_High = GetFixedList("GoodsBag_DeskPolice_High");
        GoodsBag_DeskHospital_Low = GetFixedList("GoodsBag_DeskHospital_Low");
        GoodsBag_DeskHospital_Mid = GetFixedList("GoodsBag_DeskHospital_Mid");
        GoodsBag_DeskHospital_High = GetFixedList("GoodsBag_DeskHospital_High");
        GoodsBag_BestPC_Low = GetFixedList("GoodsBag_BestPC_Low");
        GoodsBag_BestPC_Mid = GetFixedList("GoodsBag_BestPC_Mid");
        GoodsBag_BestPC_High = GetFixedList("GoodsBag_BestPC_High");
        GoodsBag_SupBag_ThrowLow = GetFixedList("GoodsBag_SupBag_ThrowLow");
        GoodsBag_SupBag_ThrowHigh = GetFixedList("GoodsBag_SupBag_ThrowHigh");
        GoodsBag_SupBag_MedicLow = GetFixedList("GoodsBag_SupBag_MedicLow");
        GoodsBag_SupBag_MedicHigh = GetFixedList("GoodsBag_SupBag_MedicHigh");
        GoodsBag_SupBag_Food = GetFixedList("GoodsBag_SupBag_Food");
        GoodsBag_Roll_FoodBox_Low = GetFixedList("GoodsBag_Roll_FoodBox_Low");
        GoodsBag_Roll_FoodBox_Hig = GetFixedList("GoodsBag_Roll_FoodBox_Hig");
        GoodsBag_Roll_AmmoBox_Low = GetFixedList("GoodsBag_Roll_AmmoBox_Low");
        GoodsBag_Roll_AmmoBox_Hig = GetFixedList("GoodsBag_Roll_AmmoBox_Hig");
        GoodsBag_Roll_PartBox_Low = GetFixedList("GoodsBag_Roll_PartBox_Low");
        GoodsBag_Roll_PartBox_Hig = GetFixedList("GoodsBag_Roll_PartBox_Hig");
        GoodsBag_Roll_PartBox_Top = GetFixedList("GoodsBag_Roll_PartBox_Top");
        GoodsBag_Roll_MetaBox_Low = GetFixedList("GoodsBag_Roll_MetaBox_Low");
        GoodsBag_Roll_MetaBox_Hig = GetFixedList("GoodsBag_Roll_MetaBox_Hig");
        GoodsBag_Roll_MediBox_Low = GetFixedList("GoodsBag_Roll_MediBox_Low");
        GoodsBag_Roll_MediBox_Hig = GetFixedList("GoodsBag_Roll_MediBox_Hig");
        boomFXList = GetFixedList("boomFXList");
        // These casts need a JSON int. A missing key or any other type throws, and because they
        // run before the vectors, the direction and scale fields below would then stay unassigned.
        charaSkin_HairMax = (int)fixedDataSource_JD["charaSkin_HairMax"];
        charaSkin_CapMax = (int)fixedDataSource_JD["charaSkin_CapMax"];
        charaSkin_EyeMax = (int)fixedDataSource_JD["charaSkin_EyeMax"];
        charaSkin_FaceMax = (int)fixedDataSource_JD["charaSkin_FaceMax"];
        charaSkin_BackHairMax = (int)fixedDataSource_JD["charaSkin_BackHairMax"];
        charaSkin_BodyMax = (int)fixedDataSource_JD["charaSkin_BodyMax"];
        charaSkin_FootMax = (int)fixedDataSource_JD["charaSkin_FootMax"];

        // Mini game directions: the four axes and the four diagonals at unit length.
        move_up = new Vector2(0, 1);
        move_down = new Vector2(0, -1);
        move_left = new Vector2(-1, 0);
        move_right = new Vector2(1, 0);
        // normalized gives each diagonal a length of 1. For example, (-1, 1) becomes about
        // (-0.7071, 0.7071), so a diagonal step covers the same distance as a straight one.
        move_leftUp = new Vector2(-1, 1).normalized;
        move_leftDown = new Vector2(-1, -1).normalized;
        move_rightUp = new Vector2(1, 1).normalized;
        move_rightDown = new Vector2(1, -1).normalized;
        // flipV3 mirrors a sprite on x, the attack code checks localScale.x == -1.
        flipV3 = new Vector3(-1, 1, 1);
        // normalV3 is Vector3.one, the unflipped counterpart of flipV3.
        normalV3 = Vector3.one;
        // Mini game shots leave from the unit's own position.
        shootPos = Vector3.zero;
    }

    /// <summary>
    /// One id list of the fixed data file, read by its key.
    /// </summary>
    private List<int> GetFixedList(string key)
    {
        // Each call turns the node back into JSON text and parses it as List<int>, so every field
        // gets its own new list. A missing key makes the indexer throw, and the exception goes up
        // to GetFixedData.
        return JsonMapper.ToObject<List<int>>(fixedDataSource_JD[key].ToJson());
    }

   /// <summary>
   /// Defaults are set first, so every field has a value even when the settings source is null and
   /// only a debug line is written.
   /// </summary>
   public void LoadSettingData()
    {
        // Only these three volumes are set before the null check. language, fullScreen and the
        // other fields are assigned only inside it, so when the source is null they keep whatever
        // values they already had.
        ManagerBase<GameManager>.Instance.volume_BGM = 0.75f;
        ManagerBase<GameManager>.Instance.volume_Audio = 0.75f;
        ManagerBase<GameManager>.Instance.volume_UI = 0.75f;

        // setDataSource_JD is read again from JsonManager at each use below. It is never copied
        // into a local.
        if (ManagerBase<JsonManager>.Instance.setDataSource_JD != null)
        {
            // Each field has its own try block, so one missing or malformed key falls back to its
            // own default without resetting the others.
            try
            {
                // The value goes through ToString and float.Parse, so both a stored number and a
                // numeric string are accepted.
                ManagerBase<GameManager>.Instance.volume_BGM = 
                    float.Parse(
                        ManagerBase<JsonManager>.Instance.setDataSource_JD["volume_BGM"].ToString()
                        );
            }
            catch
            {
                // Parse throws before the assignment happens, so the field still holds the 0.75
                // set earlier. This line writes that same default again.
                ManagerBase<GameManager>.Instance.volume_BGM = 0.75f;
            }

            try
            {
                // For example, a stored 0.5 gives 0.5, and a stored text with letters throws,
                // which leaves the 0.75 default.
                ManagerBase<GameManager>.Instance.volume_Audio =
                    float.Parse(
                        ManagerBase<JsonManager>.Instance.setDataSource_JD["volume_Audio"].ToString()
                    );
            }
            catch
            {
                ManagerBase<GameManager>.Instance.volume_Audio = 0.75f;
            }

            try
            {
                ManagerBase<GameManager>.Instance.volume_UI =
                    float.Parse(
                        ManagerBase<JsonManager>.Instance.setDataSource_JD["volume_UI"].ToString()
                    );
            }
            catch
            {
                ManagerBase<GameManager>.Instance.volume_UI = 0.75f;
            }

            // The default is written before the try and again in the catch. A failed cast
            // therefore always leaves 1.
            ManagerBase<GameManager>.Instance.language = 1;
            try
            {
                // The cast needs a JSON int. A string such as "2", or a value with a decimal
                // point, fails the cast, and the default 1 is used.
                ManagerBase<GameManager>.Instance.language = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["language"];
            }
            catch
            {
                ManagerBase<GameManager>.Instance.language = 1;
            }

            // Each flag below has the same shape: set the default, try the int cast and compare it
            // with 1, and fall back to false on any exception.
            ManagerBase<GameManager>.Instance.fullScreen = false;
            try
            {
                // Stored as an int flag. Only 1 means true, and 0 or any other number gives false.
                ManagerBase<GameManager>.Instance.fullScreen = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["fullScreen"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.fullScreen = false;
            }

            ManagerBase<GameManager>.Instance.screenSize = 1;
            try
            {
                // screenSize keeps the raw int without a range check. A missing value gives 1.
                ManagerBase<GameManager>.Instance.screenSize = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["screenSize"];
            }
            catch
            {
                ManagerBase<GameManager>.Instance.screenSize = 1;
            }

            ManagerBase<GameManager>.Instance.screenSwitch_Mute = false;
            try
            {
                // A JSON boolean true is not an int. The cast throws, so a flag stored that way
                // ends up false.
                ManagerBase<GameManager>.Instance.screenSwitch_Mute = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["screenSwitch_Mute"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.screenSwitch_Mute = false;
            }

            ManagerBase<GameManager>.Instance.screenSwitch_Pause = false;
            try
            {
                ManagerBase<GameManager>.Instance.screenSwitch_Pause = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["screenSwitch_Pause"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.screenSwitch_Pause = false;
            }

            ManagerBase<GameManager>.Instance.damageDisplay = false;
            try
            {
                ManagerBase<GameManager>.Instance.damageDisplay = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["damageDisplay"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.damageDisplay = false;
            }

            ManagerBase<GameManager>.Instance.enemyHPBar = false;
            try
            {
                ManagerBase<GameManager>.Instance.enemyHPBar = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["enemyHPBar"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.enemyHPBar = false;
            }

            ManagerBase<GameManager>.Instance.yourHPBar = false;
            try
            {
                ManagerBase<GameManager>.Instance.yourHPBar = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["yourHPBar"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.yourHPBar = false;
            }

            ManagerBase<GameManager>.Instance.bossHPBar = false;
            try
            {
                ManagerBase<GameManager>.Instance.bossHPBar = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["bossHPBar"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.bossHPBar = false;
            }

            ManagerBase<GameManager>.Instance.flashEffect = false;
            try
            {
                ManagerBase<GameManager>.Instance.flashEffect = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["flashEffect"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.flashEffect = false;
            }

            ManagerBase<GameManager>.Instance.screenShake = false;
            try
            {
                ManagerBase<GameManager>.Instance.screenShake = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["screenShake"] == 1 ? true : false;
            }
            catch
            {
                ManagerBase<GameManager>.Instance.screenShake = false;
            }

            ManagerBase<GameManager>.Instance.dyingEffect = false;
            // Both fields are read from the "dyingEffect" key in one try block, so if that key
            // fails, both fields go back to their defaults (false and 50).
            ManagerBase<GameManager>.Instance.mouseStopMessageTime = 50;
            try
            {
                ManagerBase<GameManager>.Instance.dyingEffect = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["dyingEffect"] == 1 ? true : false;
                // Both fields read the same key. A stored 1 gives dyingEffect true and
                // mouseStopMessageTime 1, and a stored 50 gives dyingEffect false and
                // mouseStopMessageTime 50.
                ManagerBase<GameManager>.Instance.mouseStopMessageTime = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["dyingEffect"];
            }
            catch
            {
                ManagerBase<GameManager>.Instance.dyingEffect = false;
                ManagerBase<GameManager>.Instance.mouseStopMessageTime = 50;
            }
        }
        else
        {
            // With a null source this debug line is the only sign of it. The method still returns
            // normally.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'setDataSource_JD' is Null!");
        }
    }

    /// <summary>
    /// Always starts with a new empty table. Nothing is copied in from the source, which is only
    /// checked for null.
    /// </summary>
    public void LoadFile()
    {
        // The previous table is dropped on every call, whether or not the source exists.
        fileDataDic = new Dictionary<int, int>();
        if (ManagerBase<JsonManager>.Instance.fileDataSource_JD == null)
        {
            // The null check only decides whether a debug line is written. The table is the same
            // empty dictionary either way.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileJD' is Null!");
        }
    }

    /// <summary>
    /// Rebuilds the record table. When the source exists, keys 0 to 199 are always present, and a
    /// missing or non-int entry is stored as 0. When the source is null, the table stays empty.
    /// </summary>
    public void LoadRecord()
    {
        // A new dictionary replaces the old one. Code that still holds the old reference keeps the
        // old values, while GetFileData reads the field after this call and so sees the new table.
        recordDataDic = new Dictionary<int, int>();
        if (ManagerBase<JsonManager>.Instance.recordDataSource_JD != null)
        {
            // The table always gets 200 keys when a source exists. GetRecord uses keys 0 to 38,
            // and GetFileData reads 42 and 43, all inside this range.
            for (int i = 0; i < 200; i++)
            {
                // The key is added as 0 before reading, so a failed read still leaves the key in
                // place for ContainsKey checks in GetRecord.
                recordDataDic.Add(i, 0);

                try
                {
                    // The JSON object is keyed by the index as a string, for example "42" for
                    // record 42.
                    recordDataDic[i] = (int)ManagerBase<JsonManager>.Instance.recordDataSource_JD[i.ToString()];
                }
                catch
                {
                    // For example, a source holding "5": 12 and "6": "ten" loads record 5 as 12
                    // and record 6 as 0. A record absent from the source also loads as 0.
                    recordDataDic[i] = 0;
                }
            }
        }
        else
        {
            // With the table empty, CheckMyGP and ChangeMyGP throw on key 0, while GetRecord and
            // GetFileData skip their work.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'recordDataSource_JD' is Null!");
        }
    }

    /// <summary>
    /// Returns the item types allowed in bag bagID. Bags listed by type return the shared field
    /// list itself, not a copy, so a caller that changes it changes it for every later call. These
    /// field lists are null until something assigns them.
    /// </summary>
    public List<int> GetBagWhiteList(int bagID)
    {
        // bagTypeList is built before the switch, but it is returned only for bags 4660 and 4661
        // and for unknown IDs.
        List<int> bagTypeList = new List<int>();
        switch (bagID)
        {
            // foodTypeList and the other type lists returned below are fields that GetFixedData
            // assigns from the fixed data file.
            case 4273: return foodTypeList;

            case 4614: return cardTypeList;

            case 4615: return fileTypeList;

            // Three bag IDs share medicTypeList and two share toolTypeList, so all of them get the
            // same list object.
            case 4616:
            case 4617:
            case 4618: return medicTypeList;

            case 4619:
            case 4620: return toolTypeList;

            case 4659: return ammoList;

            // These two bags get a new four-item list on each call.
            case 4660:
            case 4661:
                // The four ids are added in this order on every call, and the caller owns the new
                // list.
                bagTypeList.Add(4024);
                bagTypeList.Add(4025);
                bagTypeList.Add(4026);
                bagTypeList.Add(4701);
                return bagTypeList;
        }
        // An unknown bag ID gets a new empty list, not null.
        return bagTypeList;
    }

    /// <summary>
    /// Returns the parts that fit item wpID, from its partsWhiteList. The list is a new copy on
    /// every call, so callers may add to it without changing the item table.
    /// </summary>
    public List<int> GetPartsWhiteList(int wpID)
    {
        // itemDataDic[wpID] throws KeyNotFoundException for an id that GetFixedData did not load,
        // and the List<int> constructor throws when that item's partsWhiteList is null.
        return new List<int>(itemDataDic[wpID].partsWhiteList);
    }

    /// <summary>
    /// Returns the three material slots of the recipe for itemID, keyed 0 to 2, each an {item id,
    /// count} pair. Slots the recipe does not fill, and every slot of an item with no recipe in
    /// the fixed data file, stay {0, 0}.
    /// </summary>
    public Dictionary<int, int[]> GetCraftItemMet(int itemID)
    {
        // The three slots are always present, even for an item with no recipe, so callers can
        // index 0 to 2 without checks.
        Dictionary<int, int[]> craftMetList = new Dictionary<int, int[]>();
        craftMetList.Add(0, new int[2]);
        craftMetList.Add(1, new int[2]);
        craftMetList.Add(2, new int[2]);
        // Recipes are keyed by the item id as a string, each a list of up to three pairs.
        if (fixedDataSource_JD["craftItemMet"].ContainsKey(itemID.ToString()))
        {
            JsonData recipe = fixedDataSource_JD["craftItemMet"][itemID.ToString()];
            // The loop follows the recipe's own length. For example, [[4024, 2], [4025, 1]] gives
            // {4024, 2} in slot 0, {4025, 1} in slot 1 and {0, 0} in slot 2. A fourth pair would
            // add key 3 through the indexer rather than fail.
            for (int i = 0; i < recipe.Count; i++)
            {
                // Each pair needs at least two int values. A shorter pair or a non-int value makes
                // this line throw.
                craftMetList[i] = new int[2] { (int)recipe[i][0], (int)recipe[i][1] };
            }
        }
        return craftMetList;
    }

    /// <summary>
    /// Maps a door ID to the item ID of its key. Several doors can share one key. For example, 7000
    /// and 7002 both use 4035.
    /// </summary>
    public int GetDoorKey(int doorID)
    {
        // The mapping is fixed in code, not read from fixedDataSource_JD, so a new door needs its
        // own case here. Key ids do not follow door order: 489 maps to 4054, while 7034 maps to
        // 4047.
        switch (doorID)
        {
            case 7000:
            case 7002: return 4035;

            case 7004: return 4036;

            case 7006: return 4037;

            case 7012: return 4038;

            case 7014: return 4039;

            case 7016: return 4040;

            case 7018: return 4041;

            case 7020: return 4042;

            case 7022: return 4043;

            case 7024: return 4044;

            case 489: return 4054;

            case 7030: return 4055;

            case 7034: return 4047;

            case 7036: return 4048;

            case 7038: return 4049;

            case 7040: return 4050;

            case 7042: return 4051;

            case 7044: return 4052;

            case 7046: return 4053;

            case 7051: return 4678;

            case 7048: return 4034;

            // Ten door IDs from 510 to 525 share key 4045, and doors 512, 516 and 517 share 4046.
            case 510:
            case 511:
            case 513:
            case 514:
            case 515:
            case 518:
            case 522:
            case 523:
            case 524:
            case 525: return 4045;

            case 512:
            case 516:
            case 517: return 4046;

            // -100 means the door has no key mapped. Callers must check for it before treating the
            // result as an item ID.
            default: return -100;
        }
    }
}
