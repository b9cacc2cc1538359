/*
 * Keeps a character's look and placement in sync with shared game state. RefreshEquipment reads
 * the equipped skin ids from the CurrentDataHub singleton and shows, hides or swaps the
 * SpriteRenderers under fixed child slots of myBone. It then calls RefreshLight to re-run the four
 * light toggles. The per-frame helpers work on the same transform hierarchy: PointToFollow turns
 * the body and aims the weapon from lookDir, GetDir turns the WASD flags into a unit vector,
 * SpritePos sets draw order from world position, and PosOverCheck keeps the character inside the
 * terrain bounds. Several methods assume the last child of the transform is the weapon, tagged
 * "Weapon".
 */
using UnityEngine;

public partial class CharaControl : MonoBehaviour
{
    /// <summary>
    /// Each skin slot works the same way: a value above 0 in charaSkinNowDic is an image id, so the
    /// renderer is turned on and given imageDic[id]; a value of 0 or less turns it off. The enabled
    /// flag and the sprite are only written when they differ from the current state. Head slots sit
    /// under myBone child 1: helmet 0, glasses 2, mask 3, Head0 4, Head1 5. Child 1's child 1 is
    /// never touched here.
    /// </summary>
    public void RefreshEquipment()
    {
        // The tag test gates the whole method, RefreshLight included, so non-player characters
        // keep whatever sprites and lights they already have.
        if (this.transform.tag == "Player")
        {
            // Only equipmentBag is null-checked; charaSkinNowDic is indexed directly by the
            // CharaSkinType values inside this block.
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag != null)
            {
                //头盔
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Helmet] > 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    // This reads the same dictionary entry twice, once for the comparison and
                    // again for the assignment, so an unchanged skin costs no sprite write.
                    if (myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Helmet]])
                    {
                        myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Helmet]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //眼镜
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Glasses] > 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Glasses]])
                    {
                        myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Glasses]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //口罩
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Mask] > 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Mask]])
                    {
                        myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Mask]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //面具0
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head0] > 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head0]])
                    {
                        myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head0]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //面具1
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head1] > 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head1]])
                    {
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head1]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //单面具显形
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head0] <= 0 && ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Head1] <= 0)
                {
                    if (!myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[(int)EquipmentType.Face].modelID > 1)
                    {
                        // The CharaSkinType value is cast to int and passed to
                        // DataHub.GetSkinByEquipment, and its result is used as the imageDic key.
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment((int)CharaSkinType.Head0)];
                    }
                    else
                    {
                        myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment((int)CharaSkinType.Head1)];
                    }
                }
            }
            // This block and the next repeat the equipmentBag null test, so each group of slots is
            // skipped on its own when the bag is missing.
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag != null)
            {
                // myBone child 0 is hidden on every call that has an equipment bag, whatever the
                // skins are.
                myBone.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                //鞋
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Shoe] > 0)
                {
                    if (!myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Shoe]])
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Shoe]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //单鞋显形
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.Shoe] <= 0)
                {
                    if (!myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[(int)EquipmentType.Face].modelID > 1)
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(2)];
                    }
                    else
                    {
                        myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(4)];
                    }
                }
            }
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag != null)
            {
                //背心
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyBack] > 0)
                {
                    if (!myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyBack]])
                    {
                        myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyBack]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //单背心显形
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyBack] <= 0)
                {
                    if (!myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(5)];
                }
                // BodyRear uses myBone child 3, child 0, with the same pattern as BodyBack above.
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyRear] > 0)
                {
                    if (!myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sprite != ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyRear]])
                    {
                        myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyRear]];
                    }
                }
                else
                {
                    if (myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                //单背心显形
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[(int)CharaSkinType.BodyRear] <= 0)
                {
                    if (!myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled)
                    {
                        myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(5)];
                }
            }
            // Lights are refreshed only after every sprite slot has been updated, and only for the
            // player-tagged object.
            RefreshLight();
        }
    }
    /// <summary>
    /// The value of nowChoice picks the weapon slot: 1 is Arms1, 2 is Arms2 and 3 is MeleeWeapon.
    /// Any other value leaves the weapon unchanged. The tests exclude each other, so RefreshMessage
    /// runs at most once per call. equipmentBag is indexed here without a null check.
    /// </summary>
    public void RefreshWeapon()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 1)
        {
            myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[(int)EquipmentType.Arms1]);
        }
        if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 2)
        {
            myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[(int)EquipmentType.Arms2]);
        }
        if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 3)
        {
            myWeapon.GetComponent<WeaponControl>().RefreshMessage(ManagerBase<CurrentDataHub>.Instance.equipmentBag[(int)EquipmentType.MeleeWeapon]);
        }
    }
    /// <summary>
    /// For each of the four flags, an active feature is switched off and then on again, so the on
    /// call always starts from the off state. An inactive feature gets only the off call. The flags
    /// themselves are not changed here.
    /// </summary>
    void RefreshLight()
    {
        if (isOpenHeadLight)
        {
            SwitchHeadLight(false);
            SwitchHeadLight(true);
        }
        else
        {
            SwitchHeadLight(false);
        }
        if (isOpenWeaponLight)
        {
            SwitchWeaponLight(false);
            SwitchWeaponLight(true);
        }
        else
        {
            SwitchWeaponLight(false);
        }
        if (isOpenNightVision)
        {
            SwitchNightVision(false);
            SwitchNightVision(true);
        }
        else
        {
            SwitchNightVision(false);
        }
        if (isOpenLaser)
        {
            SwitchLaser(false);
            SwitchLaser(true);
        }
        else
        {
            SwitchLaser(false);
        }
    }
    /// <summary>
    /// This runs for the player only. It opens the BodyBag component on child 4's child 0 of this
    /// transform (not of myBone), passing the bag id held by TerrainManager.
    /// </summary>
    void RefreshBagBody()
    {
        if (CheckPlayer())
        {
            if (transform.GetChild(4).GetChild(0) != null)
            {
                transform.GetChild(4).GetChild(0).GetComponent<BodyBag>().OpenBag(ManagerBase<TerrainManager>.Instance.bagBodyID);
            }
        }
    }
    public void Shout()
    {
        if (!CheckPlayer())
        {
            // Only model ids listed as zombie enemies and not also listed as human enemies shout.
            // Characters that pass CheckPlayer never do.
            if (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID) && !ManagerBase<DataHub>.Instance.humanEnemyList.Contains(myModeID))
            {
                // Random.Range with int bounds excludes the upper bound, so the sound id is one of
                // 9083 to 9090. The returned sound object is placed at this character's position.
                ManagerBase<AudioManager>.Instance.PlayGameSound(Random.Range(9083, 9091)).transform.position = transform.position;
                // shoutCountDown is set to 50 only when a shout actually plays.
                shoutCountDown = 50;
            }
        }
    }

    /// <summary>
    /// disCancelTime is set to 25 only when this character is more than 50 world units from
    /// CurrentDataHub's nowChara. Nearer characters leave the value untouched.
    /// </summary>
    public void DisCancel()
    {
        if (Vector2.Distance(this.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) > 50)
        {
            disCancelTime = 25;
        }
    }

    /// <summary>
    /// Facing is encoded in the body rotation. A positive lookDir.x uses the quaternion with a y
    /// component of 180, and anything else, including x = 0, uses the all-zero one. Later code
    /// tests rotation.y against 0 to tell the two apart. The player only turns and aims while alive
    /// and while CheckIsStun() returns 0 or less. Other characters turn on every call.
    /// </summary>
    void PointToFollow()
    {
        if (CheckPlayer())
        {
            if (myState.IsAlive()&& myState.CheckIsStun()<=0)
            {
                if (lookDir.x > 0)
                {
                    this.transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else
                {
                    this.transform.rotation = new Quaternion(0, 0, 0, 0);
                }
                // mySight and myWeaponLight are optional, so each is aimed along lookDir only if
                // it exists.
                if (mySight != null)
                {
                    mySight.transform.up = lookDir;
                }
                if (myWeaponLight != null)
                {
                    myWeaponLight.transform.up = lookDir;
                }
            }
        }
        else
        {
            if (lookDir.x > 0)
            {
                this.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else
            {
                this.transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            // Non-player characters aim through their last child, but only when it carries the
            // "Weapon" tag.
            if (transform.GetChild(transform.childCount - 1).gameObject.tag == "Weapon")
            {
                transform.GetChild(transform.childCount - 1).transform.up = lookDir;
                // After pointing the weapon's up axis at lookDir, it is turned a further -90
                // degrees about its own z axis, in self space, to line the sprite up with the aim.
                transform.GetChild(transform.childCount - 1).transform.Rotate(0, 0, -90f);
                // The weapon is mirrored vertically to match the body's facing. Unmirrored facing
                // (rotation.y == 0) needs scale y of 1, and the mirrored facing needs -1. The
                // scale is only rewritten when it does not match.
                if (this.transform.rotation.y == 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == -1)
                {
                    transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, 1, 1);
                }
                if (this.transform.rotation.y > 0 && transform.GetChild(transform.childCount - 1).transform.localScale.y == 1)
                {
                    transform.GetChild(transform.childCount - 1).transform.localScale = new Vector3(1, -1, 1);
                }
            }
        }
    }
    /// <summary>
    /// The four key flags become a unit direction. With no key pressed, no branch matches and the
    /// result stays straight up. With all four pressed, the first test sets up and no later branch
    /// matches. Opposite keys don't cancel: A with D gives right, and W with S gives up. With three
    /// keys, the lone axis key wins: A, D and W give (1,1), and A, W and S give (-1,1).
    /// </summary>
    Vector3 GetDir()
    {
        Vector3 tempDir = new Vector3(0f, 1f, 0f);
        if (pushA && pushD && pushW && pushS)
        {
            tempDir = new Vector3(0f, 1f, 0f);
        }
        if (pushA && !pushD && !pushW && !pushS)
        {
            tempDir = new Vector3(-1f, 0f, 0f);
        }
        else if(!pushA && pushD && !pushW && !pushS)
        {
            tempDir = new Vector3(1f, 0f, 0f);
        }
        else if(!pushA && !pushD && pushW && !pushS)
        {
            tempDir = new Vector3(0f, 1f, 0f);
        }
        else if(!pushA && !pushD && !pushW && pushS)
        {
            tempDir = new Vector3(0f, -1f, 0f);
        }
        else if(pushA && pushD && !pushW && !pushS)
        {
            tempDir = new Vector3(1f, 0f, 0f);
        }
        else if(pushA && !pushD && pushW && !pushS)
        {
            tempDir = new Vector3(-1f, 1f, 0f);
        }
        else if(pushA && !pushD && !pushW && pushS)
        {
            tempDir = new Vector3(-1f, -1f, 0f);
        }
        else if(!pushA && pushD && pushW && !pushS)
        {
            tempDir = new Vector3(1f, 1f, 0f);
        }
        else if(!pushA && pushD && !pushW && pushS)
        {
            tempDir = new Vector3(1f, -1f, 0f);
        }
        else if(!pushA && !pushD && pushW && pushS)
        {
            tempDir = new Vector3(0f, 1f, 0f);
        }
        else if (pushA && pushD && pushW && !pushS)
        {
            tempDir = new Vector3(1f, 1f, 0f);
        }
        else if (pushA && pushD && !pushW && pushS)
        {
            tempDir = new Vector3(1f, -1f, 0f);
        }
        else if (pushA && !pushD && pushW && pushS)
        {
            tempDir = new Vector3(-1f, 1f, 0f);
        }
        else if (!pushA && pushD && pushW && pushS)
        {
            tempDir = new Vector3(1f, 1f, 0f);
        }
        // Diagonals are normalized, so (1,1,0) becomes about (0.707,0.707,0) and diagonal moves
        // are no faster than straight ones.
        return tempDir.normalized;
    }
    /// <summary>
    /// Draw order is (int)(y * -100 + x - offset), so a higher y draws further back and x only
    /// nudges the order within a row. Example: at (3.2, 1.5), child i = 2 gets -150 + 3.2 - 4 =
    /// -150.8, which the int cast truncates to -150.
    /// </summary>
    void SpritePos()
    {
        // The loop stops before the last child, which the weapon code below handles. Each direct
        // child with a SpriteRenderer is pushed 2 orders further back per index.
        for (int i = 0; i < transform.childCount - 1; i++)
        {
            if (transform.GetChild(i).GetComponent<SpriteRenderer>())
            {
                transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - i * 2));
                // Child 4's child 0 gets the same order as child 4 itself.
                if (i == 4 && transform.GetChild(i).GetChild(0) != null && transform.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>())
                {
                    transform.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - i * 2));
                }
            }
        }
        // For the player, each equipment layer gets a fixed offset. From front to back the order
        // is Head1 (0), Head0 (-2), mask (-4), glasses (-6), face (-8), shoe (-10), BodyBack
        // (-12), BodyRear (-14) and helmet (-16).
        if (isPlayer)
        {
            myBone.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 16));//头盔
            myBone.transform.GetChild(1).GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 8));//面容
            myBone.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 6));//眼镜
            myBone.transform.GetChild(1).GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 4));//口罩
            myBone.transform.GetChild(1).GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 2));//面具0
            myBone.transform.GetChild(1).GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 0));//面具1
            myBone.transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 12));//背心
            myBone.transform.GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 14));//防弹衣
            myBone.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 10));//鞋
        }
        // The weapon body draws one order above the frontmost body layer, and each of its parts
        // goes one order higher per index.
        if (transform.GetChild(transform.childCount - 1).gameObject.tag == "Weapon")
        {
            transform.GetChild(transform.childCount - 1).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 0)) + 1;
            for (int i = 0; i < transform.GetChild(transform.childCount - 1).GetChild(0).childCount; i++)
            {
                // Part index 7 gets 2 more than its index alone gives. With a base of B it lands
                // at B + 11, above part 8's B + 10.
                if (i != 7)
                {
                    transform.GetChild(transform.childCount - 1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 0)) + 2 + i;
                }
                else
                {
                    transform.GetChild(transform.childCount - 1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + (transform.position.x - 0)) + 2 + i + 2;
                }
            }
        }
    }

    /// <summary>
    /// Non-player characters more than 5 units outside the rectangle from 0 to GetWorldMaxX() and 0
    /// to GetWorldMaxY() are killed with TrueDie. Every character, including one just killed, is
    /// then clamped into that rectangle, and z is reset to 0 whenever a clamp is applied. Example:
    /// (maxX + 3, -1) first becomes (maxX + 3, 0) at the y &lt; 0 step, then (maxX, 0) at the x
    /// &gt; maxX step.
    /// </summary>
    void PosOverCheck()
    {
        if (!isPlayer)
        {
            if (transform.position.x < -5 || transform.position.x > ManagerBase<TerrainManager>.Instance.GetWorldMaxX() + 5 ||
                transform.position.y < -5 || transform.position.y > ManagerBase<TerrainManager>.Instance.GetWorldMaxY() + 5)
            {
                myState.TrueDie();
            }
        }
        // The corner cases set both axes at once. Later checks read the updated position, so a
        // point below and left of the origin is settled here and passes the y < 0 test unchanged.
        if (this.transform.position.x < 0)
        {
            if (this.transform.position.y < 0)
            {
                this.transform.position = new Vector3(0, 0, 0);
            }
            else
            {
                this.transform.position = new Vector3(0, this.transform.position.y, 0);
            }
        }
        if (this.transform.position.y < 0)
        {
            if (this.transform.position.x < 0)
            {
                this.transform.position = new Vector3(0, 0, 0);
            }
            else
            {
                this.transform.position = new Vector3(this.transform.position.x, 0, 0);
            }
        }
        // The upper bounds come from TerrainManager on every comparison, so they follow any change
        // to the world size between calls.
        if (this.transform.position.x > ManagerBase<TerrainManager>.Instance.GetWorldMaxX())
        {
            if (this.transform.position.y > ManagerBase<TerrainManager>.Instance.GetWorldMaxY())
            {
                this.transform.position = new Vector3(ManagerBase<TerrainManager>.Instance.GetWorldMaxX(), ManagerBase<TerrainManager>.Instance.GetWorldMaxY(), 0);
            }
            else
            {
                this.transform.position = new Vector3(ManagerBase<TerrainManager>.Instance.GetWorldMaxX(), this.transform.position.y, 0);
            }
        }
        if (this.transform.position.y > ManagerBase<TerrainManager>.Instance.GetWorldMaxY())
        {
            if (this.transform.position.x > ManagerBase<TerrainManager>.Instance.GetWorldMaxX())
            {
                this.transform.position = new Vector3(ManagerBase<TerrainManager>.Instance.GetWorldMaxX(), ManagerBase<TerrainManager>.Instance.GetWorldMaxY(), 0);
            }
            else
            {
                this.transform.position = new Vector3(this.transform.position.x, ManagerBase<TerrainManager>.Instance.GetWorldMaxY(), 0);
            }
        }
    }
}
