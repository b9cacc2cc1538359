/*
 * Drives the character's weapon light, night vision and weapon lasers. It switches Light2D and
 * LineRenderer components on the weapon and night-vision objects, based on the equipment levels
 * and attached parts stored in CurrentDataHub. The flags isOpenWeaponLight, isOpenNightVision,
 * isOpenHeadLight and isOpenLaser are shared state, and the light and night-vision switches read
 * each other's flags so that the volumetric glow of the head light (mySight) and of the weapon
 * light follows the night-vision level. SwitchLaser decides whether the current weapon has any
 * laser source. RefreshLaset redraws the beams on each call, aiming them along lookDir and cutting
 * them short at buildings. ClearLaser hides only the beam under child 8.
 */
using UnityEngine;

public partial class CharaControl : MonoBehaviour
{
    /// <summary>
    /// 武器灯光开关
    /// </summary>
    /// <param name="isOpen"></param>
    private void SwitchWeaponLight(bool isOpen)
    {
        // Opening depends on the weapon-light level the player owns. Closing runs unconditionally,
        // so a close call resets the flag, the weapon data and the light even if the light was
        // never opened.
        if(isOpen)
        {
            // With totalWeaponLight at 0, an open request does nothing at all: the flag, the light
            // object and the records are left as they were.
            if (ManagerBase<CurrentDataHub>.Instance.totalWeaponLight > 0)
            {
                isOpenWeaponLight = true;
                // myDT is only tagged when it exists and its modelID is above 1; a modelID of 1 or
                // less skips the write.
                if (myWeapon.GetComponent<WeaponControl>().myDT != null && myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLight = true;
                }
                // Level 1 values are written first and then overwritten at level 2 or above. So
                // level 3 gets the same values as level 2: intensity 1.4, outer radius 18 and
                // outer angle 130.
                myWeaponLight.SetActive(true);
                myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 0.8f;
                myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 12;
                myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterAngle = 100;
                if (ManagerBase<CurrentDataHub>.Instance.totalWeaponLight > 1)
                {
                    myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 1.4f;
                    myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 18;
                    myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterAngle = 130;
                }
                // If night vision is already on, the glow is enabled here at any night-vision
                // level. SwitchNightVision at level 3 turns it off instead, so at that level the
                // final state depends on which switch ran last.
                if (isOpenNightVision)
                {
                    myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true;
                }
                // Record 28 and mission counters go up on every successful open, including
                // repeated opens while the light is already on. Progress on mission 60005 only
                // counts when that mission is in myMission.
                ManagerBase<DataHub>.Instance.GetRecord(28, 1);
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60005))
                {
                    ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60005, 6, 1);
                }
            }
        }
        else
        {
            // Closing also clears volumeIntensityEnabled, so a later open starts without the glow
            // unless night vision is on at that moment.
            isOpenWeaponLight = false;
            if (myWeapon.GetComponent<WeaponControl>().myDT != null && myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
            {
                myWeapon.GetComponent<WeaponControl>().myDT.isLight = false;
            }
            myWeaponLight.SetActive(false);
            myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
        }
    }

    /// <summary>
    /// 夜视开关
    /// </summary>
    /// <param name="isOpen"></param>
    public void SwitchNightVision(bool isOpen)
    {
        if (isOpen)
        {
            // With no night-vision level owned, an open request changes nothing.
            if(ManagerBase<CurrentDataHub>.Instance.totalNightVision > 0)
            {
                isOpenNightVision = true;
                nightVision.SetActive(true);
                // Each level sets its own intensity and inner and outer radius; for example, level
                // 2 gives intensity 2, inner radius 9 and outer radius 12. A level outside 1 to 3
                // matches no case: the object is activated and the flag is set, but the Light2D
                // keeps whatever values it last had.
                switch (ManagerBase<CurrentDataHub>.Instance.totalNightVision)
                {
                    case 1:
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 1;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerRadius = 6;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 10;
                        // At levels 1 and 2 the head light and weapon light get the volumetric
                        // glow, but only if they are already open. A weapon light opened later
                        // picks the glow up in SwitchWeaponLight.
                        if (isOpenHeadLight)
                        {
                            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true;
                        }
                        if (isOpenWeaponLight)
                        {
                            myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true;
                        }
                        break;
                    case 2:
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 2;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerRadius = 9;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 12;
                        if (isOpenHeadLight)
                        {
                            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true;
                        }
                        if (isOpenWeaponLight)
                        {
                            myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true;
                        }
                        break;
                    case 3:
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 3;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerRadius = 14;
                        nightVision.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 18;
                        // Level 3 turns the volumetric glow off for any head light or weapon light
                        // that is open.
                        if (isOpenHeadLight)
                        {
                            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
                        }
                        if (isOpenWeaponLight)
                        {
                            myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
                        }
                        break;
                }
            }
        }
        else
        {
            // Closing clears the glow on both lights, whether or not they are open.
            isOpenNightVision = false;
            nightVision.SetActive(false);
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
            myWeaponLight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
        }
    }

    /// <summary>
    /// 武器激光开关
    /// </summary>
    /// <param name="isOpen"></param>
    public void SwitchLaser(bool isOpen)
    {
        if(isOpen)
        {
            // laserPower stays 0 unless the selected slot holds a laser part or one of the two
            // built-in laser models. Below, only whether it is above 0 matters, so 1 and 2 have
            // the same effect in this method.
            CurrentItemData myItem = null;
            int laserPower = 0;
            // nowChoice 1 reads equipment slot 6 and nowChoice 2 reads slot 7. Any other nowChoice
            // leaves laserPower at 0 and takes the hide path. The checks run in order and a later
            // match overwrites an earlier one: with partsB 2124 and partsD 2194 the value goes to
            // 1, then to 2.
            if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 1 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[6].modelID > 1)
            {
                myItem = ManagerBase<CurrentDataHub>.Instance.equipmentBag[6];
                if(myItem.partsB == 2124 || myItem.partsC == 2124 || myItem.partsD == 2124)
                {
                    laserPower = 1;
                }
                if (myItem.partsB == 2125 || myItem.partsC == 2125 || myItem.partsD == 2125)
                {
                    laserPower = 2;
                }
                // Models 1056 and 1111 count as a laser source with no part fitted, matching the
                // built-in beams RefreshLaset draws for them.
                if (myItem.modelID == 1056)
                {
                    laserPower = 2;
                }
                if (myItem.partsB == 2193 || myItem.partsC == 2193 || myItem.partsD == 2193)
                {
                    laserPower = 1;
                }
                if (myItem.partsB == 2194 || myItem.partsC == 2194 || myItem.partsD == 2194)
                {
                    laserPower = 2;
                }
                if (myItem.partsB == 2221 || myItem.partsC == 2221 || myItem.partsD == 2221)
                {
                    laserPower = 1;
                }
                if (myItem.modelID == 1111)
                {
                    laserPower = 2;
                }
            }
            // Same part and model checks as the slot-6 block. At most one of the two blocks runs,
            // because nowChoice cannot equal both 1 and 2.
            if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 2 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[7].modelID > 1)
            {
                myItem = ManagerBase<CurrentDataHub>.Instance.equipmentBag[7];
                if (myItem.partsB == 2124 || myItem.partsC == 2124 || myItem.partsD == 2124)
                {
                    laserPower = 1;
                }
                if (myItem.partsB == 2125 || myItem.partsC == 2125 || myItem.partsD == 2125)
                {
                    laserPower = 2;
                }
                if (myItem.modelID == 1056)
                {
                    laserPower = 2;
                }
                if (myItem.partsB == 2193 || myItem.partsC == 2193 || myItem.partsD == 2193)
                {
                    laserPower = 1;
                }
                if (myItem.partsB == 2194 || myItem.partsC == 2194 || myItem.partsD == 2194)
                {
                    laserPower = 2;
                }
                if (myItem.partsB == 2221 || myItem.partsC == 2221 || myItem.partsD == 2221)
                {
                    laserPower = 1;
                }
                if (myItem.modelID == 1111)
                {
                    laserPower = 2;
                }
            }
            // This branch sets flags only and enables no line renderer; RefreshLaset is the code
            // that enables and positions the beams.
            if(laserPower > 0)
            {
                isOpenLaser = true;
                if(myWeapon.GetComponent<WeaponControl>().myDT != null && myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = true;
                }
            }
            else
            {
                // When an open is requested but no laser source is found, isOpenLaser is not
                // written. The weapon-data flag and all four beams are still cleared.
                if (myWeapon.GetComponent<WeaponControl>().myDT != null && myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
                {
                    myWeapon.GetComponent<WeaponControl>().myDT.isLaser = false;
                }
                // The four renderers are the one on the weapon root, used for built-in lasers, and
                // the ones on children 6, 7 and 8 of the weapon's first child. RefreshLaset pairs
                // those three with partsB, partsC and partsD.
                myWeapon.transform.GetComponent<LineRenderer>().enabled = false;
                myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled = false;
                myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled = false;
                myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = false;
            }
        }
        else
        {
            // Closing clears the same weapon-data flag and all four beams unconditionally.
            isOpenLaser = false;
            if (myWeapon.GetComponent<WeaponControl>().myDT != null && myWeapon.GetComponent<WeaponControl>().myDT.modelID > 1)
            {
                myWeapon.GetComponent<WeaponControl>().myDT.isLaser = false;
            }
            myWeapon.transform.GetComponent<LineRenderer>().enabled = false;
            myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled = false;
            myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled = false;
            myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = false;
        }
    }

    /// <summary>
    /// 刷新激光
    /// </summary>
    public void RefreshLaset()
    {
        // This method does not read isOpenLaser; which beams show is decided only by the current
        // weapon's model and parts. When modelID is 1 or less nothing is touched, and every beam
        // keeps its last state.
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
        {
            // Default beam origin is child 2 of the weapon's first child. Every branch that draws
            // a part beam replaces it with that beam's own mount.
            Vector3 startP = myWeapon.transform.GetChild(0).GetChild(2).transform.position;
            Vector3 endP;
            // Built-in laser models draw one green beam from the weapon root's LineRenderer.
            // Children 6 to 8 are not touched here and keep whatever state they had.
            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1056 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1111)//激光摸具和狙击枪自带激光
            {
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1111)
                {
                    // Model 1111 starts its beam from child 8 instead, the same transform the
                    // partsD beam uses.
                    startP = myWeapon.transform.GetChild(0).GetChild(8).transform.position;
                }
                if (!myWeapon.transform.GetComponent<LineRenderer>().enabled)
                {
                    myWeapon.transform.GetComponent<LineRenderer>().enabled = true;
                }
                myWeapon.transform.GetComponent<LineRenderer>().startColor = Color.green;
                myWeapon.transform.GetComponent<LineRenderer>().endColor = Color.green;
                myWeapon.transform.GetComponent<LineRenderer>().SetPosition(0, startP);
                // The full beam runs 15 units along lookDir; a zero lookDir normalizes to zero and
                // collapses the beam onto its start point. The cast direction startP plus the
                // offset minus startP reduces to the offset itself.
                endP = startP + lookDir.normalized * 15;
                // Only colliders on the Wall layer within 15 units are hit, and the beam is cut
                // short only if the first one is tagged Building. With a Building 6 units ahead
                // the end point becomes that hit point; a Wall-layer collider with another tag
                // leaves the full 15 units.
                RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                if (hit && hit.transform.tag == "Building")
                {
                    endP = hit.point;
                }
                myWeapon.transform.GetComponent<LineRenderer>().SetPosition(1, endP);
            }
            else
            {
                // Part-based lasers use the child renderers, so the root renderer used by built-in
                // lasers is switched off.
                if (myWeapon.transform.GetComponent<LineRenderer>().enabled)
                {
                    myWeapon.transform.GetComponent<LineRenderer>().enabled = false;
                }
                // partsB drives the beam on child 6: parts 2124, 2193 and 2221 draw red, 2125 and
                // 2194 draw green, and any other value hides it.
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsB == 2124 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsB == 2193 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsB == 2221)//红外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled = true;
                    }
                    // startP is moved to this beam's own mount, so each part's beam starts from
                    // its own child transform, not from child 2.
                    startP = myWeapon.transform.GetChild(0).GetChild(6).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().startColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().endColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    // Same 15-unit Wall-layer cast as the built-in beam; only a Building hit
                    // shortens the beam.
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsB == 2125 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsB == 2194)//绿外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled = true;
                    }
                    startP = myWeapon.transform.GetChild(0).GetChild(6).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().startColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().endColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else
                {
                    if (myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(6).GetComponent<LineRenderer>().enabled = false;
                    }
                }
                // partsC drives child 7 with the same colours as partsB, except that 2221 is not
                // checked here. A partsC of 2221 falls to the else branch and hides this beam,
                // even though SwitchLaser counts it as a laser source.
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsC == 2124 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsC == 2193)//红外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled = true;
                    }
                    startP = myWeapon.transform.GetChild(0).GetChild(7).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().startColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().endColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    // Same 15-unit Wall-layer cast; only a Building hit shortens the beam.
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsC == 2125 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsC == 2194)//绿外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled = true;
                    }
                    startP = myWeapon.transform.GetChild(0).GetChild(7).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().startColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().endColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else
                {
                    if (myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(7).GetComponent<LineRenderer>().enabled = false;
                    }
                }
                // partsD drives child 8 by the same rules as partsC: red for 2124 and 2193, green
                // for 2125 and 2194, hidden otherwise.
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2124 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2193)//红外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = true;
                    }
                    startP = myWeapon.transform.GetChild(0).GetChild(8).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().startColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().endColor = Color.red;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    // Same 15-unit Wall-layer cast; only a Building hit shortens the beam.
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2125 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2194)//绿外摸具
                {
                    if (!myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = true;
                    }
                    startP = myWeapon.transform.GetChild(0).GetChild(8).transform.position;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().startColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().endColor = Color.green;
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().SetPosition(0, startP);
                    endP = startP + lookDir.normalized * 15;
                    RaycastHit2D hit = Physics2D.Raycast(startP, startP + lookDir.normalized * 15 - startP, 15, LayerMask.GetMask("Wall"));
                    if (hit && hit.transform.tag == "Building")
                    {
                        endP = hit.point;
                    }
                    myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().SetPosition(1, endP);
                }
                else
                {
                    if (myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled)
                    {
                        myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 清除激光
    /// </summary>
    public void ClearLaser()
    {
        // GetChild(8) needs at least nine children, hence the count check, and the null check
        // covers a child 8 that has no LineRenderer. Only the partsD beam is hidden; the root,
        // child 6 and child 7 renderers are left as they are.
        if (myWeapon.transform.GetChild(0).childCount > 8 && myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>() != null)
        {
            myWeapon.transform.GetChild(0).GetChild(8).GetComponent<LineRenderer>().enabled = false;
        }
    }
}
