/*
 * Acts as the scene-wide singleton that adds the core managers to GM, holds shared flags and
 * settings, and turns each frame's input into calls on other singletons reached through
 * ManagerBase. Start runs MenuStart, which creates those managers, applies resolution and
 * background settings and sets Time.timeScale to 0. Update reads hotkeys and routes them according
 * to which windows are open. FixedUpdate advances tick counters such as lootTime, useItemTime,
 * blackTime and questRepairTime, and fires their effects when they run out. Interactable objects
 * enter and leave touchList through AddTouch and RemoveTouch, and the nearest one becomes
 * nowTouch, which both the F key and looting act on. SignSomeThing handles the V key by
 * TerrainManager.signTouchID; some of its quest steps finish later through a coroutine or a
 * countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public class GameManager : ManagerBase<GameManager>
{
    /// <summary>
    /// Loaded in MenuStart from the settings data under key "81184"; stays 0 if that lookup or its
    /// cast fails.
    /// </summary>
    public int hd;
    public Texture2D HandleIcon;
    /// <summary>
    /// GameObject that CreateManager adds the core manager components to at startup.
    /// </summary>
    public GameObject GM;
    public GameObject CanvasFX;
    public GameObject CanvasUI;
    /// <summary>
    /// Its child at index 6 is switched off in Awake, so reordering its children changes what gets
    /// hidden.
    /// </summary>
    public GameObject CanvasSystem;
    public GameObject pool;
    /// <summary>
    /// Carries the Light2D whose color Update rewrites every frame, so a color set elsewhere lasts
    /// at most one frame.
    /// </summary>
    public GameObject globalLight;
    /// <summary>
    /// Unit direction in the XY plane from a point 0.3 units above the character to the cursor;
    /// Update refreshes it only while a character exists.
    /// </summary>
    public Vector3 mouseVec;
    /// <summary>
    /// Cursor position in world space with z forced to 0; keeps its last value while no character
    /// exists.
    /// </summary>
    public Vector3 mousePos;
    public bool canESC;
    public bool isSettle;
    /// <summary>
    /// Set only by GamePauseByESC and GameResumeByESC, each time together with Time.timeScale.
    /// </summary>
    private bool isPause;
    /// <summary>
    /// Set through ChangeBattle; Update requires it to be true before drone control can be entered.
    /// </summary>
    private bool isBattle;
    /// <summary>
    /// Flipped, not assigned, by ChangeInitiAmmo, so its value depends on how many calls have
    /// happened since Awake reset it to false.
    /// </summary>
    private bool isInitiAmmo;
    public int shootAmmoCount;
    /// <summary>
    /// Interactable objects currently in contact; it can hold duplicates, since AddTouch adds
    /// without checking.
    /// </summary>
    private List<GameObject> touchList;
    /// <summary>
    /// The touchList entry nearest the character, chosen only when the list changes; null when the
    /// list is empty or no character exists.
    /// </summary>
    private GameObject nowTouch;

    /// <summary>
    /// Loot progress in FixedUpdate steps: 0 means idle, StartLoot sets it to 1, and it counts up
    /// toward the touched building's lootMaxTime.
    /// </summary>
    private int lootTime;

    public bool isLost;
    //关灯用的，无他用
    public int blackTime;
    //投掷键
    public int throwPower;
    //吸药时间
    public int useItemTime;
    /// <summary>
    /// Item whose effect the useItemTime countdown applies on its last step; UseItem_UAV also
    /// writes it.
    /// </summary>
    public int useItemID;
    //下弯切枪相关
    public bool isDownPartsChange;
    /// <summary>
    /// Counted down each FixedUpdate; when 1 is left after a decrement, the data from
    /// GetNowChoiceData gains one downAmmoCount.
    /// </summary>
    public int downChangingTime;
    public int nowGameCount;
    //闪增益持续时间
    public int ermingTime;

    public bool gameOpen;

    //调试用的，用于在死亡后归档
    public bool dieCheck;

    //QK值重置生效机制
    public bool gameOnceTimeReset;
    //最大怪数量
    public int maxZombieCount;
    //鼠标停留这么久后提示
    public int mouseStopMessageTime;

    public Vector3 myPosGrid;

    //开发启动模式
    public bool isDebugMode;

    //游戏内各项关键设置 - 因为需要得到方便所以改为公开
    [HideInInspector] public float volume_BGM;
    /// <summary>
    /// Hidden from the Inspector, so these values come from code at runtime; MenuStart reads
    /// fullScreen and screenSwitch_Pause only after CreateManager has run the data loaders.
    /// </summary>
    [HideInInspector] public float volume_Audio;
    [HideInInspector] public float volume_UI;
    [HideInInspector] public int language;
    [HideInInspector] public bool fullScreen;
    [HideInInspector] public int screenSize;
    [HideInInspector] public bool screenSwitch_Mute;
    [HideInInspector] public bool screenSwitch_Pause;
    [HideInInspector] public bool damageDisplay;
    [HideInInspector] public bool enemyHPBar;
    [HideInInspector] public bool yourHPBar;
    [HideInInspector] public bool bossHPBar;
    [HideInInspector] public bool flashEffect;
    [HideInInspector] public bool screenShake;
    [HideInInspector] public bool dyingEffect;
    
    //现在在打的配装文件
    public int archiveFileID;

    //修理回合数
    public int questRepairTime;
    
    /// <summary>
    /// Spot where the quest drop appears; cases 600331 and 60033 of SignSomeThing write it, and
    /// Defa60033 reads it when questRepairTime runs out.
    /// </summary>
    private Vector3 fileDropPos;
    
    public bool IsPause()
    {
        return isPause;
    }
    
    /// <summary>
    /// Update reads this as one requirement for entering drone control.
    /// </summary>
    public bool IsBattle()
    {
        return isBattle;
    }
    
    public void ChangeBattle(bool isOK)
    {
        isBattle = isOK;
    }
    
    public void ChangeInitiAmmo()
    {
        isInitiAmmo = !isInitiAmmo;
    }
    
    //true - 可打包
    public bool CheckInitiAmmo()
    {
        return isInitiAmmo;
    }
    
    //清除连接列表
    public void ResetTouchList()
    {
        // Clearing before replacing empties the old List object itself, not only this field's
        // reference; nowTouch is dropped so no earlier target survives the reset.
        if (touchList != null)
        {
            touchList.Clear();
        }
        touchList = new List<GameObject>();
        nowTouch = null;
    }

    /// <summary>
    /// SignSomeThing reads tempCris01 and tempCris02, taking spawn points from the children of each
    /// one's child at index 4.
    /// </summary>
    public GameObject tempCris01;
    public GameObject tempCris02;
    public GameObject tempCris03;
    public GameObject tempCris04;
    
    //true - 是
    public bool CheckTouchObs(GameObject go)
    {
        // Needs touchList to exist, which Awake ensures by calling ResetTouchList.
        if (touchList.Contains(go))
        {
            return true;
        }
        return false;
    }
    
    //添加连接列表
    public void AddTouch(GameObject go)
    {
        // Every add recomputes nowTouch, so a newly entered object takes over as target if it is
        // nearer than the current one.
        touchList.Add(go);
        RefreshTouchTarget();
    }
    
    //移除连接列表
    public void RemoveTouch(GameObject go)
    {
        // List.Remove drops only the first matching entry, so an object added twice stays a
        // candidate after one removal.
        touchList.Remove(go);
        RefreshTouchTarget();
        
        // Leaving any object not tagged DropItem closes an open bag; moving away from a drop item
        // keeps the bag open.
        if (ManagerBase<MyBagControl>.Instance.isOpen)
        {
            if (go.tag != "DropItem")
            {
                ManagerBase<MyBagControl>.Instance.BeClosed();
            }
        }
    }
    
    /// <summary>
    /// Returns the last pick of RefreshTouchTarget; may be null, and may no longer be the nearest
    /// object if the character has moved since.
    /// </summary>
    public GameObject GetNowTouch()
    {
        return nowTouch;
    }
    
    public void StartLoot()
    {
        // Progress starts at 1, not 0, because FixedUpdate advances lootTime only while it is
        // above 0.
        lootTime = 1;
        // Random.Range with ints excludes its upper bound, so one of the three clips 9051 to 9053
        // plays.
        ManagerBase<AudioManager>.Instance.PlayUIAudio(Random.Range(9051,9054));
    }
    
    public void CancelLoot()
    {
        // Setting 0 also stops FixedUpdate from advancing progress until StartLoot is called
        // again.
        lootTime = 0;
    }
    
    /// <summary>
    /// 0 when idle; otherwise the raw step count, which can overshoot lootMaxTime by up to 11,
    /// since one step may add 1 + 1 + 10 before completion is checked on the next step.
    /// </summary>
    public int CheckLoot()
    {
        return lootTime;
    }
    
    /// <summary>
    /// Updates statistics and mission terms at once, then arms a timed effect that FixedUpdate
    /// applies through CurrentDataHub.UseItem when useItemTime runs down.
    /// </summary>
    public void UseItem(int itemID)
    {
        // Written before any range check; the countdown applies whatever ID is stored here when
        // useItemTime reaches 1, even if a later call replaced it.
        useItemID = itemID;

        // The record counters below are bumped on every call with a matching ID, independently of
        // the timed effect further down.
        if (useItemID >= 3024 && useItemID <= 3041)
        {
            ManagerBase<DataHub>.Instance.GetRecord(17,1);
        }
        
        if (useItemID == 3042)
        {
            ManagerBase<DataHub>.Instance.GetRecord(19,1);
        }
        
        if (useItemID >= 3066 && useItemID <= 3069)
        {
            ManagerBase<DataHub>.Instance.GetRecord(22,1);
        }
        
        // Two separate ranges feed record 23; 3126 and 3127, which lie between them, count toward
        // record 24 instead.
        if ((useItemID >= 3070 && useItemID <= 3125) ||
            (useItemID >= 3136 && useItemID <= 3156))
        {
            ManagerBase<DataHub>.Instance.GetRecord(23,1);
        }
        
        if (useItemID >= 3126 && useItemID <= 3127)
        {
            ManagerBase<DataHub>.Instance.GetRecord(24,1);
        }

        //急救包媒体任务剧情
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60003) && itemID == 3066)
        {
            // Counts toward term 5 of mission 60003 only while that mission is in myMission and
            // the item is exactly 3066.
            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60003, 5, 1);
        }
        
        //主保镖任务
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60006))
        {
            // With mission 60006 active, 3074 advances term 3, and 3080 or 3081 advance term 4;
            // other IDs leave that mission unchanged.
            if (itemID == 3074)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60006, 3, 1);
            }

            if (itemID == 3080 || itemID == 3081)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60006, 4, 1);
            }
        }

        //副保镖任务
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60007))
        {
            if (itemID == 3042)
            {
                // With mission 60007 active, 3042 also queues talk entry 70013 besides advancing
                // term 1.
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60007, 1, 1);
                ManagerBase<TalkSystem>.Instance.InputString(70013);
            }
            
            if (itemID == 3050)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60007, 2, 1);
            }

            if (itemID == 3051 || itemID == 3052)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60007, 3, 1);
            }
        }
        
        // Each block from here sets useItemTime in FixedUpdate steps, spawns an FX on the
        // character and plays sounds. Their ID ranges do not overlap, so at most one block runs
        // per call. An ID outside all of them leaves useItemTime unchanged, so no countdown starts
        // for it.
        if (useItemID >= 3000 && useItemID <= 3008)
        {
            useItemTime = 100;
            // useItemTime 100 at Unity's default 0.02 s fixed step means the item takes effect
            // about 2 s after this call.
            ManagerBase<FXManager>.Instance.CreateNewFX(8060, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0 ,0, useItemID, useItemID, 1.6f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9047);
        }

        if (useItemID >= 3009 && useItemID <= 3016)
        {
            useItemTime = 100;
            ManagerBase<FXManager>.Instance.CreateNewFX(8061, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0 ,0, useItemID, useItemID, 1.6f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9049);
            // PlayUI returns an enumerator that runs on GameManager through StartCoroutine, so
            // deactivating this GameObject ends any such sound still pending.
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9046,1.0f));
        }
        
        if (useItemID >= 3017 && useItemID <= 3023)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8062, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0 , 0, useItemID, useItemID, 2.6f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9048);
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9050,1.0f));
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9046,2.0f));
        }
        
        if (useItemID >= 3024 && useItemID <= 3041)
        {
            useItemTime = 100;
            ManagerBase<FXManager>.Instance.CreateNewFX(8063, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 1.6f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9044);
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9045,0.8f));
        }
        
        if (useItemID >= 3042 && useItemID <= 3045)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8065, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9056);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9042);
        }
        
        if (useItemID >= 3046 && useItemID <= 3049)
        {
            useItemTime = 50;
            ManagerBase<FXManager>.Instance.CreateNewFX(8064, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 0.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9047);

            // Within 3046 to 3049, only 3047 and 3048 get a second, item-specific sound.
            if (useItemID == 3047)
            {
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9055, 0.5f));
            }

            if (useItemID == 3048)
            {
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9054, 0.5f));
            }
        }
        
        // Shares FX 8065, the same two sounds and the 150-step time with 3042 to 3045, 3066 to
        // 3069 with 3164, and 3126, 3127 and 3162.
        if ((useItemID >= 3050 && useItemID <= 3054) || useItemID == 3161)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8065, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9056);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9042);
        }

        if ((useItemID >= 3066 && useItemID <= 3069) || useItemID == 3164)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8065, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9056);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9042);
        }

        // These five ranges share FX 8066; the IDs between them, such as 3080 to 3098 or 3117 and
        // 3118, are handled by the next blocks.
        if ((useItemID >= 3070 && useItemID <= 3079) || (useItemID >= 3099 && useItemID <= 3116) || (useItemID >= 3119 && useItemID <= 3124) || (useItemID >= 3141 &&  useItemID <= 3153) || (useItemID >= 3167 && useItemID <= 3175))
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8066, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9032, 0.3f));
        }
        
        if ((useItemID >= 3080 && useItemID <= 3098) || (useItemID >= 3136 && useItemID <= 3140) || (useItemID >= 3154 && useItemID <= 3156) || (useItemID == 3165 || useItemID == 3166))
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8067, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.7f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            StartCoroutine(ManagerBase<AudioManager>.Instance.PlayUI(9033, 0.9f));
        }

        if (useItemID == 3117 || useItemID == 3118 || useItemID == 3125)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8068, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.7f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9043);
        }
        
        if (useItemID == 3128)
        {
            // 3128 alone uses 60 steps, between the 50 of 3046 to 3049 and the 100 or 150 of the
            // other blocks.
            useItemTime = 60;
            ManagerBase<FXManager>.Instance.CreateNewFX(8069, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 1.0f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9058);
        }
        
        if (useItemID == 3126 || useItemID == 3127 || useItemID == 3162)
        {
            useItemTime = 150;
            ManagerBase<FXManager>.Instance.CreateNewFX(8065, ManagerBase<CurrentDataHub>.Instance.nowChara, 0, 0, 0, useItemID, useItemID, 2.9f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up,0);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9056);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9042);
        }
    }

    //操控无人机用的
    public void UseItem_UAV(int itemID, CurrentItemData dt)
    {
        // Stores the ID but starts no countdown, though a useItemTime countdown already running
        // will now apply this ID; only 3157 to 3160 reach GetUAV with the item data.
        useItemID = itemID;
        
        if (useItemID >= 3157 && useItemID <= 3160)
        {
            ManagerBase<CurrentDataHub>.Instance.GetUAV(useItemID,dt);
        }
    }
    
    protected override void Awake()
    {
        base.Awake();
        isInitiAmmo = false;
        // Creates touchList, which AddTouch, RemoveTouch and CheckTouchObs use without a null
        // check.
        ResetTouchList();
        nowGameCount = 0;
        gameOpen = true;
        dieCheck = false;
        gameOnceTimeReset = true;
        isDebugMode = false;
        // Transform.GetChild throws if CanvasSystem has fewer than seven children.
        CanvasSystem.transform.GetChild(6).gameObject.SetActive(false);
        maxZombieCount = 150;
        mouseStopMessageTime = 50;
        isDownPartsChange = false;
        isLost = false;
        hd = 0;
        //现在在打的配装文件
        archiveFileID = 0;
        shootAmmoCount = 0;
    }
    
    private void Start()
    {
        // MenuStart comes first because CreateManager inside it adds DataHub to GM before the
        // GetRecord call below.
        MenuStart();
        //这是开机游戏记录
        ManagerBase<DataHub>.Instance.GetRecord(33, 1);
        
        //早起鸟
        ManagerBase<AchievementManager>.Instance.UnlockAchievement(53);
    }

    /// <summary>
    /// Every hotkey except Escape is looked up by name through KeyCustomizationManager, so
    /// rebinding a key needs no change here.
    /// </summary>
    private void Update()
    {
        //刷新鼠标方向向量
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // The offset is measured from 0.3 units above the character, with that reference point
            // placed at z 0.
            mouseVec = (Camera.main.ScreenToWorldPoint(Input.mousePosition) - (new Vector3(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position.x, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position.y + 0.3f, 0)));
            // ScreenToWorldPoint on Input.mousePosition leaves z at the camera's depth; clearing
            // it before Normalize keeps the direction and its unit length in the XY plane.
            if (mouseVec.z != 0)
            {
                mouseVec.z = 0;
            }
            mouseVec.Normalize();
            
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            if (mousePos.z != 0)
            {
                mousePos.z = 0;
            }
        }

        //当神经连接修复后的调适
        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3026] > 0)
        {
            // The medicDic[3026] test wins over debug mode, and the dictionary must hold key 3026,
            // since its indexer throws on a missing key; with neither condition met the light is
            // black.
            globalLight.transform.GetComponent<Light2D>().color = new Color(0.02f,0.12f,0.02f,1);
        }
        //调整开发模式眼睛
        else if (isDebugMode)
        {
            globalLight.transform.GetComponent<Light2D>().color = new Color(1, 1, 1, 1);
        }
        else
        {
            globalLight.transform.GetComponent<Light2D>().color = new Color(0, 0, 0, 1);
        }
        
        //F按键拾取操作
        if (nowTouch != null && useItemTime <= 0 && Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("FIN")))
        {
            //情况1：是背包开启状态
            if (ManagerBase<MyBagControl>.Instance.isOpen)
            {
                // F is ignored while an item is in use (useItemTime above 0) or nothing is
                // touched; with the bag open, F only closes it, and not even that while the buy
                // window is up.
                if (!ManagerBase<MyBagControl>.Instance.CheckBuyWindow())
                {
                    ManagerBase<MyBagControl>.Instance.BeClosed();
                }
            }
            //情况2：不开启，是窗口关闭状态
            else if (!CheckWindowOpen() && !ManagerBase<TalkSystem>.Instance.CheckOpen())
            {
                //情况2.1：是场景物
                if (nowTouch.transform.GetComponent<BuildingControl>() && ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0)
                {
                    //情况2.1.1：是商店
                    if (nowTouch.transform.GetComponent<BuildingControl>().myType == 6)
                    {
                        ManagerBase<MyBagControl>.Instance.ChangeShopLevel(1);
                    }

                    // Buildings cannot be used during a magazine change; a touched object with
                    // neither BuildingControl nor DropItem is ignored.
                    nowTouch.transform.GetComponent<BuildingControl>().Interplay();
                }
                //情况2.2：是掉落物
                else if (nowTouch.transform.GetComponent<DropItem>())
                {
                    nowTouch.transform.GetComponent<DropItem>().GetItem();
                }
            }
        }
        //Esc按键
        if (Input.GetKeyDown(KeyCode.Escape) && !ManagerBase<OverShowControl>.Instance.CheckOpen())
        {
            //目前没有窗口
            if (!CheckWindowOpen() && !ManagerBase<MiniMapNew>.Instance.CheckOpen() && blackTime <= 0)
            {
                // If only blackTime blocks this branch, the else branch below finds nothing to
                // close and just clears CurrentDataHub's signTouchID.
                ManagerBase<SettingManager>.Instance.BeOpened();
            }
            //有窗口
            else
            {
                //小地图开着
                if (ManagerBase<MiniMapNew>.Instance.CheckOpen())
                {
                    // The checks below are separate ifs, so one Escape press can close several
                    // panels at once.
                    ManagerBase<MiniMapNew>.Instance.BeClosed();
                }
                //这个是设置界面
                if (ManagerBase<SettingManager>.Instance.CheckSettingOpen())
                {
                    ManagerBase<SettingManager>.Instance.BeClosed();
                }
                //电脑关了
                if (ManagerBase<NPCControl>.Instance.CheckOpen())
                {
                    ManagerBase<NPCControl>.Instance.CloseAll();
                }
                //手册开着
                if (ManagerBase<HandBook>.Instance.CheckOpen())
                {
                    ManagerBase<HandBook>.Instance.Close();
                }
                //开电脑
                if (ManagerBase<PCManager>.Instance.CheckOpen())
                {
                    //小游戏
                    if (ManagerBase<PCManager>.Instance.CheckMiniGame())
                    {
                        // Inside the PC, Escape removes one layer per press: the mini-game's close
                        // prompt is either cancelled or raised, then open windows close, and only
                        // after that the PC itself.
                        if (ManagerBase<MiniGameControl>.Instance.CheckClosWin())
                        {
                            ManagerBase<MiniGameControl>.Instance.CloseCancel();
                        }
                        else
                        {
                            ManagerBase<MiniGameControl>.Instance.WantToClose();
                            
                        }
                    }
                    //窗口
                    else if (ManagerBase<PCManager>.Instance.CheckWindowOpen())
                    {
                        ManagerBase<PCManager>.Instance.CloseAllWindow();
                    }
                    //电脑界面
                    else
                    {
                        ManagerBase<PCManager>.Instance.ClosePC();
                    }
                }
                //合约目录
                if (ManagerBase<MissionControl>.Instance.CheckOpen())
                {
                    ManagerBase<MissionControl>.Instance.BeClosed();
                }
                
                // This is CurrentDataHub.signTouchID, a separate field from the
                // TerrainManager.signTouchID that the V key reads.
                ManagerBase<CurrentDataHub>.Instance.signTouchID = 0;
            }
        }

        //合约目录
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MISS")))
        {
            //关闭状态
            if (ManagerBase<MissionControl>.Instance.CheckOpen())
            {
                // The close test comes first, so the same key toggles the panel.
                ManagerBase<MissionControl>.Instance.BeClosed();
            }
            //开启状态
            else
            {
                //小地图没开、他窗口没开
                if (!CheckWindowOpen() && blackTime <= 0 && !ManagerBase<TalkSystem>.Instance.CheckOpen() && !ManagerBase<OverShowControl>.Instance.CheckOpen())
                {
                    // CheckWindowOpen does not include the minimap, so this panel can open while
                    // the map is shown.
                    ManagerBase<MissionControl>.Instance.BeOpened();
                }
            }
        }
        
        //小地图
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MP")))
        {
            //关闭状态
            if (ManagerBase<MiniMapNew>.Instance.CheckOpen())
            {
                ManagerBase<MiniMapNew>.Instance.BeClosed();
            }
            //开启状态
            else
            {
                //小地图没开、他窗口没开
                if (!CheckWindowOpen() && blackTime <= 0  && !ManagerBase<TalkSystem>.Instance.CheckOpen() && !ManagerBase<OverShowControl>.Instance.CheckOpen())
                {
                    // Any window that CheckWindowOpen reports, including the mission panel and the
                    // handbook, blocks opening the map.
                    ManagerBase<MiniMapNew>.Instance.BeOpened();
                }
            }
        }
        
        //手册
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("HB")))
        {
            //关闭状态
            if (ManagerBase<HandBook>.Instance.CheckOpen())
            {
                ManagerBase<HandBook>.Instance.Close();
            }
            //开启状态
            else
            {
                //小地图没开、他窗口没开
                if (!CheckWindowOpen() && blackTime <= 0 && !ManagerBase<TalkSystem>.Instance.CheckOpen() && !ManagerBase<OverShowControl>.Instance.CheckOpen())
                {
                    ManagerBase<HandBook>.Instance.Open();
                }
            }
        }
        
        //切换无人机 - 开启
        //操控状态会被强制解除
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("XS")) && ManagerBase<CurrentDataHub>.Instance.nowChara != null && ManagerBase<CurrentDataHub>.Instance.nowUAV != null && !ManagerBase<TalkSystem>.Instance.CheckOpen())
        {
            // Entering drone control needs battle, no window or blackout, a living character with
            // stun at 0 or below and no OverShowControl; leaving it needs none of these.
            if (!ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                if (IsBattle() && !CheckWindowOpen() && blackTime <= 0 && ManagerBase<CurrentDataHub>.Instance.IsAlive() && ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsStun() <= 0 && !ManagerBase<OverShowControl>.Instance.CheckOpen())
                {
                    ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(true);
                }
            }
            //切换无人机 - 关闭
            else
            {
                ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(false);
            }
        }

        //v键 - 发出通讯
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("VS")))
        {
            //有求助信号
            if (ManagerBase<TerrainManager>.Instance.signTouchID > 0)
            {
                // A pending TerrainManager signal wins; a bag is picked up only when no signal is
                // pending and none is carried (bagBodyID 0 or below).
                SignSomeThing();
            }
            //(有可移动的bag在脚底)
            else if (ManagerBase<TerrainManager>.Instance.touchBagBodyID > 0 && ManagerBase<TerrainManager>.Instance.bagBodyID <= 0)
            {
                BagSomeThing();
            }
        }
    }

    //有求助信号
    private void SignSomeThing()
    {
        // Cases are keyed by TerrainManager.signTouchID, and an unknown value does nothing. All
        // quest cases clear it so one signal fires its step once, while cases 100 to 103 leave it
        // set and clear a cris switch instead. Locals declared in unbraced cases share the
        // switch's scope, which is why each spawned object has its own name.
        switch (ManagerBase<TerrainManager>.Instance.signTouchID)
        {
            //营地 - 路口炸弹事件
            case 100: 
                ManagerBase<CrisSystem>.Instance.StartCris(0);
                ManagerBase<CurrentDataHub>.Instance.cris01Switch = false;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9012).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // One enemy per marker under tempCris01's child 4, up to nine: the first marker
                // gets 520 as the second argument and the rest 643, and markers beyond the ninth
                // are ignored.
                for (int i = 0; i < 9; i++)
                {
                    if (tempCris01.transform.GetChild(4).childCount > i)
                    {
                        if (i == 0)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,520);
                            enemy.transform.position = tempCris01.transform.GetChild(4).GetChild(0).position;
                            enemy.GetComponent<CharaControl>().GetTargetListObj(ManagerBase<CurrentDataHub>.Instance.nowChara);
                        }
                        else
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,643);
                            enemy.transform.position = tempCris01.transform.GetChild(4).GetChild(i).position;
                            enemy.GetComponent<CharaControl>().GetTargetListObj(ManagerBase<CurrentDataHub>.Instance.nowChara);
                        }
                    }
                }
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0,ManagerBase<CurrentDataHub>.Instance.nowChara,50,ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                break;
            
            //营地 - 铁站防守事件
            case 101: 
                ManagerBase<CrisSystem>.Instance.StartCris(1);
                ManagerBase<CurrentDataHub>.Instance.cris02Switch = false;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // Same marker scheme with tempCris02: up to six markers, extras ignored.
                for (int i = 0; i < 6; i++)
                {
                    if (tempCris02.transform.GetChild(4).childCount > i)
                    {
                        GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,626);
                        enemy.transform.position = tempCris02.transform.GetChild(4).GetChild(i).position;
                        enemy.GetComponent<CharaControl>().GetTargetListObj(ManagerBase<CurrentDataHub>.Instance.nowChara);
                    }
                }
                ManagerBase<CrisSystem>.Instance.ToWarning(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                break;
            //营地 - 紧急通知地事件
            case 102:
            {
                ManagerBase<CrisSystem>.Instance.StartCris(2);
                ManagerBase<CurrentDataHub>.Instance.cris03Switch = false;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                GameObject building = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[104]);
                // This first position is always overwritten, since the switch below covers every
                // value randomSide can take.
                building.transform.position = new Vector3(50, 150, 0);
                // Random.Range(0, 4) yields 0 to 3, one per side; for side 0 the building stands
                // at (90, 150) and six enemies line up at x 100, 110 and on to 150, with y from
                // 148 to 152 because the int upper bound is excluded.
                int randomSide = Random.Range(0, 4);
                switch (randomSide)
                {
                    case 0: 
                        building.transform.position = new Vector3(90, 150, 0);
                        for (int i = 0; i < 6; ++i)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,624);
                            enemy.transform.position = new Vector3(100 + i * 10, Random.Range(148,153), 0);
                        }
                        break;
                    case 1: building.transform.position = new Vector3(210, 150, 0);
                        for (int i = 0; i < 6; ++i)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,624);
                            enemy.transform.position = new Vector3(200 - i * 10, Random.Range(148,153), 0);
                        }
                        break;
                    case 2: building.transform.position = new Vector3(150, 90, 0);
                        for (int i = 0; i < 6; ++i)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,624);
                            enemy.transform.position = new Vector3(Random.Range(148,153), 100 + i * 10, 0);
                        }
                        break;
                    case 3: building.transform.position = new Vector3(150, 210, 0);
                        for (int i = 0; i < 6; ++i)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(1,624);
                            enemy.transform.position = new Vector3(Random.Range(148,153), 200 - i * 10, 0);
                        }
                        break;
                }
                // PosRefresh and SignPos run after the side is chosen, so both use the final
                // position.
                building.GetComponent<FootPoint>().PosRefresh();
                ManagerBase<MiniMapNew>.Instance.SignPos(building.transform.position);
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(205),205);
                break;
            }
            //营地 - 联系实验室地事件
            case 103:
                ManagerBase<CrisSystem>.Instance.StartCris(3);
                ManagerBase<CurrentDataHub>.Instance.cris04Switch = false;
                break;
            
            //任务 - 铁窗图书
            case 60015:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60015,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            //任务 - 安检站探测
            case 600261:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60026,3,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
                
            //任务 - 言实小学搜寻
            case 600322:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60032,5,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                //刷怪！
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-5,-5,0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-5,-4,0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-5,-3,0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-3,-6,0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 645).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-3,-6,0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0,gameObject,50,ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                break;

            //任务 - 输送
            case 600331:
                // Starts a chain: the carried bag is cleared, Defa completes term 3 of quest 60033
                // two seconds later, and an NPC reset to ID 60033, the value case 60033 below
                // matches, is placed where the character stands.
                ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9023).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                //2秒后
                StartCoroutine(Defa());
                //掉落点
                fileDropPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                GameObject questNpc = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                questNpc.transform.GetComponent<FootPoint>().ResetID(60033);
                questNpc.transform.position = fileDropPos;
                break;
                
            //任务 - 操盒盘
            case 60033:
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                // 3000 FixedUpdate steps, about 60 s at the default 0.02 s step, pass before
                // Defa60033 drops the item; fileDropPos is taken again here, so the drop lands
                // where the character stood when this signal was sent.
                questRepairTime = 3000;
                //掉落点
                fileDropPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<TerrainManager>.Instance.cooboWork = true;
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(30),30);
                break;
            
            //任务 - 交通枢纽售票处
            case 600371:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60037,3,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // This machine, reset to ID 600374, goes to fixed map coordinates (150, 150);
                // cases 620031, 620061 and 620083 place theirs at the character instead.
                GameObject messageMach = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_messageMach);
                messageMach.transform.GetComponent<FootPoint>().ResetID(600374);
                messageMach.transform.position = new Vector3(150, 150, 0);
                break;
            
            //任务 - 交通枢纽售票处
            case 600372:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60037,4,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            //任务 - 交通枢纽设备室
            case 600373:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60037,5,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            //任务 - 血腥的同学
            case 600381:
                ManagerBase<TalkSystem>.Instance.InputString(70164);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                break;
            
            case 600382:
                ManagerBase<TalkSystem>.Instance.InputString(70163);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                break;
            
            case 600383:
                ManagerBase<TalkSystem>.Instance.InputString(70165);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                break;
            
            case 60044:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60044,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 60053:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60053,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9024).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // Item 4728 is handed out at once as a pooled drop at the character's position,
                // unlike the delayed drop of case 60033.
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                (dropItem.transform.GetComponent<DropItem>()).NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4728,1));
                dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 620013:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62001,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 620014:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62001,3,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;

            case 620023:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62002,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break; 
            
            case 620031:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62003,0,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                GameObject go = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_messageMach);
                go.transform.GetComponent<FootPoint>().ResetID(6200311);
                go.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 620061:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62006,0,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                GameObject gogo = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_messageMach);
                gogo.transform.GetComponent<FootPoint>().ResetID(6200611);
                gogo.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 620073:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62007,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            
            case 620083:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62008,2,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                GameObject hpMah = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_messageMach);
                hpMah.transform.GetComponent<FootPoint>().ResetID(6200831);
                hpMah.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break; 
            
            case 620084:
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62008,3,1);
                ManagerBase<TerrainManager>.Instance.signTouchID = 0;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9013).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break; 
        }
    }
    
    IEnumerator Defa()
    {
        // WaitForSeconds uses scaled time, so the wait pauses while timeScale is 0; afterwards
        // signTouchID is cleared again, whatever it holds by then, and term 3 of 60033 is
        // completed.
        yield return new WaitForSeconds(2);
        ManagerBase<AudioManager>.Instance.PlayGameSound(9025).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        ManagerBase<TalkSystem>.Instance.InputString(70129);
        ManagerBase<TerrainManager>.Instance.signTouchID = 0;
        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60033,3,1);
    }

    private void Defa60033()
    {
        // Runs on the last step of questRepairTime; drops item 4723 at the stored fileDropPos,
        // then sets bagBodyID to 60021, replacing any bag being carried.
        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60033,4,1);
        ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        //哒掉
        GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
        (dropItem.transform.GetComponent<DropItem>()).NomarlPush(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4723,1));
        dropItem.transform.position = fileDropPos;
        ManagerBase<TerrainManager>.Instance.bagBodyID = 60021;
    }

    //将一个寄托在脚底的包变成可移动状态
    private void BagSomeThing()
    {
        // Update calls this only while bagBodyID is 0 or below, so it never replaces a carried
        // bag; clearing the touch slot stops the same bag being offered again.
        ManagerBase<TerrainManager>.Instance.bagBodyID = ManagerBase<TerrainManager>.Instance.touchBagBodyID;
        ManagerBase<TerrainManager>.Instance.touchBagBodyID = 0;
        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
    }
    
    /// <summary>
    /// All counters here move once per physics step; while Time.timeScale is 0, as after MenuStart
    /// or GamePauseByESC, no steps run and every countdown holds its value.
    /// </summary>
    private void FixedUpdate()
    {
        // Looting makes no progress while a magazine change is running, nothing is touched or the
        // touched object is not a building. lootTime is kept, though, so progress resumes rather than restarting.
        if (lootTime > 0 && nowTouch != null && nowTouch.transform.GetComponent<BuildingControl>() != null && ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0)
        {
            // Here nowTouch carries a BuildingControl, checked above, so its lootMaxTime and
            // lootCount can be read. Progress starts at 1 from StartLoot. For
            // example, with lootMaxTime 100 it takes about 99 ticks, about half that with
            // totalUnlockSpeed above 0, and about 9 with debug mode.
            if (lootTime >= nowTouch.transform.GetComponent<BuildingControl>().lootMaxTime)
            {
                // A finished loot opens the bag only if lootCount is above 0; zeroing it first
                // means a later loot of the same building ends without opening anything.
                if (nowTouch.transform.GetComponent<BuildingControl>().lootCount > 0)
                {
                    nowTouch.transform.GetComponent<BuildingControl>().lootCount = 0;
                    nowTouch.transform.GetComponent<BuildingControl>().GetBagContent();
                    nowTouch.transform.GetComponent<BuildingControl>().OpenBag();
                }
                
                CancelLoot();

                // Record 4 counts only loots finished while TerrainManager reports combat.
                if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                {
                    ManagerBase<DataHub>.Instance.GetRecord(4, 1);
                }
            }
            else
            {
                //还没被打断搜索则进行下一步
                lootTime++;
                //是运气小子天赋的话加2.0倍
                if (ManagerBase<CurrentDataHub>.Instance.totalUnlockSpeed > 0)
                {
                    lootTime++;
                }
                //调试模式下加10倍
                if (isDebugMode)
                {
                    lootTime += 10;
                }
            }
        }

        //使用药品的倒计时
        if (useItemTime > 0)
        {
            // The effect fires before the decrement, on the step where the counter still reads 1,
            // so a start value of 100 applies the item on the 100th step.
            if (useItemTime == 1)
            {
                ManagerBase<CurrentDataHub>.Instance.UseItem(useItemID);
            }
            useItemTime--;
        }
        
        if (blackTime > 0)
        {
            blackTime--;
        }

        if (ermingTime > 0)
        {
            ermingTime--;
        }

        if (downChangingTime > 0)
        {
            downChangingTime--;
        }

        // Checked after the decrement, so a start value of N triggers on step N-1, when 1 is left,
        // and only if modelID is above 1.
        if (downChangingTime == 1)
        {
            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
            {
                ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount++;
                ManagerBase<BattleMessage>.Instance.ShowAmmo();
            }
        }
        
        //刷新修理文件倒计时
        if (questRepairTime > 0)
        {
            // Same order as useItemTime: Defa60033 runs on the step that still reads 1, so a start
            // of 3000 fires on the 3000th step.
            if (questRepairTime == 1)
            {
                Defa60033();
            }
            questRepairTime--;
        }
    }

    //对各个数据进行初次启动设定
    //Menu支线
    private void MenuStart()
    {
        //加载所有管理器
        CreateManager();
        
        //再根据设置去设定分辨率
        if (fullScreen)
        {
            // Full screen takes the monitor's current resolution; windowed mode picks the largest
            // of the fixed sizes below that fits.
            Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
        }
        else
        {
            //1920X1080是主流
            if (Screen.currentResolution.width >= 1920 && Screen.currentResolution.height >= 1080)
            {
                // For example, a 1366x768 display fails the 1920x1080 test but passes the 1024x768
                // one.
                Screen.SetResolution(1920, 1080, false);
            }
            //1024X768是备选
            else if (Screen.currentResolution.width >= 1024 && Screen.currentResolution.height >= 768)
            {
                Screen.SetResolution(1024, 768, false);
            }
            //以上都无法应用的话就使用0.8倍分辨率
            else
            {
                // An 800x600 display gets 640x480 here; both 0.8 products go through
                // ToolManager.FloatToInt_ByUp before use.
                Screen.SetResolution(ToolManager.FloatToInt_ByUp(Screen.currentResolution.width * 0.8f), ToolManager.FloatToInt_ByUp(Screen.currentResolution.height * 0.8f), false);
            }
        }
        
        //窗口失焦后的处理
        if (screenSwitch_Pause)
        {
            // With runInBackground false, the player stops updating while the window is out of
            // focus.
            Application.runInBackground = false;
        }
        else
        {
            Application.runInBackground = true;
        }

        hd = 0;
        //隐藏
        try 
        {
            // Any failure in this lookup or cast, such as a missing key, is caught and leaves hd
            // at 0.
            hd = (int)ManagerBase<JsonManager>.Instance.settingDataSource_JD["81184"];
        }     
        catch 
        {
            hd = 0;
        }
        
        // After this refresh, time is frozen; FixedUpdate countdowns and scaled-time coroutines
        // stay still until timeScale is changed, for example by GameResumeByESC.
        ManagerBase<MenuMessage>.Instance.RefreshMessage();

        //冻结时间
        Time.timeScale = 0;
    }
    
    //用在重启游戏的时候(只用一次)
    public void InitializeData()
    {
        //加载所有基础表格数据 - JsonManager
        ManagerBase<JsonManager>.Instance.LoadAllTXT();

        //dataHub - 加载游戏数据
        ManagerBase<DataHub>.Instance.GetFileData();
        
        //初始化数据
        ManagerBase<CurrentDataHub>.Instance.InitializedData();
        
        //调试框架
        ManagerBase<DebugController>.Instance.CloseTheDebugContent();

        //背包控制台
        ManagerBase<MyBagControl>.Instance.BeClosed();

        //初始化游戏本身数据
        ManagerBase<TerrainManager>.Instance.GameReStart();
    }
    
    /// <summary>
    /// Order matters: each component is added to GM before any call through its ManagerBase
    /// Instance, and the JsonManager, ResourcesHub and DataHub loaders run before CurrentDataHub
    /// loads its core file.
    /// </summary>
    private void CreateManager()
    {
        //基础系统
        GM.AddComponent<JsonManager>();
        ManagerBase<JsonManager>.Instance.GetSetting();
        GM.AddComponent<ResourcesHub>();
        ManagerBase<ResourcesHub>.Instance.LoadData();
        GM.AddComponent<DataHub>();
        ManagerBase<DataHub>.Instance.GetFixedData();
        ManagerBase<DataHub>.Instance.LoadSettingData();
        ManagerBase<DataHub>.Instance.LoadRecord();
        GM.AddComponent<CurrentDataHub>();
        //加载档案选择数据
        ManagerBase<CurrentDataHub>.Instance.LoadCoreFile();
        GM.AddComponent<AudioManager>();
        GM.AddComponent<MonsterManager>();
        GM.AddComponent<TextManager>();
        GM.GetComponent<TextManager>().GetData();
        GM.AddComponent<FXManager>();
    }
    
    public void GamePauseByESC()
    {
        // Pairs the flag with timeScale 0, which also halts FixedUpdate and every countdown in it.
        isPause = true;
        Time.timeScale = 0;
    }
    
    public void GameResumeByESC()
    {
        // Restores timeScale to exactly 1, whatever it was before the pause.
        isPause = false;
        Time.timeScale = 1;
    }

    //内部方法
    private void RefreshTouchTarget()
    {
        // A linear scan by 2D distance to the character that ignores z; starting from entry 0 with
        // a strict less-than, ties keep the earlier entry. It runs only from AddTouch and
        // RemoveTouch, so nowTouch is not updated as the character moves.
        if (touchList != null && touchList.Count > 0 && ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            //先选中0号为第一个目标
            GameObject nearest = touchList[0];
            float nearestDistance = Vector2.Distance(nearest.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);

            for (int i = 0; i < touchList.Count; i++)
            {
                if (Vector2.Distance(touchList[i].transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < nearestDistance)
                {
                    nearest = touchList[i];
                    nearestDistance = Vector2.Distance(touchList[i].transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                }
            }

            nowTouch = nearest;
        }
        else
        {
            nowTouch = null;
        }
    }

    public bool CheckWindowOpen()
    {
        // Every test runs even after one has matched; the result is true if any of them reports
        // open, including an active MenuMessage object and an open talk system.
        bool isWindowOpen = false;
        if (ManagerBase<MyBagControl>.Instance.isOpen)
        {
            isWindowOpen = true;
        }

        //打开开始关卡界面
        if (ManagerBase<LevelStageControl>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }

        //打开设置界面
        if (ManagerBase<SettingManager>.Instance.CheckSettingOpen())
        {
            isWindowOpen = true;
        }

        //打开电脑
        if (ManagerBase<NPCControl>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }

        if (ManagerBase<MenuMessage>.Instance.gameObject.activeSelf)
        {
            isWindowOpen = true;
        }

        //打开手册
        if (ManagerBase<HandBook>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }
        
        //电脑
        if (ManagerBase<PCManager>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }
        
        //配装电脑
        if (ManagerBase<RefitControl>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }
        
        //皮肤电脑
        if (ManagerBase<SkinControl>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }
        
        //任务面板
        if (ManagerBase<MissionControl>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }
        
        //操作员
        if (ManagerBase<TalkSystem>.Instance.CheckOpen())
        {
            isWindowOpen = true;
        }

        return isWindowOpen;
    }

    public bool CheckMenu()
    {
        // True exactly when the MenuMessage object is active, which CheckWindowOpen also counts as
        // an open window.
        if (ManagerBase<MenuMessage>.Instance.gameObject.activeSelf)
        {
            return true;
        }
        return false;
    }

    //screenOffset:  0  -  横向比例      1  -  竖向比例
    public float[] GetScreenOffset()
    {
        // Ratios of the current window size to 1920x1080: a 1280x720 window gives {0.667, 0.667},
        // and a 1024x768 one gives {0.533, 0.711}.
        float[] screenOffset = new float[2] { 1f, 1f };
        float scaleX = ((float)Screen.width / 1920f);
        float scaleY = ((float)Screen.height / 1080f);
        screenOffset[0] = scaleX;
        screenOffset[1] = scaleY;
        return screenOffset;
    }
}
