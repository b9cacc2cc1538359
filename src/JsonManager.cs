/*
 * Keeps game state on disk as LitJson text files under Application.dataPath. A shared folder,
 * C1201, holds set.txt plus one summary file per save slot (fI.txt, I2.txt, LS.txt). Each of the
 * three slots also has its own folder (D1202, E1203, F1204) of data files. Every load pass checks
 * a file and either loads it or resets it to defaults, so each JsonData field that pass covers
 * ends up holding something. Slot summaries live in CurrentDataHub's fileA/fileB/fileC while the
 * game runs: the push methods stamp GP, time and difficulty into them, and the SaveCoreFile
 * methods write them out as 50-key JSON objects. LoadAllTXT and PushDataToTotalFile pick their
 * slot from GameManager.archiveFileID, so that ID must be set before either is called.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;
using UnityEngine.Rendering.Universal;
using Steamworks;


public partial class JsonManager : ManagerBase<JsonManager>
{
    /// <summary>
    /// Expected version, compared in DataInitialize against element 0 of fileDataSource_JD; any
    /// other value there resets the listed slot data in D1202.
    /// </summary>
    int nowVersionCode;
    /// <summary>
    /// Folder suffix of the active slot, chosen in LoadAllTXT and prefixed with
    /// Application.dataPath to build every slot file path there.
    /// </summary>
    string nowFile;
    /// <summary>
    /// Parsed slot file data; DataInitialize reads element 0 as the stored version, so that entry
    /// must hold an integer once LoadFileData has run.
    /// </summary>
    public JsonData fileDataSource_JD;
    public JsonData settingDataSource_JD;
    public JsonData recordDataSource_JD;
    public JsonData myBagDataSource_JD;
    public JsonData scavBagDataSource_JD;
    public JsonData petBagDataSource_JD;
    /// <summary>
    /// Twelve depot containers, A through L, each loaded from or reset to its own dpA.txt to
    /// dpL.txt in the slot folder.
    /// </summary>
    public JsonData depotADataSource_JD;
    public JsonData depotBDataSource_JD;
    public JsonData depotCDataSource_JD;
    public JsonData depotDDataSource_JD;
    public JsonData depotEDataSource_JD;
    public JsonData depotFDataSource_JD;
    public JsonData depotGDataSource_JD;
    public JsonData depotHDataSource_JD;
    public JsonData depotIDataSource_JD;
    public JsonData depotJDataSource_JD;
    public JsonData depotKDataSource_JD;
    public JsonData depotLDataSource_JD;
    public JsonData handBookDataSource_JD;
    public JsonData petDataSource_JD;
    public JsonData skillDataSource_JD;
    public JsonData pcDataSource_JD;
    public JsonData gunWallDataSource_JD;
    /// <summary>
    /// Parsed contents of the three slot summary files in C1201: A from fI.txt, B from I2.txt, C
    /// from LS.txt; the ResetCoreFile methods assign these after rewriting the file.
    /// </summary>
    public JsonData fileADataSource_JD;
    public JsonData fileBDataSource_JD;
    public JsonData fileCDataSource_JD;
    public JsonData setDataSource_JD;
    public JsonData haCoreDataSource_JD;
    public JsonData questDataSource_JD;



    
    protected override void Awake()
    {
        base.Awake();
        // Must match the integer saved as element 0 of the file data, or DataInitialize discards
        // the listed D1202 data.
        nowVersionCode = 150; //150
    }

    /// <summary>
    /// Run before the slot loads: it makes sure all four folders exist, so the StreamWriter calls
    /// in the core reset and save methods have a directory to write into.
    /// </summary>
    public void GetSetting()
    {
        if (!Directory.Exists(Application.dataPath + "/C1201")) Directory.CreateDirectory(Application.dataPath + "/C1201");
        if (!Directory.Exists(Application.dataPath + "/D1202")) Directory.CreateDirectory(Application.dataPath + "/D1202");
        if (!Directory.Exists(Application.dataPath + "/E1203")) Directory.CreateDirectory(Application.dataPath + "/E1203");
        if (!Directory.Exists(Application.dataPath + "/F1204")) Directory.CreateDirectory(Application.dataPath + "/F1204");


        // Each core file is loaded if present and otherwise rebuilt; the three summary resets
        // write a 50-key all-zero object and read it straight back into the matching field.
        if (File.Exists(Application.dataPath + "/C1201/set.txt")) LoadCoreSet(); else ResetCoreSet();
        if (File.Exists(Application.dataPath + "/C1201/fI.txt")) LoadCoreFileA(); else ResetCoreFileA();
        if (File.Exists(Application.dataPath + "/C1201/I2.txt")) LoadCoreFileB(); else ResetCoreFileB();
        if (File.Exists(Application.dataPath + "/C1201/LS.txt")) LoadCoreFileC(); else ResetCoreFileC();
    }
    /// <summary>
    /// Loads every data file of the active slot, falling back to that file's reset method when it
    /// is absent, so a partly saved slot is completed with defaults rather than left with gaps.
    /// </summary>
    public void LoadAllTXT()
    {
        // Starts at the slot 1 folder, so an archiveFileID outside 1 to 3 also loads D1202, just
        // as GetSomeFileString maps it.
        nowFile = "/D1202";

        switch (ManagerBase<GameManager>.Instance.archiveFileID)
        {
            case 1:
                nowFile = "/D1202";
                break;
            case 2:
                nowFile = "/E1203";
                break;
            case 3:
                nowFile = "/F1204";
                break;
            default:

                break;
        }

        // When the slot folder is missing nothing is loaded or reset, the JsonData fields keep
        // whatever they held before, and the only trace is the debug line below.
        if (Directory.Exists(Application.dataPath + nowFile))
        {
            if (File.Exists(Application.dataPath + nowFile + "/fl.txt")) LoadFileData(); else ResetFileAData();
            if (File.Exists(Application.dataPath + nowFile + "/st.txt")) LoadSettingData(); else ResetSettingData();
            if (File.Exists(Application.dataPath + nowFile + "/rc.txt")) LoadRecord(); else ResetRecord();
            if (File.Exists(Application.dataPath + nowFile + "/hb.txt")) LoadHandBookData(); else ResetHandBookData();
            if (File.Exists(Application.dataPath + nowFile + "/pt.txt")) LoadPetData(); else ResetPetData();
            if (File.Exists(Application.dataPath + nowFile + "/sk.txt")) LoadSkillData(); else ResetSkillData();
            if (File.Exists(Application.dataPath + nowFile + "/oc.txt")) LoadPCData(); else ResetPCData();
            if (File.Exists(Application.dataPath + nowFile + "/cor.txt")) LoadHardCore(); else ResetHardCore();
            if (File.Exists(Application.dataPath + nowFile + "/mq.txt")) LoadMainQuest(); else ResetMainQuest();
            if (File.Exists(Application.dataPath + nowFile + "/gw.txt")) LoadGunWallData(); else ResetGunWallData();

            // Bag files: scbg.txt feeds the scavenger bag, ptbg.txt the pet bag, and dpDef.txt the
            // player's own bag through LoadMyBag.
            if (File.Exists(Application.dataPath + nowFile + "/scbg.txt")) LoadScavBag(); else ResetScavBag();
            if (File.Exists(Application.dataPath + nowFile + "/ptbg.txt")) LoadPetBagData(); else ResetPetBagData();
            if (File.Exists(Application.dataPath + nowFile + "/dpDef.txt")) LoadMyBag(); else ResetMyBag();

            // The twelve depots follow the same load-or-reset pattern; each one is decided on its
            // own file alone.
            if (File.Exists(Application.dataPath + nowFile + "/dpA.txt")) LoadDepotA(); else ResetDepotA();
            if (File.Exists(Application.dataPath + nowFile + "/dpB.txt")) LoadDepotB(); else ResetDepotB();
            if (File.Exists(Application.dataPath + nowFile + "/dpC.txt")) LoadDepotC(); else ResetDepotC();
            if (File.Exists(Application.dataPath + nowFile + "/dpD.txt")) LoadDepotD(); else ResetDepotD();
            if (File.Exists(Application.dataPath + nowFile + "/dpE.txt")) LoadDepotE(); else ResetDepotE();
            if (File.Exists(Application.dataPath + nowFile + "/dpF.txt")) LoadDepotF(); else ResetDepotF();
            if (File.Exists(Application.dataPath + nowFile + "/dpG.txt")) LoadDepotG(); else ResetDepotG();
            if (File.Exists(Application.dataPath + nowFile + "/dpH.txt")) LoadDepotH(); else ResetDepotH();
            if (File.Exists(Application.dataPath + nowFile + "/dpI.txt")) LoadDepotI(); else ResetDepotI();
            if (File.Exists(Application.dataPath + nowFile + "/dpJ.txt")) LoadDepotJ(); else ResetDepotJ();
            if (File.Exists(Application.dataPath + nowFile + "/dpK.txt")) LoadDepotK(); else ResetDepotK();
            if (File.Exists(Application.dataPath + nowFile + "/dpL.txt")) LoadDepotL(); else ResetDepotL();
        }
        else
        {
            // Message level 1 is the same level the SaveCoreFile methods use when their data is
            // null.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: D1201 not find");
        }
    }
    /// <summary>
    /// Resets settings, file data, record, handbook, pet, skill, PC, both bags, the pet bag and all
    /// twelve depots; hard core, main quest and gun wall data are not reset here.
    /// </summary>
    public void ResetAllTXT()
    {
        ResetSettingData();
        ResetFileAData();
        ResetRecord();
        ResetHandBookData();
        ResetPetData();
        ResetSkillData();
        ResetPCData();
        ResetScavBag();
        ResetPetBagData();
        ResetMyBag();

        ResetDepotA();
        ResetDepotB();
        ResetDepotC();
        ResetDepotD();
        ResetDepotE();
        ResetDepotF();
        ResetDepotG();
        ResetDepotH();
        ResetDepotI();
        ResetDepotJ();
        ResetDepotK();
        ResetDepotL();
    }


    /// <summary>
    /// Works only on the fixed D1202 folder, whatever archiveFileID is, and takes one of three
    /// paths: folder missing, file data present, or file data absent.
    /// </summary>
    public void DataInitialize()
    {
        // On a fresh install the folder is created and the settings, file data, record, both bags
        // and all depots are reset; nothing is loaded on this path.
        if (!Directory.Exists(Application.dataPath + "/D1202"))
        {
            //Create File And Reset All
            Directory.CreateDirectory(Application.dataPath + "/D1202");

            ResetSettingData();
            ResetFileAData();
            ResetRecord();
            ResetScavBag();
            ResetMyBag();

            ResetDepotA();
            ResetDepotB();
            ResetDepotC();
            ResetDepotD();
            ResetDepotE();
            ResetDepotF();
            ResetDepotG();
            ResetDepotH();
            ResetDepotI();
            ResetDepotJ();
            ResetDepotK();
            ResetDepotL();
        }
        else
        {
            #region File And Get Data From File
            //Is there any data?
            if (File.Exists(Application.dataPath + "/D1202/fl.txt"))
            {
                // Yes
                // There is
                // Get Data
                LoadFileData();

                // Version Update Control
                if ((int)fileDataSource_JD[0] != nowVersionCode)
                {
                    // Reset all data
                    ResetFileAData();
                    // Version mismatch path: the listed data and every depot are reset at once,
                    // even when their files exist and could be read.
                    ResetSettingData();
                    ResetRecord();
                    ResetHandBookData();
                    ResetMyBag();
                    ResetScavBag();

                    ResetDepotA();
                    ResetDepotB();
                    ResetDepotC();
                    ResetDepotD();
                    ResetDepotE();
                    ResetDepotF();
                    ResetDepotG();
                    ResetDepotH();
                    ResetDepotI();
                    ResetDepotJ();
                    ResetDepotK();
                    ResetDepotL();
                }
                else
                {
                    // Data Correct

                    if (File.Exists(Application.dataPath + "/D1202/st.txt")) LoadSettingData(); else ResetSettingData();
                    // Versions match, so each file is loaded when present and reset when not, one
                    // file at a time.
                    if (File.Exists(Application.dataPath + "/D1202/rc.txt")) LoadRecord(); else ResetRecord();
                    if (File.Exists(Application.dataPath + "/D1202/hb.txt")) LoadHandBookData(); else ResetHandBookData();
                    if (File.Exists(Application.dataPath + "/D1202/scbg.txt")) LoadScavBag(); else ResetScavBag();


                    if (File.Exists(Application.dataPath + "/D1202/dpDef.txt")) LoadMyBag(); else ResetMyBag();
                    if (File.Exists(Application.dataPath + "/D1202/dpA.txt")) LoadDepotA(); else ResetDepotA();
                    if (File.Exists(Application.dataPath + "/D1202/dpB.txt")) LoadDepotB(); else ResetDepotB();
                    if (File.Exists(Application.dataPath + "/D1202/dpC.txt")) LoadDepotC(); else ResetDepotC();
                    if (File.Exists(Application.dataPath + "/D1202/dpD.txt")) LoadDepotD(); else ResetDepotD();
                    if (File.Exists(Application.dataPath + "/D1202/dpE.txt")) LoadDepotE(); else ResetDepotE();
                    if (File.Exists(Application.dataPath + "/D1202/dpF.txt")) LoadDepotF(); else ResetDepotF();
                    if (File.Exists(Application.dataPath + "/D1202/dpG.txt")) LoadDepotG(); else ResetDepotG();
                    if (File.Exists(Application.dataPath + "/D1202/dpH.txt")) LoadDepotH(); else ResetDepotH();
                    if (File.Exists(Application.dataPath + "/D1202/dpI.txt")) LoadDepotI(); else ResetDepotI();
                    if (File.Exists(Application.dataPath + "/D1202/dpJ.txt")) LoadDepotJ(); else ResetDepotJ();
                    if (File.Exists(Application.dataPath + "/D1202/dpK.txt")) LoadDepotK(); else ResetDepotK();
                    if (File.Exists(Application.dataPath + "/D1202/dpL.txt")) LoadDepotL(); else ResetDepotL();

                }
            }

            else
            {
                // No
                // None
                // Go Create File
                ResetFileAData();
                // No fl.txt, so file data is rebuilt from defaults first, while the settings,
                // record, handbook, own bag and depots are still loaded from any files that exist.
                if (File.Exists(Application.dataPath + "/D1202/st.txt")) LoadSettingData(); else ResetSettingData();
                if (File.Exists(Application.dataPath + "/D1202/rc.txt")) LoadRecord(); else ResetRecord();
                if (File.Exists(Application.dataPath + "/D1202/hb.txt")) LoadHandBookData(); else ResetHandBookData();
                if (File.Exists(Application.dataPath + "/D1202/dpDef.txt")) LoadMyBag(); else ResetMyBag();
                if (File.Exists(Application.dataPath + "/D1202/dpA.txt")) LoadDepotA(); else ResetDepotA();
                if (File.Exists(Application.dataPath + "/D1202/dpB.txt")) LoadDepotB(); else ResetDepotB();
                if (File.Exists(Application.dataPath + "/D1202/dpC.txt")) LoadDepotC(); else ResetDepotC();
                if (File.Exists(Application.dataPath + "/D1202/dpD.txt")) LoadDepotD(); else ResetDepotD();
                if (File.Exists(Application.dataPath + "/D1202/dpE.txt")) LoadDepotE(); else ResetDepotE();
                if (File.Exists(Application.dataPath + "/D1202/dpF.txt")) LoadDepotF(); else ResetDepotF();
                if (File.Exists(Application.dataPath + "/D1202/dpG.txt")) LoadDepotG(); else ResetDepotG();
                if (File.Exists(Application.dataPath + "/D1202/dpH.txt")) LoadDepotH(); else ResetDepotH();
                if (File.Exists(Application.dataPath + "/D1202/dpI.txt")) LoadDepotI(); else ResetDepotI();
                if (File.Exists(Application.dataPath + "/D1202/dpJ.txt")) LoadDepotJ(); else ResetDepotJ();
                if (File.Exists(Application.dataPath + "/D1202/dpK.txt")) LoadDepotK(); else ResetDepotK();
                if (File.Exists(Application.dataPath + "/D1202/dpL.txt")) LoadDepotL(); else ResetDepotL();
            }
            #endregion
        }
    }

    /// <summary>
    /// Wipes one save slot, ps 1 to 3: first its summary file in C1201, then every per-slot data
    /// file through the ByFile resets, which take ps to pick the target.
    /// </summary>
    public void ResetFileAllData(int ps)
    {
        // core
        switch (ps)
        {
            case 1:
                // Slot 1 uses the ByFile variant, which always writes all zeros; ResetCoreFileA
                // may instead put 145 under key "0" when D1202/st.txt exists.
                ResetCoreFileAByFile();
                break;
            case 2:
                ResetCoreFileB();
                break;
            case 3:
                ResetCoreFileC();
                break;
            // A ps outside 1 to 3 skips the summary reset, but the same ps is still passed to
            // every ByFile reset below.
            default:

                break;
        }
        //All Others
        ResetHardCoreByFile(ps);
        ResetMainQuestByFile(ps);
        ResetPCDataByFile(ps);
        ResetSkillDataByFile(ps);
        ResetPetDataByFile(ps);
        ResetPetBagDataByFile(ps);
        ResetHandBookDataByFile(ps);
        ResetSettingDataByFile(ps);
        ResetFileADataByFile(ps);
        ResetRecordByFile(ps);
        ResetMyBagByFile(ps);
        ResetScavBagByFile(ps);
        ResetGunWallDataByFile(ps);

        ResetDepotAByFile(ps);
        ResetDepotBByFile(ps);
        ResetDepotCByFile(ps);
        ResetDepotDByFile(ps);
        ResetDepotEByFile(ps);
        ResetDepotFByFile(ps);
        ResetDepotGByFile(ps);
        ResetDepotHByFile(ps);
        ResetDepotIByFile(ps);
        ResetDepotJByFile(ps);
        ResetDepotKByFile(ps);
        ResetDepotLByFile(ps);
    }



    /// <summary>
    /// Maps a slot number to its folder suffix: 1 gives /D1202, 2 gives /E1203, 3 gives /F1204, and
    /// any other value falls through to /D1202.
    /// </summary>
    public string GetSomeFileString(int ps)
    {
        switch (ps)
        {
            case 1:
                return "/D1202";
            case 2:
                return "/E1203";
            case 3:
                return "/F1204";
            default:

                break;
        }
        return "/D1202";
    }
    /// <summary>
    /// Refreshes the active slot's summary in memory and writes it at once. Keys 3 to 10 are
    /// overwritten (3 set to 0, 4 to the current GP, 5 to 10 to the local date and time), while
    /// keys 1, 2 and 11 keep their values.
    /// </summary>
    public void PushDataToTotalFile()
    {
        switch (ManagerBase<GameManager>.Instance.archiveFileID)
        {
            case 1:
                ManagerBase<CurrentDataHub>.Instance.fileA[3] = 0;
                // GP comes from DataHub.CheckMyGP at save time, so the summary shows the value at
                // the moment of this call.
                ManagerBase<CurrentDataHub>.Instance.fileA[4] = ManagerBase<DataHub>.Instance.CheckMyGP();
                ManagerBase<CurrentDataHub>.Instance.fileA[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileA[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileA[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileA[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileA[9] = System.DateTime.Now.Minute;
                // Each date part is read from its own DateTime.Now call; the six fields together
                // give year, month, day, hour, minute and second.
                ManagerBase<CurrentDataHub>.Instance.fileA[10] = System.DateTime.Now.Second;

                // Writes fileA to C1201/fI.txt; slots 2 and 3 go to I2.txt and LS.txt through
                // their own save methods.
                SaveCoreFileA();
                break;
            case 2:
                ManagerBase<CurrentDataHub>.Instance.fileB[3] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileB[4] = ManagerBase<DataHub>.Instance.CheckMyGP();
                ManagerBase<CurrentDataHub>.Instance.fileB[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileB[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileB[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileB[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileB[9] = System.DateTime.Now.Minute;
                ManagerBase<CurrentDataHub>.Instance.fileB[10] = System.DateTime.Now.Second;

                SaveCoreFileB();
                break;
            case 3:
                ManagerBase<CurrentDataHub>.Instance.fileC[3] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileC[4] = ManagerBase<DataHub>.Instance.CheckMyGP();
                ManagerBase<CurrentDataHub>.Instance.fileC[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileC[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileC[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileC[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileC[9] = System.DateTime.Now.Minute;
                ManagerBase<CurrentDataHub>.Instance.fileC[10] = System.DateTime.Now.Second;

                SaveCoreFileC();
                break;
            // An archiveFileID outside 1 to 3 updates nothing and writes nothing.
            default:

                break;
        }
    }
    /// <summary>
    /// Fills the summary of a newly created slot ps from the menu's difficulty choices but does not
    /// save it; keys beyond 11 are not touched.
    /// </summary>
    public void PushDataToTotalFileByCreate(int ps)
    {
        switch (ps)
        {
            case 1:
                // Difficulty score: each of hardLevelDic keys 0 to 11 adds its level minus one.
                // With all twelve at 1 the sum is 0; with all at 2 it is 12.
                int difficultySumA = 0;
                for (int i = 0; i <= 11; i++)
                {
                    difficultySumA += ManagerBase<MenuMessage>.Instance.hardLevelDic[i] - 1;
                }
                // Key 12 acts as a flag: when it equals 1 the score gets 7 more, so twelve levels
                // of 2 plus the flag give 19.
                if (ManagerBase<MenuMessage>.Instance.hardLevelDic[12] == 1) difficultySumA += 7;



                // Key 1 holds the score, keys 2 to 4 start at 0, and keys 5 to 10 hold the
                // creation time in the same layout PushDataToTotalFile uses.
                ManagerBase<CurrentDataHub>.Instance.fileA[1] = difficultySumA;
                ManagerBase<CurrentDataHub>.Instance.fileA[2] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileA[3] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileA[4] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileA[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileA[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileA[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileA[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileA[9] = System.DateTime.Now.Minute;
                ManagerBase<CurrentDataHub>.Instance.fileA[10] = System.DateTime.Now.Second;
                // The raw key 12 value is kept under key 11, and the ResetCoreFileA variant that
                // finds D1202/st.txt also writes 0 under key "11".
                ManagerBase<CurrentDataHub>.Instance.fileA[11] = ManagerBase<MenuMessage>.Instance.hardLevelDic[12];
                //save when game exit
                break;
            case 2:
                int difficultySumB = 0;
                for (int i = 0; i <= 11; i++)
                {
                    difficultySumB += ManagerBase<MenuMessage>.Instance.hardLevelDic[i] - 1;
                }
                if (ManagerBase<MenuMessage>.Instance.hardLevelDic[12] == 1) difficultySumB += 7;


                // Slot 2 repeats the slot 1 steps on fileB.
                ManagerBase<CurrentDataHub>.Instance.fileB[1] = difficultySumB;
                ManagerBase<CurrentDataHub>.Instance.fileB[2] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileB[3] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileB[4] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileB[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileB[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileB[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileB[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileB[9] = System.DateTime.Now.Minute;
                ManagerBase<CurrentDataHub>.Instance.fileB[10] = System.DateTime.Now.Second;
                ManagerBase<CurrentDataHub>.Instance.fileB[11] = ManagerBase<MenuMessage>.Instance.hardLevelDic[12];
                //save when game exit
                break;
            case 3:
                int difficultySumC = 0;
                for (int i = 0; i <= 11; i++)
                {
                    difficultySumC += ManagerBase<MenuMessage>.Instance.hardLevelDic[i] - 1;
                }
                if (ManagerBase<MenuMessage>.Instance.hardLevelDic[12] == 1) difficultySumC += 7;


                // Slot 3 repeats the slot 1 steps on fileC.
                ManagerBase<CurrentDataHub>.Instance.fileC[1] = difficultySumC;
                ManagerBase<CurrentDataHub>.Instance.fileC[2] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileC[3] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileC[4] = 0;
                ManagerBase<CurrentDataHub>.Instance.fileC[5] = System.DateTime.Now.Year;
                ManagerBase<CurrentDataHub>.Instance.fileC[6] = System.DateTime.Now.Month;
                ManagerBase<CurrentDataHub>.Instance.fileC[7] = System.DateTime.Now.Day;
                ManagerBase<CurrentDataHub>.Instance.fileC[8] = System.DateTime.Now.Hour;
                ManagerBase<CurrentDataHub>.Instance.fileC[9] = System.DateTime.Now.Minute;
                ManagerBase<CurrentDataHub>.Instance.fileC[10] = System.DateTime.Now.Second;
                ManagerBase<CurrentDataHub>.Instance.fileC[11] = ManagerBase<MenuMessage>.Instance.hardLevelDic[12];
                //save when game exit
                break;
            // Any other ps leaves every summary unchanged.
            default:

                break;
        }
    }


    /// <summary>
    /// Writes fileA to C1201/fI.txt as a JSON object with string keys "0" to "49". Int keys 0 to 49
    /// are copied, a missing key is written as 0, and keys outside that range are not written.
    /// </summary>
    public void SaveCoreFileA()
    {
        if (ManagerBase<CurrentDataHub>.Instance.fileA != null)
        {
            JsonData SaveFile = new JsonData();
            for (int i = 0; i < 50; i++)
            {
                if (ManagerBase<CurrentDataHub>.Instance.fileA.ContainsKey(i))
                {
                    // Setting a string index on a fresh LitJson JsonData turns it into an object,
                    // so the result looks like {"0":...,"1":...}, not an array.
                    SaveFile[i.ToString()] = (JsonData)ManagerBase<CurrentDataHub>.Instance.fileA[i];
                }
                else
                {
                    SaveFile[i.ToString()] = (JsonData)0;
                }
            }
            // StreamWriter with just a path replaces the file's earlier contents instead of
            // appending to them.
            StreamWriter sw = new StreamWriter(Application.dataPath + "/C1201/fI.txt");
            string jsonStr = JsonMapper.ToJson(SaveFile);
            // The serialized object holds 50 keys, so it is always longer than one character; the
            // line is written and the writer is then closed.
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            // A null fileA leaves fI.txt as it was and only writes a debug message.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileA' is Null!");
        }
    }
    /// <summary>
    /// Same steps as SaveCoreFileA, on fileB and C1201/I2.txt.
    /// </summary>
    public void SaveCoreFileB()
    {
        if (ManagerBase<CurrentDataHub>.Instance.fileB != null)
        {
            JsonData SaveFile = new JsonData();
            for (int i = 0; i < 50; i++)
            {
                if (ManagerBase<CurrentDataHub>.Instance.fileB.ContainsKey(i))
                {
                    SaveFile[i.ToString()] = (JsonData)ManagerBase<CurrentDataHub>.Instance.fileB[i];
                }
                else
                {
                    SaveFile[i.ToString()] = (JsonData)0;
                }
            }
            StreamWriter sw = new StreamWriter(Application.dataPath + "/C1201/I2.txt");
            string jsonStr = JsonMapper.ToJson(SaveFile);
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileB' is Null!");
        }
    }
    /// <summary>
    /// Same steps as SaveCoreFileA, on fileC and C1201/LS.txt.
    /// </summary>
    public void SaveCoreFileC()
    {
        if (ManagerBase<CurrentDataHub>.Instance.fileC != null)
        {
            JsonData SaveFile = new JsonData();
            for (int i = 0; i < 50; i++)
            {
                if (ManagerBase<CurrentDataHub>.Instance.fileC.ContainsKey(i))
                {
                    SaveFile[i.ToString()] = (JsonData)ManagerBase<CurrentDataHub>.Instance.fileC[i];
                }
                else
                {
                    SaveFile[i.ToString()] = (JsonData)0;
                }
            }
            StreamWriter sw = new StreamWriter(Application.dataPath + "/C1201/LS.txt");
            string jsonStr = JsonMapper.ToJson(SaveFile);
            if (jsonStr.Length > 1)
            {
                sw.WriteLine(jsonStr);
                sw.AutoFlush = true;
                sw.Close();
                sw.Dispose();
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileC' is Null!");
        }
    }

    /// <summary>
    /// Rebuilds slot 1's summary file when fI.txt is missing: 50 zero keys, with a special case
    /// when D1202/st.txt already exists.
    /// </summary>
    void ResetCoreFileA()
    {
        //Use JsonMapper/Save json
        JsonData SaveFile = new JsonData();
        for (int i = 0; i < 50; i++)
        {
            SaveFile[i.ToString()] = (JsonData)0;
        }

        //if st exist
        if (File.Exists(Application.dataPath + "/D1202/st.txt"))
        {
            // Only when D1202/st.txt is present: key "0" becomes 145 and key "11" is set to 0
            // again, while every other key stays 0.
            SaveFile["0"] = (JsonData)145;
            SaveFile["11"] = (JsonData)0;
        }
        string initPath = Application.dataPath + "/C1201/fI.txt";
        StreamWriter sw = new StreamWriter(initPath);
        string jsonStr = JsonMapper.ToJson(SaveFile);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
        // The file is read back after writing, so fileADataSource_JD holds the parsed text as it
        // now is on disk rather than the object built above.
        StreamReader sr = new StreamReader(initPath);
        string txt = sr.ReadToEnd();
        sr.Close();
        fileADataSource_JD = JsonMapper.ToObject(txt);
    }
    /// <summary>
    /// Slot wipe version of ResetCoreFileA: it writes 50 zeros without checking st.txt, then
    /// reloads fileADataSource_JD from the new file.
    /// </summary>
    void ResetCoreFileAByFile()
    {
        //Use JsonMapper/Save json
        JsonData SaveFile = new JsonData();
        for (int i = 0; i < 50; i++)
        {
            SaveFile[i.ToString()] = (JsonData)0;
        }



        string initPath = Application.dataPath + "/C1201/fI.txt";
        StreamWriter sw = new StreamWriter(initPath);
        string jsonStr = JsonMapper.ToJson(SaveFile);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
        StreamReader sr = new StreamReader(initPath);
        string txt = sr.ReadToEnd();
        sr.Close();
        fileADataSource_JD = JsonMapper.ToObject(txt);
    }
    /// <summary>
    /// Recreates C1201/I2.txt as 50 zero keys and parses it back into fileBDataSource_JD; called
    /// from GetSetting when the file is missing and from ResetFileAllData for slot 2.
    /// </summary>
    void ResetCoreFileB()
    {
        //Use JsonMapper/Save json
        JsonData SaveFile = new JsonData();
        for (int i = 0; i < 50; i++)
        {
            SaveFile[i.ToString()] = (JsonData)0;
        }
        string initPath = Application.dataPath + "/C1201/I2.txt";
        StreamWriter sw = new StreamWriter(initPath);
        string jsonStr = JsonMapper.ToJson(SaveFile);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
        StreamReader sr = new StreamReader(initPath);
        string txt = sr.ReadToEnd();
        sr.Close();
        fileBDataSource_JD = JsonMapper.ToObject(txt);
    }
    /// <summary>
    /// Recreates C1201/LS.txt as 50 zero keys and parses it back into fileCDataSource_JD; called
    /// from GetSetting when the file is missing and from ResetFileAllData for slot 3.
    /// </summary>
    void ResetCoreFileC()
    {
        //Use JsonMapper/Save json
        JsonData SaveFile = new JsonData();
        for (int i = 0; i < 50; i++)
        {
            SaveFile[i.ToString()] = (JsonData)0;
        }
        string initPath = Application.dataPath + "/C1201/LS.txt";
        StreamWriter sw = new StreamWriter(initPath);
        string jsonStr = JsonMapper.ToJson(SaveFile);
        sw.WriteLine(jsonStr);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
        StreamReader sr = new StreamReader(initPath);
        string txt = sr.ReadToEnd();
        sr.Close();
        fileCDataSource_JD = JsonMapper.ToObject(txt);
    }
}
