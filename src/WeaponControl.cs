/*
 * Keeps a held weapon sprite aligned with its parent character and shows or hides its graphic. A
 * melee swing first snaps the weapon back 120 degrees, then rotates it forward in equal steps for
 * half the swing. Aiming is suspended until the swing counter runs out. RefreshMessage swaps in
 * new item data, and the weapon returns itself to the pool once the parent is gone.
 */
using UnityEngine;

public class WeaponControl : MonoBehaviour
{
    private GameObject master;
    public CurrentItemData myDT;
    /// <summary>
    /// Physics steps left in a melee swing. While this is above zero, Update skips FollowMaster so
    /// the swing rotation is not overwritten.
    /// </summary>
    private int isMeleeAttacking;
    private int iCanShakeTime;
    private float rotateSpeed;
    //-------------------------
    private void Awake()
    {
        // The parent is the wielding character, and FollowMaster reads a CharaControl from it.
        master = transform.parent.gameObject;
    }

    //-------------------------
    private void Update()
    {
        // Unity's null check also treats a destroyed parent as null, which sends the weapon back
        // to the pool.
        if (master != null)
        {
            if (isMeleeAttacking <= 0)
            {
                FollowMaster();
            }

            BipodShow();
        }
        else
        {
            BeBreak();
        }
    }

    private void FixedUpdate()
    {
        if (isMeleeAttacking > 0)
        {
            isMeleeAttacking--;
        }

        if (iCanShakeTime > 0)
        {
            iCanShakeTime--;
            ShakeTheWeapon();
        }
    }
    //-------------------------
    public void MeleeAttack(int tm)
    {
        // tm must be at least 2, because a smaller value makes iCanShakeTime 0 and the integer
        // division below then divides by zero. With tm 20, the shake runs 10 steps of 24 degrees,
        // 240 in total, from -120 to +120. With tm 14 it runs 7 steps of 34 degrees, 238 in total,
        // since the division drops the remainder.
        isMeleeAttacking = tm;
        iCanShakeTime = (int)(isMeleeAttacking * 0.5f);
        rotateSpeed = 240 / iCanShakeTime;
        this.transform.Rotate(0, 0, -120);
    }

    //-------------------------
    private void FollowMaster()
    {
        // The graphic is hidden while an item is in use or a weapon change is running. A modelID
        // of 1 or below leaves visibility unchanged here.
        if (ManagerBase<GameManager>.Instance.useItemTime > 0 || master.transform.GetComponent<CharaControl>().changeWeaponTime > 0)
        {
            if (this.transform.GetChild(0).gameObject.activeSelf)
            {
                this.transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        else
        {
            if (myDT.modelID > 1)
            {
                if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
                {
                    if (this.transform.GetChild(0).gameObject.activeSelf)
                    {
                        this.transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (!this.transform.GetChild(0).gameObject.activeSelf)
                    {
                        this.transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
            }

            if (ManagerBase<CurrentDataHub>.Instance.IsAlive())
            {
                // Rotating -90 after setting up points the sprite's x axis along the look
                // direction. The y scale becomes -1 while the master's rotation y is positive,
                // mirroring the sprite vertically.
                transform.up = master.transform.GetComponent<CharaControl>().GetLookDir();
                transform.Rotate(0, 0, -90);
                if (master.transform.rotation.y == 0 && transform.localScale.y == -1)
                {
                    transform.localScale = new Vector3(1, 1, 1);
                }
                if (master.transform.rotation.y > 0 && transform.localScale.y == 1)
                {
                    transform.localScale = new Vector3(1, -1, 1);
                }
            }
        }
    }

    //------------------------------------
    private void BipodShow()
    {
        // Only this parts value gets the bipod child. Accurate aiming switches its sprite between
        // the 2966 and 2066 mappings, and both cases place it at weapon parts position 4.
        if (myDT.partsD == 2066)//ÓÐÁ½½Å²Ù×÷¼Ü
        {
            if (ManagerBase<ScopeControl>.Instance.accurateAiming)
            {
                if (!this.transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                {
                    this.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                }
                this.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[
                    ManagerBase<DataHub>.Instance.partsToFinalPartsDic[2966]];
                Vector3 temp = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(myDT.modelID, 4).x, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(myDT.modelID, 4).y, 0);
                this.transform.GetChild(0).GetChild(0).transform.localPosition = temp;
            }
            else
            {
                if (!this.transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                {
                    this.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                }
                this.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[
                    ManagerBase<DataHub>.Instance.partsToFinalPartsDic[2066]];
                Vector3 temp = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(myDT.modelID, 4).x, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(myDT.modelID, 4).y, 0);
                this.transform.GetChild(0).GetChild(0).transform.localPosition = temp;
            }
        }
    }
    //----------------------------------
    private void ShakeTheWeapon()
    {
        // Any flipped y scale is reset to 1 during the swing whenever the master's rotation y is
        // zero or positive.
        this.transform.Rotate(0, 0, rotateSpeed);

        if (master.transform.rotation.y > 0 && this.transform.localScale.y == -1)
        {
            this.transform.localScale = new Vector3(1, 1, 1);
        }

        if (master.transform.rotation.y == 0 && this.transform.localScale.y == -1)
        {
            this.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    public void RefreshMessage(CurrentItemData newDT)
    {
        myDT = newDT;

        // Above modelID 1 the graphic is shown and drawn through MyBagControl; otherwise it is
        // hidden. The ammo display refreshes in both cases.
        if (myDT.modelID > 1)
        {
            if (!this.transform.GetChild(0).gameObject.activeSelf)
            {
                this.transform.GetChild(0).gameObject.SetActive(true);
            }

            ManagerBase<MyBagControl>.Instance.PutDataToWeaponImage_Really(this.gameObject, myDT);
        }
        else
        {
            if (this.transform.GetChild(0).gameObject.activeSelf)
            {
                this.transform.GetChild(0).gameObject.SetActive(false);
            }
        }

        ManagerBase<BattleMessage>.Instance.ShowAmmo();
    }

    public void BeBreak()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
