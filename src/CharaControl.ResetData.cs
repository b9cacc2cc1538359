/*
 * Resets a character's runtime state and drives its per-frame movement. ResetData clears flags,
 * timers and targets, arms human enemies with a generated weapon, and attaches an effect to
 * certain models. OneTimeCheck runs one task picked by an integer slot: it refreshes line of
 * sight, drops dead targets, recomputes paths into tempPos, retargets, picks wander points and
 * flushes the shot counter. The Move* methods then read that shared state: tempPos is walked node
 * by node, isNoWall and isDetour choose between the path and a straight approach, and suspectPos
 * equal to Vector3.zero means no suspicion. HorizontalMove and VerticalMove apply input steps
 * scaled by finalSpeed and Time.deltaTime, while BeBack stores a knockback that MoveToDash
 * applies.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class CharaControl : MonoBehaviour
{
    // 数据重置（初始化）
    public void ResetData()
    {
        // Clears movement, target, dash and light state so a reset character keeps none of it.
        // tempPos, lastTargetPos, forcePos and lostTargetCountDown are not touched here.
        baseSpeed = 100;
        waitTime = 0;
        maxSuspectTime = 0;
        touchGrid = Vector3Int.zero;

        // 设置前进方向为上方
        finalDir = Vector3.up;

        isRun = false;
        // ChangeIndoor(false) writes the shared CurrentDataHub. Resetting any character, enemy or
        // player, therefore clears the global indoor flag that MoveToTarget reads for model 503.
        ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(false);

        isOpenHeadLight = false;
        isOpenWeaponLight = false;
        isOpenNightVision = false;
        isOpenLaser = false;
        isHoldWeapon = false;

        // Only the player calls the Switch* methods to turn the devices off; for enemies only the
        // flags above are cleared.
        if (isPlayer)
        {
            SwitchHeadLight(false);
            SwitchWeaponLight(false);
            SwitchNightVision(false);
            SwitchLaser(false);
        }

        closeTgt = null;
        suspectPos = Vector3.zero;
        // isDash and dashDir are the pair BeBack writes, so zeroing both discards any knockback
        // set before the reset.
        isDash = 0;
        dashDir = Vector3.zero;
        oneTimeCountDown = 0;
        fiveTimeCountDown = 0;
        atkRateTime = 0;
        changeWeaponTime = 15;

        // skillCount defaults to 1. Model 619 gets 3 only when TerrainManager reports combat state
        // at reset time, so entering combat later does not raise it.
        skillCount = 1;
        if (ManagerBase<TerrainManager>.Instance.GetCombatState() && myModeID == 619)
        {
            skillCount = 3;
        }

        // The old list is emptied before it is replaced, so any other holder of the previous
        // reference also sees it empty. The target search then starts from a fresh list.
        if (allTargetList != null)
        {
            allTargetList.Clear();
        }
        allTargetList = new List<GameObject>();

        if (!isPlayer)
        {
            // Enemies pick a wander destination right away, so MoveNoTarget has a fresh goal after
            // a reset.
            GetWander();

            // enemyWeapon is cleared first, so an enemy outside humanEnemyList never keeps a
            // weapon from before the reset.
            enemyWeapon = null;

            // 如果是人类敌对单位，给它个随机枪
            if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID))
            {
                // One candidate is drawn at random from the per-model AI weapon list and built
                // with all parts by CreateWeaponFullParts.
                enemyWeapon = ManagerBase<CurrentDataHub>.Instance.CreateWeaponFullParts(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GetAIWeaponByHardcode(myModeID)), 1);
                // Durability is cut to between 15% and 40% of its starting value and rounded with
                // FloatToInt_ByUp. For example, a starting value of 100 ends between 15 and 40.
                enemyWeapon.nowDurability = ToolManager.FloatToInt_ByUp(enemyWeapon.nowDurability * Random.Range(0.15f, 0.4f));
                if (enemyWeapon.modelID == 1111)
                {
                    // Weapon model 1111 is exempt from the cut and is restored to its data's
                    // maxDurability.
                    enemyWeapon.nowDurability = enemyWeapon.GetData().maxDurability;
                }

                // Per-model overrides replace the part slots A to G and, for 520, the skin IDs
                // chosen by CreateWeaponFullParts. Unlisted models keep the full generated parts.
                switch (myModeID)
                {
                    // 超脑
                    case 503:
                        // All seven slots are zeroed before A and F are set. Only those two
                        // remain, plus G for the two weapon models below; any other weapon model
                        // keeps G at 0.
                        enemyWeapon.partsA = 0;
                        enemyWeapon.partsB = 0;
                        enemyWeapon.partsC = 0;
                        enemyWeapon.partsD = 0;
                        enemyWeapon.partsE = 0;
                        enemyWeapon.partsF = 0;
                        enemyWeapon.partsG = 0;

                        enemyWeapon.partsA = 2033;
                        enemyWeapon.partsF = 2119;
                        switch (enemyWeapon.modelID)
                        {
                            // VX R708
                            case 1048:
                                enemyWeapon.partsG = 2104;
                                break;
                            // BM 863
                            case 1049:
                                enemyWeapon.partsG = 2102;
                                break;
                        }
                        break;

                    // 居民
                    case 515:
                        // This model keeps only part F, and every other slot is stripped.
                        enemyWeapon.partsA = 0;
                        enemyWeapon.partsB = 0;
                        enemyWeapon.partsC = 0;
                        enemyWeapon.partsD = 0;
                        enemyWeapon.partsE = 0;
                        enemyWeapon.partsF = 2118;
                        enemyWeapon.partsG = 0;
                        break;

                    // TA-E（夜莺）
                    case 520:
                        // A fixed loadout: all seven parts, the main skin and every per-part skin
                        // are overwritten, whatever weapon model was drawn.
                        enemyWeapon.partsA = 2196;
                        enemyWeapon.partsB = 2122;
                        enemyWeapon.partsC = 2213;
                        enemyWeapon.partsD = 2207;
                        enemyWeapon.partsE = 2072;
                        enemyWeapon.partsF = 2116;
                        enemyWeapon.partsG = 2099;

                        enemyWeapon.skin = 341028000;
                        enemyWeapon.skinA = 342063000;
                        enemyWeapon.skinB = 342052000;
                        enemyWeapon.skinC = 342072000;
                        enemyWeapon.skinD = 342068000;
                        enemyWeapon.skinE = 342025000;
                        enemyWeapon.skinF = 342049000;
                        enemyWeapon.skinG = 342040000;
                        break;
                }

                // The transform's last child is taken as the held-weapon object. Its active state
                // changes only when it carries the Weapon tag, but the image update below runs
                // either way.
                GameObject weaponObj = transform.GetChild(transform.childCount - 1).gameObject;
                if (enemyWeapon == null)
                {
                    if (weaponObj.tag == "Weapon")
                    {
                        weaponObj.SetActive(false);
                    }
                }
                else
                {
                    // Ammo is filled to GetAmmoMax, and the first entry of the weapon's ammo-type
                    // list becomes the loaded type, so that list must not be empty.
                    enemyWeapon.nowAmmoCount = enemyWeapon.GetAmmoMax();
                    enemyWeapon.nowAmmoType = ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(enemyWeapon.modelID)[0];
                    if (weaponObj.tag == "Weapon")
                    {
                        weaponObj.SetActive(true);
                    }
                    // Draws the weapon data onto the child object, including the part and skin
                    // overrides set above.
                    ManagerBase<MyBagControl>.Instance.PutDataToWeaponImage_Really(weaponObj, enemyWeapon);
                }

                // 禁用默认的武器预设
                if (myModeID == 513)
                {
                    // Model 513 still carries enemyWeapon data, but its weapon object ends hidden
                    // because this check runs after the activation above.
                    if (weaponObj.tag == "Weapon")
                    {
                        weaponObj.SetActive(false);
                    }
                }
            }

            // 摧毁者
            if (myModeID == 632)
            {
                // Models 632, 634, 635, 636 and 637 each spawn one pooled effect bound to this
                // gameObject at its current position. The arguments are identical for all of them;
                // only the prefab key differs.
                GameObject effObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8089]);
                effObj.transform.GetComponent<FXControl>().ResetData(gameObject, 2, 0, 0, 0, 0, 99999f, false, transform.position, Vector3.up, 0);
            }
            // 保卫领域
            if (myModeID == 634)
            {
                GameObject effObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8086]);
                effObj.transform.GetComponent<FXControl>().ResetData(gameObject, 2, 0, 0, 0, 0, 99999f, false, transform.position, Vector3.up, 0);
            }
            // 红暗
            if (myModeID == 635)
            {
                GameObject effObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8078]);
                effObj.transform.GetComponent<FXControl>().ResetData(gameObject, 2, 0, 0, 0, 0, 99999f, false, transform.position, Vector3.up, 0);
            }
            // 黑暗
            if (myModeID == 636)
            {
                GameObject effObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8087]);
                effObj.transform.GetComponent<FXControl>().ResetData(gameObject, 2, 0, 0, 0, 0, 99999f, false, transform.position, Vector3.up, 0);
            }
            // 黑白
            if (myModeID == 637)
            {
                GameObject effObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8079]);
                effObj.transform.GetComponent<FXControl>().ResetData(gameObject, 2, 0, 0, 0, 0, 99999f, false, transform.position, Vector3.up, 0);
            }
        }
        else
        {
            // The player instead resets the shared selection index to 0 and switches to quick-bar
            // slot 1.
            ManagerBase<CurrentDataHub>.Instance.nowChoice = 0;
            SwitchQuickBar(1);
        }

        // setOver is raised only after every field above is in place.
        setOver = true;
        isWave = false;

        // inDoor and the detour bookkeeping below return to their starting values. blockNewDir
        // matches the upward default given to finalDir.
        inDoor = false;
        disCancelTime = 0;

        // 强制前往次数
        forcedTime = 0;

        // 前方有障碍物
        frontBlock = false;

        // 反方向向量
        blockNewDir = Vector3.up;
    }

    /// <summary>
    /// Runs one task chosen by timPer; slots 0, 1, 2, 5 and 10 are handled, and any other value
    /// does nothing. Slot 0 sets isNoWall and slot 2 records lastTargetPos, and slot 1 reads both
    /// to decide whether to recompute tempPos.
    /// </summary>
    void OneTimeCheck(int timPer)
    {
        switch (timPer)
        {
            case 0:
                RefreshBagBody();

                // 检测该操控对象 和 目标之间 是否存在障碍物
                isNoWall = true;
                // isNoWall starts true on each run and only a raycast hit tagged Building sets it
                // false. isDetour is cleared here, which lets slot 1 path again.
                doorDis = 0;
                isDetour = false;

                // Sight is tested only when CheckPlayer() is false. The test aims at closeTgt, or
                // at suspectPos when there is no target, and only within MaxFindWayDis; out of
                // range, isNoWall stays true.
                if (!CheckPlayer())
                {
                    if (closeTgt != null)
                    {
                        if (Vector2.Distance(transform.position, closeTgt.transform.position) < MaxFindWayDis)
                        {
                            // The ray starts 0.6 above the feet, or at the feet when the character
                            // stands lower than the target. Its direction and length are measured
                            // between points 0.3 above each body.
                            Vector3 atkTransform = transform.position + new Vector3(0f, 0.6f, 0f);
                            if (transform.position.y < closeTgt.transform.position.y)
                            {
                                atkTransform = transform.position;
                            }
                            RaycastHit2D hit = Physics2D.Raycast(atkTransform, (Vector3)closeTgt.transform.position + new Vector3(0f, 0.3f, 0f) - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance((Vector3)closeTgt.transform.position + new Vector3(0, 0.3f, 0), transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));

                            // Only Wall-layer hits tagged Building count as blocking, and break
                            // leaves the switch at once.
                            if (hit && hit.transform.tag == "Building")
                            {
                                isNoWall = false;
                                break;
                            }
                        }

                    }
                    else
                    {
                        if (suspectPos != Vector3.zero)
                        {
                            if (Vector2.Distance(transform.position, suspectPos) < MaxFindWayDis)
                            {
                                // Same test toward suspectPos, with the origin at a fixed 0.3
                                // height.
                                RaycastHit2D hit = Physics2D.Raycast(transform.position + new Vector3(0, 0.3f, 0), suspectPos - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance(suspectPos, transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));

                                if (hit && hit.transform.tag == "Building")
                                {
                                    isNoWall = false;
                                    break;
                                }
                            }

                        }
                    }
                }

                break;

            case 1:
                if (!isPlayer)
                {
                    if (closeTgt != null)
                    {
                        // A dead or inactive target is removed from allTargetList and closeTgt. A
                        // replacement is searched for only if other candidates remain.
                        if (closeTgt.GetComponent<CharaState>().IsAlive() == false || closeTgt.gameObject.activeSelf == false)
                        {
                            if (allTargetList.Contains(closeTgt))
                            {
                                allTargetList.Remove(closeTgt);
                            }

                            closeTgt = null;

                            if (allTargetList.Count > 0)
                            {
                                FindCloseTarget();
                            }
                        }
                    }

                    if (myState.CheckParty() == 1)
                    {
                        // Each slot-1 run for a party-1 unit spawns a pooled look object at its
                        // position, owned by this character and given its party value.
                        GameObject lookObj = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_look);
                        lookObj.transform.position = transform.position;
                        lookObj.transform.GetComponent<LokEnemy>().ResetData(gameObject, myState.CheckParty());

                        if (closeTgt != null)
                        {
                            // Beyond 23 units, lostTargetCountDown drops by one per slot-1 run; at
                            // zero or below the target is removed and LostTgt runs. This code does
                            // not restore the countdown when the target comes back within 23
                            // units.
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) > 23f)
                            {
                                lostTargetCountDown--;
                                if (lostTargetCountDown <= 0)
                                {
                                    allTargetList.Remove(closeTgt);
                                    LostTgt();
                                }
                            }
                        }
                    }
                }

                if (!isPlayer)
                {
                    if (myState.CheckParty() == 1)
                    {
                        // A path is reused while the target has moved less than 4 units from
                        // lastTargetPos (set in slot 2), and a null tempPos always forces a
                        // search. For example, a 3-unit move keeps the path and a 5-unit move
                        // recomputes it.
                        bool needChange = true;
                        if (closeTgt != null && Vector2.Distance(closeTgt.transform.position, lastTargetPos) < 4f)
                        {
                            needChange = false;
                        }
                        if (tempPos == null)
                        {
                            needChange = true;
                        }

                        if (needChange)
                        {
                            if (closeTgt != null)
                            {
                                // Party-1 units path whenever they are in range and not detouring,
                                // even with clear sight. The third FindWay argument is 2000 for
                                // human enemies and 1000 otherwise, keyed on the state's model
                                // data ID.
                                if (Vector2.Distance(transform.position, closeTgt.transform.position) < MaxFindWayDis && isDetour == false)
                                {
                                    if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myState.GetModelData().modelID))
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, closeTgt.transform.position, 2000);
                                    }
                                    else
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, closeTgt.transform.position, 1000);
                                    }
                                }
                            }
                            else if (suspectPos != Vector3.zero)
                            {
                                if (Vector2.Distance(transform.position, suspectPos) < MaxFindWayDis && isDetour == false)
                                {
                                    if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myState.GetModelData().modelID))
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, suspectPos, 2000);
                                    }
                                    else
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, suspectPos, 1000);
                                    }
                                }
                            }


                        }

                    }
                    else
                    {
                        bool needChange = true;
                        if (closeTgt != null && Vector2.Distance(closeTgt.transform.position, lastTargetPos) < 4f)
                        {
                            needChange = false;
                        }
                        if (tempPos == null)
                        {
                            needChange = true;
                        }

                        if (needChange)
                        {
                            if (closeTgt != null)
                            {
                                // Other parties path only when slot 0 found a wall, so with clear
                                // sight tempPos is left unchanged.
                                if (Vector2.Distance(transform.position, closeTgt.transform.position) < MaxFindWayDis && isNoWall == false && isDetour == false)
                                {
                                    if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myState.GetModelData().modelID))
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, closeTgt.transform.position, 2000);
                                    }
                                    else
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, closeTgt.transform.position, 1000);
                                    }
                                }
                            }
                            else if (suspectPos != Vector3.zero)
                            {
                                if (Vector2.Distance(transform.position, suspectPos) < MaxFindWayDis && isNoWall == false && isDetour == false)
                                {
                                    if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myState.GetModelData().modelID))
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, suspectPos, 2000);
                                    }
                                    else
                                    {
                                        tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, suspectPos, 1000);
                                    }
                                }
                            }

                        }
                    }
                }

                break;

            case 2:
                if (closeTgt != null)
                {
                    // lastTargetPos is stored before retargeting, so slot 1 measures movement
                    // against the target held at this moment, even if FindCloseTarget then
                    // switches closeTgt.
                    lastTargetPos = closeTgt.transform.position;

                    // 切换目标
                    if (allTargetList.Count > 0)
                    {
                        FindCloseTarget();
                    }
                }

                if (!isPlayer)
                {
                    CheckSuspectPos();
                }
                break;

            case 5:
                if (!isPlayer)
                {
                    // With no target, an enemy either gets a new wander point or sets wanderPos to
                    // its own position. In the second case MoveNoTarget holds it still until the
                    // next slot-5 run.
                    if (closeTgt == null)
                    {
                        if (ToolManager.Lottery(50))
                        {
                            GetWander();
                        }
                        else
                        {
                            wanderPos = transform.position;
                        }
                    }
                }
                break;

            case 10:
                if (isPlayer)
                {
                    // The player's accumulated shot count is added to record 6 and reset to zero,
                    // so each shot is counted once.
                    if (ManagerBase<GameManager>.Instance.shootAmmoCount > 0)
                    {
                        ManagerBase<DataHub>.Instance.GetRecord(6, ManagerBase<GameManager>.Instance.shootAmmoCount);
                        ManagerBase<GameManager>.Instance.shootAmmoCount = 0;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Directions 1 and 2 move left and right, and 3 and 4 move up and down. Any other value logs
    /// an error but still counts toward mission 60000 below.
    /// </summary>
    void Move(int direction)
    {
        switch (direction)
        {
            case 1:
                HorizontalMove(0);
                break;
            case 2:
                HorizontalMove(1);
                break;
            case 3:
                VerticalMove(0);
                break;
            case 4:
                VerticalMove(1);
                break;
            default:
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: CharaMoveControlError by CharacterController.Move");
                break;
        }

        // 行动总里程
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60000))
        {
            // While mission 60000 is held, each call adds 1 to term 1, plus 1 to term 2 when
            // isShift is set.
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60000, 1, 1);
            if (isShift)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60000, 2, 1);
            }
        }
    }

    /// <summary>
    /// leftOrRight 0 moves left and 1 moves right. The factor drops from 3 to 2 while W or S is
    /// also held. With finalSpeed 5 and deltaTime 0.02, a straight step is 0.3 units, while a
    /// diagonal step is 0.2 on each axis, about 0.28 in total.
    /// </summary>
    void HorizontalMove(int leftOrRight)
    {
        switch (leftOrRight)
        {
            case 0:
                if (pushW || pushS)
                {
                    float speed = 1;
                    transform.position -= Vector3.right * finalSpeed * speed * 2f * Time.deltaTime;
                }
                else
                {
                    float speed = 1;
                    transform.position -= Vector3.right * finalSpeed * speed * 3f * Time.deltaTime;
                }
                break;

            case 1:
                if (pushW || pushS)
                {
                    float speed = 1;
                    transform.position += Vector3.right * finalSpeed * speed * 2f * Time.deltaTime;
                }
                else
                {
                    float speed = 1;
                    transform.position += Vector3.right * finalSpeed * speed * 3f * Time.deltaTime;
                }
                break;

        }
    }

    /// <summary>
    /// upOrDown 0 moves up and 1 moves down, with the same 3-to-2 factor cut while A or D is held.
    /// </summary>
    void VerticalMove(int upOrDown)
    {
        switch (upOrDown)
        {
            case 0:
                if (pushA || pushD)
                {
                    float speed = 1;
                    transform.position += Vector3.up * finalSpeed * speed * 2f * Time.deltaTime;
                }
                else
                {

                    float speed = 1;
                    transform.position += Vector3.up * finalSpeed * speed * 3f * Time.deltaTime;
                }
                break;

            case 1:
                if (pushA || pushD)
                {
                    float speed = 1;
                    transform.position -= Vector3.up * finalSpeed * speed * 2f * Time.deltaTime;
                }
                else
                {

                    float speed = 1;
                    transform.position -= Vector3.up * finalSpeed * speed * 3f * Time.deltaTime;
                }
                break;
        }
    }

    /// <summary>
    /// Stores a knockback. dashDir is used as given, without normalizing, and isDash holds pw
    /// scaled by 50 through FloatToInt_ByUp; for example, pw 0.5 gives 25.
    /// </summary>
    public void BeBack(float pw, Vector3 dir)
    {
        dashDir = dir;
        isDash = ToolManager.FloatToInt_ByUp(pw * 50);
    }

    /// <summary>
    /// Shifts the position by 0.15 of dashDir per call with no Time.deltaTime factor; z is
    /// unchanged, and isDash is neither read nor changed here.
    /// </summary>
    void MoveToDash()
    {
        transform.position += new Vector3(dashDir.x * 0.15f, dashDir.y * 0.15f, 0);
    }

    /// <summary>
    /// Returns the centre of node's cell by adding 0.5 on x and y. nextNode does not affect the
    /// result, so the one-node and multi-node branches that call it aim at the same point.
    /// </summary>
    Vector3 GetNodeOffset(Vector3 node, Vector3 nextNode)
    {
        return node + new Vector3(0.5f, 0.5f, 0);
    }

    /// <summary>
    /// Moves toward closeTgt in one of two modes chosen by the model ID lists; a model in neither
    /// list does not move here. The melee branch dereferences closeTgt without a null check, so for
    /// those models a target must already be set.
    /// </summary>
    void MoveToTarget()
    {
        if (ManagerBase<DataHub>.Instance.meleeUnitMove.Contains(myModeID))
        {
            if (Vector2.Distance(transform.position, closeTgt.transform.position) < MaxFindWayDis)
            {
                // Within MaxFindWayDis and with a wall in the way, the unit walks tempPos. With
                // clear sight or while detouring it heads straight for the target's tile, and
                // beyond range it aims at the raw target position.
                if (isNoWall == false && isDetour == false)
                {
                    if (tempPos != null && tempPos.Count > 0)
                    {
                        
                        if (tempPos.Count > 1)
                        {
                            transform.position = Vector3.MoveTowards(transform.position, GetNodeOffset(tempPos[0].scenePos, tempPos[1].scenePos), Time.deltaTime * finalSpeed * 2.5f);
                        }
                        else
                        {
                            transform.position = Vector3.MoveTowards(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0), Time.deltaTime * finalSpeed * 2.5f);
                        }

                        // A node is consumed once the unit is within 0.1 of its cell centre, so
                        // the next call aims at the following node. For example, node (3,4) counts
                        // as reached near (3.5,4.5).
                        if (Vector2.Distance(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0)) < 0.1f)
                        {
                            tempPos.Remove(tempPos[0]);
                        }
                    }
                    else
                    {
                        // With no path left, the unit falls back to the target's tile, so an
                        // exhausted or empty path still moves it directly.
                        transform.position = Vector3.MoveTowards(transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(closeTgt.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                    }
                }
                else
                {
                    transform.position = Vector3.MoveTowards(transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(closeTgt.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                }
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, closeTgt.transform.position, Time.deltaTime * finalSpeed * 2.5f);
            }
        }
        else if (ManagerBase<DataHub>.Instance.rangeUnitMove.Contains(myModeID))
        {
            if (closeTgt != null)
            {
                // noOther becomes true when the unit should close in: it is beyond its model's
                // range or a wall blocks sight. Inside that range with clear sight it holds
                // position; for example, model 617 at 8 units with clear sight does not advance.
                bool noOther = false;
                if (myModeID == 617 || myModeID == 621 || myModeID == 506)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 11f || isNoWall == false)
                    {
                        noOther = true;
                    }
                }
                if (myModeID == 639 || myModeID == 641 || myModeID == 520)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 9f || isNoWall == false)
                    {
                        noOther = true;
                    }
                }
                if (myModeID == 616 || myModeID == 618 || myModeID == 619 || myModeID == 640)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 5f || isNoWall == false)
                    {
                        noOther = true;
                    }
                }

                // 超脑
                if (myModeID == 503)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 20f || isNoWall == false)
                    {
                        noOther = true;
                    }
                    // Indoors, model 503 never advances through noOther, whatever the distance.
                    if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        noOther = false;
                    }
                }

                // 终结者
                if (myModeID == 505)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 2f || isNoWall == false)
                    {
                        noOther = true;
                    }
                }

                // 守护者
                if (myModeID == 620)
                {
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= 4f || isNoWall == false)
                    {
                        noOther = true;
                    }
                }

                if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID))
                {
                    // Human enemies keep a stand-off range chosen by the weapon's itemPos, for
                    // weapon IDs from 1000 to 1999. The default is 9, or 21 for model 503, and an
                    // itemPos outside 1 to 9 keeps that default.
                    float limitDis = 9;
                    // 超脑
                    if (myModeID == 503)
                    {
                        limitDis = 21;
                    }
                    if (enemyWeapon != null && enemyWeapon.modelID >= 1000 && enemyWeapon.modelID < 2000)
                    {
                        switch (ManagerBase<DataHub>.Instance.itemDataDic[enemyWeapon.modelID].itemPos)
                        {
                            case 1:
                                limitDis = 7;
                                break;
                            case 2:
                                limitDis = 6;
                                break;
                            case 3:
                                limitDis = 4;
                                break;
                            case 4:
                                limitDis = 9;
                                break;
                            case 5:
                                limitDis = 12;
                                break;
                            case 6:
                                limitDis = 15;
                                break;
                            case 7:
                                limitDis = 10;
                                break;
                            case 8:
                                limitDis = 9;
                                break;
                            case 9:
                                limitDis = 0.5f;
                                break;
                        }
                    }

                    // They advance along tempPos only once they are at least limitDis minus 0.5
                    // away, or blocked. For example, itemPos 5 gives limitDis 12, so movement
                    // starts at 11.5 units. Without a path, this block does not move them.
                    if (Vector2.Distance(transform.position, closeTgt.transform.position) >= limitDis - 0.5f || isNoWall == false)
                    {
                        bool canMove = true;
                        // 超脑
                        if (myModeID == 503)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                            {
                                canMove = false;
                            }
                        }
                        if (tempPos != null && tempPos.Count > 0 && canMove)
                        {
                            transform.position = Vector3.MoveTowards(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0), Time.deltaTime * finalSpeed * 2.5f);
                            if (Vector2.Distance(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0)) < 0.1f)
                            {
                                tempPos.Remove(tempPos[0]);
                            }
                        }
                    }
                }

                // Same approach as the melee branch, but without the MaxFindWayDis check. A
                // blocked, non-detouring unit follows tempPos if it has nodes; otherwise it heads
                // for the target's tile.
                if (noOther)
                {
                    if (isNoWall == false && isDetour == false)
                    {
                        if (tempPos != null && tempPos.Count > 0)
                        {
                            if (tempPos.Count > 1)
                            {
                                transform.position = Vector3.MoveTowards(transform.position, GetNodeOffset(tempPos[0].scenePos, tempPos[1].scenePos), Time.deltaTime * finalSpeed * 2.5f);
                            }
                            else
                            {
                                transform.position = Vector3.MoveTowards(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0), Time.deltaTime * finalSpeed * 2.5f);
                            }

                            if (Vector2.Distance(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0)) < 0.1f)
                            {
                                tempPos.Remove(tempPos[0]);
                            }
                        }
                        else
                        {
                            transform.position = Vector3.MoveTowards(transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(closeTgt.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                        }
                    }
                    else
                    {
                        transform.position = Vector3.MoveTowards(transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(closeTgt.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks to suspectPos using the same path-or-straight rules as the melee approach, but aims
    /// straight at suspectPos rather than a tile. Each call adds one to maxSuspectTime. After 500
    /// calls it gives up, resets suspectPos to zero (the value every check treats as "none", so a
    /// point at the origin is ignored) and picks a wander point.
    /// </summary>
    void MoveToSuspectPos()
    {
        if (Vector2.Distance(transform.position, suspectPos) < MaxFindWayDis)
        {
            if (isNoWall == false && isDetour == false)
            {
                if (tempPos != null && tempPos.Count > 0)
                {
                    if (tempPos.Count > 1)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, GetNodeOffset(tempPos[0].scenePos, tempPos[1].scenePos), Time.deltaTime * finalSpeed * 2.5f);
                    }
                    else
                    {
                        transform.position = Vector3.MoveTowards(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0), Time.deltaTime * finalSpeed * 2.5f);
                    }
                    if (Vector2.Distance(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0)) < 0.1f)
                    {
                        tempPos.Remove(tempPos[0]);
                    }
                }
                else
                {
                    transform.position = Vector3.MoveTowards(transform.position, suspectPos, Time.deltaTime * finalSpeed * 2.5f);
                }
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, suspectPos, Time.deltaTime * finalSpeed * 2.5f);
            }
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, suspectPos, Time.deltaTime * finalSpeed * 2.5f);
        }

        maxSuspectTime++;
        if (maxSuspectTime >= 500)
        {
            maxSuspectTime = 0;
            suspectPos = Vector3.zero;
            GetWander();
        }
    }

    /// <summary>
    /// Heads to forcePos with factor 2 instead of the 2.5 used by the other approaches, so forced
    /// moves are 20% slower.
    /// </summary>
    void MoveToForcePos()
    {
        transform.position = Vector3.MoveTowards(transform.position, forcePos, Time.deltaTime * finalSpeed * 2f);
    }

    /// <summary>
    /// Heads to wanderPos. When slot 5 set that to the current position, the step is zero.
    /// </summary>
    void MoveNoTarget()
    {
        transform.position = Vector3.MoveTowards(transform.position, wanderPos, Time.deltaTime * finalSpeed * 2.5f);
    }

    
}
