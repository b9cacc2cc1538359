/*
 * Runs one physics step for a character that is either the player or an AI unit. While mission
 * 60060 is active it first applies scripted overrides to modes 508, 510 and 646 from
 * TerrainManager flags. It then counts down a despawn timer and decides whether an AI unit is too
 * far from the current player character to update. Active characters either read keys and build a
 * speed from stats and status effects, or pick an AI facing, speed, movement routine and
 * range-gated attack; periodic checks and cooldowns follow. The trigger callbacks fade buildings
 * and track indoor state, and apply AI melee contact damage.
 */
using System;
using UnityEngine;
using UnityEngine.Tilemaps;

public partial class CharaControl : MonoBehaviour
{
    private void FixedUpdate()
    {
        // Everything in this block depends on mission 60060 being in the current mission list. It
        // pins modes 508 and 510 to fixed points and drives their animation and weapon facing from
        // TerrainManager flags.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060))
        {
            if (myModeID == 508)
            {
                // signDown1 is consumed the first tick it is seen, so isDown is set once each time
                // the flag is raised.
                if (ManagerBase<TerrainManager>.Instance.signDown1)
                {
                    myAni.SetBool("isDown", true);
                    ManagerBase<TerrainManager>.Instance.signDown1 = false;
                }
                // Also one-shot: the unit jumps to (50,150), is stored as
                // TerrainManager.helicopter, and the flag is cleared so the teleport does not
                // repeat.
                if (ManagerBase<TerrainManager>.Instance.bossRun)
                {
                    transform.position = new Vector3(50, 150, 0);
                    ManagerBase<TerrainManager>.Instance.helicopter = gameObject;
                    ManagerBase<TerrainManager>.Instance.bossRun = false;
                }
                // Stage 2 of finalShow releases the isDown pose set by signDown1.
                if (ManagerBase<TerrainManager>.Instance.finalShow == 2 && myAni.GetBool("isDown"))
                {
                    myAni.SetBool("isDown", false);
                }
                // The last child counts as the held weapon only when it is tagged "Weapon". This
                // needs at least one child, because GetChild(-1) would throw.
                if (transform.GetChild(transform.childCount - 1).gameObject.tag == "Weapon")
                {
                    // Stages 6 and 7 aim down. Any other stage above 3 (4, 5, 8 and up) aims left.
                    // Stages up to 3 follow lookDir.
                    if (ManagerBase<TerrainManager>.Instance.finalShow == 7 || ManagerBase<TerrainManager>.Instance.finalShow == 6)
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = Vector3.down;
                    }
                    else if (ManagerBase<TerrainManager>.Instance.finalShow > 3)
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = Vector3.left;
                    }
                    else
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = lookDir;
                    }
                    // The rotation comes after every facing assignment, so the final angle is
                    // always the chosen direction turned a quarter turn clockwise.
                    transform.GetChild(transform.childCount - 1).transform.Rotate(0, 0, -90);
                    // rotation.y is a quaternion component, not an angle: it is 0 when the body is
                    // not turned about Y and positive when it is (1 at 180 degrees). The weapon's
                    // Y scale is mirrored to -1 when the body is turned and set back to 1
                    // otherwise. A negative value leaves the scale untouched.
                    if (transform.rotation.y == 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == -1)
                    {
                        transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, 1, 1);
                    }
                    if (transform.rotation.y > 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == 1)
                    {
                        transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, -1, 1);
                    }
                }
                // These are overwritten every tick, so any point the AI branch stored is replaced
                // on the next tick. Because suspectPos is non-zero, MoveToSuspectPos is chosen
                // whenever there is no dash, forced move or target.
                suspectPos = new Vector3(50, 150, 0);
                wanderPos = new Vector3(50, 150, 0);
            }
            if (myModeID == 510)
            {
                // lookDir is forced up before the weapon code below, so the lookDir case aims up
                // for this mode. The AI branch later in the same tick sets lookDir again.
                lookDir = Vector3.up;
                if (ManagerBase<TerrainManager>.Instance.signDown2)
                {
                    myAni.SetBool("isDown", true);
                    ManagerBase<TerrainManager>.Instance.signDown2 = false;
                }
                // One-shot like the sign flags: HPChange is called with 1000 once, then the flag
                // is cleared.
                if (ManagerBase<TerrainManager>.Instance.zeHpDown)
                {
                    myState.HPChange(false, 1000, false, false, false);
                    ManagerBase<TerrainManager>.Instance.zeHpDown = false;
                }
                if (ManagerBase<TerrainManager>.Instance.finalShow == 2 && myAni.GetBool("isDown"))
                {
                    myAni.SetBool("isDown", false);
                }
                if (transform.GetChild(transform.childCount - 1).gameObject.tag == "Weapon")
                {
                    // The thresholds differ from mode 508. Stages 6 and 7 aim up, stages above 7
                    // aim left, and stages up to 5 use lookDir, which is up here.
                    if (ManagerBase<TerrainManager>.Instance.finalShow == 7 || ManagerBase<TerrainManager>.Instance.finalShow == 6)
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = Vector3.up;
                    }
                    else if (ManagerBase<TerrainManager>.Instance.finalShow > 5)
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = Vector3.left;
                    }
                    else
                    {
                        transform.GetChild(transform.childCount - 1).transform.up = lookDir;
                    }
                    transform.GetChild(transform.childCount - 1).transform.Rotate(0, 0, -90);
                    if (transform.rotation.y == 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == -1)
                    {
                        transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, 1, 1);
                    }
                    if (transform.rotation.y > 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == 1)
                    {
                        transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, -1, 1);
                    }
                }
                // Mode 510 is anchored at (150,150) in the same way mode 508 is anchored at
                // (50,150).
                suspectPos = new Vector3(150, 150, 0);
                wanderPos = new Vector3(150, 150, 0);
            }
            // Up to stage 5, modes 646 and 508 are moved to party 2 unless they are in party 1.
            // After stage 5 SetParty is no longer called, so the party keeps its last value.
            if (myModeID == 646 || myModeID == 508)
            {
                if (ManagerBase<TerrainManager>.Instance.finalShow <= 5 && myState.CheckParty() != 1)
                {
                    myState.SetParty(2);
                }
            }
        }
        // disCancelTime falls by one each tick and never below zero.
        if (disCancelTime > 0)
        {
            disCancelTime--;
        }
        // This check runs after the decrement, so the unit dies on the tick the counter lands on
        // 1. Starting at 3, it reads 2 and then 1, and TrueDie runs on the second tick. A counter
        // that starts at 1 drops to 0 first and never fires.
        if (disCancelTime == 1 && !isPlayer)
        {
            myState.TrueDie();
        }
        // The player is never far or idle, so it always passes those parts of the gate below.
        if (isPlayer)
        {
            isFar = false;
            isIdle = false;
        }
        // Only AI units with mode 600 or above, other than 628, have isFar recomputed here; other
        // units keep the value set elsewhere.
        if (!isPlayer && myModeID >= 600 && myModeID != 628)
        {
            // The default range is 30. It becomes 60 while escaping and 70 during an assault; the
            // assault check comes second, so it wins when both hold.
            float farLimit = 30;
            if (ManagerBase<TerrainManager>.Instance.isEscaping)
            {
                farLimit = 60;
            }
            if (ManagerBase<TerrainManager>.Instance.CheckAssaultTime() > 0)
            {
                farLimit = 70;
            }
            // Human enemies are never idle and get 10 extra units of range. For example, a human
            // enemy during an escape is far only at 70 or more.
            if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID))
            {
                isIdle = false;
                if (Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) >= farLimit + 10)
                {
                    isFar = true;
                    // A unit that goes far loses any dash in progress, even if isWave then keeps
                    // it active.
                    if (isDash > 0)
                    {
                        isDash = 0;
                    }
                    // Wave units are never left far, so they keep updating at any distance.
                    if (isWave)
                    {
                        isFar = false;
                    }
                }
                else
                {
                    isFar = false;
                }
            }
            else if (Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) >= farLimit)
            {
                isFar = true;
                if (isDash > 0)
                {
                    isDash = 0;
                }
                if (isWave)
                {
                    isFar = false;
                }
            }
            else
            {
                isFar = false;
            }
        }
        // This is the main update gate. When it fails, movement, attacks, periodic checks and
        // every cooldown below are frozen for the tick. Only disCancelTime above and forcedTime at
        // the end still count down.
        if (setOver && !isFar && !isIdle && ManagerBase<TerrainManager>.Instance.finalShow <= 5 && ManagerBase<TerrainManager>.Instance.finalShow != 1 && !ManagerBase<OverShowControl>.Instance.CheckOpen())
        {
            // These three calls run for the player and the AI on every active tick, before any
            // movement.
            SpritePos();
            PosOverCheck();
            PointToFollow();
            if (CheckPlayer())
            {
                // When any of these blocks input, finalSpeed is not recomputed and keeps last
                // tick's value.
                if (myState.CheckIsStun() <= 0 && waitTime <= 0 && !ManagerBase<GameManager>.Instance.CheckWindowOpen() && ManagerBase<GameManager>.Instance.blackTime <= 0 && myState.IsAlive() && !ManagerBase<GameManager>.Instance.isLost && !ManagerBase<CurrentDataHub>.Instance.isUAVControl && !ManagerBase<TalkSystem>.Instance.CheckOpen())
                {
                    // Each direction is tested on its own, using the custom binding or the arrow
                    // key. Holding opposite keys calls Move for both.
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LEFT")) || Input.GetKey(KeyCode.LeftArrow))
                    {
                        Move(1);
                    }
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RIGHT")) || Input.GetKey(KeyCode.RightArrow))
                    {
                        Move(2);
                    }
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("UP")) || Input.GetKey(KeyCode.UpArrow))
                    {
                        Move(3);
                    }
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("DOWN")) || Input.GetKey(KeyCode.DownArrow))
                    {
                        Move(4);
                    }
                    CheckTouch();
                    // Both factors are scaled by 0.01. With baseSpeed 150 and movSpd 120, this
                    // gives 150 × 1.2 × 0.01 = 1.8.
                    finalSpeed = baseSpeed * (ManagerBase<CurrentDataHub>.Instance.nowCharaData.movSpd * 0.01f) * 0.01f;
                    // Sprint applies when shift is held and fatigue is below its maximum, and
                    // always outside combat. With stamina left the factor is 1.9 + 0.05 × Agi, so
                    // Agi 10 gives 2.4. Without stamina it is 1.3.
                    if ((isShift && (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue < ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue)) || !ManagerBase<TerrainManager>.Instance.GetCombatState())
                    {
                        if (myState.CheckStamina() > 0)
                        {
                            finalSpeed *= 1.9f + ManagerBase<CurrentDataHub>.Instance.states_Agi * 0.05f;
                        }
                        else
                        {
                            finalSpeed *= 1.3f;
                        }
                    }
                    // The status modifiers multiply together. Fracture (0.3), dizzy (0.4) and
                    // slowing (0.5) slow; excitatory (1.25), adrenergic (1.4), medicDic entry 3038
                    // (1.3) and cuisine 204 (1.2) speed up. Item use or a weapon change halves the
                    // result.
                    if (myState.CheckIsLegBoneFracture() > 0)
                    {
                        finalSpeed *= 0.3f;
                    }
                    if (myState.CheckIsDizzy() > 0)
                    {
                        finalSpeed *= 0.4f;
                    }
                    if (myState.CheckIsSlowing() > 0)
                    {
                        finalSpeed *= 0.5f;
                    }
                    if (myState.CheckIsExcitatory() > 0)
                    {
                        finalSpeed *= 1.25f;
                    }
                    if (myState.CheckIsAdrenergic() > 0)
                    {
                        finalSpeed *= 1.4f;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.medicDic[3038] > 0)
                    {
                        finalSpeed *= 1.3f;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 204)
                    {
                        finalSpeed *= 1.2f;
                    }
                    if (ManagerBase<GameManager>.Instance.useItemTime > 0 || changeWeaponTime > 0)
                    {
                        finalSpeed *= 0.5f;
                    }
                    // The wall cap of 2 comes before the bag factor. A player touching a wall
                    // while carrying a body can therefore end at 2 × 0.7 = 1.4.
                    if (isTouchWall && finalSpeed > 2)
                    {
                        finalSpeed = 2;
                    }
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        finalSpeed *= 0.7f;
                    }
                    // The clamp to the range 0.1–3 happens before the aiming, debug and model 1104
                    // overrides, so those can push the speed outside it.
                    if (finalSpeed > 3)
                    {
                        finalSpeed = 3;
                    }
                    if (finalSpeed < 0.1f)
                    {
                        finalSpeed = 0.1f;
                    }
                    // Precise aiming with a model above 1 stops movement when partsD is 2066.
                    // Otherwise it multiplies by 0.2, so 3 becomes 0.6 and 0.1 becomes 0.02.
                    if (ManagerBase<ScopeControl>.Instance.accurateAiming && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2066)
                        {
                            finalSpeed = 0;
                        }
                        else
                        {
                            finalSpeed *= 0.2f;
                        }
                    }
                    if (ManagerBase<GameManager>.Instance.isDebugMode)
                    {
                        finalSpeed = 3;
                    }
                    // Checked last, so model 1104 keeps the player still even in debug mode.
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1104)
                    {
                        finalSpeed = 0;
                    }
                }
            }
            else
            {
                // AI facing points at the current target when there is one, and toward wanderPos
                // otherwise.
                if (closeTgt != null)
                {
                    lookDir = ((closeTgt.transform.position + new Vector3(0, 0.4f, 0)) - (transform.position + new Vector3(0, 0.4f, 0))).normalized;
                }
                else
                {
                    lookDir = (wanderPos - transform.position).normalized;
                }
                // AI speed is recomputed only in battle while alive; otherwise the last value
                // stays. The extra 0.9 means baseSpeed 150 and movSpd 100 give 1.35. A unit with
                // no target and no suspect point moves at half that, 0.675.
                if (ManagerBase<GameManager>.Instance.IsBattle() && myState.IsAlive())
                {
                    CheckTouchEnemey();
                    finalSpeed = baseSpeed * (myState.GetCurrentData().movSpd * 0.9f * 0.01f) * 0.01f;
                    if (closeTgt == null && suspectPos == Vector3.zero)
                    {
                        finalSpeed *= 0.5f;
                    }
                    if (myState.CheckIsLegBoneFracture() > 0)
                    {
                        finalSpeed *= 0.3f;
                    }
                    if (myState.CheckIsDizzy() > 0)
                    {
                        finalSpeed *= 0.4f;
                    }
                    // The AI slowing factor is 0.3, stronger than the player's 0.5.
                    if (myState.CheckIsSlowing() > 0)
                    {
                        finalSpeed *= 0.3f;
                    }
                    if (isTouchWall && finalSpeed > 2)
                    {
                        finalSpeed = 2;
                    }
                    // Set last, so mode 508 moves at exactly 0.5 during mission 60060 whatever the
                    // modifiers give.
                    if (myModeID == 508 && ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060))
                    {
                        finalSpeed = 0.5f;
                    }
                }
                // A party 7 unit drops a target tagged Player unless isFriendlyFire is 2 or more.
                if (closeTgt != null && myState.CheckParty() == 7 && closeTgt.tag == "Player" && ManagerBase<TerrainManager>.Instance.isFriendlyFire < 2)
                {
                    LostTgt();
                }
                // A party 2 unit cannot keep a target that carries a Hide component.
                if (myState.CheckParty() == 2 && closeTgt != null && closeTgt.GetComponent<Hide>())
                {
                    LostTgt();
                }
                // Movement follows a fixed priority: dash, then forced move, then target, then
                // suspect point, then wandering. Only modes 600 and up, 503 and 513 wander; other
                // modes stand still without a goal.
                if (myState.CheckIsStun() <= 0 && waitTime <= 0)
                {
                    if (isDash > 0)
                    {
                        MoveToDash();
                    }
                    else if (forcedTime > 0)
                    {
                        MoveToForcePos();
                    }
                    else if (closeTgt != null)
                    {
                        MoveToTarget();
                    }
                    else if (suspectPos != Vector3.zero)
                    {
                        MoveToSuspectPos();
                    }
                    else if (myModeID >= 600 || myModeID == 503 || myModeID == 513)
                    {
                        MoveNoTarget();
                    }
                }
                // An empty weapon reloads immediately. It refills to its maximum, takes the first
                // ammo type in the list (the list must not be empty), plays sound 9194 here and
                // blocks attacks for 150 ticks through atkRateTime.
                if (transform.GetChild(transform.childCount - 1).gameObject.tag == "Weapon" && enemyWeapon != null && enemyWeapon.nowAmmoCount <= 0)
                {
                    atkRateTime = 150;
                    enemyWeapon.nowAmmoCount = enemyWeapon.GetAmmoMax();
                    enemyWeapon.nowAmmoType = ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(enemyWeapon.modelID)[0];
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9194).transform.position = transform.position;
                }
                // Attacks need no stun, no wait, a ready atkRateTime, combat state and a target.
                // The range depends on which of DataHub's lists contain the mode. A mode that
                // matches no case below never attacks from here.
                if (myState.CheckIsStun() <= 0 && waitTime <= 0 && atkRateTime <= 0 && ManagerBase<TerrainManager>.Instance.GetCombatState() && closeTgt != null)
                {
                    // Melee zombie ranges: 615 at 1, 509 at 2.3, 611 and 614 at 3, 612, 504 and
                    // 631 at 18, and 505 at 12. Each mode also has to be in both lists.
                    if (ManagerBase<DataHub>.Instance.meleeUnitMove.Contains(myModeID) && ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID))
                    {
                        if (myModeID == 615 && Vector2.Distance(transform.position, closeTgt.transform.position) <= 1.0f)
                        {
                            Attack_Active();
                        }
                        if (myModeID == 509 && Vector2.Distance(transform.position, closeTgt.transform.position) <= 2.3f)
                        {
                            Attack_Active();
                        }
                        if (myModeID == 611 || myModeID == 614)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 3.0f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 612 || myModeID == 504 || myModeID == 631)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 18.0f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 505)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 12.0f)
                            {
                                Attack_Active();
                            }
                        }
                    }
                    // Ranged zombie ranges: 506 at 8.2, 647 at 12, 617, 621, 639 and 641 at 9, and
                    // 616, 618, 619, 640 and 620 at 5.
                    if (ManagerBase<DataHub>.Instance.rangeUnitMove.Contains(myModeID) && ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID))
                    {
                        if (myModeID == 506)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 8.2f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 647)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 12.0f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 617 || myModeID == 621 || myModeID == 639 || myModeID == 641)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 9.0f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 616 || myModeID == 618 || myModeID == 619 || myModeID == 640)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 5.0f)
                            {
                                Attack_Active();
                            }
                        }
                        if (myModeID == 620)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 5.0f)
                            {
                                Attack_Active();
                            }
                        }
                    }
                    if (ManagerBase<DataHub>.Instance.meleeUnitMove.Contains(myModeID) && ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID))
                    {
                        if (myModeID == 513)
                        {
                            if (Vector2.Distance(transform.position, closeTgt.transform.position) <= 5.0f)
                            {
                                Attack_Active();
                            }
                        }
                    }
                    // Ranged humans start at 9, or 21 for mode 503. A weapon with modelID from
                    // 1000 up to 1999 replaces that by its itemPos. For example, mode 503 with
                    // itemPos 6 gets 16, not 21. itemPos 9 gives 1, and unlisted itemPos values
                    // keep the default.
                    if (ManagerBase<DataHub>.Instance.rangeUnitMove.Contains(myModeID) && ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID) && enemyWeapon != null)
                    {
                        float limit = 9.0f;
                        if (myModeID == 503)
                        {
                            limit = 21.0f;
                        }
                        if (enemyWeapon != null && enemyWeapon.modelID >= 1000 && enemyWeapon.modelID < 2000)
                        {
                            switch (ManagerBase<DataHub>.Instance.itemDataDic[enemyWeapon.modelID].itemPos)
                            {
                                case 1:
                                    limit = 10.0f;
                                    break;
                                case 2:
                                    limit = 10.0f;
                                    break;
                                case 3:
                                    limit = 9.0f;
                                    break;
                                case 4:
                                    limit = 10.0f;
                                    break;
                                case 5:
                                    limit = 13.0f;
                                    break;
                                case 6:
                                    limit = 16.0f;
                                    break;
                                case 7:
                                    limit = 11.0f;
                                    break;
                                case 8:
                                    limit = 10.0f;
                                    break;
                                case 9:
                                    limit = 1.0f;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (Vector2.Distance(transform.position, closeTgt.transform.position) <= limit && enemyWeapon.nowAmmoCount > 0 && atkRateTime <= 0)
                        {
                            bool isBlock = false;
                            if (closeTgt != null)
                            {
                                // The ray runs 0.3 above this unit toward 0.3 above the target,
                                // exactly as long as the gap, on the Wall layer only. Raycast
                                // returns the first hit, so only a Building-tagged first hit
                                // blocks. A non-Building wall in front hides any building behind
                                // it.
                                RaycastHit2D hit = Physics2D.Raycast(transform.position + new Vector3(0, 0.3f, 0), closeTgt.transform.position + new Vector3(0, 0.3f, 0) - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance(closeTgt.transform.position + new Vector3(0, 0.3f, 0), transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));
                                if (hit && hit.transform.tag == "Building")
                                {
                                    isBlock = true;
                                }
                            }
                            if (!isBlock)
                            {
                                // seeTime gains 2 per clear in-range tick and loses 1 later in the
                                // same tick, for a net gain of 1. It is compared just after the
                                // gain, so it reads n + 1 on the nth tick; a threshold of 30 fires
                                // on tick 29. The cap lets it reach 71 from 69.
                                if (seeTime < 70)
                                {
                                    seeTime += 2;
                                }
                                if (seeTime >= ManagerBase<DataHub>.Instance.GetAISeeTime(myModeID))
                                {
                                    Attack_Active();
                                }
                            }
                        }
                    }
                }
            }
            // Each counter wraps one tick after reaching its limit. So OneTimeCheck gets 0 every
            // 13 active ticks, 1 every 51, 2 every 101, 5 every 251 and 10 every 501. They advance
            // only inside the gate, so far or idle units pause them.
            if (halfTimeCountDown < 12)
            {
                halfTimeCountDown++;
            }
            else
            {
                halfTimeCountDown = 0;
                OneTimeCheck(0);
            }
            if (oneTimeCountDown < 50)
            {
                oneTimeCountDown++;
            }
            else
            {
                oneTimeCountDown = 0;
                OneTimeCheck(1);
            }
            if (twoTimeCountDown < 100)
            {
                twoTimeCountDown++;
            }
            else
            {
                twoTimeCountDown = 0;
                OneTimeCheck(2);
            }
            if (fiveTimeCountDown < 250)
            {
                fiveTimeCountDown++;
            }
            else
            {
                fiveTimeCountDown = 0;
                OneTimeCheck(5);
            }
            if (tenTimeCountDown < 500)
            {
                tenTimeCountDown++;
            }
            else
            {
                tenTimeCountDown = 0;
                OneTimeCheck(10);
            }
            // Each cooldown falls once per active tick and stops at zero.
            if (waitTime > 0)
            {
                waitTime--;
            }
            if (isDash > 0)
            {
                isDash--;
            }
            if (atkRateTime > 0)
            {
                atkRateTime--;
            }
            if (changeWeaponTime > 0)
            {
                changeWeaponTime--;
            }
            if (dashCD > 0)
            {
                dashCD--;
            }
            if (changeTargetCountDown > 0)
            {
                changeTargetCountDown--;
            }
            if (CheckPlayer())
            {
                // The player step interval is 25, minus 15 when sprinting or out of combat, plus
                // 25 when aiming precisely. Sprinting without aiming fires when the counter passes
                // 10, which is every 12 ticks. Random.Range with ints excludes the upper bound, so
                // one of 9094–9098 plays.
                if (footstepsTime > 25 - (isShift || !ManagerBase<TerrainManager>.Instance.GetCombatState() ? 15 : 0) + (ManagerBase<ScopeControl>.Instance.accurateAiming ? 25 : 0))
                {
                    footstepsTime = 0;
                    if (CheckRun() && !ManagerBase<GameManager>.Instance.CheckWindowOpen() && !ManagerBase<CurrentDataHub>.Instance.isUAVControl&& (!ManagerBase<ScopeControl>.Instance.accurateAiming || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD != 2066))
                    {
                        ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9094, 9099)).transform.position = transform.position;
                    }
                }
                else
                {
                    footstepsTime++;
                }
            }
            else
            {
                // AI step sounds come every 31 ticks, or every 16 with a target. Only running
                // units that are not modes 503, 513, 621, 647 or 506 make them.
                if (footstepsTime > 30 - (closeTgt != null ? 15 : 0))
                {
                    footstepsTime = 0;
                    if (isRun && myModeID != 503 && myModeID != 513 && myModeID != 621 && myModeID != 647 && myModeID != 506)
                    {
                        ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9094, 9099)).transform.position = transform.position;
                    }
                }
                else
                {
                    footstepsTime++;
                }
            }
            if (soundWaitTime > 0)
            {
                soundWaitTime--;
            }
            // This decay pairs with the +2 in the aim check: clear sight builds up seeTime, and
            // lost sight lets it drain one per tick.
            if (seeTime > 0)
            {
                seeTime--;
            }
            if (gunFireCountTime > 0)
            {
                gunFireCountTime--;
            }
            if (shoutCountDown > 0)
            {
                shoutCountDown--;
            }
        }
        // forcedTime sits outside the gate, so it runs out even while the unit is far, idle or
        // frozen by finalShow.
        if (forcedTime > 0)
        {
            forcedTime--;
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        // The player is never far (isFar is cleared each tick for the player), so this branch runs
        // for every collider it overlaps on each physics step.
        if (CheckPlayer() && !isFar)
        {
            if (collision.tag == "BuildingMask")
            {
                // The mask tilemap loses 0.5 alpha per step while its alpha is above 0, so a fully
                // opaque mask is clear after two steps.
                if (collision.gameObject.transform.GetComponent<Tilemap>().color.a > 0)
                {
                    collision.gameObject.transform.GetComponent<Tilemap>().color -= new Color(0, 0, 0, 0.5f);
                }
                // Indoor state is set only when not already indoor. That also restores it if an
                // exit from an overlapping mask cleared it. The building recorded is the mask's
                // parent object.
                if (!ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(true);
                    ManagerBase<CurrentDataHub>.Instance.nowBuilding = collision.transform.parent.gameObject;
                }
            }
            // A building sprite fades by 0.1 per step while the player is more than 0.2 above its
            // pivot, stopping around 0.5 alpha.
            if (collision.transform.GetComponent<BuildingControl>() && collision.GetComponent<SpriteRenderer>() && collision.GetComponent<SpriteRenderer>().color.a > 0.5f && transform.position.y > collision.transform.position.y + 0.2f)
            {
                collision.GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, 0.1f);
            }
            // Contact with layer 3 caps speed at 2, the same cap as isTouchWall.
            if (collision.gameObject.layer == 3 && finalSpeed > 2)
            {
                finalSpeed = 2;
            }
        }
        if (!CheckPlayer() && !isFar)
        {
            if (myState.CheckIsStun() <= 0)
            {
                if (atkRateTime <= 0)
                {
                    if (collision.tag == "Player" || collision.tag == "Enemy")
                    {
                        // Contact damage needs a melee mode and a different party. The collider
                        // must carry a CharaState, or the call throws.
                        if (ManagerBase<DataHub>.Instance.meleeUnitMove.Contains(myModeID) && collision.GetComponent<CharaState>().CheckParty() != myState.CheckParty())
                        {
                            // Mode 613 destroys itself through Die on contact instead of hitting.
                            if (myModeID == 613)
                            {
                                myState.Die();
                            }
                            else
                            {
                                bool turnOn = true;
                                if (myState.CheckParty() == 2 && collision != null && collision.GetComponent<Hide>())
                                {
                                    turnOn = false;
                                }
                                if (turnOn)
                                {
                                    bool crit = false;
                                    if(ToolManager.Lottery(myState.GetCurrentData().crit))
                                    {
                                        crit = true;
                                    }
                                    collision.transform.GetComponent<CharaState>().BeHit(gameObject, myModeID, myState.GetCurrentData().atk, crit, myModeID, myModeID);
                                    // Setting atkRateTime to 100 limits contact hits to one per
                                    // 100 active ticks, because the check above needs it at zero.
                                    atkRateTime = 100;
                                    if (myModeID == 634 || myModeID == 636)
                                    {
                                        collision.transform.GetComponent<CharaState>().AddStates_Burning(3.0f);
                                    }
                                    // Radiation on contact is 120 for mode 637 and 60 for mode
                                    // 635.
                                    if (myModeID == 635 || myModeID == 637)
                                    {
                                        if (myModeID == 637)
                                        {
                                            collision.transform.GetComponent<CharaState>().RadiationChange(true, 120, false, false);
                                        }
                                        else
                                        {
                                            collision.transform.GetComponent<CharaState>().RadiationChange(true, 60, false, false);
                                        }
                                    }
                                    // Cuisine 217 and skill 80107 act on the attacker. Skill 80108
                                    // boosts the player that was hit. Each skill effect scales at
                                    // 0.5 per level and sets its own shared cooldown, 50 and 250.
                                    if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 217)
                                    {
                                        myState.AddStates_Stun(1.0f);
                                    }
                                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80107) > 0 && collision.tag == "Player" && ManagerBase<CurrentDataHub>.Instance.skillCD_01 <= 0)
                                    {
                                        myState.AddStates_Slowing(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80107) * 0.5f);
                                        ManagerBase<CurrentDataHub>.Instance.skillCD_01 = 50;
                                    }
                                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80108) > 0 && collision.tag == "Player" && ManagerBase<CurrentDataHub>.Instance.skillCD_02 <= 0)
                                    {
                                        collision.GetComponent<CharaState>().AddStates_Excitatory(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80108) * 0.5f);
                                        ManagerBase<CurrentDataHub>.Instance.skillCD_02 = 250;
                                    }
                                }
                            }
                        }
                    }
                }
                // Touching a Building cancels a dash for every mode except 504. This needs no
                // ready attack, only no stun.
                if (collision.tag == "Building" && myModeID != 504)
                {
                    isDash = 0;
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // CheckPlayer() and isPlayer are separate tests, so both blocks here can run for the same
        // collision.
        if (CheckPlayer())
        {
            if (collision.tag == "BuildingMask")
            {
                ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(true);
                // SummonTouch is called only when the mask's parent has a BuildingGroupControl,
                // each time the player enters.
                if (collision.transform.parent.GetComponent<BuildingGroupControl>())
                {
                    collision.transform.parent.GetComponent<BuildingGroupControl>().SummonTouch();
                }
            }
        }
        if (!isPlayer)
        {
            if (collision.tag == "BuildingMask")
            {
                inDoor = true;
            }
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (CheckPlayer())
        {
            // Leaving any mask clears indoor state, even inside another mask. OnTriggerStay2D sets
            // it back on the next step while an overlap remains.
            if (collision.tag == "BuildingMask")
            {
                ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(false);
            }
        }
        if (!isPlayer)
        {
            // AI units track indoors only through inDoor and never touch the shared indoor flag.
            if (collision.tag == "BuildingMask")
            {
                inDoor = false;
            }
        }
    }
}
