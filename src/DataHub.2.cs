using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class DataHub : ManagerBase<DataHub>
{
    public Dictionary<int, int> fileDataDic;
    public Dictionary<int, int> recordDataDic;

    public List<int> foodTypeList;
    public List<int> cardTypeList;
    public List<int> fileTypeList;
    public List<int> medicTypeList;
    public List<int> toolTypeList;
    public List<int> ammoList;

    /// <summary>
    /// Order matters: the record table must be loaded before the two copies below read keys 42 and
    /// 43 from it.
    /// </summary>
    public void GetFileData()
    {
        LoadFile();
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

        if (recordDataDic.ContainsKey(43) && ManagerBase<CurrentDataHub>.Instance.lostDic != null
            && ManagerBase<CurrentDataHub>.Instance.lostDic.ContainsKey(4056))
        {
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
        return recordDataDic[0];
    }

    /// <summary>
    /// Adds vl to record 0, clamps the result, checks achievements 0 and 1, then saves the records
    /// at once, so every call writes to storage.
    /// </summary>
    public void ChangeMyGP(int vl)
    {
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
        if (recordDataDic[0] >= 10000000) ManagerBase<AchievementManager>.Instance.UnlockAchievement(1);

        SaveRecord();
    }

    public void SaveSetting()
    {
        ManagerBase<JsonManager>.Instance.SaveCoreSet();
    }

    public void SaveFile()
    {
        ManagerBase<JsonManager>.Instance.SaveFileData();
    }

    /// <summary>
    /// Updates lifetime counter ps from count and unlocks the achievements tied to it. Nothing
    /// happens when the table is null or ps is not a loaded key (0–199). Nothing is saved here, so
    /// callers must save the records themselves.
    /// </summary>
    public void GetRecord(int ps, int count)
    {
        if (recordDataDic != null && recordDataDic.ContainsKey(ps))
        {
            switch (ps)
            {
                // Record 0 is the currency total. It changes only through ChangeMyGP and is
                // ignored here.
                case 0:
                    break;
                // Record 1 keeps a best value, not a sum. It changes only when count is higher
                // than the stored value, so a lower count has no effect.
                case 1:
                    if (recordDataDic[ps] < count)
                    {
                        recordDataDic[ps] = count;
                        if (recordDataDic[ps] >= 1000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(2);
                    }

                    break;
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
                        if (recordDataDic[ps] >= 10000000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(4);
                    }

                    break;
                case 3:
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
                        if (recordDataDic[ps] >= 100)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(7);
                    }

                    break;
                case 5:
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += count;
                        if (recordDataDic[ps] >= 100)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(8);
                        if (recordDataDic[ps] >= 1000)
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(9);
                    }

                    break;
                case 6:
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
                    if (recordDataDic[ps] < 9999999)
                    {
                        recordDataDic[ps] += 1;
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
                        if (recordDataDic[ps] >= 20 && !ManagerBase<AchievementManager>.Instance.ReadAchi(28))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(28);
                        if (recordDataDic[ps] >= 100 && !ManagerBase<AchievementManager>.Instance.ReadAchi(29))
                            ManagerBase<AchievementManager>.Instance.UnlockAchievement(29);
                    }

                    break;
                case 16:
                    if (recordDataDic[ps] < 9999999)
                    {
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
        ManagerBase<JsonManager>.Instance.SaveRecord();
    }

    public void SaveBag()
    {
        ManagerBase<JsonManager>.Instance.SaveMyBag();
    }

    public void SaveScav()
    {
        ManagerBase<JsonManager>.Instance.SaveScavBag();
    }

    public void SaveMission()
    {
        ManagerBase<JsonManager>.Instance.SaveMainQuest();
    }

    /// <summary>
    /// Writes every part in turn, then PushDataToTotalFile runs after all the individual saves, and
    /// the save indicator is shown last.
    /// </summary>
    public void SaveBaseData()
    {
        SaveFile();
        SaveRecord();
        SaveBag();
        SaveScav();
        SavePetBag();
        SaveMission();
        ManagerBase<JsonManager>.Instance.SaveGunWallData();
        ManagerBase<JsonManager>.Instance.PushDataToTotalFile();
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
    public void SaveDepot(int pos)
    {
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
   /// Defaults are set first, so every field has a value even when the settings source is null and
   /// only a debug line is written.
   /// </summary>
   public void LoadSettingData()
    {
        ManagerBase<GameManager>.Instance.volume_BGM = 0.75f;
        ManagerBase<GameManager>.Instance.volume_Audio = 0.75f;
        ManagerBase<GameManager>.Instance.volume_UI = 0.75f;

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
                ManagerBase<GameManager>.Instance.volume_BGM = 0.75f;
            }

            try
            {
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
                ManagerBase<GameManager>.Instance.language = (int)ManagerBase<JsonManager>.Instance.setDataSource_JD["language"];
            }
            catch
            {
                ManagerBase<GameManager>.Instance.language = 1;
            }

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
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'setDataSource_JD' is Null!");
        }
    }

    /// <summary>
    /// Always starts with a new empty table. Nothing is copied in from the source, which is only
    /// checked for null.
    /// </summary>
    public void LoadFile()
    {
        fileDataDic = new Dictionary<int, int>();
        if (ManagerBase<JsonManager>.Instance.fileDataSource_JD == null)
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileJD' is Null!");
        }
    }

    /// <summary>
    /// Rebuilds the record table. When the source exists, keys 0 to 199 are always present, and a
    /// missing or non-int entry is stored as 0. When the source is null, the table stays empty.
    /// </summary>
    public void LoadRecord()
    {
        recordDataDic = new Dictionary<int, int>();
        if (ManagerBase<JsonManager>.Instance.recordDataSource_JD != null)
        {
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
                    recordDataDic[i] = 0;
                }
            }
        }
        else
        {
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
        List<int> bagTypeList = new List<int>();
        switch (bagID)
        {
            case 4273: return foodTypeList;

            case 4614: return cardTypeList;

            case 4615: return fileTypeList;

            case 4616:
            case 4617:
            case 4618: return medicTypeList;

            case 4619:
            case 4620: return toolTypeList;

            case 4659: return ammoList;

            // These two bags get a new four-item list on each call.
            case 4660:
            case 4661:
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
    /// Maps a door ID to the item ID of its key. Several doors can share one key. For example, 7000
    /// and 7002 both use 4035.
    /// </summary>
    public int GetDoorKey(int doorID)
    {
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
