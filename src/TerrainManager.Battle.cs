/*
 * Moves the game between the base camp and a field battle, and rebuilds the world on each move.
 * BattleStart resets the per-run timers and quest flags and clears the world at once. It then
 * builds the field map (CreateWorld(1)) after 1.1 seconds. BattleOver, BattleLost and
 * EscapeBattleOver each start two coroutines at the same moment: BlackTimeWait clears the world,
 * and CreateWorldWait builds the camp (CreateWorld(0)). The clear delay is always the shorter one:
 * 2.5 vs 3.6 seconds, 0.5 vs 1, and 0.5 vs 1.6. So the tile dictionaries are empty again before
 * GotoCamp fills them with Add, which throws on a duplicate key. Each of the three return paths
 * also resets quest state, stops crisis warnings and folds efGameTime into record 44 through
 * GameTimeAdd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    /// <summary>
    /// Besides resetting combat flags, this sets the run timers. halfStageTime is derived from
    /// stageTime, so with 60000 it becomes 60000 × 0.5 = 30000. The world is cleared here
    /// synchronously and not through BlackTimeWait, because the field map is built by a coroutine
    /// only 1.1 seconds later.
    /// </summary>
    public void BattleStart()                               //战斗开始设置
    {
        ManagerBase<GameManager>.Instance.blackTime = 100;

        isCombat = true;
        isEscaping = false;
        // escapeTime is taken from DataHub by the current difficulty. Every return path reloads it
        // the same way, so each run starts with a full escape timer.
        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        stageTime = 60000;

        stageTimeCurrent = 50;
        CombatTime = 0;
        oneTimeCountDown = 0;

        halfStageTime = ToolManager.FloatToInt_Normal(stageTime * 0.5f);
        assaultTime = 0;

        // The order matters. ClearWorld and ClearWorldTile run first, then ClearAll recreates all
        // tile dictionaries and recycles pooled objects. All of this must finish before the
        // delayed CreateWorld(1) writes a new map.
        ClearWorld();
        ClearWorldTile();
        ClearAll();

        StartCoroutine(CreateWorldWait(1, 1.1f)); ;    //延迟一秒生成

        ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(false);                          //切换室内
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9092);       //播放战斗开始音效

        //questCode
        isFriendlyFire = 0;
        // These carry and quest flags must be zeroed per run. EscapeBattleOver compares bagBodyID
        // and echoShow against quest IDs, so stale values would credit a carry from an earlier
        // run.
        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;
        heliDash = false;
        bdFreshRateUp = 1;
        questEnemyFreshCount = 1;
        echoShow = false;
        assFire = false;
        finalShow = 0;
        signDown1 = false;
        signDown2 = false;
        bossRun = false;
        zeHpDown = false;
        cooboWork = false;
        polickEnemyCount = 1;
        gunShopEnemyCount = 1;

        ManagerBase<CrisSystem>.Instance.StopAllWarning();

        // Enemy spawning gets a nonzero timer here. Every return path sets freshEnemyTime back to
        // 0 to stop spawns.
        freshEnemyTime = 500;
        MaxFreshEnemyTime = 600;

        //野战次数+1
        if (ManagerBase<GameManager>.Instance.nowGameCount < 1000000)
        {
            // The counter wraps instead of growing without limit. Below 1000000 it increments;
            // otherwise it restarts at 1. For example, 999999 becomes 1000000, and the next battle
            // sets it to 1.
            ManagerBase<GameManager>.Instance.nowGameCount += 1;
        }
        else
        {
            ManagerBase<GameManager>.Instance.nowGameCount = 1;
        }


        // hardCode picks which set of quest terms is marked at the start of a run. Each call
        // passes a quest ID, a term index and 1. A hardCode outside 0–5 matches no case and marks
        // nothing.
        switch (hardCode)
        {
            case 0:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60008, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60012, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60014, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60015, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60017, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60018, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60020, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60021, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60022, 1, 1);
                break;
            case 1:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60023, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60024, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60025, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60026, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60028, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60029, 1, 1);
                break;
            case 2:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60031, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60032, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60033, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60036, 2, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60037, 2, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60038, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60039, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60040, 3, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60041, 2, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60047, 0, 1);
                break;
            case 3:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60043, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60044, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60045, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60046, 2, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60048, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60049, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60055, 1, 1);
                break;

            case 4:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60051, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60052, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60053, 0, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60054, 1, 1);
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60057, 1, 1);
                break;

            case 5:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60060, 1, 1);
                break;
        }

        // efGameTime restarts at zero for the run. GameTimeAdd adds whatever it holds to record 44
        // when the player returns by any path.
        efGameTime = 0;

        //任务时间刷新
        ManagerBase<GameManager>.Instance.questRepairTime = 0;              //维修时间归0
        ManagerBase<CurrentDataHub>.Instance.findRefresh = 1;               //有一次探索刷新
        ManagerBase<CurrentDataHub>.Instance.bdRefresh = 1;                 //有一次BD维修刷新
        // Handbook, depot 0 and base data are saved in that order at battle start. The same three
        // saves run again through SaveFile after a camp build.
        ManagerBase<CurrentDataHub>.Instance.SaveHandBookData();
        ManagerBase<DataHub>.Instance.SaveDepot(0);                         //保存背包
        ManagerBase<DataHub>.Instance.SaveBaseData();                       //保存信息
    }

    /// <summary>
    /// This is the normal return to base. The clear fires at 2.5 s and the camp build at 1.1 + 2.5
    /// = 3.6 s, so the build sees freshly recreated dictionaries. Escape quest credit is not
    /// processed here; only EscapeBattleOver does that.
    /// </summary>
    public void BattleOver()                                //回到基地
    {
        isCombat = false;
        isEscaping = false;
        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;                            //一段时间不拾取或不战斗 将强迫战斗

        // The build delay must stay longer than the BlackTimeWait delay on the next line.
        // Otherwise CreateWorld(0) would run on the old dictionaries before ClearAll replaces
        // them.
        StartCoroutine(CreateWorldWait(0, 1.1f + 2.5f)); ;    //延迟生成
        StartCoroutine(BlackTimeWait(1.1f + 1.4f));     //最后显示黑幕


        freshEnemyTime = 0;                         //停止继续刷怪


        // Quests are reset and the carry IDs zeroed before GameTimeAdd. Nothing on this path reads
        // bagBodyID, so no carry is credited.
        ManagerBase<CurrentDataHub>.Instance.ResetAllQuest();           //重置任务
        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;
        ManagerBase<CrisSystem>.Instance.StopAllWarning();
        GameTimeAdd();

        // An active UAV is broken on return so it does not carry over into the camp.
        if (ManagerBase<CurrentDataHub>.Instance.nowUAV != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().Break();
        }
    }

    /// <summary>
    /// This is the failed-evacuation return. isLost is set here, and CreateWorld(0) reads it to
    /// choose message 200 or 204, then clears it. The clear runs at 0.5 s and the build at 1 s.
    /// </summary>
    public void BattleLost()                               //战败（撤离失败回基地后调用） 直升机撤离失败 逃离基地失败
    {
        // isLost must be set before the build coroutine fires. It is only read, and then reset,
        // inside the non-gameOpen branch of the camp build.
        ManagerBase<GameManager>.Instance.isLost = true;

        isCombat = false;
        isEscaping = false;
        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;                            //一段时间不拾取或不战斗 将强迫战斗
        freshEnemyTime = 0;                         //停止继续刷怪

        StartCoroutine(BlackTimeWait(0.5f));        //额外运行黑幕消失
        StartCoroutine(CreateWorldWait(0, 1f));    //延迟生成

        ManagerBase<CurrentDataHub>.Instance.ResetAllQuest();           //重置任务
        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;
        ManagerBase<CrisSystem>.Instance.StopAllWarning();
        GameTimeAdd();
        if (ManagerBase<CurrentDataHub>.Instance.nowUAV != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().Break();
        }
    }

    /// <summary>
    /// This is the successful escape. Unlike the other returns, it grants escape and carry quest
    /// credit. Those checks read myMission, bagBodyID and echoShow, so they must run before
    /// ResetAllQuest and before the fields are zeroed further down.
    /// </summary>
    public void EscapeBattleOver()                          //逃离基地(回基地自动调用) 目前只有步行 玩家逃离成功后才自动调用回基地
    {
        //数据计数
        isCombat = false;
        isEscaping = false;
        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;                            //一段时间不拾取或不战斗 将强迫战斗

        StartCoroutine(CreateWorldWait(0, 1.1f + 0.5f));    //延迟生成
        StartCoroutine(BlackTimeWait(0.5f));        //额外运行黑幕消失

        freshEnemyTime = 0;                         //停止继续刷怪

        //直升机
        if (ManagerBase<CurrentDataHub>.Instance.nowUAV != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().Break();
        }
        //直升机

        //完成目标  逃离 60020
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020))
        {
            // If quest 60020 is held, escape credit waits until CheckTerms(60020, 2) is true. When
            // it is not held, the credit check runs unconditionally. In both branches coEs[0] > 0
            // means a term applies, and coEs[1] and coEs[2] give the quest ID and term index
            // passed on.
            if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020, 2) == true)
            {
                int[] coEs = ManagerBase<CurrentDataHub>.Instance.CheckQuestAction_Escape();                //需求任务检定
                if (coEs[0] > 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(coEs[1], coEs[2], 1);
                }
            }
        }
        else
        {
            int[] coEs = ManagerBase<CurrentDataHub>.Instance.CheckQuestAction_Escape();                //需求任务检定
            if (coEs[0] > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(coEs[1], coEs[2], 1);
            }
        }
        //带 远川医生 60018
        if (bagBodyID == 60018)
        {
            // bagBodyID holds one value, so at most one of these carry checks can match. Quests
            // 60018, 60026 and 60029 are credited without checking myMission; 60021 additionally
            // requires the quest to be held.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60018, 3, 1);
        }
        //带 礼参队长 60021
        if (bagBodyID == 60021)
        {
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60021))
            {
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60021, 3, 1);
            }            
        }
        //带 恩凯尔 60026
        if (bagBodyID == 60026)
        {
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60026, 5, 1);
        }
        //带 库博 60029
        if (bagBodyID == 60029)
        {
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60029, 4, 1);
        }
        //带 回声 60038
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038))
        {
            // Record 45 is written only when quest 60038 is held and echoShow is set. It becomes
            // 1, and achievement 60 unlocks, if the carried body is 60038; otherwise it becomes 2.
            if (echoShow)
            {
                if (bagBodyID == 60038)
                {
                    ManagerBase<DataHub>.Instance.recordDataDic[45] = 1;
                    ManagerBase<AchievementManager>.Instance.UnlockAchievement(60);
                }
                else
                {
                    ManagerBase<DataHub>.Instance.recordDataDic[45] = 2;
                }
            }
        }

        // The reset comes only after every quest check above has read the current mission state.
        ManagerBase<CurrentDataHub>.Instance.ResetAllQuest();           //重置任务

        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;
        // finalShow is zeroed only on this path. BattleStart zeroes it again for the next run
        // anyway.
        finalShow = 0;
        ManagerBase<CrisSystem>.Instance.StopAllWarning();
        GameTimeAdd();

        //成功次数+1
        ManagerBase<DataHub>.Instance.GetRecord(27, 1);

        ManagerBase<CurrentDataHub>.Instance.SaveHandBookData();
        // Handbook and base data are saved right away. The camp build schedules SaveFile again 3 s
        // after it runs.
        ManagerBase<DataHub>.Instance.SaveBaseData();
    }

    /// <summary>
    /// Adds the run's efGameTime to record 44, but only when efGameTime is positive and the record
    /// is still below 500. The limit is checked before adding, so 499 + 100 gives 599. When the
    /// total is at least 150 and GetLoopQuest returns true, the record is reset to 0. For example,
    /// 120 + 40 = 160 drops back to 0 in that case.
    /// </summary>
    private void GameTimeAdd()
    {
        //增加战部花费时间
        if (efGameTime > 0)
        {
            if (ManagerBase<DataHub>.Instance.recordDataDic[44] < 500)            //防止乱来设置上限
            {
                ManagerBase<DataHub>.Instance.recordDataDic[44] += efGameTime;    //花费时间
            }

            if (ManagerBase<DataHub>.Instance.recordDataDic[44] >= 150 && ManagerBase<CurrentDataHub>.Instance.GetLoopQuest() == true)
            {
                ManagerBase<DataHub>.Instance.recordDataDic[44] = 0;
            }
        }
    }

    public void ZombieAssaultEvent()
    {
        // The assault timer grows with difficulty: hardCode 3 gives 3000 + 3 × 200 = 3600.
        assaultTime = 3000 + hardCode * 200;
        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(9), 9);
        // The integer overload of Random.Range excludes its upper bound, so 5 + 1 picks BGM 1
        // through 5.
        ManagerBase<AudioManager>.Instance.PlayBGM(UnityEngine.Random.Range(1, 5 + 1));
    }

    /// <summary>
    /// ClearDataDic replaces every tile dictionary, and ClearWorldBuilding recycles this object's
    /// first child. Every child under pool child 4 is then recycled.
    /// </summary>
    private void ClearAll()
    {
        //清空
        ClearDataDic();
        ClearWorldBuilding();

        if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(4).childCount > 0)
        {
            // The count is captured once and index 0 is taken on each pass. This relies on each
            // RecycleGameObject call removing that child from under pool child 4. If it did not,
            // the same object would be recycled repeatedly.
            int ccOut = ManagerBase<GameManager>.Instance.pool.transform.GetChild(4).childCount;
            for (int i = 0; i < ccOut; ++i)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.pool.transform.GetChild(4).GetChild(0).gameObject);
            }
        }
    }

    //等待生成地图
    IEnumerator CreateWorldWait(int mapTP, float waitTim)
    {
        // WaitForSeconds runs on scaled time, so a changed Time.timeScale stretches or shrinks
        // every delay in this file.
        yield return new WaitForSeconds(waitTim);
        CreateWorld(mapTP);
    }

    //等待黑幕消失
    IEnumerator BlackTimeWait(float waitTim)
    {
        yield return new WaitForSeconds(waitTim);
        // blackTime is raised to 100 again and the world is cleared at the same moment. The
        // matching CreateWorldWait fires later, so it builds into empty dictionaries.
        ManagerBase<GameManager>.Instance.blackTime = 100;
        ClearWorld();
        ClearWorldTile();
        ClearAll();
    }

    //首战引导 记录教程和手册记录
    IEnumerator OpenHandBook()
    {
        // Record data is saved after a 1.2 s wait. Quest 60000 is granted, with its window and
        // sound, only while its qstState is 0, so this tutorial step cannot grant it twice.
        yield return new WaitForSeconds(1.2f);
        ManagerBase<DataHub>.Instance.SaveRecord();

        if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[60000].qstState == 0)
        {
            ManagerBase<CurrentDataHub>.Instance.GetNewQuest(60000);
            ManagerBase<MissionControl>.Instance.BeOpened();
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9278);
            ManagerBase<DataHub>.Instance.SaveBaseData();//记录
        }
    }

    //保存存档
    IEnumerator SaveFile(float wtTim)
    {
        // Delayed so that the save comes after the camp build has reset the player data and HP.
        yield return new WaitForSeconds(wtTim);
        ManagerBase<CurrentDataHub>.Instance.SaveHandBookData();
        ManagerBase<DataHub>.Instance.SaveDepot(0);                        //保存背包
        ManagerBase<DataHub>.Instance.SaveBaseData();                      //保存信息
    }

    //生成地图 0 基地生成  1 野外场景生成
    private void CreateWorld(int mapTP)
    {
        // mapTP 0 builds the camp and 1 builds the field city. Any other value skips both cases
        // but still reaches the tile refresh at the end.
        switch (mapTP)
        {
            case 0:
                assaultWait = 0;
                GotoCamp();         //营地
                heliStandbyTime = 12001;

                ManagerBase<MiniMapNew>.Instance.ResetData();
                // The player spawns at the map centre. For a 200 × 200 world that is (100, 100,
                // 0). The player data is then reset with the current character id.
                ManagerBase<CurrentDataHub>.Instance.CreatePlayer(new Vector3(worldMaxX * 0.5f, worldMaxY * 0.5f, 0f));

                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().ResetData(true, ManagerBase<CurrentDataHub>.Instance.nowCharaData.id);		//重置玩家数据

                ManagerBase<MiniMapNew>.Instance.ClearSignPos();

                //菜单刷新
                ManagerBase<CurrentDataHub>.Instance.ClearCuisine();
                // The cuisine list is regenerated and petFood cleared on every camp arrival. The
                // field build grants the extra life only if petFood has been set true again since
                // then.
                ManagerBase<NPCControl>.Instance.GetNewCuisineList();
                ManagerBase<CurrentDataHub>.Instance.petFood = false;

                //首战引导
                if (ManagerBase<DataHub>.Instance.recordDataDic[40] <= 1)
                {
                    ManagerBase<DataHub>.Instance.recordDataDic[40] = 2;
                    StartCoroutine(OpenHandBook());
                }

                //弹出话语
                //读档显示
                if (ManagerBase<GameManager>.Instance.gameOpen == true)
                {
                    ManagerBase<GameManager>.Instance.gameOpen = false;
                    ManagerBase<TalkMessageControl>.Instance.ShowMessageWait(ManagerBase<TextManager>.Instance.GetTextByTalk(202), 202, 2f);
                }
                else
                {
                    //死亡显示
                    if (ManagerBase<GameManager>.Instance.dieCheck == true)
                    {
                        ManagerBase<GameManager>.Instance.dieCheck = false;
                        // The death and loss branches can both run on one build, since the second
                        // check is not under an else. Each chooses its message from element 11 of
                        // GetNowFile(). When that value is 0 or below, the player is also moved to
                        // (163, 159).
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowFile()[11] > 0)
                        {
                            ManagerBase<TalkMessageControl>.Instance.ShowMessageWait(ManagerBase<TextManager>.Instance.GetTextByTalk(200), 200, 2f);
                        }
                        else
                        {
                            ManagerBase<TalkMessageControl>.Instance.ShowMessageWait(ManagerBase<TextManager>.Instance.GetTextByTalk(203), 203, 2f);
                            ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position = new Vector3(163f, 159, 0);
                        }
                    }

                    //撤离失败显示
                    if (ManagerBase<GameManager>.Instance.isLost == true)
                    {
                        ManagerBase<GameManager>.Instance.isLost = false;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowFile()[11] > 0)
                        {
                            ManagerBase<TalkMessageControl>.Instance.ShowMessageWait(ManagerBase<TextManager>.Instance.GetTextByTalk(200), 200, 2f);
                        }
                        else
                        {
                            ManagerBase<TalkMessageControl>.Instance.ShowMessageWait(ManagerBase<TextManager>.Instance.GetTextByTalk(204), 204, 2f);
                            ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position = new Vector3(163f, 159, 0);
                        }
                    }
                }


                //最低剩余血量
                if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP < 10)
                {
                    ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP = 10;
                }
                StartCoroutine(SaveFile(3f));

                // BGM 0 is played on camp arrival. ZombieAssaultEvent draws from 1 to 5.
                ManagerBase<AudioManager>.Instance.PlayBGM(0);

                // The weather is cleared, and any pet is recycled, because the camp has neither.
                ClearWeather();         //天气效果去除
                if (ManagerBase<CurrentDataHub>.Instance.nowPet != null)
                {
                    ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().Recycle();
                }
                break;

            case 1:
                // Both map types reset heliStandbyTime to 12001 and assaultWait to 0, so a new run
                // starts with the same helicopter and assault timers.
                heliStandbyTime = 12001;
                weatherCountDown = 0;
                assaultWait = 0;

                // All four crisis switches are turned on, and their skin counters set to 1, for
                // each new field map.
                ManagerBase<CurrentDataHub>.Instance.cris01Switch = true;
                ManagerBase<CurrentDataHub>.Instance.cris02Switch = true;
                ManagerBase<CurrentDataHub>.Instance.cris03Switch = true;
                ManagerBase<CurrentDataHub>.Instance.cris04Switch = true;

                ManagerBase<CurrentDataHub>.Instance.cris01GetSKinCount = 1;
                ManagerBase<CurrentDataHub>.Instance.cris02GetSKinCount = 1;
                ManagerBase<CurrentDataHub>.Instance.cris03GetSKinCount = 1;
                ManagerBase<CurrentDataHub>.Instance.cris04GetSKinCount = 1;


                ManagerBase<CurrentDataHub>.Instance.ClearNewGet();     //新建 类似服装配件或者什么的那种 临时的 不会保存 战斗开始和回基地自动清空

                // CreateCity runs before ResetMapSize and the player spawn, so the map exists
                // before the player is placed at startPosition.
                CreateCity();

                ManagerBase<DataHub>.Instance.GetRecord(25, 1);
                ResetMapSize();                         //重置地图坐标

                ManagerBase<MiniMapNew>.Instance.ClearSignPos();

                ManagerBase<CurrentDataHub>.Instance.CreatePlayer(startPosition);
                if (ManagerBase<CurrentDataHub>.Instance.nowPet != null)
                {
                    // A pet that is present is called back, set to action mode 2 and given its
                    // light for the field.
                    ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().ComeBack();
                    ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().actionMode = 2;
                    ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().OpenLight(true);
                }


                // myLife defaults to 0. It is 1 only if petFood was set after the last camp visit
                // and petPorjectDic[8] is positive.
                ManagerBase<CurrentDataHub>.Instance.myLife = 0;
                if (ManagerBase<CurrentDataHub>.Instance.petFood == true && ManagerBase<CurrentDataHub>.Instance.petPorjectDic[8] > 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.myLife = 1;
                }

                break;
        }

        // When isAll is false, tiles are cleared again before RefreshTile draws from the
        // dictionaries.
        if (isAll == false)
        {
            ClearWorldTile();
        }
        RefreshTile();                      //刷新贴图
    }

    /// <summary>
    /// Each of the 13 dictionaries is emptied and then replaced with a new instance. Clearing first
    /// means any code still holding an old reference sees it empty, not stale tiles.
    /// </summary>
    private void ClearDataDic()
    {
        if (terrainDataDic_Base != null)
        {
            terrainDataDic_Base.Clear();
        }
        terrainDataDic_Base = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_FloorTile != null)
        {
            terrainDataDic_FloorTile.Clear();
        }
        terrainDataDic_FloorTile = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_FloorAdd != null)
        {
            terrainDataDic_FloorAdd.Clear();
        }
        terrainDataDic_FloorAdd = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_FloorObs != null)
        {
            terrainDataDic_FloorObs.Clear();
        }
        terrainDataDic_FloorObs = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_FloorObsTop != null)
        {
            terrainDataDic_FloorObsTop.Clear();
        }
        terrainDataDic_FloorObsTop = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_IndoorTile != null)
        {
            terrainDataDic_IndoorTile.Clear();
        }
        terrainDataDic_IndoorTile = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_IndoorAdd != null)
        {
            terrainDataDic_IndoorAdd.Clear();
        }
        terrainDataDic_IndoorAdd = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_IndoorObs != null)
        {
            terrainDataDic_IndoorObs.Clear();
        }
        terrainDataDic_IndoorObs = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_IndoorObsTop != null)
        {
            terrainDataDic_IndoorObsTop.Clear();
        }
        terrainDataDic_IndoorObsTop = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_WallDown != null)
        {
            terrainDataDic_WallDown.Clear();
        }
        terrainDataDic_WallDown = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_WallDeco != null)
        {
            terrainDataDic_WallDeco.Clear();
        }
        terrainDataDic_WallDeco = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_WallTop != null)
        {
            terrainDataDic_WallTop.Clear();
        }
        terrainDataDic_WallTop = new Dictionary<Vector3Int, TileData>();

        if (terrainDataDic_Mask != null)
        {
            terrainDataDic_Mask.Clear();
        }
        terrainDataDic_Mask = new Dictionary<Vector3Int, TileData>();
    }

    //清空贴图和建筑物
    private void ClearWorldBuilding()
    {
        // Only the first child is recycled, and only when one exists. GotoCamp later reads child 0
        // and child 1 of this transform.
        if (transform.childCount > 0)
        {
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(transform.GetChild(0).gameObject);
        }
    }

    //生成营地
    private void GotoCamp()
    {
        // Child 1 of this object is the camp canvas and child 0 is hidden. Canvas children 0–4 are
        // each activated if inactive, so all five must exist.
        GameObject campCanvas = transform.GetChild(1).gameObject;

        transform.GetChild(0).gameObject.SetActive(false);

        campCanvas.SetActive(true);

        if (campCanvas.transform.GetChild(0).gameObject.activeSelf == false)
        {
            campCanvas.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (campCanvas.transform.GetChild(1).gameObject.activeSelf == false)
        {
            campCanvas.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (campCanvas.transform.GetChild(2).gameObject.activeSelf == false)
        {
            campCanvas.transform.GetChild(2).gameObject.SetActive(true);
        }

        if (campCanvas.transform.GetChild(3).gameObject.activeSelf == false)
        {
            campCanvas.transform.GetChild(3).gameObject.SetActive(true);
        }

        if (campCanvas.transform.GetChild(4).gameObject.activeSelf == false)
        {
            campCanvas.transform.GetChild(4).gameObject.SetActive(true);
        }

        // Every cell in the worldMaxX × worldMaxY grid is scanned. The first three tilemaps of
        // building prefab 800 are copied into the Base, FloorTile and FloorAdd dictionaries. Each
        // position appears once per layer, so Add cannot hit a duplicate key as long as
        // ClearDataDic ran first.
        for (int i = 0; i < worldMaxX; i++)
        {
            for (int j = 0; j < worldMaxY; j++)
            {
                TileData _data = new TileData();            //TileData这里的Vector3 在旧版使用转化Vector 新版不用转化可以直接使用三维

                //底部基础层
                if (ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(0).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0)) != null)    //存在tile才进入
                {
                    // The indexer on tileBaseTurnDic throws for a missing key. Every tile placed
                    // in the prefab must therefore have an entry there.
                    _data.tileModelID = ManagerBase<ResourcesHub>.Instance.tileBaseTurnDic[ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(0).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0))];      //获取TerrainModel的ID给data
                    _data.tilePos = new Vector3Int(i, j, 0);        //位置
                    _data.tileRotation = new Vector3(0f, 0f, 0f);           //初次设置 设定旋转值为0
                    // eulerAngles gives the Z rotation of the tile's transform matrix in degrees,
                    // in the range 0–360.
                    _data.tileRotZ = ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(0).GetComponent<Tilemap>().GetTransformMatrix(_data.tilePos).rotation.eulerAngles.z;     //旋转角
                    terrainDataDic_Base.Add(_data.tilePos, _data);     //Dictionary添加
                }

                //底部主层
                if (ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(1).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0)) != null)    //存在tile才进入
                {
                    _data.tileModelID = ManagerBase<ResourcesHub>.Instance.tileBaseTurnDic[ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(1).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0))];      //获取TerrainModel的ID给data
                    _data.tilePos = new Vector3Int(i, j, 0);        //位置
                    _data.tileRotation = new Vector3(0f, 0f, 0f);           //初次设置 设定旋转值为0
                    _data.tileRotZ = ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(1).GetComponent<Tilemap>().GetTransformMatrix(_data.tilePos).rotation.eulerAngles.z;	//旋转角
                    terrainDataDic_FloorTile.Add(_data.tilePos, _data);     //Dictionary添加
                }

                //底部主层附加层
                if (ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(2).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0)) != null)    //存在tile才进入
                {
                    _data.tileModelID = ManagerBase<ResourcesHub>.Instance.tileBaseTurnDic[ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(2).GetComponent<Tilemap>().GetTile(new Vector3Int(i, j, 0))];      //获取TerrainModel的ID给data
                    _data.tilePos = new Vector3Int(i, j, 0);        //位置
                    _data.tileRotation = new Vector3(0f, 0f, 0f);           //初次设置 设定旋转值为0
                    _data.tileRotZ = ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[800].transform.GetChild(2).GetComponent<Tilemap>().GetTransformMatrix(_data.tilePos).rotation.eulerAngles.z;	//旋转角
                    terrainDataDic_FloorAdd.Add(_data.tilePos, _data);     //Dictionary添加
                }
            }
        }

        // The last canvas child is reset only if it carries a BuildingGroupControl. Unity's null
        // check on the missing component makes this condition false.
        if (campCanvas.transform.GetChild(campCanvas.transform.childCount - 1).GetComponent<BuildingGroupControl>())
        {
            campCanvas.transform.GetChild(campCanvas.transform.childCount - 1).GetComponent<BuildingGroupControl>().ResetData();
        }
    }
}
