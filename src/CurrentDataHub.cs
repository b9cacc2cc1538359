/*
 * Holds the player's live session state as a manager singleton: the active character, bags and
 * depots, quest progress, unlock lists, countdown timers and the total* equipment stat fields.
 * InitializedData empties the containers and then runs the Load* routines in a set order. The
 * quest methods read and change allMissionDic and myMission, and save through DataHub when a quest
 * is accepted. FixedUpdate counts down the timers it owns by one per physics step and works out
 * accuracy from the total* fields. Update turns a right-click on a hovered id into a saved mark
 * while certain NPC panels are open. The CheckQuest* lookups all return one shared three-slot
 * array, which Awake allocates.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// Holds the active character's stats; FixedUpdate reads currentMaxHp and maxHP from it for the
    /// max-HP regeneration skill.
    /// </summary>
    public CharaData nowCharaData;
    public GameObject nowChara;
    public GameObject nowPet;
    public GameObject nowUAV;
    public int nowChoice;
    public int myGP;
    public bool dieDrop;
    public Dictionary<int, CharaData> currentMonsterDic;
    public Dictionary<int, CurrentItemData> currentItemDic;
    /// <summary>
    /// Also entry 0 of depotAllList, ahead of the twelve depot bags.
    /// </summary>
    public Dictionary<int, CurrentItemData> myBag;
    public Dictionary<int, CurrentItemData> targetBag;
    public Dictionary<int, CurrentItemData> equipmentBag;
    public int targetBagType;
    public Dictionary<int, CurrentItemData> copyBag;
    public Dictionary<int, CurrentItemData> copyEquipment;
    public Dictionary<int, CurrentItemData> copypet;
    public Dictionary<int, CurrentItemData> gunWallDic;
    public List<int> lockList;
    public List<int> markList;
    public List<int> handBookList;
    public List<int> priceUnlockList;
    public List<int> monsterManualList;
    /// <summary>
    /// Ids flagged as newly obtained. AddNewGet does nothing while this is null, so ClearNewGet
    /// must run once before anything can be flagged.
    /// </summary>
    public List<int> newGetList;
    /// <summary>
    /// FixedUpdate reads the value at key 80103 on every step without checking that the key exists,
    /// so a skill load must fill this before the first step in which the character is alive.
    /// </summary>
    public Dictionary<int, int> skillDic;
    public List<int> weaponSkinDic;
    public List<int> charaSkinDic;
    public Dictionary<int, int> charaSkinNowDic;
    public List<int> allCharaSkin;
    /// <summary>
    /// Id currently under the pointer. Update acts on it only when it lies between 1000 and 5999; 0
    /// means nothing is hovered.
    /// </summary>
    public int signTouchID;
    /// <summary>
    /// Awake seeds this with three fixed keys, each starting at 0.
    /// </summary>
    public Dictionary<int, int> lostDic;
    public bool petUnlock;
    public int petID;
    public string petName;
    public int petHouseLV;
    public Dictionary<int, int> petPorjectDic;
    public List<int> petSkinList;
    public bool petFood;
    public bool petLive;
    public int petNowMode;
    public bool refreshHouse;
    public bool refreshPC;
    public bool isUAVControl;
    public Dictionary<int, int> pcDic;
    /// <summary>
    /// fileA, fileB and fileC each hold 50 integer slots keyed 0 to 49, rebuilt by LoadCoreFile;
    /// GetNowFile returns the one matching the current archive id.
    /// </summary>
    public Dictionary<int, int> fileA;
    public Dictionary<int, int> fileB;
    public Dictionary<int, int> fileC;
    /// <summary>
    /// Awake creates 30 zero slots keyed 0 to 29; LoadHardCore, the last step of InitializedData,
    /// runs after that.
    /// </summary>
    public Dictionary<int, int> hardCoreDic;
    public int autoReloadWaitTime;
    public int findRefresh;
    public int bdRefresh;
    /// <summary>
    /// Shared result buffer for the CheckQuest* lookups: [0] is 1 when an unfinished matching term
    /// was found, [1] is the quest id and [2] is the term index. Every call returns this same
    /// instance, so a caller must read it before making the next lookup.
    /// </summary>
    private int[] questNeedArray;
    /// <summary>
    /// Quest data keyed by quest id. GetNewQuest moves qstState from 0 to 1, and CheckQuestState
    /// treats 2 as complete.
    /// </summary>
    public Dictionary<int, QuestData> allMissionDic;
    /// <summary>
    /// Ids of the quests currently taken. The CheckQuest* lookups and ResetAllQuest index
    /// allMissionDic with each entry, so every id here must be a key there.
    /// </summary>
    public List<int> myMission;
    public int blackShopID;
    public Dictionary<int, SkinData> skinDataDic;
    public Dictionary<int, CurrentItemData> scavBag;
    public Dictionary<int, CurrentItemData> petBag;
    public Dictionary<int, CurrentItemData> depotA_Bag;
    public Dictionary<int, CurrentItemData> depotB_Bag;
    public Dictionary<int, CurrentItemData> depotC_Bag;
    public Dictionary<int, CurrentItemData> depotD_Bag;
    public Dictionary<int, CurrentItemData> depotE_Bag;
    public Dictionary<int, CurrentItemData> depotF_Bag;
    public Dictionary<int, CurrentItemData> depotG_Bag;
    public Dictionary<int, CurrentItemData> depotH_Bag;
    public Dictionary<int, CurrentItemData> depotI_Bag;
    public Dictionary<int, CurrentItemData> depotJ_Bag;
    public Dictionary<int, CurrentItemData> depotK_Bag;
    public Dictionary<int, CurrentItemData> depotL_Bag;
    /// <summary>
    /// Built by InitializedData from the bag references held at that moment: index 0 is myBag and 1
    /// to 12 are depotA_Bag to depotL_Bag. If one of those fields is later given a new dictionary,
    /// this list keeps the old one.
    /// </summary>
    public List<Dictionary<int, CurrentItemData>> depotAllList;
    public int states_Phy;
    public int states_Pow;
    public int states_Wil;
    public int states_Met;
    public int states_Imm;
    public int states_Agi;
    public int states_Dex;
    public int depotUnlockA;
    public int depotUnlockB;
    public int depotUnlockC;
    public int depotUnlockD;
    public int depotUnlockE;
    public int depotUnlockF;
    public bool isFirstOpen;
    /// <summary>
    /// The skillCD_* fields are countdowns in physics steps; FixedUpdate lowers each by one until
    /// it reaches 0.
    /// </summary>
    public int skillCD_01;
    public int skillCD_02;
    public int skillCD_03;
    public int skillCD_04;
    public int skillCD_05;
    public int quickUseTime;
    public bool cris01Switch;
    public bool cris02Switch;
    public bool cris03Switch;
    public bool cris04Switch;
    public int cris01GetSKinCount;
    public int cris02GetSKinCount;
    public int cris03GetSKinCount;
    public int cris04GetSKinCount;
    public int myLife;
    /// <summary>
    /// Countdown in physics steps, decremented in FixedUpdate.
    /// </summary>
    public int aedTime;
    /// <summary>
    /// Step counter for max-HP regeneration; it resets to 0 each time currentMaxHp is raised.
    /// </summary>
    public int maxHPRevTime;
    /// <summary>
    /// Current cuisine id, read through CheckCuisine; ClearCuisine sets it to 0.
    /// </summary>
    private int cuisine;
    /// <summary>
    /// nowAccuracy climbs toward maxAccuracy each physics step. Both stay between 0 and 1000, and
    /// both are pinned to 1000 while the character is not alive.
    /// </summary>
    public int nowAccuracy;
    public int maxAccuracy;
    public bool isIndoor;
    public GameObject nowBuilding;
    /// <summary>
    /// FixedUpdate reads totalAccuracy, totalErgoromics, totalStability and totalScopeID from this
    /// block; the other total* fields are only read elsewhere.
    /// </summary>
    public int totalHideValue;
    public int totalShootMode;
    public int totalDamage;
    public int totalShotSpeed;
    public int totalMaxAmmo;
    public int totalAccuracy;
    public int totalRecoil;
    public int totalStability;
    public int totalErgoromics;
    public int totalEffectiveRange;
    public int totalShotGunConstrictive;
    public int totalMuzzleNoiseReduction;
    public int totalDownTripod;
    public int totalDownTripodTime;
    public int totalDownGunType;
    public int totalDownGunMaxAmmo;
    public int totalDownGunAmmoType;
    public int totalDownGunAmmoCount;
    public int totalDownGunAmmoType_2;
    public int totalDownGunAmmoCount_2;
    public int totalScopeID;
    public int totalChangeMagazineSpeed;
    public int totalWeaponLight;
    public int totalTemperatureOffset;
    public int totalHide;
    public int totalStaminaCost;
    public int totalHeadLight;
    public int totalNightVision;
    public int totalImmnueBlurredVision;
    public int totalImmuneStun;
    public int totalImmuneDizzy;
    public int totalImmuneBurning;
    public int totalImmunePoisoning;
    public int totalImmuneSoppy;
    public int totalImmuneBleeding;
    public int totalImmuneVisceralBleeding;
    public int totalImmuneDiarrhea;
    public int totalImmuneHyperthermal;
    public int totalImmuneFreezing;
    public int totalImmuneEmesis;
    public int totalImmuneDebility;
    public int totalImmuneArmBoneFractrue;
    public int totalImmuneLegBoneFractrue;
    public int totalImmuneRibFractrue;
    public int totalImmuneCardiacInjure;
    public int totalImmuneLungInjure;
    public int totalImmuneGastricInjure;
    public int totalImmuneLiverKidneyInjure;
    public int totalImmuneOcularInjure;
    public int totalImmuneDrunkenness;
    public int totalImmuneSlowing;
    public int totalImmuneAching;
    public int totalImmunePanic;
    public int totalImmunePalsy;
    public int totalImmuneClumsy;
    public int totalImmuneExcitatory;
    public int totalImmunePowerful;
    public int totalImmuneAdrenergic;
    public int totalImmuneEnergetic;
    public int totalImmuneMoisturized;
    public int totalImmuneFullStomach;
    public int totalImmuneCool;
    public int totalImmuneWarm;
    public int totalImmuneDesiccative;
    public int totalImmuneDigestive;
    public int totalImmuneBlinding;
    public int totalEscapeSpeed;
    public int totalUnlockSpeed;
    /// <summary>
    /// 38 countdown slots keyed 0 to 37. FixedUpdate indexes them by position, which works only
    /// because the keys stay contiguous from 0.
    /// </summary>
    public Dictionary<int, int> statesResDic;
    /// <summary>
    /// 48 countdown slots keyed 3000 to 3047. FixedUpdate addresses them as i + 3000, so the keys
    /// must stay contiguous from 3000.
    /// </summary>
    public Dictionary<int, int> medicDic;
    public Vector2 nowDir;
    /// <summary>
    /// Empties the old list before replacing it, so any other holder of the previous list also sees
    /// it empty; the field then points to a new list.
    /// </summary>
    public void ClearNewGet()
    {
        if(newGetList != null)
        {
            newGetList.Clear();
        }
        newGetList = new List<int>();
    }
    /// <summary>
    /// Adds the id only if it is not already present, so each id appears at most once.
    /// </summary>
    public void AddNewGet(int skinID)
    {
        if(newGetList != null)
        {
            if(newGetList.Contains(skinID) == false)
            {
                newGetList.Add(skinID);
            }
        }
    }
    /// <summary>
    /// Returns false when the list is null as well as when the id is absent.
    /// </summary>
    public bool CheckNewGet(int skinID)
    {
        if (newGetList != null)
        {
            if (newGetList.Contains(skinID))
            {
                return true;
            }
        }
        return false;
    }
    public void ClearSignTouch()
    {
        signTouchID = 0;
    }
    /// <summary>
    /// Archive ids 1, 2 and 3 map to fileA, fileB and fileC; any other value, 0 included, falls
    /// back to fileA.
    /// </summary>
    public Dictionary<int,int> GetNowFile()
    {
        switch(ManagerBase<GameManager>.Instance.archiveFileID)
        {
            case 1:
                return fileA;
            case 2:
                return fileB;
            case 3:
                return fileC;
            default:
                return fileA;
        }
    }
    /// <summary>
    /// Rebuilds all three archive dictionaries as 50 zero slots, then copies each slot from
    /// JsonManager's data, looking it up by the slot number as a string key ("0" to "49").
    /// </summary>
    public void LoadCoreFile()
    {
        if(fileA != null)
        {
            fileA.Clear();
        }
        if (fileB != null)
        {
            fileB.Clear();
        }
        if (fileC != null)
        {
            fileC.Clear();
        }
        // New instances are assigned after the clear, so earlier references to the old
        // dictionaries end up empty rather than holding stale values.
        fileA = new Dictionary<int, int>();
        fileB = new Dictionary<int, int>();
        fileC = new Dictionary<int, int>();
        for (int i = 0; i < 50; i++)
        {
            fileA.Add(i, 0);
            fileB.Add(i, 0);
            fileC.Add(i, 0);
        }
        for (int i = 0; i < 50;i++ )
        {
            try
            {
                // The inner catch swallows any failed lookup or cast, so a missing or non-integer
                // entry leaves that slot at 0 and the loop moves on to the next slot.
                try
                {
                    fileA[i] = (int)ManagerBase<JsonManager>.Instance.fileADataSource_JD[i.ToString()];
                }
                catch 
                {
                }
                
            }
            catch
            {
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: fileADataSource_JD is Null");
            }
            try
            {
                try
                {
                    fileB[i] = (int)ManagerBase<JsonManager>.Instance.fileBDataSource_JD[i.ToString()];
                }
                catch
                {
                }

            }
            catch
            {
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: fileBDataSource_JD is Null");
            }
            try
            {
                try
                {
                    fileC[i] = (int)ManagerBase<JsonManager>.Instance.fileCDataSource_JD[i.ToString()];
                }
                catch
                {
                }

            }
            catch
            {
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: fileCDataSource_JD is Null");
            }
        }
    }
    /// <summary>
    /// Accepts a quest only if it is not already taken and its qstState is 0. It then marks it 1
    /// and saves the mission data at once. qstID must be a key of allMissionDic, or the indexer
    /// throws.
    /// </summary>
    public void GetNewQuest(int qstID)
    {
        if(myMission != null)
        {
            if(myMission.Contains(qstID) == false)
            {
                if(allMissionDic[qstID].qstState == 0)
                {
                    allMissionDic[qstID].qstState = 1;
                    myMission.Add(qstID);
                    ManagerBase<DataHub>.Instance.SaveMission();
                }
            }
        }
    }
    /// <summary>
    /// Offers one random quest from the 62000 range, but only when none of the taken quests has an
    /// id of 62000 or above. Returns true whenever that check passes, even if GetNewQuest then
    /// declines the chosen id because it is not in state 0.
    /// </summary>
    public bool GetLoopQuest()
    {
        bool returnB = false;
        if (myMission != null)
        {
            bool blibli = true;
            for (int i = 0; i < myMission.Count;i++ )
            {
                // The loop scans every entry and does not stop early; any single id at or above
                // 62000 blocks a new offer.
                if (myMission[i] >= 62000)
                {
                    blibli = false;
                }
            }
            if (blibli)
            {
                returnB = true;
                // The checks run from the highest milestone quest down, and the first completed
                // one (state 2) sets the pool. For example, with 60042 complete but 60050 and
                // 60059 not, the pool is 62000 to 62006.
                if (CheckQuestState(60059))
                {
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62001, 62002, 62003, 62004, 62005, 62006, 62007, 62008 }));
                }
                else if (CheckQuestState(60050))
                {
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62001, 62002, 62003, 62004, 62005, 62006, 62007 }));
                }
                else if (CheckQuestState(60042))
                {
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62001, 62002, 62003, 62004, 62005, 62006 }));
                }
                else if (CheckQuestState(60030))
                {
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62001, 62002 }));
                }
                else if (CheckQuestState(60022))
                {
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62001, 62002 }));
                }
                else
                {
                    // With none of the milestone quests complete, the pool is only 62000 and
                    // 62002.
                    GetNewQuest(ToolManager.GetSingleRandomCount(new int[] { 62000, 62002 }));
                }
            }
        }
        return returnB;
    }
    /// <summary>
    /// Removes the id from the taken list only. Its entry in allMissionDic, including qstState and
    /// term counts, is left as it is.
    /// </summary>
    public void RemoveQuest(int qstID)
    {
        if (myMission != null)
        {
            if (myMission.Contains(qstID))
            {
                myMission.Remove(qstID);
            }
        }
    }
    /// <summary>
    /// True once the term's nowCount has reached maxCount. Both ids must exist in the quest data,
    /// or the lookup throws.
    /// </summary>
    public bool CheckTerms(int qstID,int tmID)
    {
        if(allMissionDic[qstID].qstTermsList[tmID].nowCount < allMissionDic[qstID].qstTermsList[tmID].maxCount)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Adds addCT to one term of a quest, but first checks whether earlier terms of that quest must
    /// be complete. The count is capped at maxCount, and a UI sound plays on the step that fills
    /// it. Returns whether the gating allowed the add; it still returns true when the term was
    /// already full and nothing changed.
    /// </summary>
    public bool AddTermsCount(int qstID,int tmID,int addCT = 1)
    {
        bool ccbbbb = true;
        // Quest ids are grouped by which earlier terms gate a later one. Ids not listed in any
        // case fall to default and are never gated.
        switch(qstID)
        {
            case 60000:
            case 60001:
            case 60002:
            case 60003:
            case 60004:
            case 60006:
            case 60007:
            case 60008:
            case 60009:
            case 60011:
            case 60013:
            case 60014:
            case 60015:
            case 60016:
            case 60017:
            case 60018:
            case 60020:
            case 60021:
            case 60022:
            case 60023:
            case 60025:
            case 60026:
            case 60028:
            case 60029:
            case 60030:
            case 60033:
            case 60035:
            case 60039:
            case 60042:
            case 60043:
            case 60048:
            case 60052:
            case 60054:
            case 60055:
            case 60057:
            case 60059:
            case 60060:
                {
                    // In this group, any term after term 0 is blocked until term 0 is complete.
                    if(tmID > 0)
                    {
                        if(CheckTerms(qstID, 0) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    break;
                }
            case 60019:
                {
                    if (tmID > 0)
                    {
                        if (CheckTerms(qstID, 0) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    // Terms 3 and up also need terms 1 and 2 complete, on top of term 0.
                    if (tmID > 2)
                    {
                        if (CheckTerms(qstID, 1) == false || CheckTerms(qstID, 2) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    break;
                }
            case 60010:
            case 60037:
            case 60040:
            case 60041:
            case 60046:
            case 60050:
            case 60056:
            case 60058:
                {
                    if (tmID > 0)
                    {
                        if (CheckTerms(qstID, 0) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    // Term 2 and up need term 1 complete as well as term 0.
                    if (tmID > 1)
                    {
                        if (CheckTerms(qstID, 1) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    break;
                }
            // Here term 0 gates nothing; only terms 2 and up wait for term 1.
            case 60036:
                {
                    if (tmID > 1)
                    {
                        if (CheckTerms(qstID, 1) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    break;
                }
            case 60038:
                {
                    if (tmID > 0)
                    {
                        if (CheckTerms(qstID, 0) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    // Term 6 alone also needs terms 3, 4 and 5 complete.
                    if (tmID == 6)
                    {
                        if (CheckTerms(qstID, 3) == false || CheckTerms(qstID, 4) == false || CheckTerms(qstID, 5) == false)
                        {
                            ccbbbb = false;
                        }
                    }
                    break;
                }
            // Listed quests with no gating: every term can be counted in any order.
            case 60005:
            case 60012:
            case 60024:
            case 60027:
            case 60031:
            case 60032:
            case 60034:
            case 60044:
            case 60045:
            case 60047:
            case 60049:
            case 60051:
            case 60053:
            case 60061:
                {
                    break;
                }
            default:
                    ccbbbb = true;
                    break;
        }
        // For example, nowCount 4, maxCount 5, addCT 3: the add is allowed because 4 < 5, the
        // count becomes 7, and it is then clamped to 5 and the sound plays.
        if (ccbbbb == true)
        {
            if (allMissionDic[qstID].qstTermsList[tmID].nowCount < allMissionDic[qstID].qstTermsList[tmID].maxCount)
            {
                allMissionDic[qstID].qstTermsList[tmID].nowCount += addCT;
                if (allMissionDic[qstID].qstTermsList[tmID].nowCount >= allMissionDic[qstID].qstTermsList[tmID].maxCount)
                {
                    allMissionDic[qstID].qstTermsList[tmID].nowCount = allMissionDic[qstID].qstTermsList[tmID].maxCount;
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9025);
                }
            }
        }
        

        return ccbbbb;
    }
    /// <summary>
    /// True only for state 2. A null dictionary or an unknown id returns false rather than
    /// throwing.
    /// </summary>
    public bool CheckQuestState(int qstID)
    {
        if (allMissionDic != null)
        {
            if (allMissionDic.ContainsKey(qstID))
            {
                if (allMissionDic[qstID].qstState == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Returns the raw state, with 0 for an unknown id or a null dictionary, so a missing quest
    /// looks the same as one not yet taken.
    /// </summary>
    public int CheckQuestStateID(int qstID)
    {
        if (allMissionDic != null)
        {
            if (allMissionDic.ContainsKey(qstID))
            {
                return allMissionDic[qstID].qstState;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// myMission must be non-null here, since it is iterated without a check.
    /// </summary>
    public void ResetAllQuest()
    {
        for(int i = 0;i < myMission.Count;i++)
        {
            ResetQuest(myMission[i]);
        }
    }
    /// <summary>
    /// A quest whose qstConti is 0 and which still has any unfinished term has its data cleared
    /// through QuestData.Clear. Quests with every term full are left as they are, and so are quests
    /// with a nonzero qstConti.
    /// </summary>
    public void ResetQuest(int qstID)
    {
        if(allMissionDic[qstID].qstConti == 0)
        {
            bool cwwww = false;
            for(int i = 0;i < allMissionDic[qstID].qstTermsList.Count;i++)
            {
                if(allMissionDic[qstID].qstTermsList[i].nowCount < allMissionDic[qstID].qstTermsList[i].maxCount)
                {
                    cwwww = true;
                    break;
                }
            }
            if(cwwww)
            {
                allMissionDic[qstID].Clear();
            }
        }
    }
    /// <summary>
    /// Finds an unfinished term of any type whose target is targetID. The break leaves only the
    /// inner loop, so a later matching quest overwrites an earlier one: the result is the last
    /// matching quest in myMission order, at its first matching unfinished term.
    /// </summary>
    public int [] CheckQuestNeedSomeThing(int targetID)
    {
        questNeedArray[0] = 0;
        questNeedArray[1] = 0;
        questNeedArray[2] = 0;
        for (int i = 0; i < myMission.Count; i++)
        {
            for (int j = 0; j < allMissionDic[myMission[i]].qstTermsList.Count; j++)
            {
                if (allMissionDic[myMission[i]].qstTermsList[j].tmTargetID == targetID)
                {
                    if (allMissionDic[myMission[i]].qstTermsList[j].nowCount < allMissionDic[myMission[i]].qstTermsList[j].maxCount)
                    {
                        questNeedArray[0] = 1;
                        questNeedArray[1] = myMission[i];
                        questNeedArray[2] = j;
                        break;
                    }
                }
            }
        }
        return questNeedArray;
    }
    /// <summary>
    /// Same search and overwrite order as CheckQuestNeedSomeThing, limited to terms whose tmType is
    /// 1.
    /// </summary>
    public int[] CheckQuestGetSomeThing(int targetID)
    {
        questNeedArray[0] = 0;
        questNeedArray[1] = 0;
        questNeedArray[2] = 0;
        for (int i = 0; i < myMission.Count; i++)
        {
            for (int j = 0; j < allMissionDic[myMission[i]].qstTermsList.Count; j++)
            {
                if (allMissionDic[myMission[i]].qstTermsList[j].tmType == 1)
                {
                    if (allMissionDic[myMission[i]].qstTermsList[j].tmTargetID == targetID)
                    {
                        if (allMissionDic[myMission[i]].qstTermsList[j].nowCount < allMissionDic[myMission[i]].qstTermsList[j].maxCount)
                        {
                            questNeedArray[0] = 1;
                            questNeedArray[1] = myMission[i];
                            questNeedArray[2] = j;
                            break;
                        }
                    }
                }

            }
        }
        return questNeedArray;
    }
    /// <summary>
    /// Same search, limited to terms whose tmType is 9.
    /// </summary>
    public int[] CheckQuestCraftSomeThing(int targetID)
    {
        questNeedArray[0] = 0;
        questNeedArray[1] = 0;
        questNeedArray[2] = 0;
        for (int i = 0; i < myMission.Count; i++)
        {
            for (int j = 0; j < allMissionDic[myMission[i]].qstTermsList.Count; j++)
            {
                if (allMissionDic[myMission[i]].qstTermsList[j].tmType == 9)
                {
                    if (allMissionDic[myMission[i]].qstTermsList[j].tmTargetID == targetID)
                    {
                        if (allMissionDic[myMission[i]].qstTermsList[j].nowCount < allMissionDic[myMission[i]].qstTermsList[j].maxCount)
                        {
                            questNeedArray[0] = 1;
                            questNeedArray[1] = myMission[i];
                            questNeedArray[2] = j;
                            break;
                        }
                    }
                }

            }
        }
        return questNeedArray;
    }
    /// <summary>
    /// Same search, limited to terms whose tmType is 0.
    /// </summary>
    public int[] CheckQuestKillSomeThing(int targetID)
    {
        questNeedArray[0] = 0;
        questNeedArray[1] = 0;
        questNeedArray[2] = 0;
        for (int i = 0; i < myMission.Count; i++)
        {
            for (int j = 0; j < allMissionDic[myMission[i]].qstTermsList.Count; j++)
            {
                if (allMissionDic[myMission[i]].qstTermsList[j].tmType == 0)
                {
                    if (allMissionDic[myMission[i]].qstTermsList[j].tmTargetID == targetID)
                    {
                        if (allMissionDic[myMission[i]].qstTermsList[j].nowCount < allMissionDic[myMission[i]].qstTermsList[j].maxCount)
                        {
                            questNeedArray[0] = 1;
                            questNeedArray[1] = myMission[i];
                            questNeedArray[2] = j;
                            break;
                        }
                    }
                }
            }
        }
        return questNeedArray;
    }
    /// <summary>
    /// Matches any unfinished term whose tmType is 7, with no target filter; the last such quest in
    /// myMission wins.
    /// </summary>
    public int[] CheckQuestAction_Escape()
    {
        questNeedArray[0] = 0;
        questNeedArray[1] = 0;
        questNeedArray[2] = 0;
        for (int i = 0; i < myMission.Count; i++)
        {
            for (int j = 0; j < allMissionDic[myMission[i]].qstTermsList.Count; j++)
            {
                if (allMissionDic[myMission[i]].qstTermsList[j].tmType == 7)
                {
                    if (allMissionDic[myMission[i]].qstTermsList[j].nowCount < allMissionDic[myMission[i]].qstTermsList[j].maxCount)
                    {
                        questNeedArray[0] = 1;
                        questNeedArray[1] = myMission[i];
                        questNeedArray[2] = j;
                        break;
                    }
                }
            }
        }
        return questNeedArray;
    }
    /// <summary>
    /// Counts progress only for quests currently taken. The gating result from AddTermsCount is
    /// dropped, so a blocked term is skipped without notice.
    /// </summary>
    public void QuestTermsOver(int qstID,int tmID = 0,int addCT = 1)
    {
        if(myMission != null)
        {
            if(myMission.Contains(qstID))
            {
                AddTermsCount(qstID, tmID, addCT);
            }
        }
    }
    public void ClearCuisine()
    {
        cuisine = 0;
    }
    public void SetCuisine(int cuisineID)
    {
        cuisine = cuisineID;
    }
    public int CheckCuisine()
    {
        return cuisine;
    }
    /// <summary>
    /// Sets defaults and allocates the fixed-size countdown dictionaries and the shared quest
    /// buffer; the CheckQuest* lookups need this to have run first.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        nowChoice = 1;
        statesResDic = new Dictionary<int, int>();
        // 38 slots keyed 0 to 37, matching the positional loop in FixedUpdate.
        for(int i = 0;i < 38;i++)
        {
            statesResDic.Add(i, 0);
        }
        medicDic = new Dictionary<int, int>();
        // Keys are offset by 3000, so slots run from 3000 to 3047.
        for (int i = 0; i < 48; i++)
        {
            medicDic.Add(i + 3000, 0);
        }
        hardCoreDic = new Dictionary<int, int>();
        for (int i = 0; i < 30; i++)
        {
            hardCoreDic.Add(i, 0);
        }
        isFirstOpen = false;
        refreshHouse = true;
        refreshPC = true;
        isUAVControl = false;
        aedTime = 0;
        maxHPRevTime = 0;
        autoReloadWaitTime = 0;
        skillCD_01 = 0;
        skillCD_02 = 0;
        skillCD_03 = 0;
        skillCD_04 = 0;
        lostDic = new Dictionary<int, int>();
        lostDic.Add(4056, 0);
        lostDic.Add(4678, 0);
        lostDic.Add(4679, 0);
        ClearSignTouch();
        blackShopID = 1;
        // Allocated once and reused by every CheckQuest* call, never replaced.
        questNeedArray = new int[3];
    }
    /// <summary>
    /// While a collect, cuisine, pet or otaku panel is open, a right-click marks the hovered id,
    /// refreshes each of those panels that is open, and saves the marks and locks.
    /// </summary>
    void Update()
    {
        if (ManagerBase<NPCControl>.Instance.isCollect || ManagerBase<NPCControl>.Instance.isCuisine || ManagerBase<NPCControl>.Instance.isPet
            || ManagerBase<NPCControl>.Instance.isOtaku)
        {
            if (Input.GetMouseButtonDown(1))
            {
                // Ids outside 1000 to 5999, and the cleared value 0, are ignored.
                if(signTouchID >= 1000 && signTouchID < 6000)
                {
                    MarkSomeThing(signTouchID);
                    if(ManagerBase<NPCControl>.Instance.isCollect)
                    {
                        ManagerBase<NPCControl>.Instance.RefreshCollect();
                    }
                    if (ManagerBase<NPCControl>.Instance.isCuisine)
                    {
                        ManagerBase<NPCControl>.Instance.RefreshChefList();
                    }
                    if (ManagerBase<NPCControl>.Instance.isPet)
                    {
                        ManagerBase<NPCControl>.Instance.RefreshPet();
                        ManagerBase<NPCControl>.Instance.RefreshPetUpgrade();
                        ManagerBase<NPCControl>.Instance.RefreshPetUnlock();
                    }
                    if (ManagerBase<NPCControl>.Instance.isOtaku)
                    {
                        ManagerBase<NPCControl>.Instance.RefreshOtakuMessage();
                    }
                    ManagerBase<DataHub>.Instance.SaveMarkAndLock();
                }
            }
        }
    }
    /// <summary>
    /// Runs only while no menu is open, so every countdown and the accuracy update pause with the
    /// menu.
    /// </summary>
    private void FixedUpdate()
    {
        if (ManagerBase<GameManager>.Instance.CheckMenu() == false)
        {

            if (IsAlive())
            {
                // For example, totalAccuracy 60 gives a base of 600. While running with
                // totalErgoromics 80, that becomes 600 × 0.8 = 480.
                maxAccuracy = totalAccuracy * 10;
                if (nowChara != null)
                {
                    if (totalErgoromics < 100 && nowChara.GetComponent<CharaControl>().CheckRun())
                    {
                        maxAccuracy = ToolManager.FloatToInt_ByUp(maxAccuracy * (totalErgoromics * 0.01f));
                    }
                    // Aiming adds 200 before the scope multiplier from DataHub is applied; part id
                    // 2066 in partsD then adds a flat 500 more.
                    if (ManagerBase<ScopeControl>.Instance.accurateAiming)
                    {
                        maxAccuracy += 200;
                        maxAccuracy = ToolManager.FloatToInt_ByUp(maxAccuracy * ManagerBase<DataHub>.Instance.GetScopeAccuracy(totalScopeID));
                        if (GetNowChoiceData().partsD == 2066 && ManagerBase<ScopeControl>.Instance.accurateAiming)
                        {
                            maxAccuracy += 500;
                        }
                    }
                    
                }

                // The cap is applied after every bonus, so 1000 is the ceiling whatever the stats
                // are.
                if (maxAccuracy > 1000)
                {
                    maxAccuracy = 1000;
                }


                if (nowAccuracy < maxAccuracy)
                {
                    // The gain per step is totalStability × 0.2, doubled while aiming; for
                    // example, stability 30 gives 6 per step, or 12 when aiming. The clamps below
                    // keep the result within 0 and maxAccuracy.
                    nowAccuracy += ToolManager.FloatToInt_ByUp(totalStability * 0.2f * (ManagerBase<ScopeControl>.Instance.accurateAiming ? 2 : 1));
                    if (GetNowChoiceData().partsD == 2066 && ManagerBase<ScopeControl>.Instance.accurateAiming)
                    {
                        nowAccuracy += ToolManager.FloatToInt_ByUp(12f);
                    }
                }
                if (nowAccuracy < 0)
                {
                    nowAccuracy = 0;
                }

                if (nowAccuracy > maxAccuracy)
                {
                    nowAccuracy = maxAccuracy;
                }


                if (nowChara != null)
                {
                    // Converts the character position downward and adds 0.5 on each axis, giving
                    // the centre of the grid cell it stands in.
                    ManagerBase<GameManager>.Instance.myPosGrid = new Vector3(ToolManager.FloatToInt_ByDown(nowChara.transform.position.x) + 0.5f,
                                                            ToolManager.FloatToInt_ByDown(nowChara.transform.position.y) + 0.5f, 0);
                }
            }
            else
            {
                // While the character is not alive, accuracy is held at full.
                nowAccuracy = 1000;
                maxAccuracy = 1000;
            }
            for (int i = 0; i < statesResDic.Count; i++)
            {
                if (statesResDic[i] > 0)
                {
                    statesResDic[i]--;
                }
            }
            for (int i = 0; i < medicDic.Count; i++)
            {
                if (medicDic[i + 3000] > 0)
                {
                    medicDic[i + 3000]--;
                }
            }
            if (aedTime > 0)
            {
                aedTime--;
            }
            // With skill 80103 at value L, currentMaxHp rises by 10 every (10 − L) × 50 steps,
            // capped at maxHP. For example, L = 2 waits 400 steps.
            if (IsAlive() && skillDic[80103] > 0 && nowCharaData.currentMaxHp < nowCharaData.maxHP)
            {
                if (maxHPRevTime < (10 - skillDic[80103]) * 50)
                {
                    maxHPRevTime++;
                }
                else
                {
                    maxHPRevTime = 0;
                    nowCharaData.currentMaxHp += 10;
                    if (nowCharaData.currentMaxHp > nowCharaData.maxHP)
                    {
                        nowCharaData.currentMaxHp = nowCharaData.maxHP;
                    }
                }
            }
            if (skillCD_01 > 0)
            {
                skillCD_01--;
            }
            if (skillCD_02 > 0)
            {
                skillCD_02--;
            }
            if (skillCD_03 > 0)
            {
                skillCD_03--;
            }
            if (skillCD_04 > 0)
            {
                skillCD_04--;
            }
            if (skillCD_05 > 0)
            {
                skillCD_05--;
            }
            if (quickUseTime > 0)
            {
                quickUseTime--;
            }
            if (autoReloadWaitTime > 0)
            {
                autoReloadWaitTime--;
            }
        }

    }
    /// <summary>
    /// The order matters: the containers are emptied first, then each Load* fills them, and
    /// depotAllList is built only after the bags it refers to exist. First-open setup runs when
    /// record 39 is zero or less, and the hard-core data loads last.
    /// </summary>
    public void InitializedData()
    {
        ReSetAllData();
        ReSetBag();

        LoadCharaData();
        LoadEquipment();
        LoadMyBag();
        LoadDepot();
        LoadPet();
        LoadPetBag();
        LoadLockList();
        LoadMarkList();
        LoadHandBook();
        LoadSkill();
        LoadPC();
        LoadMissionAll();
        LoadWeaponWall();
        depotAllList = new List<Dictionary<int, CurrentItemData>>();
        depotAllList.Add(myBag);
        depotAllList.Add(depotA_Bag);
        depotAllList.Add(depotB_Bag);
        depotAllList.Add(depotC_Bag);
        depotAllList.Add(depotD_Bag);
        depotAllList.Add(depotE_Bag);
        depotAllList.Add(depotF_Bag);
        depotAllList.Add(depotG_Bag);
        depotAllList.Add(depotH_Bag);
        depotAllList.Add(depotI_Bag);
        depotAllList.Add(depotJ_Bag);
        depotAllList.Add(depotK_Bag);
        depotAllList.Add(depotL_Bag);
        if (ManagerBase<DataHub>.Instance.recordDataDic[39] <= 0)
        {
            FirstOpenSet();
        }
        LoadHardCore();
    }
    /// <summary>
    /// Replaces each container with a new, empty one. skillDic stays empty until skills are loaded
    /// again, and FixedUpdate needs key 80103 in it.
    /// </summary>
    public void ReSetAllData()
    {
        if(currentMonsterDic != null)
        {
            currentMonsterDic.Clear();
        }
        currentMonsterDic = new Dictionary<int, CharaData>();
        if(currentItemDic != null)
        {
            currentItemDic.Clear();
        }
        currentItemDic = new Dictionary<int, CurrentItemData>();
        handBookList = new List<int>();
        priceUnlockList = new List<int>();
        monsterManualList = new List<int>();
        if(skillDic != null)
        {
            skillDic.Clear();
        }
        skillDic = new Dictionary<int, int>();
    }

}
