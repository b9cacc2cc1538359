/*
 * Switches the character's held equipment to a quick-bar slot and fires the held weapon's
 * attachment, sharing state through the CurrentDataHub singleton. SwitchQuickBar writes the chosen
 * slot to nowChoice and loads equipmentBag[pos + 5] into the weapon's WeaponControl. For slots 1
 * and 2 it also re-derives the light, laser and auto flags and writes them back to the weapon
 * record. It then zeroes nowAccuracy, and Attack_Down builds spread from that value and lowers it
 * by recoil on each shot. SetWeapon repeats the slot 1 or 2 load after a short delay, and
 * Attack_Down spends downAmmoCount, spawns effects chosen by partsD and can start an automatic
 * reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;
using System.Linq;

public partial class CharaControl : MonoBehaviour
{
    /// <summary>
    /// Accepts slots 1 to 9, mapping each to equipmentBag index pos + 5 (slot 1 is index 6, slot 9
    /// is index 14). Any other value skips the switch but still runs the shared tail, which means
    /// nowChoice is stored and accuracy is reset even though the weapon is not reloaded.
    /// </summary>
    public void SwitchQuickBar(int pos)
    {

        // The slot number is stored before the switch statement, so RefreshCharaData and
        // RefreshShotCut at the end run with the new choice already in the hub.
        ManagerBase<CurrentDataHub>.Instance.nowChoice = pos;

        // CloseAmmoChange is called on every switch attempt, even one for an out-of-range slot, so
        // an open ammo change never carries over to another slot.
        ManagerBase<AmmoManager>.Instance.CloseAmmoChange();

        switch (pos)
        {
            case 1:

                // RefreshMessage loads the slot's record into the weapon, so every later read of
                // myDT in this case sees the newly selected item and not the previous one.
                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[6]);
                // Slots 1 to 3 use a changeWeaponTime of 7 and slots 4 to 9 use 5.
                changeWeaponTime = 7;
                // A modelID of 0 or 1 counts as an empty hand. Only values above 1 set
                // isHoldWeapon and play an equip sound.
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;

                    // The equip sound is picked by the item's itemPos and follows 9168 + 2 ×
                    // (itemPos − 1): itemPos 1 plays 9168 and itemPos 7 plays 9180. An itemPos
                    // outside 1 to 7 plays nothing.
                    if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 1)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9168);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 2)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9170);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 3)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9172);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 4)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9174);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 5)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9176);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 6)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9178);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 7)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9180);
                    }
                }
                else
                {
                    isHoldWeapon = false;
                }

                // All three flags start false and are recomputed from the newly loaded record, so
                // no value survives from the previously held weapon.
                isOpenWeaponLight = false;

                isOpenLaser = false;

                isAutoFire = false;

                // The light stays on only when the record already has isLight set and a qualifying
                // part is fitted. For example, isLight true with partsC 2123 keeps it on, while
                // isLight true with no listed part turns it off at the write-back below.
                if (myWeapon.GetComponent<WeaponControl>().myDT.isLight)
                {
                    // IDs 2122 and 2123 qualify in partsB, partsC or partsD. IDs 2193 and 2194
                    // qualify here and in the laser test, so those parts enable both features. ID
                    // 2221 counts only in partsB, and modelID 1111 qualifies without any part.
                    if (myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2123 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2123 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2123 ||

                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2194 ||

                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2221 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.modelID == 1111
                   )
                    {
                        isOpenWeaponLight = true;
                    }
                }

                // The laser follows the same rule as the light: the record flag must already be
                // set and a qualifying part must be fitted. Here the part IDs are 2124 and 2125,
                // plus the shared 2193, 2194, 2221 and modelID 1111 cases.
                if (myWeapon.GetComponent<WeaponControl>().myDT.isLaser)
                {
                    if (myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2125 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2125 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2125 ||

                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2194 ||

                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2221 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.modelID == 1111
                   )
                    {
                        isOpenLaser = true;
                    }
                }
                

                // Auto fire needs both the record's isAuto flag and the modelID's presence in
                // DataHub.autoWeaponList. If either is missing, isAuto is cleared on the record
                // below.
                if (myWeapon.GetComponent<WeaponControl>().myDT.isAuto && ManagerBase<DataHub>.Instance.autoWeaponList.Contains(myWeapon.GetComponent<WeaponControl>().myDT.modelID))
                {
                    isAutoFire = true;
                }

                // These three write-backs overwrite the record's flags with the computed values. A
                // flag set on an item without a matching part is therefore cleared permanently,
                // not only for this switch.
                if(isOpenWeaponLight)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLight = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLight = false;
                }

                if(isOpenLaser)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = false;
                }

                if(isAutoFire)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isAuto = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isAuto = false;
                }




                // quickUseTime is reset only for slots 1 to 3. Slots 4 to 9 leave it unchanged.
                ManagerBase<CurrentDataHub>.Instance.quickUseTime = 0;

                break;

            case 2:

                // This case repeats the slot 1 logic step for step, reading equipmentBag index 7
                // instead of 6. Any change to one case must be copied to the other.
                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[7]);
                changeWeaponTime = 7;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;

                    if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 1)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9168);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 2)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9170);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 3)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9172);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 4)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9174);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 5)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9176);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 6)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9178);
                    }
                    else if (ManagerBase<DataHub>.Instance.itemDataDic[myWeapon.GetComponent<WeaponControl>().myDT.modelID].itemPos == 7)
                    {
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9180);
                    }
                }
                else
                {
                    isHoldWeapon = false;
                }

                isOpenWeaponLight = false;

                isOpenLaser = false;

                isAutoFire = false;

                if (myWeapon.GetComponent<WeaponControl>().myDT.isLight)
                {
                    if (myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2123 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2123 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2122 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2123 ||

                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2194 ||

                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2221 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.modelID == 1111
                   )
                    {
                        isOpenWeaponLight = true;
                    }
                }

                if (myWeapon.GetComponent<WeaponControl>().myDT.isLaser)
                {
                    if (myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2125 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2125 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2124 ||
                    myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2125 ||

                    myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsC == 2194 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2193 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.partsD == 2194 ||

                   myWeapon.GetComponent<WeaponControl>().myDT.partsB == 2221 ||
                   myWeapon.GetComponent<WeaponControl>().myDT.modelID == 1111
                   )
                    {
                        isOpenLaser = true;
                    }
                }


                if (myWeapon.GetComponent<WeaponControl>().myDT.isAuto && ManagerBase<DataHub>.Instance.autoWeaponList.Contains(myWeapon.GetComponent<WeaponControl>().myDT.modelID))
                {
                    isAutoFire = true;
                }

                if (isOpenWeaponLight)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLight = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLight = false;
                }

                if (isOpenLaser)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = false;
                }

                if (isAutoFire)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isAuto = true;
                }
                else
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isAuto = false;
                }


                ManagerBase<CurrentDataHub>.Instance.quickUseTime = 0;

                break;

            case 3:

                // Slot 3 loads index 8 and resets quickUseTime like slots 1 and 2. It does not
                // play an equip sound or recompute the light, laser or auto flags, so the record's
                // stored flags are left as they are.
                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[8]);
                changeWeaponTime = 7;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                ManagerBase<CurrentDataHub>.Instance.quickUseTime = 0;

                break;

            case 4:

                // Slots 4 to 9 load indices 9 to 14 with the shorter change time of 5. They only
                // update isHoldWeapon and leave quickUseTime and the record flags untouched.
                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[9]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            case 5:

                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[10]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            case 6:

                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[11]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            case 7:

                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[12]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            case 8:

                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[13]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            case 9:

                myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[14]);
                changeWeaponTime = 5;
                if (myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    isHoldWeapon = true;
                }
                else
                {
                    isHoldWeapon = false;
                }

                break;

            default:

                break;
        }


        // Everything from here on runs for every pos, the default case included.
        ManagerBase<GameManager>.Instance.isDownPartsChange = false;

        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);

        // RefreshLight is called after isOpenWeaponLight has been recomputed for slots 1 and 2, so
        // the light matches the new weapon.
        RefreshLight();

        // Setting nowAccuracy to 0 gives the newly selected weapon the widest starting spread in
        // Attack_Down, where spread scales with 1000 − nowAccuracy.
        ManagerBase<CurrentDataHub>.Instance.nowAccuracy = 0;

        // Switching also zeroes the magazine-change counter, just as firing does in Attack_Down.
        ManagerBase<MyBagControl>.Instance.changingMagazineTime = 0;

        ManagerBase<BattleMessage>.Instance.RefreshShotCut();
    }

    /// <summary>
    /// Coroutine that loads the weapon again from equipmentBag index 6 or 7 after a delay. It only
    /// handles pos 1 and 2; any other pos just waits and ends.
    /// </summary>
    IEnumerator SetWeapon(int pos)
    {
        // The wait happens before myWeapon is read, so the null check below covers the case where
        // the weapon object was removed during those 0.1 seconds.
        yield return new WaitForSeconds(0.1f);
        switch (pos)
        {

            case 1:

                if (myWeapon != null)
                {
                    myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[6]);

                }


                break;

            case 2:

                if (myWeapon != null)
                {
                    myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[7]);
                }
                break;
        }
    }

    private void PutDataToHoldThings()
    {
    }

    private void SwitchMelee()
    {
    }

    private void SwitchItem(int pos)
    {
    }

    /// <summary>
    /// Fires the current choice's down-ammo attachment, or plays a dry-fire click if that ammo is
    /// empty. Either way it resets the magazine counter, refreshes the ammo display and may start
    /// an automatic reload.
    /// </summary>
    private void Attack_Down()
    {
        // A shot needs both a positive round count and a non-zero ammo type. Otherwise control
        // goes to the empty-gun branch.
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount > 0 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoType > 0)
        {
            // Sets the delay before the next attack to 15, raised to 25 while the palsy state is
            // active.
            atkRateTime = 15;

            if (myState.CheckIsPalsy() > 0)
            {
                atkRateTime = 25;
            }

            // A round is deducted only when CheckInitiAmmo returns false and the terrain reports
            // combat. In any other state the shot is free and the count does not change.
            if(ManagerBase<GameManager>.Instance.CheckInitiAmmo() == false && ManagerBase<TerrainManager>.Instance.GetCombatState())
            {
                ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount -= 1;
            }

            // Defaults to damage 5 and the hub's totalEffectiveRange. partsD 2063, 2064 and 2277
            // switch to damage 55 and range 500, and 2065 switches to damage 5 and range 40.
            int atkAtk = 5;

            
            int atkRange = ManagerBase<CurrentDataHub>.Instance.totalEffectiveRange;

            int atkID = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoType;

            int partsD = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD;

            switch (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD)
            {
                case 2063:

                    atkAtk = 55;

                    atkRange = 500;

                    break;

                case 2064:

                    atkAtk = 55;

                    atkRange = 500;


                    break;

                case 2277:

                    atkAtk = 55;

                    atkRange = 500;

                    break;

                case 2065:

                    atkAtk = 5;

                    atkRange = 40;

                    break;

                default:

                    break;
            }


            // The barrel point is the weapon's child 0, then that child's child 3, so the weapon
            // prefab must keep that hierarchy. It is used only for the sound area and the muzzle
            // effects; projectiles spawn at the character position raised by 0.3.
            Vector3 barrelPos = myWeapon.transform.GetChild(0).GetChild(3).transform.position;//弹道源头

            Vector3 barrelDir = lookDir;//弹道朝向
            
            // Spread is random within ±(1000 − nowAccuracy) × 0.012 and is passed to RotateVec.
            // For example, nowAccuracy 0 gives ±12 and 600 gives ±4.8. Since nowAccuracy is not
            // clamped below, a value of −100 gives ±13.2. At 1000 or above the look direction is
            // used unchanged.
            if (ManagerBase<CurrentDataHub>.Instance.nowAccuracy < 1000)
            {
                barrelDir = ManagerBase<ToolManager>.Instance.RotateVec(barrelDir, UnityEngine.Random.Range(-((1000 - ManagerBase<CurrentDataHub>.Instance.nowAccuracy) * 0.1f * 0.12f), ((1000 - ManagerBase<CurrentDataHub>.Instance.nowAccuracy) * 0.1f * 0.12f)));
            }


            int barrelRot = 0;//弹道的角度偏差 

            int fxID = 8001;//弹道预制体id

            int soundRange = 9;//音效影响范围

            // partsD 2063, 2064 or 2277 spawns one projectile of effect 8001 with a lifetime
            // argument of 2 and sets the noise radius to 6. Any partsD other than these and 2065
            // spawns no projectile in this method, but the ammo, recoil and sound steps below
            // still run.
            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2063 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2064 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2277)//激光
            {
                fxID = 8001;

                ManagerBase<FXManager>.Instance.CreateNewFX(fxID, gameObject, 0, atkAtk, atkRange, atkID, partsD, 2, true, transform.position + new Vector3(0, 0.3f, 0), barrelDir, barrelRot);

                ManagerBase<AudioManager>.Instance.PlayGameSound(9247).transform.position = transform.position;

                soundRange = 6;
            }
            else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065)//喷子
            {

                fxID = 8000;

                // The 2065 branch fires 10 projectiles by default. Ammo type 4021 fires a single
                // projectile with damage multiplied by 10, which is 5 × 10 = 50 at this branch's
                // base damage.
                int sptNum = 10;

                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoType == 4021)
                {
                    sptNum = 1;

                    atkAtk *= 10;
                }

                for (int i = 0; i < sptNum; i++)
                {
                    // Each pellet gets its own integer angle from Random.Range(-15, 15). The
                    // integer overload excludes the upper bound, so angles run from −15 to 14.
                    barrelRot = UnityEngine.Random.Range(-15, 15);
                    ManagerBase<FXManager>.Instance.CreateNewFX(fxID, gameObject, 0, atkAtk, atkRange, atkID, partsD, 0.4f, true, transform.position + new Vector3(0, 0.3f, 0), barrelDir, barrelRot);
                }

                // This branch alone shakes the camera, spawns effect 8009 at the character's feet
                // and raises the noise radius to 30.
                ManagerBase<CameraFollow>.Instance.Shake(0.2f, 0.06f);

                ManagerBase<FXManager>.Instance.CreateNewFX(8009, gameObject, 0, 0, 0, 0, 0, 1, false, transform.position, Vector3.up, 0);

                ManagerBase<AudioManager>.Instance.PlayGameSound(9126).transform.position = transform.position;

                soundRange = 30;
            }

            // Recoil starts from the hub's totalRecoil. With partsD 2066 while accurateAiming is
            // on, 60 is subtracted; the result is then doubled and floored at 0. For example, a
            // totalRecoil of 40 gives 40 − 60 = −20, doubled to −40 and floored to 0; without that
            // part, 40 doubles to 80.
            int myRecoil = ManagerBase<CurrentDataHub>.Instance.totalRecoil;

            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2066 && ManagerBase<ScopeControl>.Instance.accurateAiming)//消音红点瞄准镜
            {
                myRecoil -= 60;
            }

            myRecoil *= 2;

            if(myRecoil < 0)
            {
                myRecoil = 0;
            }

            // The shot lowers nowAccuracy, which widens the spread for the next call.
            // SwitchQuickBar sets it back to 0.
            ManagerBase<CurrentDataHub>.Instance.nowAccuracy -= myRecoil;//后坐力影响精准度
            

            // A pooled sound-area object is started at the barrel with the radius chosen above: 6
            // for the laser parts, 30 for 2065 and 9 otherwise.
            ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, soundRange, barrelPos);//声音影响范围

            ManagerBase<FXManager>.Instance.CreateNewFX(8008, gameObject, 0, 0, 0, 0, 0, 1, false, barrelPos, Vector3.up, 0);

            // Only the 2065 attachment spawns effect 8007, with a short 0.1 lifetime.
            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065)//掉弹壳音效
            {
                ManagerBase<FXManager>.Instance.CreateNewFX(8007, gameObject, 0, 0, 0, 0, 0, 0.1f, false, barrelPos, Vector3.up, 0);
            }

            // With an arm or rib fracture, each shot adds 0.3 of the aching state.
            if (myState.CheckIsArmBoneFracture() > 0 || myState.CheckIsRibFracture() > 0)
            {
                myState.AddStates_Aching(0.3f);
            }
        }
        else
        {
            // soundWaitTime limits the dry-fire sound. After it plays, the timer is set to 10, and
            // the sound is skipped until the timer drops back to 0 or below.
            if (soundWaitTime <= 0)
            {
                soundWaitTime = 10;

                ManagerBase<AudioManager>.Instance.PlayGameSound(9108).transform.position = transform.position;//空枪音效
            }

        }

        // Any attack attempt, including a dry fire, zeroes changingMagazineTime.
        ManagerBase<MyBagControl>.Instance.changingMagazineTime = 0;

        ManagerBase<BattleMessage>.Instance.ShowAmmo();

        // This check comes after the shot, so firing the last round can trigger a reload at once.
        // It needs the GameManager.flashEffect flag and an expired autoReloadWaitTime, which is
        // then set to 50 to block repeat calls to WantToReload.
        if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount <= 0 && ManagerBase<GameManager>.Instance.flashEffect)//自动换弹
        {
            if (ManagerBase<CurrentDataHub>.Instance.autoReloadWaitTime <= 0)
            {
                WantToReload();

                ManagerBase<CurrentDataHub>.Instance.autoReloadWaitTime = 50;
            }
        }

    }
}
