/*
 * Lays out one horizontal row of buildings inside a rectangular plot, using a fixed layout picked
 * by an integer code. Each layout is a chain of size checks against the remaining width and the
 * plot height. Every check that passes spawns one prefab through the object pool and parents it to
 * the manager. It then places the prefab 2 cells right of the start plus the width already used,
 * resets its BuildingGroupControl, and passes the object, its prefab id and its position to
 * GetBuildingObs. Width is used up left to right and height only gates which prefabs are allowed,
 * so buildings never stack in y. Some layouts draw ids at random, and one slot also reads and
 * decrements mission refresh state in CurrentDataHub, so a call can change shared game data.
 */
using JetBrains.Annotations;
using LitJson;
using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// 地形管理器
/// </summary>
public partial class TerrainManager : ManagerBase<TerrainManager>
{
    /// <summary>
    /// startPos is the plot's lower-left grid cell, size holds its width (x) and height (y) in
    /// cells, and tp picks the layout. The method returns nothing and works only through the
    /// objects it spawns and the calls it makes. tp values 0 to 13 have layouts; any other value,
    /// or a plot under 10 cells tall, places nothing. Checked layout by layout, a single call
    /// places at most four buildings, whatever the width.
    /// </summary>
    void PutBuildingQuick(Vector3Int startPos,Vector2Int size,int tp)
    {
        // leftSizeX is the width still free and shrinks by each piece's step. leftSizeY is read
        // but never changed, since every piece sits on the same row and all share the full plot
        // height.
        var leftSizeX = size.x;
        var leftSizeY = size.y;
        // moveX is the x offset already used. It grows by the same step that leftSizeX shrinks by,
        // so leftSizeX + moveX stays equal to size.x until a break ends the method.
        int moveX = 0;
        // Each case checks its slots in a fixed order, and a later slot sees only the width the
        // earlier ones left. Reordering the if blocks changes which prefabs appear, not just where
        // they go.
        switch (tp)
        {
            // Layout 0 uses only fixed ids: 727 pieces on plots at least 20 tall, 725 pieces on
            // plots 10 to 19 tall, and nothing on shorter plots.
            case 0:
                // The two height bands exclude each other: a plot 20 or taller never gets 725
                // pieces here, and a plot 10 to 19 tall never gets 727 or 726.
                if (leftSizeY >= 20)
                {
                    // Each 727 slot also needs a height of 22, so on a plot exactly 20 or 21 tall
                    // all four slots are skipped and only the 726 slot below can fire. Example:
                    // size (30,21) skips straight to the 726 check, 30 >= 12, and one 726 is
                    // placed at startPos.x + 2.
                    if (leftSizeX >= 22 && leftSizeY>=22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        // Setting transform.parent keeps the current world position, and the next
                        // line then sets the world position outright, so the building's final spot
                        // does not depend on where the manager sits.
                        building.transform.parent = transform;
                        // The first slot uses a literal 0 where later slots use moveX, which is
                        // still 0 here. The Vector3Int sum converts implicitly to the Vector3
                        // position: startPos (10,5,0) gives (12,5,0).
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        // GetComponent returns null if the spawned prefab has no
                        // BuildingGroupControl, and this call would then throw before
                        // GetBuildingObs runs for this building.
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        // Registers the obstacle with the prefab id and the world position just
                        // set. The id must match the prefab that was spawned, which is why the
                        // random cases pass buildingID and not a literal.
                        GetBuildingObs(building,727, building.transform.position);
                        // The slot asks for 22 cells but advances by 24, which leaves a 2-cell gap
                        // before the next piece. Example: size.x 60 places a 727 at offset 2,
                        // leaves 36 and sets moveX to 24.
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    // Continuing size.x 60: 36 >= 22, so a second 727 goes at offset 2 + 24 = 26,
                    // leaving 12 with moveX 48. The third and fourth slots then fail, and the 726
                    // slot takes the last 12.
                    if (leftSizeX >= 22 && leftSizeY>=22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        // moveX, not a literal, sets the offset of every later slot, which is why
                        // each slot updates it right after placing.
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    // Third 727 slot. Example: size.x 90 reaches here with 42 left, places a 727
                    // at offset 50, and leaves 18 with moveX 72.
                    if (leftSizeX >= 22 && leftSizeY>=22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    // The fourth 727 ends the switch, so once four fit no 726 is added. Example:
                    // size.x 100 places 727 at offsets 2, 26, 50 and 74 and stops with 4 cells
                    // unused. With size.x 90 this slot fails on 18 cells and control reaches the
                    // 726 check.
                    if (leftSizeX >= 22 && leftSizeY>=22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                        break;
                    }
                    // Reached only when fewer than four 727 pieces fit, and it needs 12 of the
                    // remaining cells. Continuing size.x 90: 18 >= 12, so a 726 goes at offset 2 +
                    // 72 = 74. With 11 or fewer cells left, layout 0 ends with only its 727
                    // pieces.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    // Low band of layout 0: up to four 725 pieces, each needing 22 cells and
                    // stepping 24. Example: size (50,15) places 725 at offsets 2 and 26, then 2
                    // cells remain and the other slots are skipped.
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 24;
                        moveX += 24;
                        // Leaves the switch after the fourth 725. With size.x 96 or more, the four
                        // pieces sit at offsets 2, 26, 50 and 74.
                        break;
                    }
                }
                // Reached when a band had room for fewer than its maximum count, or when the plot
                // is under 10 cells tall, in which case layout 0 places nothing.
                break;
            // Layout 1 fills two 14-cell random slots, then adds at most one closing piece: 727,
            // else 726, else 725. It has no branch for plots under 19 tall, so those get nothing.
            case 1:
                // The outer gate is 19, but the 727 and 726 closers ask for 20. A plot exactly 19
                // tall therefore gets the two random slots and, at most, the 725 closer.
                if (leftSizeY >= 19)
                {
                    
                    // Only this first random slot runs the mission overrides below; the second
                    // slot always keeps its random draw.
                    if (leftSizeX >= 14)
                    {
                        // The candidate list holds 716, 717 and 724 five times each and 718, 719,
                        // 720 and 721 once each, nineteen entries in all. The draw and the mission
                        // checks after it run only when this slot has 14 cells, so a narrow plot
                        // spends no bdRefresh.
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                        ,719,720,721,724,724,724,724,724});
                        //random building
                        if (CurrentDataHub.Instance.myMission.Contains(60012)&&CurrentDataHub.Instance.bdRefresh>0)
                        {
                            // Each active story mission that still has refreshes left overrides
                            // the random pick and spends one bdRefresh. The three checks run in
                            // turn, so several active missions can spend several refreshes in one
                            // call, and the last one to match decides the building. With 60012 and
                            // 60014 active and bdRefresh at 2, both spend one, buildingID ends as 720 and
                            // bdRefresh reaches 0. With bdRefresh at 1, only 60012 spends it and
                            // buildingID stays 718.
                            CurrentDataHub.Instance.bdRefresh--;
                            buildingID = 718;
                        }
                        if (CurrentDataHub.Instance.myMission.Contains(60014)&&CurrentDataHub.Instance.bdRefresh>0)
                        {
                            CurrentDataHub.Instance.bdRefresh--;
                            buildingID = 720;
                        }
                        if (CurrentDataHub.Instance.myMission.Contains(60021)&&CurrentDataHub.Instance.bdRefresh>0)
                        {
                            CurrentDataHub.Instance.bdRefresh--;
                            buildingID = 716;
                        }
                        
                        // buildingID here is either the draw or the last override that matched.
                        // The same value is used for the prefab lookup and for GetBuildingObs.
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    // Second 14-cell slot, at offset 2 + moveX. Example: size.x 40 places random
                    // pieces at offsets 2 and 16 and leaves 12 cells.
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    // This 727 closer advances by exactly 22, unlike layout 0's 24, and its break
                    // means at most one closer is placed. Continuing size (40,20): 12 < 22, so
                    // control falls to the 726 check.
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // Continuing size (40,20): 12 >= 12 and the height is 20, so a 726 goes at
                    // offset 2 + 28 = 30 and the method ends.
                    if(leftSizeX>=12 && leftSizeY>=20)
                    {
                        //big square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                    // Only a plot exactly 19 tall can reach this with 22 or more cells left, since
                    // any taller plot would already have taken the 727 closer. Example: size
                    // (50,19) leaves 22 after the random slots, so a 725 goes at offset 30.
                    if(leftSizeX>=22 && leftSizeY>=10)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                // Reached when no closer fits. For example, size (40,19) ends with just the two
                // random pieces and 12 cells unused.
                break;
            // Layout 2 has no mission overrides, and its 726 closer has no height check beyond 19.
            // It has no 725 closer on the tall branch and adds a 10-to-18 band of 725 pieces
            // instead. Its random draws use the same nineteen-entry list as layout 1.
            case 2:
                if (leftSizeY >= 19)
                {
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building, buildingID,building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    // The 727 closer in layouts 2 to 4 advances 22 and needs a height of 20, so on
                    // a 19-tall plot it is skipped and the 726 below decides.
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // With no height condition, a plot exactly 19 tall can get a 726 here.
                    // Example: size (40,19) gives random pieces at 2 and 16, then a 726 at offset
                    // 30.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    // Low band of layout 2: up to four 725 pieces, each needing and using 22 cells
                    // with no gap. It passes moveX, still 0, so the first lands at offset 2.
                    // Example: size (70,12) places them at offsets 2, 24 and 46, leaving 4.
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        // The step equals the threshold here, so with exactly 44 cells two 725
                        // pieces fit, at offsets 2 and 24, and nothing is left.
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        // Leaves the switch after the fourth 725. A size.x of 88 or more fills
                        // offsets 2, 24, 46 and 68.
                        break;
                    }
                }
                // Also reached for plots under 10 tall, where layout 2 places nothing.
                break;
            // Layout 3 follows the tall branch of layout 2 slot for slot and has no lower band, so
            // a plot under 19 tall gets nothing.
            case 3:
                // 停车场
                if (leftSizeY >= 19)
                {
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // As in layout 2, a 19-tall plot can reach this 726 closer because it has no
                    // height condition of its own.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                break;
            // Layout 4 repeats layout 2's slots and thresholds, tall branch and 725 band alike.
            // The same worked sizes give the same placements, with fresh random draws.
            case 4:
                if (leftSizeY >= 19)
                {
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                }
                break;
            case 5:
                // 报亭
                if (leftSizeY >= 19)
                {
                    // Layout 5 opens with one 722 that needs 19 cells and a height of 23, then one
                    // random 14-cell slot. Example: size (50,23) places the 722 at offset 2 and a
                    // random piece at 21, leaving 17. The row then ends with a 726 at offset 35.
                    if (leftSizeX >= 19 && leftSizeY>=23)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[722]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,722, building.transform.position);
                        leftSizeX -= 19;
                        moveX += 19;
                    }
                    // On a plot 19 to 22 tall the 722 slot is skipped, so this random slot starts
                    // at offset 2. Example: size (50,20) places it at 2 and leaves 36, and the 727
                    // closer takes offset 16.
                    if (leftSizeX >= 14)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // This 726 closer has no height check, so a 19-tall plot can end on it.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                // Layout 5 has no lower band, so plots under 19 tall get nothing.
                break;
            case 6:
                // 充电站
                if (leftSizeY >= 19)
                {
                    // Layout 6 starts with a fixed 721 in a 14-cell slot, then one random slot
                    // that needs 20 cells and a height of 24 and advances 20. Example: size
                    // (60,24) places the 721 at 2 and a random piece at 16, leaving 26. A 727 then
                    // goes at offset 36.
                    if (leftSizeX >= 14)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[721]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,721, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    // On a plot under 24 tall this slot is skipped and the closer follows the 721
                    // directly. Example: size (40,20) leaves 26 after the 721, so a 727 goes at
                    // offset 16.
                    if (leftSizeX >= 20&& leftSizeY>=24)
                    {
                        int buildingID = ToolManager.GetSingleRandomCount(new []{716,716,716,716,716,717,717,717,717,717,718
                            ,719,720,721,724,724,724,724,724});
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 20;
                        moveX += 20;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // Like layout 5's, this closer has no height check, so a 19-tall plot can end
                    // on a 726.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    // Layout 6's low band matches layout 2's: up to four 725 pieces stepping 22,
                    // for plots 10 to 18 tall.
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                }
                break;
            case 7:
                // 4s店
                if (leftSizeY >= 19)
                {
                    // Layout 7's first piece, 710, is the widest in the layout at 29 cells and
                    // needs a height of 33. On shorter plots the row starts with the 724 slot at
                    // offset 2. Example: size (70,33) gives the 710 at 2 and a 724 at 31, leaving
                    // 27. A 727 then goes at offset 45.
                    if (leftSizeX >= 29&& leftSizeY>=33)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[710]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,710, building.transform.position);
                        leftSizeX -= 29;
                        moveX += 29;
                    }
                    // The height part of this check always holds inside the 19 gate. The id is
                    // fixed, not drawn, so layout 7 uses no randomness.
                    if (leftSizeX >= 14&& leftSizeY>=19)
                    {
                        int buildingID = 724;
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // This 726 closer keeps the height-20 condition, so a 19-tall plot in layout 7
                    // ends after its 724 piece. Layout 7 has no lower band.
                    if(leftSizeX>=12 && leftSizeY>=20)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                break;
            case 8:
                // 4s店
                if (leftSizeY >= 19)
                {
                    // Layout 8 opens with 711 instead of 710. Its height condition of 16 always
                    // holds inside the 19 gate, so only width decides it. Example: size (45,19)
                    // places the 711 at 2 and a 724 at 31, leaving 2 cells.
                    if (leftSizeX >= 29&& leftSizeY>=16)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[711]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,711, building.transform.position);
                        leftSizeX -= 29;
                        moveX += 29;
                    }
                    if (leftSizeX >= 14 && leftSizeY>=19)
                    {
                        int buildingID = 724;
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 14;
                        moveX += 14;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // Unlike layout 7's, this 726 closer has no height check. Layout 8 also has
                    // the 725 low band for plots 10 to 18 tall.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                }
                break;
            case 9:
                // 高级会所
                if (leftSizeY >= 19)
                {
                    // Layout 9 puts one 731 first when 22 cells and a height of 29 are free, then
                    // one closer. Example: size (50,29) places the 731 at 2, leaves 28, and places
                    // a 727 at offset 24.
                    if (leftSizeX >= 22&& leftSizeY>=29)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[731]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,731, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    // On a plot under 29 tall the 731 slot is skipped, so the closer takes offset
                    // 2 and the row holds at most one building. For example, size (50,25) gives a
                    // single 727. Layout 9 has no lower band.
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                break;
            case 10:
                // 游戏厅
                if (leftSizeY >= 19)
                {
                    // Layout 10 mirrors layout 9 but gates its first piece on a height of 24, and
                    // it adds the 725 low band for plots 10 to 18 tall.
                    if (leftSizeX >= 22&& leftSizeY>=24)
                    {
                        // UnityEngine.Random.Range with int arguments excludes the upper bound, so
                        // buildingID is 733 or 734, never 735.
                        int buildingID = Random.Range(733, 735);
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[buildingID]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,buildingID, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // No height check here beyond the outer 19, so size (30,19) ends as a single
                    // 726 at offset 2.
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }else if (leftSizeY >= 10)
                {
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                    }
                    if (leftSizeX >= 22)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                }
                break;
            case 11:
                if (leftSizeY >= 19)
                {
                    // Layout 11 can place two 707 pieces, each needing 21 cells and a height of 27
                    // and advancing 21 with no gap. Example: size (70,27) places them at 2 and 23,
                    // leaves 28, and places a 727 at offset 44.
                    if (leftSizeX >= 21&& leftSizeY>=27)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[707]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,707, building.transform.position);
                        leftSizeX -= 21;
                        moveX += 21;
                    }
                    if (leftSizeX >= 21&& leftSizeY>=27)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[707]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,707, building.transform.position);
                        leftSizeX -= 21;
                        moveX += 21;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    // On a plot 20 to 26 tall neither 707 fits, so the row is a single 727 or 726
                    // at offset 2, depending on width.
                    if(leftSizeX>=12&& leftSizeY>=20)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                    // Reached with 22 or more cells only on a plot exactly 19 tall. For example,
                    // size (30,19) gives one 725 at offset 2, while a narrower 19-tall plot gets
                    // nothing.
                    if(leftSizeX>=22 && leftSizeY>=10)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                break;
            case 12:
                // school
                if (leftSizeY >= 19)
                {
                    // Layout 12 can place two 705 pieces, each needing 15 cells and a height of
                    // 20. Example: size (60,20) places them at 2 and 17, leaves 30, and places a
                    // 727 at offset 32.
                    if (leftSizeX >= 15 && leftSizeY>=20)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[705]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,705, building.transform.position);
                        leftSizeX -= 15;
                        moveX += 15;
                    }
                    if (leftSizeX >= 15 && leftSizeY>=20)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[705]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,705, building.transform.position);
                        leftSizeX -= 15;
                        moveX += 15;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    if(leftSizeX>=12 && leftSizeY>=20)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                    // Every earlier slot in layout 12 needs a height of 20, so on a plot exactly
                    // 19 tall this 725 is the only piece that can appear, and it needs 22 cells.
                    if(leftSizeX>=22 && leftSizeY>=10)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[725]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,725, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                break;
            case 13:
                // 娱乐场
                if (leftSizeY >= 19)
                {
                    // Layout 13 repeats layout 11's two 707 slots and 727 closer. Its 726 closer
                    // has no height check, and it has no 725 closer. Example: size (30,19) gives a
                    // single 726 at offset 2.
                    if (leftSizeX >= 21&& leftSizeY>=27)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[707]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+0,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,707, building.transform.position);
                        leftSizeX -= 21;
                        moveX += 21;
                    }
                    if (leftSizeX >= 21&& leftSizeY>=27)
                    {
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[707]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,707, building.transform.position);
                        leftSizeX -= 21;
                        moveX += 21;
                    }
                    if (leftSizeX >= 22 && leftSizeY>=20)
                    {
                        //black dust
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[727]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,727, building.transform.position);
                        leftSizeX -= 22;
                        moveX += 22;
                        break;
                    }
                    if(leftSizeX>=12)
                    {
                        //square
                        var building = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[726]);
                        building.transform.parent = transform;
                        building.transform.position= startPos+new Vector3Int(2+moveX,0,0);
                        building.transform.GetComponent<BuildingGroupControl>().ResetData();
                        GetBuildingObs(building,726, building.transform.position);
                        leftSizeX -= 12;
                        moveX += 12;
                        break;
                    }
                }
                // Plots under 19 tall get nothing from layout 13.
                break;
        }
    }
}
