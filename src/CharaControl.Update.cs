/*
 * Runs one character's per-frame control: it mirrors a run flag onto the Animator and then, for
 * the player, turns keyboard and mouse input into movement flags, quick-bar slot switches, light
 * and laser toggles, firing, melee swings, item use and fire-mode changes, while for other
 * characters it only decides whether they should be running. Everything is read from and written
 * to shared singletons reached through ManagerBase<T>.Instance: CurrentDataHub holds the selected
 * slot nowChoice and the equipmentBag, GameManager holds timers such as blackTime and useItemTime,
 * and MyBagControl holds changingMagazineTime. isRun is applied to the Animator near the top of
 * Update but recomputed further down, so the Animator shows the value decided on the previous
 * frame. The atkRateTime and changeWeaponTime fields act as cooldowns: this method sets
 * atkRateTime and only starts actions while both are zero or less.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;
using LitJson;
using UnityEngine.UI;

public partial class CharaControl : MonoBehaviour
{


    /// <summary>
    /// Called by Unity once per frame. Both the animation sync and every input or AI decision sit
    /// behind one outer gate, so when the gate fails nothing is changed and the character keeps
    /// whatever run and push flags it last had.
    /// </summary>
    private void Update()
    {
        // Outer gate: the character must be set up (setOver), not far, not idle, the terrain
        // manager's finalShow must be 5 or less but not 1, and the over-show panel must be closed.
        // For example, finalShow 3 passes, while 1 or 6 skip the whole frame.
        if (setOver && !isFar && !isIdle && ManagerBase<TerrainManager>.Instance.finalShow <= 5 && ManagerBase<TerrainManager>.Instance.finalShow != 1 && !ManagerBase<OverShowControl>.Instance.CheckOpen())
        {
            // Player-only override applied before the Animator is updated. The movement code below
            // may set isRun back to true, but on the next frame this check clears it again before
            // it reaches the Animator, so the running animation stays off while these conditions
            // hold.
            if (CheckPlayer())
            {
                // Applies only when the selected item's partsD is 2066 and ScopeControl reports
                // accurateAiming. Both conditions are needed; aiming with any other part leaves
                // the run flag alone.
                if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2066 && ManagerBase<ScopeControl>.Instance.accurateAiming)
                {
                    isRun = false;
                }
                
            }

            // Copies isRun onto the "isRun" Animator bool. Reading GetBool first means SetBool is
            // called only when the value actually changes, not every frame.
            if (isRun)
            {
                if (!myAni.GetBool("isRun"))
                {
                    myAni.SetBool("isRun", true);
                }
                
                // Non-player characters whose model has modelID 633 carry a second Animator on
                // their child at index 1 that is kept in step with the main one. GetChild(1) needs
                // at least two children under this transform, and that child must have an
                // Animator.
                if(!CheckPlayer() && myState.GetModelData().modelID == 633 && !transform.GetChild(1).GetComponent<Animator>().GetBool("isRun"))
                {
                    transform.GetChild(1).GetComponent<Animator>().SetBool("isRun", true);
                }
            }
            else
            {
                
                // Same sync in the other direction: clears the main Animator's run bool only when
                // it is currently set.
                if (myAni.GetBool("isRun"))
                {
                    myAni.SetBool("isRun", false);
                }

                // Clears the child Animator's run bool for modelID 633 non-players, mirroring the
                // set case above so the two Animators never disagree for long.
                if (!CheckPlayer() && myState.GetModelData().modelID == 633 && transform.GetChild(1).GetComponent<Animator>().GetBool("isRun"))
                {
                    transform.GetChild(1).GetComponent<Animator>().SetBool("isRun", false);
                }
            }


            // From here the player and non-player paths split; CheckPlayer is called again rather
            // than cached, so both earlier checks and this one read its current result.
            if (CheckPlayer())
            {
                
                // Movement keys are read only when the hub says the player is alive, there is no
                // stun, the bag and level-stage panels are closed, blackTime has run out and no
                // UAV is being controlled. When this fails the pushW/S/A/D and isShift flags keep
                // their values from the last frame in which they were read.
                if (ManagerBase<CurrentDataHub>.Instance.IsAlive() && myState.CheckIsStun() <= 0 && !ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<LevelStageControl>.Instance.CheckOpen()
                    && ManagerBase<GameManager>.Instance.blackTime <= 0 && !ManagerBase<CurrentDataHub>.Instance.isUAVControl)
                {
                    // Each direction accepts either the rebindable key or the matching arrow key.
                    // A held key sets its push flag, recomputes finalDir through GetDir and
                    // cancels any loot in progress; when several are held, the last GetDir call
                    // runs after all earlier flags for this frame are set.
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("UP")) || Input.GetKey(KeyCode.UpArrow))
                    {
                        pushW = true;
                        finalDir = GetDir();

                        ManagerBase<GameManager>.Instance.CancelLoot();
                    }
                    else
                    {
                        // Releasing the key clears only this direction's flag; finalDir is left as
                        // it was, so the last computed direction persists after all keys are
                        // released.
                        pushW = false;
                    }

                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("DOWN")) || Input.GetKey(KeyCode.DownArrow))
                    {
                        pushS = true;
                        finalDir = GetDir();

                        ManagerBase<GameManager>.Instance.CancelLoot();
                    }
                    else
                    {
                        pushS = false;
                    }
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LEFT")) || Input.GetKey(KeyCode.LeftArrow))
                    {
                        pushA = true;
                        finalDir = GetDir();

                        ManagerBase<GameManager>.Instance.CancelLoot();
                    }
                    else
                    {
                        pushA = false;
                    }
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RIGHT")) || Input.GetKey(KeyCode.RightArrow))
                    {
                        pushD = true;
                        finalDir = GetDir();

                        ManagerBase<GameManager>.Instance.CancelLoot();
                    }
                    else
                    {
                        pushD = false;
                    }
                    // Shift has no arrow-key alternative; isShift follows only the key bound to
                    // "SHIF_L".
                    if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("SHIF_L")))
                    {
                        isShift = true;
                    }
                    else
                    {
                        isShift = false;
                    }
                }
                // Derives isRun from the push flags: any held direction means running, none means
                // stopping. This check uses myState.IsAlive rather than the hub's IsAlive used for
                // reading input, and a stun or UAV control forces isRun to false even if push
                // flags are still set.
                if (myState.IsAlive() && myState.CheckIsStun() <= 0 && !ManagerBase<CurrentDataHub>.Instance.isUAVControl)
                {
                    if (pushA || pushD || pushW || pushS)
                    {
                        if (!isRun)
                        {
                            isRun = true;
                        }
                    }
                    else
                    {
                        if (isRun)
                        {
                            isRun = false;
                        }
                    }
                }
                else
                {
                    isRun = false;
                }
                // The player's look direction is copied from GameManager.mouseVec every frame; it
                // is used below both to place spawned throwables and as their direction.
                lookDir = ManagerBase<GameManager>.Instance.mouseVec;

                // The laser is refreshed each frame only while it is switched on, so its position
                // follows the current look direction.
                if (isOpenLaser)
                {
                    RefreshLaset();
                }
                


                // Combat input gate: a battle must be running, the player alive and unstunned,
                // blackTime expired, no GameManager window open, no UAV under control and no talk
                // open. Slot switching, toggles, attacks, reload and mode changes all live inside
                // it.
                if (ManagerBase<GameManager>.Instance.IsBattle() && myState.IsAlive() && myState.CheckIsStun() <= 0 && ManagerBase<GameManager>.Instance.blackTime <= 0 && !ManagerBase<GameManager>.Instance.CheckWindowOpen() && !ManagerBase<CurrentDataHub>.Instance.isUAVControl
                    && !ManagerBase<TalkSystem>.Instance.CheckOpen())
                {

                    
                    // Slot switching also waits for both cooldowns, item use and any magazine
                    // change to finish and needs the bag and order panels closed, so a swap cannot
                    // interrupt a shot, an item or a reload.
                    if (changeWeaponTime <= 0 && atkRateTime <= 0 && !ManagerBase<MyBagControl>.Instance.isOpen && ManagerBase<GameManager>.Instance.useItemTime <= 0 && !ManagerBase<OrderControl>.Instance.CheckOpen()
                        && ManagerBase<MyBagControl>.Instance.changingMagazineTime <=0)
                    {
                        // Number key N selects quick-bar slot N. Pressing the slot that is already
                        // selected does nothing; otherwise looting is cancelled and the
                        // ammo-change panel closed before the WanToSwitchChoice coroutine is
                        // started.
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP1")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 1)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(1));
                            }
                        }
                        // Same pattern for slot 2; each of the nine keys is tested separately, so
                        // more than one can start a switch coroutine in the same frame if pressed
                        // together.
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP2")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 2)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(2));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP3")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 3)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(3));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP4")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 4)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(4));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP5")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 5)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(5));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP6")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 6)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(6));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP7")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 7)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(7));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP8")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 8)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(8));
                            }


                        }
                        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ALP9")))
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice != 9)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(9));
                            }


                        }
                        // Scrolling up moves to the previous slot and stops at 1: from slot 4 it
                        // starts a switch to 3, from slot 1 nothing happens. Both scroll checks
                        // read the same axis value, so at most one of them fires per frame.
                        if (Input.GetAxis("Mouse ScrollWheel") > 0)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice > 1)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(ManagerBase<CurrentDataHub>.Instance.nowChoice - 1));
                            }

                        }
                        // Scrolling down moves to the next slot and stops at 9: from slot 8 it
                        // goes to 9, from slot 9 nothing happens.
                        if (Input.GetAxis("Mouse ScrollWheel") < 0)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.nowChoice < 9)
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                StartCoroutine(WanToSwitchChoice(ManagerBase<CurrentDataHub>.Instance.nowChoice + 1));
                            }

                        }
                    }

                    // The head light, weapon light, night vision and laser toggles only wait for
                    // changeWeaponTime, not for atkRateTime, so they work during an attack
                    // cooldown. Each plays its UI sound first and then flips the matching state
                    // through its Switch method.
                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("KLIGHT")) && changeWeaponTime <= 0)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9010);
                        if (isOpenHeadLight)
                        {
                            SwitchHeadLight(false);
                        }
                        else
                        {
                            SwitchHeadLight(true);
                        }
                    }

                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TLIGHT")) && changeWeaponTime <= 0)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9010);
                        if (isOpenWeaponLight)
                        {
                            SwitchWeaponLight(false);
                        }
                        else
                        {
                            SwitchWeaponLight(true);
                        }
                    }

                    // Night vision and the laser share UI sound 9011, while both lights use 9010.
                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("NLIGHT")) && changeWeaponTime <= 0)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9011);
                        if (isOpenNightVision)
                        {
                            SwitchNightVision(false);
                        }
                        else
                        {
                            SwitchNightVision(true);
                        }
                    }

                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LLASER")) && changeWeaponTime <= 0)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9011);
                        if (isOpenLaser)
                        {
                            SwitchLaser(false);
                        }
                        else
                        {
                            SwitchLaser(true);
                        }
                    }

                    // Attack gate: attack cooldown, item use, down-parts change and weapon-change
                    // timers must all be expired, the bag and ammo-change panels closed, and
                    // talkOverTime finished.
                    if (atkRateTime <= 0 && !ManagerBase<MyBagControl>.Instance.isOpen && ManagerBase<GameManager>.Instance.useItemTime <= 0 && ManagerBase<GameManager>.Instance.downChangingTime <= 0 && changeWeaponTime <= 0
                        && !ManagerBase<AmmoManager>.Instance.CheckOpen() && ManagerBase<TalkSystem>.Instance.talkOverTime <= 0)
                    {
                        // While GameManager.isDownPartsChange is on, a click fires through
                        // Attack_Down instead of the normal slot attack. This path always needs a
                        // fresh press and ignores isAutoFire, and it only attacks when no magazine
                        // change is running and the selected item's modelID is above 1.
                        if (ManagerBase<GameManager>.Instance.isDownPartsChange)
                        {
                            if (Input.GetMouseButtonDown(0))
                            {
                                ManagerBase<GameManager>.Instance.CancelLoot();
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0)
                                {
                                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
                                    {
                                        Attack_Down();
                                    }
                                }
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                            }
                        }
                        else
                        {

                            // Semi-automatic mode uses GetMouseButtonDown, so each click makes at
                            // most one attempt; automatic mode below uses GetMouseButton and
                            // repeats the attempt every frame atkRateTime has reached zero while
                            // the button is held.
                            if (!isAutoFire)
                            {
                                
                                if (Input.GetMouseButtonDown(0))
                                {
                                    ManagerBase<GameManager>.Instance.CancelLoot();
                                    ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                    if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0)
                                    {
                                        // Spawn point for thrown items: 0.3 above the character
                                        // and 0.6 along the normalized look direction. For a
                                        // character at (0,0,0) looking along (2,0,0), vecPos is
                                        // (0.6,0.3,0); the length of lookDir has no effect.
                                        Vector3 vecPos = transform.position + new Vector3(0, 0.3f, 0) + lookDir.normalized * 0.6f;
                                        // Slot N reads equipmentBag[N + 5]: slots 1, 2 and 3 use
                                        // indices 6, 7 and 8 written out directly, and slots 4 to
                                        // 9 use 9 to 14 through the formula. A modelID of 1 or
                                        // less is treated as an empty slot.
                                        switch (ManagerBase<CurrentDataHub>.Instance.nowChoice)
                                        {
                                            case 1:
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].modelID > 1)
                                                {
                                                    // Gun cooldown is 3000 divided by the weapon's
                                                    // shotSpeed, rounded up by FloatToInt_ByUp. With
                                                    // shotSpeed 600 this gives 5; under palsy it becomes
                                                    // 5 × 1.6 = 8, rounded up.
                                                    atkRateTime = ToolManager.FloatToInt_ByUp(3000 / ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].GetData().shotSpeed);
                                                    if (myState.CheckIsPalsy() > 0)
                                                    {
                                                        atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.6f);
                                                    }
                                                    // The cooldown is set before Attack_Player runs, so
                                                    // the next shot is already timed when the attack
                                                    // itself is carried out.
                                                    Attack_Player(1);
                                                }
                                                break;
                                            case 2:
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].modelID > 1)
                                                {
                                                    atkRateTime = ToolManager.FloatToInt_ByUp(3000 / ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].GetData().shotSpeed);
                                                    if (myState.CheckIsPalsy() > 0)
                                                    {
                                                        atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.6f);
                                                    }
                                                    Attack_Player(2);
                                                }
                                                break;
                                            case 3:
                                                // Melee needs more than 20 stamina before the cost
                                                // is even computed. The weapon's base stamina cost
                                                // is then raised by GetFinalStaminaCost × 10
                                                // percent, rounded up: a base of 10 with a level of
                                                // 2 becomes 12.
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID > 1 && ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina > 20)
                                                {
                                                    int cost = ManagerBase<DataHub>.Instance.GetMeleeWeaponStaminaCost(ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID);
                                                    int staminaLevel = ManagerBase<CurrentDataHub>.Instance.GetFinalStaminaCost();
                                                    cost = ManagerBase<ToolManager>.Instance.IntIncreasePercent_ByUp(cost, staminaLevel * 10);
                                                    // Stamina must be strictly greater than the scaled
                                                    // cost. The clamp to zero below comes after this
                                                    // comparison, so a negative cost always passes here
                                                    // because stamina is already above 20.
                                                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina > cost)
                                                    {
                                                        if (cost < 0)
                                                        {
                                                            cost = 0;
                                                        }

                                                        // Stamina is only deducted when the terrain reports
                                                        // combat state; outside combat a melee swing costs
                                                        // nothing but still passes the checks above.
                                                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                                                        {
                                                            myState.StaminaChange(false, cost);
                                                        }
                                                        // Unlike guns, melee uses shotSpeed directly as the
                                                        // cooldown. Palsy multiplies it by 1.7 rounded up,
                                                        // so 40 becomes 68.
                                                        atkRateTime = ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].GetData().shotSpeed;
                                                        if (myState.CheckIsPalsy() > 0)
                                                        {
                                                            atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.7f);
                                                        }

                                                        // With skill 80124 and weapon 1118, the cooldown
                                                        // drops by 6 percent per skill level, rounded up and
                                                        // taken after palsy. For a cooldown of 40 at level
                                                        // 2: 40 × 0.12 = 4.8, rounded to 5, leaving 35.
                                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124) > 0 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID == 1118)
                                                        {
                                                            atkRateTime -= ToolManager.FloatToInt_ByUp(atkRateTime * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124) * 0.06f));
                                                        }

                                                        // The weapon's swing is given a duration five less
                                                        // than the final cooldown, so it finishes just
                                                        // before the next swing is allowed.
                                                        myWeapon.GetComponent<WeaponControl>().MeleeAttack(atkRateTime - 5);
                                                        myState.SetActionTime();
                                                        Attack_Melee(ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID);

                                                        // Each swing with an arm-bone or rib fracture adds
                                                        // 0.3 aching, on top of the normal melee attack.
                                                        if (myState.CheckIsArmBoneFracture() > 0 || myState.CheckIsRibFracture() > 0)
                                                        {
                                                            myState.AddStates_Aching(0.3f);
                                                        }
                                                    }
                                                }
                                                break;
                                            case 4:
                                            case 5:
                                            case 6:
                                            case 7:
                                            case 8:
                                            case 9:
                                                // A fixed 30 cooldown is set before checking the
                                                // slot, so clicking an empty or banned item slot
                                                // still blocks attacks for that cooldown.
                                                atkRateTime = 30;
                                                int itemD = ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5].modelID;
                                                bool canUseItem = true;
                                                // Outside combat state, any item listed in
                                                // campBanItemList cannot be used; in combat the list
                                                // is ignored.
                                                if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
                                                {
                                                    if(ManagerBase<DataHub>.Instance.campBanItemList.Contains(itemD))
                                                    {
                                                        canUseItem = false;
                                                    }
                                                }
                                                if (itemD > 1 && canUseItem)
                                                {
                                                    //远程投掷
                                                    if (itemD == 3056)
                                                    {
                                                        // Using items 3056, 3064 or 3065 also adds to a
                                                        // record, 20 for the first and 21 for the other two,
                                                        // before the item is actually used.
                                                        ManagerBase<DataHub>.Instance.GetRecord(20);
                                                    }
                                                    else if (itemD == 3064)
                                                    {
                                                        ManagerBase<DataHub>.Instance.GetRecord(21);
                                                    }
                                                    else if(itemD == 3065)
                                                    {
                                                        ManagerBase<DataHub>.Instance.GetRecord(21);
                                                    }

                                                    // Items whose itemPos is 2 are thrown: an FX from
                                                    // itemToFXDic is spawned at vecPos heading along
                                                    // lookDir, a throw voice plays, record 9 is added
                                                    // and one item is removed from the slot. itemD must
                                                    // be a key in both itemDataDic and itemToFXDic.
                                                    if (ManagerBase<DataHub>.Instance.itemDataDic[itemD].itemPos == 2)
                                                    {
                                                        ManagerBase<FXManager>.Instance.CreateNewFX(ManagerBase<DataHub>.Instance.itemToFXDic[itemD], null, 0, 0, 100, itemD, itemD, 1, false, vecPos, lookDir, 0);
                                                        ItemThrowVoice(itemD);
                                                        ManagerBase<DataHub>.Instance.GetRecord(9);
                                                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                    }
                                                    else if (itemD >= 3157 && itemD <= 3160)
                                                    {

                                                        if (itemD == 3160)
                                                        {
                                                            // Items 3157 to 3160 go through UseItem_UAV. Item
                                                            // 3160 is used and consumed every time.
                                                            ManagerBase<GameManager>.Instance.UseItem_UAV(itemD, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5]);
                                                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                        }
                                                        //放下
                                                        else if (ManagerBase<CurrentDataHub>.Instance.nowUAV == null)
                                                        {
                                                            // Items 3157 to 3159 are placed and consumed only
                                                            // while no UAV exists in nowUAV.
                                                            ManagerBase<GameManager>.Instance.UseItem_UAV(itemD, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5]);
                                                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                        }
                                                        else
                                                        {
                                                            // If a UAV already exists, talk text 22 is shown as
                                                            // a system message and the item is neither used nor
                                                            // consumed.
                                                            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(22));
                                                        }
                                                    }


                                                    else
                                                    {
                                                        // Any other item goes through GameManager.UseItem
                                                        // and one is removed from the slot.
                                                        ManagerBase<GameManager>.Instance.UseItem(itemD);
                                                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                    }
                                                    // The current slot is re-applied after every attempt
                                                    // that got past the empty and banned checks,
                                                    // including the refused UAV case, so the quick bar
                                                    // reflects the changed count.
                                                    SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Clicking while a magazine change is running attacks
                                        // nothing and instead calls CancelInfinitMaga on the bag
                                        // control.
                                        ManagerBase<MyBagControl>.Instance.CancelInfinitMaga();
                                    }
                                }
                            }
                            else
                            {
                                // Held-button copy of the semi-automatic logic above, with the
                                // same slot mapping, cooldown formulas, stamina rules and item
                                // handling. A change to either copy has to be made in both to keep
                                // the two fire modes alike.
                                if (Input.GetMouseButton(0))
                                {
                                    ManagerBase<GameManager>.Instance.CancelLoot();
                                    ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                    if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0)
                                    {
                                        // Same spawn point as in the semi-automatic branch: 0.3 up
                                        // and 0.6 along the normalized look direction.
                                        Vector3 vecPos = transform.position + new Vector3(0, 0.3f, 0) + lookDir.normalized * 0.6f;
                                        switch (ManagerBase<CurrentDataHub>.Instance.nowChoice)
                                        {
                                            case 1:
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].modelID > 1)
                                                {
                                                    atkRateTime = ToolManager.FloatToInt_ByUp(3000 / ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].GetData().shotSpeed);
                                                    if (myState.CheckIsPalsy() > 0)
                                                    {
                                                        atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.6f);
                                                    }
                                                    Attack_Player(1);
                                                }
                                                break;
                                            case 2:
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].modelID > 1)
                                                {
                                                    atkRateTime = ToolManager.FloatToInt_ByUp(3000 / ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].GetData().shotSpeed);
                                                    if (myState.CheckIsPalsy() > 0)
                                                    {
                                                        atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.6f);
                                                    }
                                                    Attack_Player(2);
                                                }
                                                break;
                                            case 3:
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID > 1 && ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina > 20)
                                                {
                                                    int cost = ManagerBase<DataHub>.Instance.GetMeleeWeaponStaminaCost(ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID);
                                                    int staminaLevel = ManagerBase<CurrentDataHub>.Instance.GetFinalStaminaCost();
                                                    cost = ManagerBase<ToolManager>.Instance.IntIncreasePercent_ByUp(cost, staminaLevel * 10);
                                                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina > cost)
                                                    {
                                                        if (cost < 0)
                                                        {
                                                            cost = 0;
                                                        }

                                                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                                                        {
                                                            myState.StaminaChange(false, cost);
                                                        }
                                                        atkRateTime = ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].GetData().shotSpeed;
                                                        if (myState.CheckIsPalsy() > 0)
                                                        {
                                                            atkRateTime = ToolManager.FloatToInt_ByUp(atkRateTime * 1.7f);
                                                        }

                                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124) > 0 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID == 1118)
                                                        {
                                                            atkRateTime -= ToolManager.FloatToInt_ByUp(atkRateTime * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124) * 0.06f));
                                                        }
                                                        myWeapon.GetComponent<WeaponControl>().MeleeAttack(atkRateTime - 5);
                                                        myState.SetActionTime();
                                                        Attack_Melee(ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID);
                                                        if (myState.CheckIsArmBoneFracture() > 0 || myState.CheckIsRibFracture() > 0)
                                                        {
                                                            myState.AddStates_Aching(0.3f);
                                                        }
                                                    }
                                                }
                                                break;
                                            case 4:
                                            case 5:
                                            case 6:
                                            case 7:
                                            case 8:
                                            case 9:
                                                //小心非法溢出数组
                                                atkRateTime = 30;
                                                // Slot index is nowChoice + 5, so this is only in
                                                // range for slots 4 to 9, which are the only cases
                                                // that reach it.
                                                int itemD = ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5].modelID;
                                                bool canUseItem = true;
                                                if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
                                                {
                                                    if(ManagerBase<DataHub>.Instance.campBanItemList.Contains(itemD))
                                                    {
                                                        canUseItem = false;
                                                    }
                                                }
                                                if (itemD > 1 && canUseItem)
                                                {
                                                    //远程投掷
                                                    if (itemD == 3056)
                                                    {
                                                        ManagerBase<DataHub>.Instance.GetRecord(20);
                                                    }
                                                    else if (itemD == 3064)
                                                    {
                                                        ManagerBase<DataHub>.Instance.GetRecord(21);
                                                    }
                                                    else if (itemD == 3065)
                                                    {
                                                        
                                                        ManagerBase<DataHub>.Instance.GetRecord(21);
                                                    }

                                                    if (ManagerBase<DataHub>.Instance.itemDataDic[itemD].itemPos == 2)
                                                    {
                                                        // Thrown item: the count is reduced before record 9
                                                        // is added here, the reverse of the semi-automatic
                                                        // branch. Both steps still run for every throw.
                                                        ManagerBase<FXManager>.Instance.CreateNewFX(ManagerBase<DataHub>.Instance.itemToFXDic[itemD], null, 0, 0, 100, itemD, itemD, 1, false, vecPos, lookDir, 0);
                                                        ItemThrowVoice(itemD);
                                                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                        ManagerBase<DataHub>.Instance.GetRecord(9);
                                                    }
                                                    else if (itemD >= 3157 && itemD <= 3160)
                                                    {

                                                        if (itemD == 3160)
                                                        {
                                                            ManagerBase<GameManager>.Instance.UseItem_UAV(itemD, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5]);
                                                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                        }
                                                        //放下
                                                        else if (ManagerBase<CurrentDataHub>.Instance.nowUAV == null)
                                                        {
                                                            ManagerBase<GameManager>.Instance.UseItem_UAV(itemD, ManagerBase<CurrentDataHub>.Instance.equipmentBag[ManagerBase<CurrentDataHub>.Instance.nowChoice + 5]);
                                                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                        }
                                                        else
                                                        {
                                                            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(22));
                                                        }
                                                    }


                                                    else
                                                    {
                                                        ManagerBase<GameManager>.Instance.UseItem(itemD);
                                                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag, ManagerBase<CurrentDataHub>.Instance.nowChoice + 5, -1);
                                                    }
                                                    SwitchQuickBar(ManagerBase<CurrentDataHub>.Instance.nowChoice);
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        ManagerBase<MyBagControl>.Instance.CancelInfinitMaga();
                                    }
                                }

                                // In automatic mode only, a fresh press with item 1057 selected
                                // and ammo left plays game sound 9260 at the character's position.
                                // This runs on the same frame as the held-button attack above,
                                // after it.
                                if (Input.GetMouseButtonDown(0))
                                {
                                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1057 &&
                                    ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount > 0)
                                    {
                                        ManagerBase<AudioManager>.Instance.PlayGameSound(9260).transform.position = transform.position;
                                    }
                                }
                            }
                        }
                    }

                    // Reload has no checks of its own here beyond the combat gate; whatever
                    // WantToReload requires is decided inside it.
                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RELO")))
                    {
                        WantToReload();
                    }
                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("BCHANGE")))
                    {
                        // The fire-mode toggle works only with every timer expired and a selected
                        // weapon whose modelID is in autoWeaponList but not one of 1017, 1019,
                        // 1050 to 1054 or 1057, so those weapons keep their current mode.
                        if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0 && ManagerBase<GameManager>.Instance.useItemTime <= 0 && changeWeaponTime <= 0 && ManagerBase<GameManager>.Instance.downChangingTime <= 0
                            && ManagerBase<DataHub>.Instance.autoWeaponList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID) &&
                            ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1017 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1019 &&
                            ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1050 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1051
                            && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1052 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1053
                            && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1054
                             && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID != 1057)
                        {
                            // Flips isAutoFire and copies the new value onto the weapon's
                            // myDT.isAuto when myDT exists and has a modelID above 1. Otherwise
                            // only the local flag changes.
                            if (!isAutoFire)
                            {
                                isAutoFire = true;

                                if (myWeapon.GetComponent<WeaponControl>().myDT != null)
                                {
                                    if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                                    {
                                        myWeapon.GetComponent<WeaponControl>().myDT.isAuto = true;
                                    }
                                }

                            }
                            else
                            {
                                isAutoFire = false;
                                if (myWeapon.GetComponent<WeaponControl>().myDT != null)
                                {
                                    if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                                    {
                                        myWeapon.GetComponent<WeaponControl>().myDT.isAuto = false;
                                    }
                                }
                            }
                            // The UI sound and the ammo display refresh run after either direction
                            // of the toggle.
                            ManagerBase<AudioManager>.Instance.PlayUIAudio(9011);
                            ManagerBase<BattleMessage>.Instance.ShowAmmo();
                        }

                    }

                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ECHANGE")))
                    {
                        // Down-parts mode needs every timer expired and no window open, then a
                        // selected item whose partsD is 2063, 2064, 2065 or 2277. The ammo display
                        // is refreshed even when the part does not match.
                        if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0 && ManagerBase<GameManager>.Instance.useItemTime <= 0 && changeWeaponTime <= 0 && ManagerBase<GameManager>.Instance.downChangingTime <= 0
                            && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2063 ||
                                ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2064 ||
                                 ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2277 ||
                                ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065)
                            {
                                if (!ManagerBase<AmmoManager>.Instance.CheckOpen())
                                {
                                    // The flip happens only while the ammo-change panel is closed;
                                    // the panel is then closed again and a UI sound plays.
                                    ManagerBase<GameManager>.Instance.isDownPartsChange = !ManagerBase<GameManager>.Instance.isDownPartsChange;
                                    ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9035);
                                }
                            }
                            ManagerBase<BattleMessage>.Instance.ShowAmmo();
                        }
                    }
                    if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("YCHANGE")))
                    {
                        // The ammo-type key is ignored while down-parts mode is on, during
                        // blackTime, with a window open or during a magazine change.
                        if (!ManagerBase<GameManager>.Instance.isDownPartsChange && ManagerBase<GameManager>.Instance.blackTime <= 0 && !ManagerBase<GameManager>.Instance.CheckWindowOpen() && ManagerBase<MyBagControl>.Instance.changingMagazineTime <=0)
                        {
                            // The same key opens or closes the panel: when it is closed,
                            // ChangeAmmoType runs for a selected item with modelID above 1 and
                            // itemTyep 1; when it is open, the panel is closed.
                            if (!ManagerBase<AmmoManager>.Instance.CheckOpen())
                            {
                                if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
                                {
                                    if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemTyep == 1)
                                    {
                                        ManagerBase<AmmoManager>.Instance.ChangeAmmoType();
                                    }
                                }
                                
                            }
                            else
                            {
                                ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
                            }
                        }
                    }

                }
            }
            else
            {
                // Non-player characters run only when they are not stunned and waitTime has
                // expired. Dashing wins first, then having a close target, then a suspect
                // position.
                if (myState.CheckIsStun() <= 0 && waitTime <= 0)
                {
                    if (isDash > 0)
                    {
                        isRun = true;
                    }
                    else
                    {
                        if (closeTgt != null)
                        {
                            isRun = true;
                        }
                        else
                        {
                            // Vector3.zero means no suspect position here, so a suspect recorded
                            // exactly at the world origin counts as none.
                            if (suspectPos != Vector3.zero)
                            {
                                isRun = true;
                            }
                            else
                            {
                                isRun = false;
                            }
                        }
                    }
                }
                else
                {
                    // A stun or a remaining waitTime stops the character regardless of dash,
                    // target or suspect.
                    isRun = false;
                }
            }

        }
    }
}
