/*
 * Runs one building group in the scene. A counter in FixedUpdate calls DistanceCheck once every 51
 * fixed steps, and DistanceCheck calls ShowContent to turn the group's children on or off
 * depending on whether the player character or UAV is within range. Each fixed step also raises
 * the alpha of a mask Tilemap, handles ID-specific refresh spawns, and hands the object back to
 * ObjectPoolManager when not in combat. SummonTouch spawns enemies, counts mission terms and
 * places quest items, NPCs and markers, all keyed on myID and the active missions. ResetData
 * restores summonCount, theFirst and isActi, which gate the one-time work in SummonTouch and
 * ShowContent, so it has to run before a pooled group is used again. All content is reached
 * through fixed child indices, with the Tilemap always read from the last child, so the prefab
 * hierarchy is part of how this code works.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
//场景建筑管理
public class BuildingGroupControl : MonoBehaviour
{
    /// <summary>
    /// Width of the group's area. Half of it, together with half of myAreaY, is added to
    /// transform.position to get the centre used by DistanceCheck and the minimap. For example,
    /// myAreaX 20 and myAreaY 10 give an offset of (10, 5).
    /// </summary>
    public int myAreaX;
    public int myAreaY;
    /// <summary>
    /// Radius around that centre within which the contents are shown. It is compared with a 2D
    /// distance, so height is ignored.
    /// </summary>
    public int maxDistance;
    /// <summary>
    /// Number of enemy spawns SummonTouch may still perform. ResetData sets it to 1 and each touch
    /// decrements it, so regular and boss enemies appear at most once per reset.
    /// </summary>
    private int summonCount;
    /// <summary>
    /// Fixed-step counter that throttles DistanceCheck. It counts from 0 up to 50; on the following
    /// step it resets and runs the check, so the check happens once every 51 fixed updates.
    /// </summary>
    private int oneTimeCheck;
    /// <summary>
    /// Set by ResetData. Only groups 738 and 715 clear it in ShowContent, after their one-time
    /// spawns, so later in-range checks while the player stays nearby do not spawn again.
    /// </summary>
    private bool theFirst = false;
    /// <summary>
    /// False until the first SummonTouch after a reset finishes. While it is false, that touch
    /// counts mission terms and does the once-only placements. It is set only at the end of
    /// SummonTouch, so every check inside that touch still sees false.
    /// </summary>
    private bool isActi = false;

    /// <summary>
    /// Numeric ID of this group. Every per-building branch in this class compares against it.
    /// </summary>
    public int myID;



    void Awake()
    {
        // Read once from the object name through ToolManager.GetNumberInt. Later code that calls
        // GetNumberInt(transform.name) again gets the same value as long as the name has not been
        // changed.
        myID = ToolManager.GetNumberInt(transform.name);
    }
    void FixedUpdate()
    {
        // Throttle: counts up to 50, then resets and runs the distance check on the next step,
        // giving a period of 51 fixed steps.
        if (oneTimeCheck < 50)
        {
            oneTimeCheck++;
        }
        else
        {
            oneTimeCheck = 0;
            DistanceCheck();
        }

        // UAV control takes precedence and fades the mask in at half speed. When indoors without
        // UAV control, the mask alpha is not raised at all.
        if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
        {
            MaskShow_UAV();
        }
        else if(!ManagerBase<CurrentDataHub>.Instance.isIndoor)
        {
            MaskShow();
        }
        // Outside combat, a group parented directly under the TerrainManager is returned to the
        // pool on any fixed step where this holds. Groups parented anywhere else are left alone.
        if(!ManagerBase<TerrainManager>.Instance.GetCombatState()&&transform.parent==ManagerBase<TerrainManager>.Instance.transform)
        {
            Huishou();
        }
        //ID:700 广场再次刷新
        if (myID == 700 && ManagerBase<TerrainManager>.Instance.CampRefresh)
        {
            // Reacts only when the shared CampRefresh flag is set and this is group 700. It resets
            // the buildings under child 0's first child, hides both mission groups under child 0's
            // second child, and may show them again. The flag is cleared at the end, so this runs
            // once each time the flag is raised.
            if (transform.GetChild(0).GetChild(0).childCount > 0)
            {
                for (int i = 0; i < transform.GetChild(0).GetChild(0).childCount; i++)
                {
                    // GetComponent is used here without a check, so every child of this holder is
                    // expected to carry a BuildingControl.
                    transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<BuildingControl>().ReSetData();
                }
            }
            // Both mission groups are hidden first, so a group stays visible only if its mission
            // check below turns it back on.
            transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
            transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
            // everyBodyGather is consumed here by setting it back to false. The groups can
            // therefore be shown only on the refresh that follows the flag being set; on any other
            // refresh both remain hidden.
            if (ManagerBase<TerrainManager>.Instance.everyBodyGather)
            {
                ManagerBase<TerrainManager>.Instance.everyBodyGather = false;
                // The first group is shown only while mission 60042 is active. Its child at index
                // 5 is shown when recordDataDic[45] is 1 or less and hidden when it is greater;
                // for example, a value of 2 hides it.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60042))
                {
                    transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(true);
                    if (ManagerBase<DataHub>.Instance.recordDataDic[45] > 1)
                    {
                        transform.GetChild(0).GetChild(1).GetChild(0).GetChild(5).gameObject.SetActive(false);
                    }
                    else
                    {
                        transform.GetChild(0).GetChild(1).GetChild(0).GetChild(5).gameObject.SetActive(true);
                    }
                }
                // Same rule for the second group, keyed on mission 60062. Both groups can be shown
                // at the same time.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60062))
                {
                    transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    if (ManagerBase<DataHub>.Instance.recordDataDic[45] > 1)
                    {
                        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(5).gameObject.SetActive(false);
                    }
                    else
                    {
                        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(5).gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
                transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
            }
            // Cleared after all the work above, so the whole refresh sequence runs exactly once
            // per raised flag.
            ManagerBase<TerrainManager>.Instance.CampRefresh = false;
        }
        // For group 730, spawns happen on any fixed step where questRepairTime equals one of seven
        // listed values.
        if (myID == 730)
        {
            // This is an exact equality test, so a questRepairTime that steps past one of these
            // values without landing on it does not trigger the spawn. If the value holds across
            // several fixed steps, each of those steps triggers it.
            if (ManagerBase<GameManager>.Instance.questRepairTime == 2900 || ManagerBase<GameManager>.Instance.questRepairTime == 2500 || ManagerBase<GameManager>.Instance.questRepairTime == 2000 || ManagerBase<GameManager>.Instance.questRepairTime == 1500 || ManagerBase<GameManager>.Instance.questRepairTime == 1000 || ManagerBase<GameManager>.Instance.questRepairTime == 500 || ManagerBase<GameManager>.Instance.questRepairTime == 200)
            {
                // Random.Range with int bounds excludes the upper bound, so each enemy lands on
                // one of children 0 to 3 of child 0's third child. The two picks are independent
                // and can be the same point.
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = transform.GetChild(0).GetChild(2).GetChild(Random.Range(0, 4)).transform.position;
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = transform.GetChild(0).GetChild(2).GetChild(Random.Range(0, 4)).transform.position;
                // Also starts a SoundArea from a pooled sound prefab, passing 0, this object, 100
                // and the character's position. The 714 and 723 patrol spawns pass 30 in the third
                // argument.
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, 100, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
            }
        }

    }
    /// <summary>
    /// Prepares the group for reuse: restores the mask, resets child buildings, registers the area
    /// on the minimap and re-enables the one-time spawns. Some IDs then record themselves on
    /// GameManager and may add one extra building.
    /// </summary>
    public void ResetData()
    {
        // The mask Tilemap is always the last child. It is set back to fully opaque here, and
        // FixedUpdate only ever raises its alpha.
        transform.GetChild(transform.childCount - 1).GetComponent<Tilemap>().color = new Color(1, 1, 1, 1);
        // Permits exactly one enemy spawn in the next SummonTouch.
        summonCount = 1;
        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            // Only direct children of child 0 that have a BuildingControl are reset; the others
            // are skipped.
            if (transform.GetChild(0).GetChild(i).GetComponent<BuildingControl>())
            {
                transform.GetChild(0).GetChild(i).GetComponent<BuildingControl>().ReSetData();
            }
        }
        // Group 700 also holds buildings one level deeper, under child 0's first child, which the
        // loop above does not reach. Its two mission groups start hidden until the CampRefresh
        // logic in FixedUpdate shows them.
        if (myID == 700)
        {
            for (int i = 0; i < transform.GetChild(0).GetChild(0).childCount; i++)
            {
                if (transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<BuildingControl>())
                {
                    transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<BuildingControl>().ReSetData();
                }
            }
            transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
            transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
        }
        // The minimap receives the area centre, the same point DistanceCheck measures from,
        // together with the ID read from the name.
        ManagerBase<MiniMapNew>.Instance.PutData(transform.position + new Vector3(myAreaX * 0.5f, myAreaY * 0.5f), ToolManager.GetNumberInt(transform.name));
        // Together with the next line, this re-enables the one-time spawns in ShowContent and the
        // first-touch logic in SummonTouch.
        theFirst = true;
        isActi = false;
        // Four IDs each store this object in their own GameManager slot. When hardCode is above 2,
        // they draw Lottery(26 + hardCode * 2) to place one extra building prefab; hardCode 3
        // passes 32 and hardCode 5 passes 36.
        switch (myID)
        {
            case 713:
                ManagerBase<GameManager>.Instance.tempCris01 = this.gameObject;
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    if (ToolManager.Lottery(26 + ManagerBase<TerrainManager>.Instance.hardCode * 2))
                    {
                        // The prefab key and the ResetID argument are the same number, 100 here
                        // and 101 to 103 for the other cases.
                        var tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[100]);
                        // The spawn point differs by ID: 713 and 736 use child 5's first child,
                        // while 735 and 712 use child 4's.
                        tempObj.transform.position = transform.GetChild(5).GetChild(0).transform.position;
                        tempObj.GetComponent<FootPoint>().ResetID(100);
                    }
                }
                break;
            case 736:
                ManagerBase<GameManager>.Instance.tempCris02 = this.gameObject;
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    if (ToolManager.Lottery(26 + ManagerBase<TerrainManager>.Instance.hardCode * 2))
                    {
                        var tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[101]);
                        tempObj.transform.position = transform.GetChild(5).GetChild(0).transform.position;
                        tempObj.GetComponent<FootPoint>().ResetID(101);
                    }
                }
                break;
            case 735:
                ManagerBase<GameManager>.Instance.tempCris03 = this.gameObject;
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    if (ToolManager.Lottery(26 + ManagerBase<TerrainManager>.Instance.hardCode * 2))
                    {
                        var tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[102]);
                        tempObj.transform.position = transform.GetChild(4).GetChild(0).transform.position;
                        tempObj.GetComponent<FootPoint>().ResetID(102);
                    }
                }
                break;
            case 712:
                ManagerBase<GameManager>.Instance.tempCris04 = this.gameObject;
                if (ManagerBase<TerrainManager>.Instance.hardCode > 2)
                {
                    if (ToolManager.Lottery(26 + ManagerBase<TerrainManager>.Instance.hardCode * 2))
                    {
                        var tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[103]);
                        tempObj.transform.position = transform.GetChild(4).GetChild(0).transform.position;
                        tempObj.GetComponent<FootPoint>().ResetID(103);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Measures the distance from the area centre to the character, and to the UAV only if the
    /// character is out of range. It then shows or hides the contents. Passing to Vector2.Distance
    /// drops the z component.
    /// </summary>
    void DistanceCheck()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            var isOK = false;
            // The centre is transform.position plus half the area size, matching the point given
            // to the minimap in ResetData.
            if (Vector2.Distance(transform.position + new Vector3(myAreaX * 0.5f, myAreaY * 0.5f), ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < maxDistance)
            {
                isOK = true;
            }
            // The UAV counts only when it exists and the character is not already in range. Either
            // one being inside maxDistance is enough to show the group.
            if (ManagerBase<CurrentDataHub>.Instance.nowUAV!=null&&!isOK&& Vector2.Distance(transform.position + new Vector3(myAreaX * 0.5f, myAreaY * 0.5f), ManagerBase<CurrentDataHub>.Instance.nowUAV.transform.position) < maxDistance)
            {
                isOK = true;
            }
            if (isOK)
            {
                ShowContent(true);
            }
            else if(!ManagerBase<GameManager>.Instance.isDebugMode)
            {
                // In debug mode, groups that are out of range are left as they are instead of
                // being hidden.
                ShowContent(false);
            }
        }
        else
        {
            // When there is no current character, the group returns itself to the pool instead of
            // checking distance.
            Huishou();
        }
    }
    /// <summary>
    /// Runs the touch logic. It spawns enemies once per reset, counts visit terms of active
    /// missions on the first touch, and then places mission items, NPCs and enemies by ID. This
    /// class never calls it itself.
    /// </summary>
    public void SummonTouch()//靠近建筑时的各种判定
    {
        // When true, regular and boss enemies are spawned. When false, the mission-specific enemy
        // branch below runs instead. It becomes false for 713 when mission 60036 has terms 0 and 1
        // met or mission 60038 has term 0 met, and for 714 when 60038 has term 0 met.
        var isOK = true;//特殊怪物=false;可刷新内容
        if (myID == 713)
        {
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 1))
            {
                isOK = false;
            }
        }
        if(myID==713)
        {
            if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038)&&ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038,0))
            {
                isOK = false;
            }
        }
        if(myID==714)
        {
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0))
            {
                isOK = false;
            }
        }
        // summonCount is spent even when isOK is false, so the single spawn per reset goes to
        // whichever branch applies on that touch.
        if (summonCount > 0)
        {
            summonCount--;
            if (isOK)
            {
                //小怪
                if (transform.GetChild(1).childCount > 0)
                {
                    // One enemy per child of child 1, and only while Frame reports more than 1
                    // FPS. A point skipped for low FPS is not retried, because summonCount is
                    // already spent.
                    for (int i = 0; i < transform.GetChild(1).childCount; i++)
                    {
                        if (ManagerBase<Frame>.Instance.GetFPS() > 1)
                        {
                            // 600 is only the starting value; every branch below assigns a new id.
                            int tempid = 600;
                            // The enemy tier comes from nested draws whose arguments fall as
                            // hardCode rises. With hardCode 2, the first two draws pass 85, the
                            // mid-tier draw passes 80, and the mid and high melee draws pass 89.
                            // The low and mid tiers choose melee or ranged with a second draw,
                            // while the high tier uses the last draw alone and falls back to the
                            // high ranged list.
                            if (ToolManager.Lottery(95 - ManagerBase<TerrainManager>.Instance.hardCode * 5))//大概率命中
                            {
                                if (ToolManager.Lottery(95 - ManagerBase<TerrainManager>.Instance.hardCode * 5))
                                {
                                    //怪
                                    tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low);
                                }
                                else
                                {
                                    //人
                                    tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low);
                                }
                            }
                            else if (ToolManager.Lottery(90 - ManagerBase<TerrainManager>.Instance.hardCode * 5))//还能命中
                            {
                                //怪
                                if (ToolManager.Lottery(95 - ManagerBase<TerrainManager>.Instance.hardCode * 3))
                                {
                                    tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid);
                                }
                                else
                                {
                                    tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid);
                                    //人
                                }
                            }
                            else if (ToolManager.Lottery(95 - ManagerBase<TerrainManager>.Instance.hardCode * 3))//勉强命中
                            {
                                //怪
                                tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High);
                            }
                            else
                            {
                                //人
                                tempid = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High);
                            }
                            // Every group except 737 can replace the chosen id with 622. This
                            // needs two successive draws, Lottery(1) and then Lottery(20), to both
                            // pass.
                            if (ToolManager.GetNumberInt(transform.name)!=737)
                            {
                                if (ToolManager.Lottery(1))
                                {
                                    if(ToolManager.Lottery(20))
                                    {
                                        tempid = 622;
                                    }
                                }
                            }
                            // Each enemy is placed at the matching spawn point.
                            ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(2, tempid).transform.position = transform.GetChild(1).GetChild(i).transform.position;
                        }
                    }
                }
                //刷boss级怪物
                if (ManagerBase<TerrainManager>.Instance.hardCode > 0)
                {
                    // Boss spawns happen only when hardCode is above 0. IDs 731 to 734 and 738
                    // explicitly do nothing here, and unlisted IDs also spawn nothing. Groups that
                    // can spawn bosses use child 2's children, with index 0 as the leader's point
                    // and the rest for followers. Every enemy spawned here is set to non-idle.
                    switch (ToolManager.GetNumberInt(transform.name))
                    {
                        case 731:
                            break;
                        case 732:
                            break;
                        case 733:
                            break;
                        case 734:
                            break;
                        case 738:
                            break;
                        case 735:
                            // Needs at least one point. Leader 500 goes at index 0 and one 628 at
                            // each remaining point, so four points give one leader and three
                            // followers.
                            if (transform.GetChild(2).childCount > 0)
                            {
                                var temp = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 500);
                                temp.transform.position = transform.GetChild(2).GetChild(0).transform.position;
                                temp.transform.GetComponent<CharaControl>().isIdle = false;
                                for (int i = 1; i < transform.GetChild(2).childCount; i++)
                                {
                                    var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 628);
                                    tempM.transform.position = transform.GetChild(2).GetChild(i).transform.position;
                                    tempM.transform.GetComponent<CharaControl>().isIdle = false;
                                }
                            }
                            break;
                        case 736:
                            // Needs at least two points, because it picks index 0 or 1 at random
                            // (the upper bound 2 is excluded).
                            if (transform.GetChild(2).childCount > 1)
                            {
                                var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 501);
                                tempM.transform.position = transform.GetChild(2).GetChild(UnityEngine.Random.Range(0, 2)).transform.position;
                                tempM.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                            break;
                        case 737:
                            if (transform.GetChild(2).childCount > 0)
                            {
                                // Leader 506 is created with first argument 2, and followers 625
                                // fill indices 1 onward.
                                var temp = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(2, 506);
                                temp.transform.position = transform.GetChild(2).GetChild(0).transform.position;
                                temp.transform.GetComponent<CharaControl>().isIdle = false;
                                for (int i = 1; i < transform.GetChild(2).childCount; i++)
                                {
                                    var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 625);
                                    tempM.transform.position = transform.GetChild(2).GetChild(i).transform.position;
                                    tempM.transform.GetComponent<CharaControl>().isIdle = false;
                                }
                            }
                            break;
                        case 729:
                            // Child 2's first child is read here without a count check, so the
                            // prefabs for 729 and 730 are expected to provide it.
                            var tempM0 = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(2, 504);
                            tempM0.transform.position = transform.GetChild(2).GetChild(0).transform.position;
                            tempM0.transform.GetComponent<CharaControl>().isIdle = false;
                            break;
                        case 730:
                            var tempM1 = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(2, 505);
                            tempM1.transform.position = transform.GetChild(2).GetChild(0).transform.position;
                            tempM1.transform.GetComponent<CharaControl>().isIdle = false;
                            break;
                        case 715:
                            if (transform.GetChild(2).childCount > 0)
                            {
                                // Leader 507 at index 0 and followers 642 from index 1.
                                // ShowContent separately places more 642s under child 4 for this
                                // group.
                                var temp = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 507);
                                temp.transform.position = transform.GetChild(2).GetChild(0).transform.position;
                                temp.transform.GetComponent<CharaControl>().isIdle = false;
                                for (int i = 1; i < transform.GetChild(2).childCount; i++)
                                {
                                    var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 642);
                                    tempM.transform.position = transform.GetChild(2).GetChild(i).transform.position;
                                    tempM.transform.GetComponent<CharaControl>().isIdle = false;
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // In the non-regular branch, only mission 60036 spawns anything: one 643 at every
                // child 2 point, and only when there are at least two points. When 60038 alone
                // made isOK false, this branch spawns nothing.
                if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036))
                {
                    if (transform.GetChild(2).childCount > 1)
                    {
                        for (int i = 0; i < transform.GetChild(2).childCount; i++)
                        {
                            ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 643).transform.position = transform.GetChild(2).GetChild(i).transform.position;
                        }
                    }
                }
            }
        }
        // On the first touch after a reset, every type-6 term in every active mission whose target
        // is this ID gets +1. A visit therefore counts at most once per reset, however many times
        // SummonTouch runs.
        if (!isActi)
        {
            for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myMission.Count; i++)
            {
                for (int j = 0; j < ManagerBase<CurrentDataHub>.Instance.allMissionDic[ManagerBase<CurrentDataHub>.Instance.myMission[i]].qstTermsList.Count; j++)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[ManagerBase<CurrentDataHub>.Instance.myMission[i]].qstTermsList[j].tmType == 6)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[ManagerBase<CurrentDataHub>.Instance.myMission[i]].qstTermsList[j].tmTargetID == myID)
                        {
                            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(ManagerBase<CurrentDataHub>.Instance.myMission[i], j, 1);
                        }
                    }
                }
            }
        }
        // Per-ID content. Branches gated by findRefresh > 0 take one from that shared counter each
        // time they place something and can repeat on later touches while it lasts. Branches gated
        // by !isActi place their content once per reset.
        switch (myID)
        {
            case 718://制药
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60012))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        // Item 4717 drops at a random child of child 0's first holder. If that
                        // holder has no children, the drop's position is not set here.
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4717, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 732:
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60018))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        // A pooled saveBody whose FootPoint ID is set to the mission number.
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(60018);
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 716:
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60021))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(60021);
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 710:
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4718, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 736://遗迹
                // Places item 4719 once per reset while mission 60022 is active, without using
                // findRefresh.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022))
                {
                    if (!isActi)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4719, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                    }
                }
                break;
            case 729://封锁
                // Group 729 handles three missions independently; each active one places its own
                // item or marker on the first touch.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60024))
                {
                    if (!isActi)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4720, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60025))
                {
                    if (!isActi)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4721, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60026))
                {
                    if (!isActi)
                    {
                        // Mission point 600261 is placed at the first child of child 0's second
                        // holder.
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                        temp.transform.GetComponent<FootPoint>().ResetID(600261);
                        temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(0).transform.position;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60026)) 
                    {
                        // When term 3 of 60026 is met, one enemy 512 spawns per touch. This is
                        // limited by the shared questEnemyFreshCount rather than isActi, so it can
                        // recur on later touches until that count reaches 0.
                        if(ManagerBase<CurrentDataHub>.Instance.CheckTerms(60026,3))
                        {
                            if(ManagerBase<TerrainManager>.Instance.questEnemyFreshCount>0)
                            {
                                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 512).transform.position = transform.GetChild(0).GetChild(1).GetChild(0).transform.position;
                                ManagerBase<TerrainManager>.Instance.questEnemyFreshCount -= 1;
                            }
                        }
                    }
                }
                break;
            case 735://圣心
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60029))
                {
                    if (!isActi)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(60029);
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
                        }
                        // This placement is once per reset through isActi, yet it still takes one
                        // from findRefresh.
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 713:
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036))
                {
                    // Three saveBody markers, 600361 to 600363, go to the first three children of
                    // child 0's first holder, but only when that holder has more than two
                    // children. Otherwise they are created without their position being set.
                    if(ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036,0)&&ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036,1))
                    {
                        if (!isActi)
                        {
                            var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600361);
                            if (transform.GetChild(0).GetChild(0).childCount > 2)
                            {
                                temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                            }
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600362);
                            if (transform.GetChild(0).GetChild(0).childCount > 2)
                            {
                                temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(1).transform.position;
                            }
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600363);
                            if (transform.GetChild(0).GetChild(0).childCount > 2)
                            {
                                temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(2).transform.position;
                            }
                            // One findRefresh is spent for all three markers together.
                            ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                        }
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038))
                {
                    if(ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038,0))
                    {
                        if(!isActi)
                        {
                            // The NPCs need child 0's second holder to have at least seven
                            // children: 600381 at index 1, 600382 at index 0 and five 600389 at
                            // indices 2 to 6. Afterwards, one enemy 645 spawns per child of child
                            // 0's third holder.
                            var tempObj= ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            tempObj.transform.GetComponent<FootPoint>().ResetID(600381);
                            tempObj.transform.position = transform.GetChild(0).GetChild(1).GetChild(1).transform.position;
                            tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            tempObj.transform.GetComponent<FootPoint>().ResetID(600382);
                            tempObj.transform.position = transform.GetChild(0).GetChild(1).GetChild(0).transform.position;
                            for(int i=0;i<5;i++)
                            {
                                tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                                tempObj.transform.GetComponent<FootPoint>().ResetID(600389);
                                tempObj.transform.position = transform.GetChild(0).GetChild(1).GetChild(i+2).transform.position;
                            }
                            for(int i=0;i<transform.GetChild(0).GetChild(2).childCount;i++)
                            {
                                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position= transform.GetChild(0).GetChild(2).GetChild(i).transform.position;
                            }
                        }
                    }
                }
                break;
            case 714:
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0))
                    {
                        if (!isActi)
                        {
                            // NPC 600383 goes at index 0 and two 600389 at indices 1 and 2 of
                            // child 0's first holder. Then one 645 spawns per child of child 0's
                            // second holder.
                            var tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            tempObj.transform.GetComponent<FootPoint>().ResetID(600383);
                            tempObj.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                            for (int i = 0; i < 2; i++)
                            {
                                tempObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                                tempObj.transform.GetComponent<FootPoint>().ResetID(600389);
                                tempObj.transform.position = transform.GetChild(0).GetChild(0).GetChild(i+1).transform.position;
                            }
                            for (int i = 0; i < transform.GetChild(0).GetChild(1).childCount; i++)
                            {
                                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = transform.GetChild(0).GetChild(1).GetChild(i).transform.position;
                            }
                        }
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62004))//巡逻警卫
                {
                    // Each touch with mission 62004 active spawns three 643 at child 2's first
                    // three children and spends one polickEnemyCount, so the number of waves
                    // equals that counter's starting value.
                    if (ManagerBase<TerrainManager>.Instance.polickEnemyCount > 0)
                    {
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 643).transform.position = transform.GetChild(2).GetChild(0).transform.position;
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 643).transform.position = transform.GetChild(2).GetChild(1).transform.position;
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 643).transform.position = transform.GetChild(2).GetChild(2).transform.position;
                        ManagerBase<TerrainManager>.Instance.polickEnemyCount -= 1;
                        var temp0 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound);
                        // Reads nowChara.transform.position, so a current character must exist
                        // when this runs.
                        temp0.transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, 30, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                    }
                }
                break;
            case 723://雇佣兵
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62005))//巡逻警卫
                {
                    // Same pattern as the 714 patrol, using enemy 644 and gunShopEnemyCount.
                    if (ManagerBase<TerrainManager>.Instance.gunShopEnemyCount > 0)
                    {
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 644).transform.position = transform.GetChild(2).GetChild(0).transform.position;
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 644).transform.position = transform.GetChild(2).GetChild(1).transform.position;
                        ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 644).transform.position = transform.GetChild(2).GetChild(2).transform.position;
                        ManagerBase<TerrainManager>.Instance.gunShopEnemyCount -= 1;
                        var temp0 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound);
                        temp0.transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, 30, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                    }
                }
                break;
            case 730://遇袭基地
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60039))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60039, 0))
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.findRefresh>0)
                        {
                            // Dead bodies 645 are created at every child of child 0's second
                            // holder, and item 4724 goes to that holder's second child, so the
                            // holder needs at least two children.
                            for (int i = 0; i < transform.GetChild(0).GetChild(1).childCount; i++)
                            {
                                ManagerBase<MonsterManager>.Instance.CreateDeadBody(645,transform.GetChild(0).GetChild(1).GetChild(i).transform.position);
                            }
                            var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4724, 1));
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(1).transform.position;
                            ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                        }
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60047))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        // Five saveBody markers, 600461 to 600465, go at indices 0 to 4 of child
                        // 0's first holder, all for a single findRefresh. ShowContent for 738
                        // places the same five IDs under mission 60046.
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(600461);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                        temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(600462);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(1).transform.position;
                        temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(600463);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(2).transform.position;
                        temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(600464);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(3).transform.position;
                        temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                        temp.transform.GetComponent<FootPoint>().ResetID(600465);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(4).transform.position;
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
            case 737://诱捕
                // The three missions are checked in order and each spends findRefresh. With
                // findRefresh 1 and all three active, only item 4727 drops on that touch, and the
                // others wait for later touches. The items use indices 0, 2 and 1 of the holder.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60052))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4727, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60054))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4729, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(2).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60057))
                {
                    if (ManagerBase<CurrentDataHub>.Instance.findRefresh > 0)
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4730, 1));
                        if (transform.GetChild(0).GetChild(0).childCount > 0)
                        {
                            temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(1).transform.position;
                        }
                        ManagerBase<CurrentDataHub>.Instance.findRefresh -= 1;
                    }
                }
                break;
        }
        // Set last so every isActi test above sees the value from before this touch. Setting it
        // earlier would skip the term count and the once-only placements.
        if (!isActi)
        {
            isActi = true;
        }
    }
    /// <summary>
    /// Shows or hides every child of the group. On the in-range path, it also runs the one-time
    /// spawns for 738 and 715 guarded by theFirst.
    /// </summary>
    void ShowContent(bool isOK)
    {
        if (isOK)
        {
            // Child 0's state stands for the whole group. A child turned off separately while
            // child 0 stays active is not shown again here.
            if (!transform.GetChild(0).gameObject.activeSelf)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    if (!transform.GetChild(i).gameObject.activeSelf)
                    {
                        transform.GetChild(i).gameObject.SetActive(true);
                    }
                }

            }
            // Checked on every in-range DistanceCheck until 738 or 715 clears it. For other IDs it
            // stays true and has no effect in this method.
            if (theFirst)
            {
                if (ToolManager.GetNumberInt(transform.name) == 738)
                {
                    theFirst = false;
                    if (transform.GetChild(1).childCount > 0)
                    {
                        // Boss 502 at index 0 spawns only when none of these seven missions is
                        // active.
                        if (!ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60043)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60044)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60047)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60048)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60049)
                            && !ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60055))
                        {
                            var temp = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 502);
                            temp.transform.position = transform.GetChild(1).GetChild(0).transform.position;
                            temp.transform.GetComponent<CharaControl>().isIdle = false;
                        }
                        // Followers always start from index 1, since index 0 is the leader's
                        // point. Mission 60048 adds leader 514 with 625s, 60055 gives only 625s,
                        // and otherwise 629s are placed, even when another listed mission
                        // suppressed the boss.
                        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60048))
                        {
                            var temp = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 514);
                            temp.transform.position = transform.GetChild(1).GetChild(0).transform.position;
                            temp.transform.GetComponent<CharaControl>().isIdle = false;
                            for (int i = 1; i < transform.GetChild(1).childCount; i++)
                            {
                                var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 625);
                                tempM.transform.position = transform.GetChild(1).GetChild(i).transform.position;
                                tempM.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60055))
                        {
                            for (int i = 1; i < transform.GetChild(1).childCount; i++)
                            {
                                var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 625);
                                tempM.transform.position = transform.GetChild(1).GetChild(i).transform.position;
                                tempM.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                        }
                        else
                        {
                            for (int i = 1; i < transform.GetChild(1).childCount; i++)
                            {
                                var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 629);
                                tempM.transform.position = transform.GetChild(1).GetChild(i).transform.position;
                                tempM.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                        }
                    }
                    // The markers for 60043 and 60044 share the first child of child 0's first
                    // holder.
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60043))
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                        temp.transform.GetComponent<FootPoint>().ResetID(60043);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60044))
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                        temp.transform.GetComponent<FootPoint>().ResetID(60044);
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046))
                    {
                        // The five saveBody markers for 60046 need both terms 0 and 1 met and are
                        // placed at indices 0 to 4 of child 0's second holder.
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 1))
                        {
                            var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600461);
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(0).transform.position;
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600462);
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(1).transform.position;
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600463);
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(2).transform.position;
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600464);
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(3).transform.position;
                            temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                            temp.transform.GetComponent<FootPoint>().ResetID(600465);
                            temp.transform.position = transform.GetChild(0).GetChild(1).GetChild(4).transform.position;
                        }
                    }
                    // Item 4726 is placed once per reset at the first child of child 0's first
                    // holder.
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60049))
                    {
                        var temp = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        temp.transform.GetComponent<DropItem>().NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4726, 1));
                        temp.transform.position = transform.GetChild(0).GetChild(0).GetChild(0).transform.position;
                    }
                }
                if (ToolManager.GetNumberInt(transform.name) == 715)
                {
                    theFirst = false;
                    // For 715, the followers 642 go to child 4's children from index 1, and index
                    // 0 gets nothing here. SummonTouch separately places leader 507 at child 2's
                    // first point when hardCode is above 0.
                    if (transform.GetChild(4).childCount > 0)
                    {
                        for (int i = 1; i < transform.GetChild(4).childCount; i++)
                        {
                            var tempM = ManagerBase<MonsterManager>.Instance.CreateEnemeyRoom(1, 642);
                            tempM.transform.position = transform.GetChild(4).GetChild(i).transform.position;
                            tempM.transform.GetComponent<CharaControl>().isIdle = false;
                        }
                    }
                }
            }
        }
        else
        {
            // Hides every active child, including the mask Tilemap as the last child, but only
            // when child 0 is active.
            if (transform.GetChild(0).gameObject.activeSelf)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    if (transform.GetChild(i).gameObject.activeSelf)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Raises the mask alpha by 0.05 per fixed step until it reaches 1, which takes 20 steps from
    /// 0. Only ResetData sets it directly, and that sets it to opaque.
    /// </summary>
    void MaskShow()
    {
        if (transform.GetChild(transform.childCount - 1).GetComponent<Tilemap>().color.a < 1)
        {
            transform.GetChild(transform.childCount - 1).GetComponent<Tilemap>().color += new Color(0f, 0f, 0f, 0.05f);
        }
    }
    /// <summary>
    /// The UAV view raises alpha by 0.025 per step, so from 0 it takes 40 steps.
    /// </summary>
    void MaskShow_UAV()
    {
        if(transform.GetChild(transform.childCount - 1).GetComponent<Tilemap>().color.a < 1)
        {
            transform.GetChild(transform.childCount - 1).GetComponent<Tilemap>().color += new Color(0f, 0f, 0f, 0.025f);
        }
    }
    /// <summary>
    /// Hands this object back to ObjectPoolManager. Called from FixedUpdate outside combat and from
    /// DistanceCheck when no character exists.
    /// </summary>
    void Huishou()//把自己放到池里面
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
