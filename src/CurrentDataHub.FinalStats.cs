/*
 * Rebuilds quest and weapon-wall state from the parsed JSON sources held by JsonManager. It
 * derives final character stats by applying status, cuisine, part and skill modifiers to the
 * stored totals, then clamping most of them at zero. It also switches terrain children on or off
 * for indoor and outdoor scenes, and spawns and configures pooled mini-game objects. Fixed per-ID
 * tables supply mini-game attack, range, speed and HP values. Both load methods replace their
 * collections outright, and the stat getters re-read nowChara and the totals on every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// Rebuilds myMission and allMissionDic from scratch, so earlier contents are discarded even if
    /// loading fails. When the quest source is null, both stay empty and only a debug message is
    /// written.
    /// </summary>
    void LoadMissionAll()
    {
        allMissionDic = new Dictionary<int, QuestData>();
        myMission = new List<int>();

        if (ManagerBase<JsonManager>.Instance.questDataSource_JD != null)
        {
            // If reading "lst" throws partway, the ids already added stay in myMission and the
            // rest of the list is skipped without any error.
            try
            {
                for (int i = 0; i < ManagerBase<JsonManager>.Instance.questDataSource_JD["lst"].Count; i++)
                {
                    myMission.Add((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["lst"][i]);
                }
            }
            catch { }

            #region 訂定任務
            // Three fixed ID blocks are built: 60000–60079, 61000–61079 and 62000–62029, 190
            // quests in all. Each ID gets an entry even when the source has no record for it.
            for (int j = 60000; j < 60080; j++)
            {
                QuestData qTemp = new QuestData();
                // ResetData fills in the defaults first, so a quest with a missing or short record
                // keeps its default state and counts.
                qTemp.ResetData(j);

                try
                {
                    // The record key is the ID as a decimal string, e.g. "60005". Element [1]
                    // holds the state and element [2] holds one progress count per term, in term
                    // order.
                    qTemp.qstState = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][1]);

                    for (int k = 0; k < qTemp.qstTermsList.Count; k++)
                    {
                        // If element [2] has fewer entries than qstTermsList, the terms already
                        // read keep their loaded counts and the remaining ones keep their
                        // defaults.
                        qTemp.qstTermsList[k].nowCount = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][2][k]);
                    }
                }
                catch { }

                // Keyed by the qstID that ResetData set, not by j. Dictionary.Add throws if two
                // quests end up with the same qstID.
                allMissionDic.Add(qTemp.qstID, qTemp);
            }

            for (int j = 61000; j < 61080; j++)
            {
                QuestData qTemp = new QuestData();
                qTemp.ResetData(j);

                try
                {
                    qTemp.qstState = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][1]);

                    for (int k = 0; k < qTemp.qstTermsList.Count; k++)
                    {
                        qTemp.qstTermsList[k].nowCount = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][2][k]);
                    }
                }
                catch { }

                allMissionDic.Add(qTemp.qstID, qTemp);
            }

            for (int j = 62000; j < 62030; j++)
            {
                QuestData qTemp = new QuestData();
                qTemp.ResetData(j);

                try
                {
                    qTemp.qstState = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][1]);

                    for (int k = 0; k < qTemp.qstTermsList.Count; k++)
                    {
                        qTemp.qstTermsList[k].nowCount = ((int)ManagerBase<JsonManager>.Instance.questDataSource_JD["" + j][2][k]);
                    }
                }
                catch { }

                allMissionDic.Add(qTemp.qstID, qTemp);
            }
            #endregion
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: questDataSource_JD is Null");
        }
    }
    /// <summary>
    /// Fills 24 wall slots (0–23). Each slot starts as DataHub's nullItemData and is replaced only
    /// when the record's item ID at element [0] is greater than 1.
    /// </summary>
    void LoadWeaponWall()
    {
        gunWallDic = new Dictionary<int, CurrentItemData>();

        for (int i = 0; i < 24; i++)
        {
            // This placeholder is added before the try, so the slot exists even if reading its
            // record throws.
            gunWallDic.Add(i, ManagerBase<DataHub>.Instance.nullItemData);

            try
            {
                if ((int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][0] > 1)
                {
                    // CreateNewItem gets the ID with 1 as its second argument. The copied fields
                    // below then overwrite the stored values by fixed position. Elements 14 and 17
                    // are never read.
                    gunWallDic[i] = CreateNewItem((int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][0], 1);
                    // If any read from here to element [16] throws, the outer catch replaces the
                    // whole slot. A partly copied item therefore never stays on the wall.
                    gunWallDic[i].nowStack = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][1];
                    gunWallDic[i].nowDurability = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][2];
                    gunWallDic[i].nowAmmoType = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][3];
                    gunWallDic[i].nowAmmoCount = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][4];
                    gunWallDic[i].nowShotMode = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][5];
                    // Only the value 1 means rotated; any other number means not rotated.
                    gunWallDic[i].isRotate = ((int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][6] == 1) ? true : false;
                    gunWallDic[i].partsA = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][7];
                    gunWallDic[i].partsB = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][8];
                    gunWallDic[i].partsC = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][9];
                    gunWallDic[i].partsD = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][10];
                    gunWallDic[i].partsE = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][11];
                    gunWallDic[i].partsF = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][12];
                    gunWallDic[i].partsG = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][13];
                    gunWallDic[i].downAmmoType = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][15];
                    gunWallDic[i].downAmmoCount = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][16];

                    gunWallDic[i].notes = "";

                    // Skins are zeroed first so that records shorter than 26 elements still load
                    // the item, with default skins.
                    gunWallDic[i].skin = 0;
                    gunWallDic[i].skinA = 0;
                    gunWallDic[i].skinB = 0;
                    gunWallDic[i].skinC = 0;
                    gunWallDic[i].skinD = 0;
                    gunWallDic[i].skinE = 0;
                    gunWallDic[i].skinF = 0;
                    gunWallDic[i].skinG = 0;

                    // Skin reads have their own try. A missing element here stops the later skins
                    // but keeps the item and any skins already read.
                    try
                    {
                        gunWallDic[i].skin = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][18];
                        gunWallDic[i].skinA = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][19];
                        gunWallDic[i].skinB = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][20];
                        gunWallDic[i].skinC = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][21];
                        gunWallDic[i].skinD = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][22];
                        gunWallDic[i].skinE = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][23];
                        gunWallDic[i].skinF = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][24];
                        gunWallDic[i].skinG = (int)ManagerBase<JsonManager>.Instance.gunWallDataSource_JD["" + i][25];
                    }
                    catch { }
                }
            }
            catch
            {
                // A fresh null item replaces whatever was half-built. Exceptions from a missing
                // key or a short array all end up here.
                gunWallDic[i] = new CurrentItemData();
                gunWallDic[i].GetNull();
                Debug.LogError("Error: gunWallDataSource_JD[i] is Null");
            }
        }
    }

    #region Final
    /// <summary>
    /// Applies the modifiers in a fixed order, converting back to int after each step. Example:
    /// total 100 with cuisine 208 gives 100*0.85=85. With part 2216 as well, 85*0.5=42.5 goes to
    /// FloatToInt_ByUp. The clumsy check runs only when nowChara is set.
    /// </summary>
    public int GetChangeMagazineTime()
    {
        int final = totalChangeMagazineSpeed;

        if (nowChara != null)
        {
            if (nowChara.GetComponent<CharaState>().CheckIsClumsy() > 0)
            {
                //笨拙 COST加 450%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, 450);
            }
        }

        if (CheckCuisine() == 208)
        {
            //完美魚排 速度加快 15%
            final = ToolManager.FloatToInt_ByUp(final * 0.85f);
        }

        // GetNowChoiceData() is called without a null check, so it must return an item on every
        // call.
        if (GetNowChoiceData().partsD == 2216)
        {
            //斷路器：槓桿 換彈速度 50 %
            final = ToolManager.FloatToInt_ByUp(final * 0.5f);
        }



        // Clamped so a negative total never comes out as a negative reload time.
        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    /// <summary>
    /// Starts from a fixed base of 100, not a stored total. All changes are additive, and the clamp
    /// runs only after the skill bonus. Example: rib fracture plus lung injury gives
    /// 100-70-100=-70. Skill level 3 adds 60, giving -10, which clamps to 0.
    /// </summary>
    public int GetFinalStaminaRev()
    {
        int final = 100;

        if (nowChara != null)
        {
            if (nowChara.GetComponent<CharaState>().CheckIsRibFracture() > 0)
            {
                //肋骨骨折 總體力恢復-70
                final = final - 70;
            }

            if (nowChara.GetComponent<CharaState>().CheckIsLungInjure() > 0)
            {
                //肺部受損 總體力恢復-100
                final = final - 100;
            }

            if (nowChara.GetComponent<CharaState>().CheckIsEnergetic() > 0)
            {
                //精力旺盛 體力恢復 加 35
                final = final + 35;
            }
        }

        // CheckSkill for ID 80101 returns a level, and each level adds 20. It is called twice,
        // once to test it and once to scale the bonus.
        if (CheckSkill(80000 + 101) > 0)
        {
            //加速體力恢復
            final = final + (CheckSkill(80000 + 101) * 20);
        }

        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    /// <summary>
    /// Unlike the other getters, this one has no lower clamp, so a negative totalStaminaCost is
    /// returned as is. The debility penalty is a flat +35, not a percentage.
    /// </summary>
    public int GetFinalStaminaCost()
    {
        int final = totalStaminaCost;

        if (nowChara != null)
        {
            if (nowChara.GetComponent<CharaState>().CheckIsDebility() > 0)
            {
                // 身體虛弱 體力消耗 加 35
                final = final + 35;
            }
        }

        return final;
    }

    /// <summary>
    /// Each status penalty is applied to the value already reduced by the ones before it. The order
    /// affects the result once IntIncreasePercent rounds to int. The final clamp keeps the result
    /// at 0 or above.
    /// </summary>
    public int GetFinalAccuracy()
    {
        int final = totalAccuracy;

        if (nowChara != null)
        {
            if (nowChara.GetComponent<CharaState>().CheckIsDebility() > 0)
            {
                //身體虛弱 命中 降 300%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, -300);
            }

            if (nowChara.GetComponent<CharaState>().CheckIsOcularInjure() > 0)
            {
                //眼睛受傷 命中 降 700%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, -700);
            }

            if (nowChara.GetComponent<CharaState>().CheckIsDizzy() > 0)
            {
                //暈眩 命中 降 600%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, -600);
            }

            if (nowChara.GetComponent<CharaState>().CheckIsPanic() > 0)
            {
                //驚慌失措 命中 降 450%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, -450);
            }
        }

        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    /// <summary>
    /// Returns totalRecoil unchanged except for the lower clamp at 0.
    /// </summary>
    public int GetFinalRecoil()
    {
        int final = totalRecoil;

        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    /// <summary>
    /// Only an arm bone fracture changes stability, applied through IntIncreasePercent with -700,
    /// then the result is clamped at 0.
    /// </summary>
    public int GetFinalStability()
    {
        int final = totalStability;

        if (nowChara != null)
        {
            if (nowChara.GetComponent<CharaState>().CheckIsArmBoneFracture() > 0)
            {
                //手骨折斷 穩定 降 700%
                final = ManagerBase<ToolManager>.Instance.IntIncreasePercent(final, -700);
            }
        }

        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    /// <summary>
    /// Returns totalErgoromics clamped at 0, with no status modifiers.
    /// </summary>
    public int GetFinalErgoromics()
    {
        int final = totalErgoromics;

        if (final < 0)
        {
            final = 0;
        }

        return final;
    }

    #endregion

    #region Change



    /// <summary>
    /// Does nothing at all, not even updating isIndoor, when TerrainManager has no children.
    /// Otherwise it needs the first child to have at least five children, or GetChild throws.
    /// </summary>
    public void ChangeIndoor(bool isIndr)
    {
        if (ManagerBase<TerrainManager>.Instance.transform.childCount > 0)
        {
            if (isIndr)
            {
                isIndoor = true;

                // The activeSelf checks skip SetActive calls on objects that are already in the
                // target state.
                if (ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                }
                if (ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(1).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
                }
                if (ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(2).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
                }
                if (ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(3).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
                }
                if (ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(4).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
                }
            }
            else
            {
                isIndoor = false;
                if (!ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                }
                if (!ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(1).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                }
                if (!ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(2).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                }
                if (!ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(3).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
                }
                if (!ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(4).gameObject.activeSelf)
                {
                    ManagerBase<TerrainManager>.Instance.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
                }
            }
        }
    }

    #endregion

    #region Terrain
    /// <summary>
    /// The prefab key is id + 700000, e.g. id 105 uses 700105. The pooled object is reset before it
    /// is placed.
    /// </summary>
    public GameObject CTMiniCR(int id)
    {
        GameObject miniChara = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_Chara[id + 700000]);
        miniChara.transform.GetComponent<MiniCharaControl>().ResetAll();

        // IDs 100 and 101 go to the local origin. Every other ID is handed the first index whose
        // charaPs value is 0 or less.
        if (id == 100 || id == 101)
        {
            miniChara.transform.localPosition = Vector2.zero;
        }
        else
        {
            for (int i = 0; i < ManagerBase<MiniGameControl>.Instance.charaPs.Count; i++)
            {
                if (ManagerBase<MiniGameControl>.Instance.charaPs[i] <= 0)
                {
                    // If no charaPs entry is 0 or less, Numm is never called and the object keeps
                    // whatever ResetAll left.
                    miniChara.transform.GetComponent<MiniCharaControl>().Numm(i);
                    break;
                }
            }
        }

        // The camera size is refreshed after each character spawn, so it reflects the newly added
        // character.
        ManagerBase<MiniCamera>.Instance.RefreshSize();

        return miniChara;
    }
    /// <summary>
    /// Spawns a pooled enemy at world position 20 units from the camera target.
    /// UnityEngine.Random.Range(0, 4) picks one of four sides (0–3), with a random ±20 offset along
    /// that side.
    /// </summary>
    public GameObject CTMiniMST(int id)
    {
        GameObject miniMonster = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_Chara[id + 700000]);
        miniMonster.transform.GetComponent<MiniEneControl>().ResetAll();
        switch (UnityEngine.Random.Range(0, 4))
        {
            case 0:
                miniMonster.transform.position = ManagerBase<MiniCamera>.Instance.tar.transform.position + new Vector3(-20.0f, UnityEngine.Random.Range(-20.0f, 20.0f), 0.0f);
                break;
            case 1:
                miniMonster.transform.position = ManagerBase<MiniCamera>.Instance.tar.transform.position + new Vector3(20.0f, UnityEngine.Random.Range(-20.0f, 20.0f), 0.0f);
                break;
            case 2:
                miniMonster.transform.position = ManagerBase<MiniCamera>.Instance.tar.transform.position + new Vector3(UnityEngine.Random.Range(-20.0f, 20.0f), -20.0f, 0.0f);
                break;
            case 3:
                miniMonster.transform.position = ManagerBase<MiniCamera>.Instance.tar.transform.position + new Vector3(UnityEngine.Random.Range(-20.0f, 20.0f), 20.0f, 0.0f);
                break;
            // Unreachable, because the integer Range above excludes 4. It repeats case 0.
            default:
                miniMonster.transform.position = ManagerBase<MiniCamera>.Instance.tar.transform.position + new Vector3(-20.0f, UnityEngine.Random.Range(-20.0f, 20.0f), 0.0f);
                break;
        }

        return miniMonster;
    }
    public void CTMiniBD()
    {
        // The integer Range excludes the upper bound, so the key is 700400, 700401 or 700402.
        GameObject miniBuilding = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_Chara[(UnityEngine.Random.Range(700400, 700403))]);
        miniBuilding.transform.SetParent(ManagerBase<MiniGameControl>.Instance.buildingList.transform);
        // Set after parenting, so the ±45 square is measured in buildingList's local space.
        miniBuilding.transform.localPosition = new Vector2(UnityEngine.Random.Range(-45.0f, 45.0f), UnityEngine.Random.Range(-45.0f, 45.0f));

    }
    /// <summary>
    /// Creates the find-area prefab through ObjectPoolManager, then passes it the target object and
    /// radius through ResetAll.
    /// </summary>
    public void FD(GameObject mst, float maxRadi)
    {
        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_findArea).GetComponent<FindArea>().ResetAll(mst, maxRadi);
    }
    /// <summary>
    /// Fixed attack table for the 300-series IDs. Any unlisted ID, including 100-series IDs, falls
    /// back to 1.
    /// </summary>
    public int MGetATK(int crID)
    {
        switch (crID)
        {
            case 300:
            case 306:
            case 307:
                return 1;
            case 302:
            case 303:
                return 2;
            case 301:
            case 304:
                return 3;
            case 305:
            case 308:
                return 5;

            default:
                return 1;
        }
    }
    /// <summary>
    /// Only 307 and 308 get 100; every other ID, listed or not, gets 50.
    /// </summary>
    public int MGetATR(int crID)
    {
        switch (crID)
        {
            case 300:
            case 301:
            case 302:
            case 303:
            case 304:
            case 305:
            case 306:
                return 50;
            case 307:
            case 308:
                return 100;
            default:
                return 50;
        }
    }
    /// <summary>
    /// 302 returns the same 1.0 as the first group. Unlisted IDs also get 1.0.
    /// </summary>
    public float MGetMV(int crID)
    {
        switch (crID)
        {
            case 300:
            case 303:
            case 304:
            case 306:
                return 1.0f;
            case 302:
                return 1.0f;
            case 301:
            case 305:
                return 0.5f;
            case 307:
                return 0.7f;
            case 308:
                return 1.8f;

            default:
                return 1.0f;
        }
    }
    /// <summary>
    /// Covers both the 100-series and 300-series IDs. Most 300-series IDs get 0, while 303 gets 3
    /// and 308 gets 1. Unlisted IDs get 1.
    /// </summary>
    public float MGetRG(int crID)
    {
        float myRG = 0;
        switch (crID)
        {
            case 300:
            case 301:
            case 302:
            case 304:
            case 305:
            case 306:
            case 307:
                myRG = 0;
                break;
            case 100:
            case 109:
            case 110:
            case 112:
            case 114:
            case 115:
            case 116:
            case 308:
                myRG = 1;
                break;
            case 101:
            case 102:
            case 103:
            case 108:
            case 111:
            case 303:
                myRG = 3;
                break;
            case 105:
            case 113:
                myRG = 5;
                break;
            case 104:
                myRG = 6;
                break;
            case 106:
                myRG = 7;
                break;
            case 107:
                myRG = 9;
                break;

            default:
                myRG = 1;
                break;
        }
        return myRG;
    }
    /// <summary>
    /// Example: 308 gives 1200, and 100 or 101 gives 30. Any ID not listed gets 5.
    /// </summary>
    public int MGetMaxHP(int crID)
    {
        switch (crID)
        {
            case 300:
            case 304:
                return 3;
            case 100:
            case 101:
                return 30;
            case 107:
            case 113:
            case 114:
            case 115:
            case 116:
            case 302:
            case 303:
            case 306:
                return 5;
            case 102:
                return 6;
            case 103:
            case 111:
                return 7;
            case 104:
                return 8;
            case 105:
            case 109:
            case 110:
            case 112:
                return 10;
            case 106:
                return 20;
            case 108:
            case 301:
            case 305:
            case 307:
                return 30;
            case 308:
                return 1200;
            default:
                return 5;
        }
    }
    #endregion

    #region Other
    /// <summary>
    /// True only while currentHP is above 0. Assumes nowCharaData is set, since it is read without
    /// a null check.
    /// </summary>
    public bool IsAlive()
    {
        if (nowCharaData.currentHP <= 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    #endregion
}
