/*
 * Lets the player pick an ammunition type for the selected weapon from a window of up to seven
 * buttons. ChangeAmmoType opens the window and fills ammList from the weapon's ammo type list,
 * showing a button for each filled slot. A click on button i calls ToChange(i), which puts any
 * loaded rounds back in the bag, sets the weapon's ammo type to ammList[i], reloads the active
 * slot through MyBagControl and closes the window. Update closes the window when a key or game
 * state calls for it. Awake must run first, since it finds the window and builds ammList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;

public class AmmoManager : ManagerBase<AmmoManager>
{
    /// <summary>
    /// Child 0 of this object; its children 0 to 6 are the seven ammo buttons, and each button's
    /// own child 0 holds its Image.
    /// </summary>
    GameObject window;
    int nomalAmoo;
    /// <summary>
    /// Seven ammo type ids, one per button index, with 0 marking an empty slot; ChangeAmmoType
    /// fills it and ToChange reads it.
    /// </summary>
    List<int> ammList;
    public bool CheckOpen()
    {
        if (window.activeSelf)
        {
            return true;
        }
        return false;
    }
    protected override void Awake()
    {
        base.Awake();
        window = transform.GetChild(0).gameObject;
        // Each delegate captures a literal index, so button i always selects whatever ammList[i]
        // holds at the moment of the click.
        window.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(delegate { ToChange(0); });
        window.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(delegate { ToChange(1); });
        window.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate { ToChange(2); });
        window.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(delegate { ToChange(3); });
        window.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(delegate { ToChange(4); });
        window.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(delegate { ToChange(5); });
        window.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(delegate { ToChange(6); });
        ammList = new List<int>();
        // Sized to seven up front so ChangeAmmoType can assign by index instead of adding.
        for (int i = 0; i < 7; i++)
        {
            ammList.Add(0);
        }
    }
    void Update()
    {
        // Nothing is closed here while the game menu is up.
        if (!GameManager.Instance.CheckMenu())
        {
            // These match the checks ChangeAmmoType makes before opening, so the window closes as
            // soon as another window opens or blackTime turns positive.
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCustomizationManager.Instance.GetKeyCode("TABAG")) || GameManager.Instance.CheckWindowOpen() || GameManager.Instance.blackTime > 0)
            {
                CloseAmmoChange();
            }
        }
    }
    void ToChange(int ps)
    {
        // Acts only for a selected item of type 1 with modelID above 1 and itemPos not 9;
        // otherwise the click does nothing and the window stays open.
        if (CurrentDataHub.Instance.GetNowChoiceData().modelID >1 && CurrentDataHub.Instance.GetNowChoiceData().GetData().itemTyep == 1 && CurrentDataHub.Instance.GetNowChoiceData().GetData().itemPos!=9)
        {
            if (CurrentDataHub.Instance.GetNowChoiceData().nowAmmoCount > 0)
            {
                int satNum = CurrentDataHub.Instance.GetNowChoiceData().nowAmmoCount;
                int nowAmmoTypeNum = CurrentDataHub.Instance.GetNowChoiceData().nowAmmoType;
                float stackFloat = DataHub.Instance.itemDataDic[nowAmmoTypeNum].maxStack;
                // Number of bag stacks for the loaded rounds, from ToolManager.FloatToInt_ByUp on
                // count divided by maxStack; if that rounds up, 45 rounds with a maxStack of 20
                // give three passes adding 20, 20 and 5.
                int forNum = ToolManager.FloatToInt_ByUp(satNum / stackFloat);
                for (int i = 0; i < forNum; i++)
                {
                    if (satNum >= DataHub.Instance.itemDataDic[nowAmmoTypeNum].maxStack)
                    {
                        CurrentDataHub.Instance.GetNewBagGoods(CurrentDataHub.Instance.myBag, nowAmmoTypeNum, DataHub.Instance.itemDataDic[nowAmmoTypeNum].maxStack);
                        satNum -= DataHub.Instance.itemDataDic[nowAmmoTypeNum].maxStack;
                    }
                    else
                    {
                        // Adds what is left; satNum is not reduced here, which works because this
                        // is the final pass.
                        CurrentDataHub.Instance.GetNewBagGoods(CurrentDataHub.Instance.myBag, nowAmmoTypeNum, satNum);
                    }
                }
            }
            // The magazine is emptied before the new type is set, so the reload below starts from
            // zero rounds of ammList[ps].
            CurrentDataHub.Instance.GetNowChoiceData().nowAmmoCount = 0;
            CurrentDataHub.Instance.GetNowChoiceData().nowAmmoType = ammList[ps];
            // Counts toward mission 60004 only while it is in myMission and the chosen type is
            // 4001.
            if (CurrentDataHub.Instance.myMission.Contains(60004) && CurrentDataHub.Instance.GetNowChoiceData().nowAmmoType == 4001)
            {
                CurrentDataHub.Instance.AddTermsCount(60004, 1, 1);
            }
            // The second argument of ChangeMagazine depends on whether the weapon's modelID is in
            // the CheckWeaponChangeMagazineIsOK list; nowChoice picks slot 1 or 2, and any other
            // value reloads nothing.
            if (DataHub.Instance.CheckWeaponChangeMagazineIsOK().Contains(CurrentDataHub.Instance.GetNowChoiceData().GetData().modelID))
            {

                if (CurrentDataHub.Instance.nowChoice == 1)
                {
                    MyBagControl.Instance.ChangeMagazine(1, true);
                }
                if (CurrentDataHub.Instance.nowChoice == 2)
                {
                    MyBagControl.Instance.ChangeMagazine(2, true);
                }
            }
            else
            {
                if (CurrentDataHub.Instance.nowChoice == 1)
                {
                    MyBagControl.Instance.ChangeMagazine(1, false);
                }
                if (CurrentDataHub.Instance.nowChoice == 2)
                {
                    MyBagControl.Instance.ChangeMagazine(2, false);
                }
            }
            CloseAmmoChange();
        }
       
    }
    public void ChangeAmmoType()
    {
        // Opens only with no other window up, blackTime at or below zero, and a selected modelID
        // from 1000 to 1999 whose itemPos is not 9, excluding models 1054 and 1057.
        if(!GameManager.Instance.CheckWindowOpen() && GameManager.Instance.blackTime <= 0&& CurrentDataHub.Instance.GetNowChoiceData().modelID >= 1000 && CurrentDataHub.Instance.GetNowChoiceData().modelID < 2000 && CurrentDataHub.Instance.GetNowChoiceData().GetData().itemPos!= 9&& CurrentDataHub.Instance.GetNowChoiceData().modelID != 1054 && CurrentDataHub.Instance.GetNowChoiceData().modelID != 1057)
        {
            window.SetActive(true);
            // All seven buttons are hidden first so none left from a previous weapon stays
            // visible.
            window.transform.GetChild(0).gameObject.SetActive(false);
            window.transform.GetChild(1).gameObject.SetActive(false);
            window.transform.GetChild(2).gameObject.SetActive(false);
            window.transform.GetChild(3).gameObject.SetActive(false);
            window.transform.GetChild(4).gameObject.SetActive(false);
            window.transform.GetChild(5).gameObject.SetActive(false);
            window.transform.GetChild(6).gameObject.SetActive(false);
            int nowWeapon = CurrentDataHub.Instance.GetNowChoiceData().modelID;
            nomalAmoo = DataHub.Instance.GetWeaponAmmoTypeList(nowWeapon)[0];
            List<int> ammo = DataHub.Instance.GetWeaponAmmoTypeList(nowWeapon);
            // Cleared before copying so slots past this weapon's list read 0 and their buttons
            // stay hidden.
            for (int i = 0; i < 7; i++)
            {
                ammList[i] = 0;
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                ammList[i]=(ammo[i]);
            }
            for (int i = 0; i < 7; i++)
            {
                // Values 0 and 1 count as empty; a shown button gets the imageDic sprite keyed by
                // the ammo id, resized to its native size.
                if (ammList[i] >1)
                {
                        window.transform.GetChild(i).gameObject.SetActive(true);
                        window.transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ammList[i]];
                        window.transform.GetChild(i).GetChild(0).GetComponent<Image>().SetNativeSize();
                }
            }
        }
    }
    /// <summary>
    /// Called from Update on every frame the close conditions hold and after each change; it
    /// deactivates the window only when it is active.
    /// </summary>
    public void CloseAmmoChange()
    {
        if (window.activeSelf)
        {
            window.SetActive(false);
        }
    }
}
