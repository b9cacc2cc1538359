/*
 * Tests how settings and save-slot data get to and from the files the game writes under each
 * test's own temporary folder. Settings go in C1201/set.txt and slot data in D1202, E1203 or
 * F1204. Every test first brings the game up with Start; most then open a slot with OpenSlot,
 * change values, save and call Restart to load again from the same folder. Some instead read the
 * written JSON back with LitJson, or write broken JSON by hand before the load to check how each
 * key falls back. The record and achievement tests seed recordDataDic directly and then call
 * GetRecord.
 */
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>Saves: the start, a save slot opened again, and what a new start or load reads back.</summary>
public class SettingsTests : SceneTest
{
    [Fact]
    public void TheFirstStartWritesDefaultSettingsAndUsesThem()
    {
        GameManager gm = Start();

        // The int casts need the keys stored as JSON integers, since LitJson will not cast a
        // string or a double to int.
        JsonData set = JsonMapper.ToObject(File.ReadAllText(saves + "/C1201/set.txt"));
        Assert.Equal(1, (int)set["language"]);
        Assert.Equal(10, (int)set["dyingEffect"]);
        foreach (string core in new[] { "/fI.txt", "/I2.txt", "/LS.txt" }) Assert.True(File.Exists(saves + "/C1201" + core));
        // Exact float equality holds here because 0.75 is exactly representable; the same is true
        // of 0.4 only because it makes the same trip through save and load.
        Assert.Equal(0.75f, gm.volume_BGM);
        Assert.Equal(1, gm.language);
        Assert.True(gm.damageDisplay);
        Assert.False(gm.enemyHPBar);
        Assert.Equal(10, gm.mouseStopMessageTime);
        // Pause on focus loss is on by default, so the game doesn't run in the background.
        Assert.False(Application.runInBackground);
    }

    [Fact]
    public void ASavedSettingIsReadBackOnTheNextStart()
    {
        GameManager gm = Start();
        // BGM volume goes through AudioManager while the other two values are set on GameManager
        // directly, and GameManager's value is checked only after the reload. SaveSetting must
        // come before Restart, because Restart resets the engine and starts again from the files.
        AudioManager.Instance.Volume_BGM(0.4f);
        gm.screenSwitch_Pause = false;
        gm.mouseStopMessageTime = 30;
        DataHub.Instance.SaveSetting();

        gm = Restart();

        Assert.Equal(0.4f, gm.volume_BGM);
        Assert.False(gm.screenSwitch_Pause);
        // runInBackground is the inverse of screenSwitch_Pause, as the first test shows for the
        // default.
        Assert.True(Application.runInBackground);
        Assert.Equal(30, gm.mouseStopMessageTime);
        Assert.Equal(1, gm.language);
    }

    [Fact]
    public void AMalformedOrMissingSettingFallsBackToItsOwnDefault()
    {
        Directory.CreateDirectory(saves + "/C1201");
        // Each key is broken in a different way: a string for a float, a string for an int, 1 or 2
        // for a boolean. mouseStopMessageTime and damageDisplay are left out entirely.
        File.WriteAllText(saves + "/C1201/set.txt",
            "{\"volume_BGM\":\"loud\",\"volume_Audio\":0.5,\"language\":\"en\",\"fullScreen\":1,\"yourHPBar\":2,\"dyingEffect\":\"slow\"}");

        GameManager gm = Start();

        // The string "loud" gives the default 0.75 while the valid 0.5 is kept. fullScreen reads 1
        // as true and yourHPBar reads 2 as false. The missing keys give 50 and false, unlike the
        // 10 and true that a first start writes.
        Assert.Equal(0.75f, gm.volume_BGM);
        Assert.Equal(0.5f, gm.volume_Audio);
        Assert.Equal(1, gm.language);
        Assert.True(gm.fullScreen);
        Assert.False(gm.yourHPBar);
        Assert.Equal(50, gm.mouseStopMessageTime);
        Assert.False(gm.damageDisplay);
    }
}

public class SaveSlotTests : SceneTest
{
    /// <summary>
    /// Slots 0 and 1 share the folder D1202.
    /// </summary>
    [Theory]
    [InlineData(0, "/D1202")]
    [InlineData(1, "/D1202")]
    [InlineData(2, "/E1203")]
    [InlineData(3, "/F1204")]
    public void OpeningASlotCreatesItsFilesWithDefaultsInItsOwnFolder(int slot, string folder)
    {
        Start();
        CurrentDataHub hub = OpenSlot(slot);

        foreach (string file in new[] { "/fl.txt", "/st.txt", "/rc.txt", "/hb.txt", "/cor.txt", "/mq.txt", "/dpDef.txt", "/scbg.txt", "/dpA.txt", "/dpL.txt" })
            Assert.True(File.Exists(saves + folder + file), folder + file);
        // Directory.GetFiles needs all three folders to exist, so Start must create them before
        // any slot is opened.
        foreach (string other in new[] { "/D1202", "/E1203", "/F1204" })
            if (other != folder) Assert.Empty(Directory.GetFiles(saves + other));
        Assert.Equal(1000, hub.nowCharaData.currentHP);
        Assert.Equal(2500, hub.nowCharaData.currentTemperature);
        // A model ID of 0 marks an empty cell, as the bag test also expects of myBag[1].
        Assert.Equal(0, hub.myBag[0].modelID);
        // The first open marks the slot as opened (record 39) and saves it.
        Assert.Equal(1, (int)JsonMapper.ToObject(File.ReadAllText(saves + folder + "/rc.txt"))["39"]);
    }

    [Fact]
    public void TheBagAndADepotSavedIntoASlotComeBackWhenItIsLoadedAgain()
    {
        Start();
        CurrentDataHub hub = OpenSlot(2);
        // GetNewBagGoods reports success. Here 4057 with a count of 7 fills one cell, with
        // nowStack 7.
        Assert.True(hub.GetNewBagGoods(hub.myBag, 4057, 7));
        Assert.True(hub.GetNewBagGoods(hub.depotA_Bag, 1008));
        // The bag and each depot are saved on their own. Depot 1 is depotA_Bag, which the
        // Assert.Same below ties to depotAllList[1].
        DataHub.Instance.SaveBag();
        DataHub.Instance.SaveDepot(1);

        Restart();
        hub = OpenSlot(2);

        Assert.Equal(4057, hub.myBag[0].modelID);
        Assert.Equal(7, hub.myBag[0].nowStack);
        Assert.Equal(0, hub.myBag[1].modelID);
        Assert.Equal(1008, hub.depotA_Bag[0].modelID);
        Assert.Same(hub.depotA_Bag, hub.depotAllList[1]);

        // Slot 1 reads D1202, so nothing saved into slot 2's E1203 reaches it.
        Restart();
        hub = OpenSlot(1);
        Assert.Equal(0, hub.myBag[0].modelID);
    }

    [Fact]
    public void AMissingSlotFolderIsNeitherCreatedNorLoaded()
    {
        Start();
        // Start has already created E1203. After it is deleted, loading slot 2 must leave it
        // absent and recordDataDic empty.
        Directory.Delete(saves + "/E1203");
        GameManager.Instance.archiveFileID = 2;

        JsonManager.Instance.LoadAllTXT();
        DataHub.Instance.GetFileData();

        Assert.False(Directory.Exists(saves + "/E1203"));
        Assert.Empty(DataHub.Instance.recordDataDic);
    }
}

public class RecordTests : SceneTest
{
    [Theory]
    [InlineData(1, 500, 300, 500)]              // a best value: a lower one is ignored
    [InlineData(1, 500, 800, 800)]              // and a higher one kept
    [InlineData(2, 10, 5, 15)]                  // counted by count
    [InlineData(4, 10, 5, 11)]                  // counted once a call, whatever the count
    [InlineData(2, 99999998, 50, 100000048)]    // the cap is tested before adding
    [InlineData(2, 100000048, 50, 100000048)]   // and past it the counter stops
    [InlineData(4, 9999999, 1, 9999999)]        // the smaller cap of most counters
    [InlineData(28, 0, 5, 1)]                   // a one-time flag
    [InlineData(0, 300, 50, 300)]               // the currency is left to ChangeMyGP
    public void GetRecordKeepsBestValuesCountsAndFlags(int ps, int stored, int count, int expected)
    {
        Start();
        OpenSlot(1);
        // The stored value is set after OpenSlot, so the load cannot overwrite it. GetRecord then
        // works from the dictionary.
        DataHub.Instance.recordDataDic[ps] = stored;

        DataHub.Instance.GetRecord(ps, count);

        Assert.Equal(expected, DataHub.Instance.recordDataDic[ps]);
    }

    [Fact]
    public void RecordsAreWrittenToTheSlotAndReadBackOnTheNextLoad()
    {
        Start();
        OpenSlot(3);
        DataHub.Instance.GetRecord(5, 40);
        DataHub.Instance.GetRecord(1, 1234);
        // SaveRecord writes rc.txt with the record indices as string keys, which is why the file
        // is read with ["5"].
        DataHub.Instance.SaveRecord();

        Restart();
        OpenSlot(3);

        Assert.Equal(40, DataHub.Instance.recordDataDic[5]);
        Assert.Equal(1234, DataHub.Instance.recordDataDic[1]);
        Assert.Equal(40, (int)JsonMapper.ToObject(File.ReadAllText(saves + "/F1204/rc.txt"))["5"]);
    }

    [Fact]
    public void AnUnreadableRecordLoadsAsZeroAndEveryKeyIsThere()
    {
        Start();
        // No slot is chosen here, and the test expects the load to read D1202.
        File.WriteAllText(saves + "/D1202/rc.txt", "{\"0\":\"lots\",\"7\":12}");

        JsonManager.Instance.LoadAllTXT();
        DataHub.Instance.GetFileData();

        // The non-numeric "lots" reads as 0, the valid 12 is kept, and absent keys such as 150 are
        // filled with 0, giving 200 entries.
        Assert.Equal(200, DataHub.Instance.recordDataDic.Count);
        Assert.Equal(0, DataHub.Instance.recordDataDic[0]);
        Assert.Equal(12, DataHub.Instance.recordDataDic[7]);
        Assert.Equal(0, DataHub.Instance.recordDataDic[150]);
    }

    /// <summary>
    /// 300 - 500 floors at 0, and 999999999 + 1 reaches 1000000000. 999999999 + 2 would pass that
    /// limit, so the change is dropped rather than clamped.
    /// </summary>
    [Theory]
    [InlineData(300, -500, 0)]
    [InlineData(999999999, 1, 1000000000)]
    [InlineData(999999999, 2, 999999999)]
    public void ChangeMyGPClampsTheCurrencyAndSavesIt(int stored, int change, int expected)
    {
        Start();
        OpenSlot(1);
        DataHub.Instance.recordDataDic[0] = stored;

        DataHub.Instance.ChangeMyGP(change);

        Assert.Equal(expected, DataHub.Instance.CheckMyGP());
        // ChangeMyGP writes rc.txt itself; no save call is made.
        Assert.Equal(expected, (int)JsonMapper.ToObject(File.ReadAllText(saves + "/D1202/rc.txt"))["0"]);
    }
}

public class AchievementTests : SceneTest
{
    public AchievementTests()
    {
        // The Steam stand-in keeps achievements for the whole run.
        AchievementManager.Instance.ClearAllAchievement();
    }

    [Fact]
    public void AnUnlockedAchievementReadsBackUntilAllAreCleared()
    {
        Start();
        AchievementManager achievements = AchievementManager.Instance;

        achievements.UnlockAchievement(12);
        achievements.UnlockAchievement(40);

        Assert.True(achievements.ReadAchi(12));
        Assert.False(achievements.ReadAchi(13));
        achievements.ClearAllAchievement();
        Assert.False(achievements.ReadAchi(12));
        Assert.False(achievements.ReadAchi(40));
    }

    /// <summary>
    /// The thresholds are inclusive. Record 1 reaching 1000000 unlocks 2, record 2 reaching 1000000
    /// unlocks 3, record 9 reaching 100 unlocks 18, and the flag record 28 unlocks 48.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 999999, 2, false)]
    [InlineData(1, 0, 1000000, 2, true)]
    [InlineData(2, 999999, 1, 3, true)]
    [InlineData(9, 98, 1, 18, false)]
    [InlineData(9, 99, 1, 18, true)]
    [InlineData(28, 0, 1, 48, true)]
    public void ARecordPassingItsThresholdUnlocksItsAchievement(int ps, int stored, int count, int achievement, bool unlocked)
    {
        Start();
        OpenSlot(1);
        DataHub.Instance.recordDataDic[ps] = stored;

        DataHub.Instance.GetRecord(ps, count);

        Assert.Equal(unlocked, AchievementManager.Instance.ReadAchi(achievement));
    }
}

public class VitalsTests : SceneTest
{
    [Fact]
    public void VitalsSavedIntoASlotBecomeTheCharactersOnTheNextLoad()
    {
        Start();
        CharaData chara = OpenSlot(2).nowCharaData;
        chara.currentMaxHp = 900;
        chara.currentHP = 432;
        chara.currentStamina = 321;
        chara.currentHunger = 210;
        chara.currentThirst = 123;
        chara.currentFatigue = 77;
        chara.currentTemperature = 3100;
        chara.currentInfection = 45;
        chara.currentRadiation = 67;
        // SaveFile writes the vitals into fl.txt of the open slot, which is E1203 here.
        DataHub.Instance.SaveFile();

        Restart();
        CurrentDataHub hub = OpenSlot(2);

        chara = hub.nowCharaData;
        Assert.Equal(new[] { 900, 432, 321, 210, 123, 77, 3100, 45, 67 },
            new[] { chara.currentMaxHp, chara.currentHP, chara.currentStamina, chara.currentHunger, chara.currentThirst,
                chara.currentFatigue, chara.currentTemperature, chara.currentInfection, chara.currentRadiation });
        // The loaded character data is the same object as entry 10000 of currentMonsterDic, not a
        // copy.
        Assert.Same(chara, hub.currentMonsterDic[10000]);
    }

    [Fact]
    public void AVitalThatCannotBeReadFallsBackToItsDefault()
    {
        Start();
        OpenSlot(1);
        string path = saves + "/D1202/fl.txt";
        JsonData file = JsonMapper.ToObject(File.ReadAllText(path));
        // Three keys become unreadable strings and one gets a valid number. After the reload, max
        // HP reads 1, HP 10 and temperature 2500, while infection takes the written 45.
        file["1"] = "x";
        file["2"] = "x";
        file["14"] = "x";
        file["16"] = 45;
        File.WriteAllText(path, file.ToJson());

        Restart();
        CharaData chara = OpenSlot(1).nowCharaData;

        Assert.Equal(1, chara.currentMaxHp);
        Assert.Equal(10, chara.currentHP);
        Assert.Equal(2500, chara.currentTemperature);
        Assert.Equal(45, chara.currentInfection);
        // Stamina keeps the 1000 a new slot starts with.
        Assert.Equal(1000, chara.currentStamina);
    }
}
