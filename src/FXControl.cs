/*
 * Runs one pooled projectile or area effect whose whole behaviour is chosen by its myID, with ammo
 * and weapon type values refining it. ResetData prepares each use: it places and orients the
 * object, stores owner, party, damage and type values, turns the requested lifetime into
 * fixed-step ticks and picks a movement mode. FixedUpdate then moves the object (Fly, Follow or
 * FlyToPlayer), runs timed pulses and counts duration down, calling OverBoom at zero. OverBoom
 * spawns follow-up effects through FXManager and hands the object back to the pool through
 * Huishou. The trigger callbacks apply damage and status effects, and record each touched object
 * in cldList so it is affected only once until that list is cleared.
 */
using System;


using System.Linq;


using System.Net.Sockets;


using System.Collections;

using System.Collections.Generic;



using UnityEngine;

using UnityEngine.UI;

using LitJson;

using UnityEngine.SceneManagement;

using Steamworks;
using UnityEngine.Rendering.Universal;

public class FXControl : MonoBehaviour
{
    //[自动赋值]====================================================    
    public int myID;
    /// <summary>
    /// Owner of the effect. Follow places attached effects relative to it, the enemy-hit falloff
    /// for ID 8000 measures distance from it, BeHit receives it as the attacker, and FixedUpdate
    /// ends attached effects when it is missing, dead or inactive.
    /// </summary>
    GameObject myMaster;
    /// <summary>
    /// Side of the effect. It is compared with CharaState.CheckParty so that allies are skipped,
    /// and the values 0, 1, 2, 3 and 7 each switch on special rules in ResetData, the trigger
    /// handlers and OverBoom.
    /// </summary>
    int myParty;
    /// <summary>
    /// Base damage copied from ResetData. The trigger handlers copy it into a local choppedDamage,
    /// scale that copy and clamp it, and never change this field, so every target starts from the
    /// same base value.
    /// </summary>
    int myDamage;
    /// <summary>
    /// Distance used for falloff. Area IDs divide the target's distance by it, and bullet ID 8000
    /// takes one tenth of it as the range where its damage starts to drop. ResetData overrides it
    /// for IDs 8016, 8017, 8019 and 8022.
    /// </summary>
    int effectiveRange;
    /// <summary>
    /// Ammo type from ResetData. It chooses the tracer style, the light, the pierce count, the wall
    /// pass and the OverBoom explosion pattern. It is also passed to BeHit.
    /// </summary>
    int myAmmoType;
    /// <summary>
    /// Weapon type from ResetData. It chooses ID 8006's collider size, knockback strength, hit
    /// sounds and status rolls. It is also passed to BeHit and to the effects that OverBoom spawns.
    /// </summary>
    int myWeaponType;
    /// <summary>
    /// Wall passes left. ResetData sets it to 0, or to 1 for ammo 4032 on bullet IDs, and the
    /// Building branch spends it.
    /// </summary>
    int throughPower;
    int bouncePower;
    public int flyType; //0无动力 1直线飞行 2附着目标 3追踪目标
    /// <summary>
    /// Remaining lifetime in fixed-step ticks. FixedUpdate lowers it by one each step and calls
    /// OverBoom when it reaches 0. The value 50000 marks an attached effect that does not count
    /// down.
    /// </summary>
    int duration;
    /// <summary>
    /// Speed setting. Fly and FlyToPlayer scale it by 0.01 and then by 3.1 (or by 1 after a
    /// rebound) to get units per second along the facing. For example, 280 gives 8.68 units per
    /// second before scale.
    /// </summary>
    int finalSpeed;
    /// <summary>
    /// When true, the first qualifying hit ends the effect through OverBoom. ResetData copies the
    /// caller's value and then forces it on for four IDs.
    /// </summary>
    bool isOneTime;
    bool isBoomType;
    bool isTouchBoom;
    int boomCountDown;
    int boomDamage;
    int boomRange;
    bool isFriendlyFire;
    /// <summary>
    /// Number of enemies ID 8076 may still grab in OnTriggerStay2D. ResetData sets it to 3 for that
    /// ID and to 0 for every other ID.
    /// </summary>
    int maxTouchCount;
    /// <summary>
    /// First-pulse guard for ID 8048. Its once-per-second block spawns the 8076 effect only while
    /// this is false, then sets it to true. ResetData clears it for each new use.
    /// </summary>
    bool setOver;
    int nowFlyLength;
    //[临时计算]====================================================   
    List<GameObject> cldList;
    /// <summary>
    /// Tick counter for the once-per-second block in FixedUpdate. It climbs by one each step and is
    /// reset to 0 when that block runs.
    /// </summary>
    int oneTimeCheck;
    /// <summary>
    /// Tick counter for the half-second block in FixedUpdate. It works like oneTimeCheck but uses a
    /// threshold of 25.
    /// </summary>
    int halfTimeCheck;
    int mineWaitTime;
    /// <summary>
    /// Extra enemies bullet ID 8000 may pass through before isOneTime can end it. ResetData sets it
    /// from the ammo type.
    /// </summary>
    int throughCount;
    /// <summary>
    /// Target chased by FlyToPlayer. Only SetTarget writes it, and ResetData leaves it unchanged
    /// between uses.
    /// </summary>
    GameObject tgt;
    /// <summary>
    /// Set when a shell rebounds off a wall. Fly then moves the shell at one third of its normal
    /// rate (factor 1 instead of 3.1). ResetData clears it for shell IDs.
    /// </summary>
    bool isTouchRebounce;
    //[直接赋值]====================================================    
    //[开放条件]====================================================
    public int flyTime;


    //子弹功能

    //==================================================================================================================
    //初始设置
    //==================================================================================================================
    //生命周期
    private void Awake()
    {

    }
    /// <summary>
    /// OnEnable runs each time the object is activated, so a reused pooled object starts with an
    /// empty hit list even before ResetData clears it again.
    /// </summary>
    private void OnEnable()
    {
        ClearCLD();
    }
    /// <summary>
    /// Polled every frame rather than every physics step, so a single right-button press is not
    /// missed between fixed steps.
    /// </summary>
    private void Update()
    {
        if (myID == 8050)
        {
            // For ID 8050 only, a right mouse press sets duration to 1. The next FixedUpdate
            // lowers it to 0 and calls OverBoom, which detonates the effect at once instead of
            // waiting out its 15000-tick setting.
            if (Input.GetMouseButtonDown(1))
            {
                duration = 1;
            }
        }
    }
    /// <summary>
    /// Runs every physics step and treats 50 steps as one second, matching Unity's default 0.02 s
    /// fixed step. Durations, flyTime and the 25 and 50 pulse thresholds all rely on that rate, so
    /// changing the fixed timestep changes every timing in this class.
    /// </summary>
    private void FixedUpdate()
    {

        //飞行类
        if (flyType == 1)
            Fly();
        // flyType 2 keeps the effect on its owner. IDs 8104 and 8105 skip Follow when the owner is
        // null, while the other attached IDs call it directly.
        if (flyType == 2)
        {
            if (myID == 8104 || myID == 8105)
            {
                if (myMaster != null)
                {
                    Follow();
                }
            }
            else
                Follow();
        }

        // flyType 3 steers toward tgt each step; flyType 0 makes no movement call at all.
        if (flyType == 3)
            FlyToPlayer();

        // Values below 50000 are a countdown. For example, a duration of 3 becomes 2, then 1, then
        // 0, and OverBoom is called on the third step. A duration already at 0 calls OverBoom on
        // the first step.
        if (duration < 50000)
        {
            if (duration > 0)
                duration--;
            if (duration <= 0)
            {
                OverBoom();
            }

        }
        else
        {
            // The 50000 branch never counts down. Each attached ID instead checks its owner every
            // step. When the watched condition ends it sets duration to 1, which drops it into the
            // countdown branch above so the next step ends the effect.
            if (myID == 8029)
            {
                // A missing owner, or an owner without CharaState, also ends the effect through
                // the else branch, so these effects cannot outlive the character they sit on.
                if (myMaster != null && myMaster.GetComponent<CharaState>())
                {
                    // ID 8029 ends when the owner's CheckIsBurning value is 0 or less, or the
                    // owner is dead or deactivated. IDs 8031, 8034 and 8037 below repeat this
                    // pattern with CheckIsPoisoning, CheckIsSoppy and CheckIsBleeding.
                    if (myMaster.GetComponent<CharaState>().CheckIsBurning() <= 0)
                        duration = 1;
                    if (!myMaster.GetComponent<CharaState>().IsAlive())
                        duration = 1;

                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
            if (myID == 8031)
            {
                if (myMaster != null && myMaster.GetComponent<CharaState>())
                {
                    if (myMaster.GetComponent<CharaState>().CheckIsPoisoning() <= 0)
                        duration = 1;
                    if (!myMaster.GetComponent<CharaState>().IsAlive())
                        duration = 1;
                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
            if (myID == 8034)
            {
                if (myMaster != null && myMaster.GetComponent<CharaState>())
                {
                    if (myMaster.GetComponent<CharaState>().CheckIsSoppy() <= 0)
                        duration = 1;
                    if (!myMaster.GetComponent<CharaState>().IsAlive())
                        duration = 1;
                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
            if (myID == 8037)
            {
                if (myMaster != null && myMaster.GetComponent<CharaState>())
                {
                    if (myMaster.GetComponent<CharaState>().CheckIsBleeding() <= 0)
                        duration = 1;
                    if (!myMaster.GetComponent<CharaState>().IsAlive())
                        duration = 1;
                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
            // These attached IDs watch only whether the owner is alive and active. They have no
            // status check of their own.
            if (myID == 8089 || myID == 8086 || myID == 8087 || myID == 8078 || myID == 8079)
            {
                if (myMaster != null && myMaster.GetComponent<CharaState>())
                {
                    if (!myMaster.GetComponent<CharaState>().IsAlive())
                        duration = 1;
                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
            if (myID == 8094)
            {
                // ID 8094 needs an owner with UAVControl. It ends once CurrentDataHub.nowUAV is
                // null or the owner is inactive.
                if (myMaster != null && myMaster.GetComponent<UAVControl>())
                {
                    if (ManagerBase<CurrentDataHub>.Instance.nowUAV == null)
                        duration = 1;
                    if (!myMaster.gameObject.activeSelf)
                        duration = 1;
                }
                else
                    duration = 1;
            }
        }

        //脉动超载
        if (myID == 8100)
        {
            // While more than 50 ticks remain, ID 8100 grows its inner child by 0.02 on each axis
            // every step. ResetData sets that scale to zero, so an effect started with 150 ticks
            // reaches a scale of 2.0 after 100 steps.
            if (duration > 50)
            {
                transform.GetChild(0).GetChild(0).transform.localScale += new Vector3(0.02f, 0.02f, 0.02f);
            }
            // At exactly 50 ticks left, the collider turns on and the two visual children swap.
            // Only the last 50 ticks of the effect can therefore touch anything.
            if (duration == 50)
            {
                if (transform.GetComponent<CapsuleCollider2D>())
                    transform.GetComponent<CapsuleCollider2D>().enabled = true;
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
            }
        }

        //1秒1次
        if (oneTimeCheck >= 50)
        {
            // The counter starts at 0 and the else branch adds one per step, so this block first
            // runs on the 51st step and then on every 51st step after that.
            oneTimeCheck = 0;
            // Shell IDs replay sound 9062 at their own position on every pulse while they exist.
            // ResetData plays the same sound once at launch.
            if ((myID >= 8044 && myID <= 8048) || (myID >= 8053 && myID <= 8059))
            {
                ManagerBase<AudioManager>.Instance.PlayGameSound(9062).transform.position = transform.position;
            }

            // Clearing the hit list lets these lingering IDs affect the same target again. Their
            // OnTriggerStay2D effects therefore repeat roughly once a second instead of only once.
            if (myID == 8071 || myID == 8072 || myID == 8073 || myID == 8089 || myID == 8078 || myID == 8079 || myID == 8080 || myID == 8081 || myID == 8084 || myID == 8085 || myID == 8086 || myID == 8087 || myID == 8091 || myID == 8094 || myID == 8095 || myID == 8098)
            {
                ClearCLD();
            }
            // ID 8048 pulses on every cycle: two 8010 effects, a SoundArea started with 30 and
            // sound 9111. The first pulse also creates an 8076 effect.
            if (myID == 8048)
            {
                //爆电梅特
                ManagerBase<FXManager>.Instance.CreateNewFX(8010, myMaster, 0, 0, 0, 0, 0, 0.4f, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8010, myMaster, 0, 0, 0, 0, 0, 0.4f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 30, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9111).transform.position = transform.position;
                if (!setOver)
                {
                    setOver = true;
                    // The 8076 effect is given this object as its owner, so its Follow call keeps
                    // it on this position for as long as this object exists.
                    ManagerBase<FXManager>.Instance.CreateNewFX(8076, gameObject, 0, 0, 0, 0, 0, 16f, false, transform.position, Vector3.up, 0);
                }
            }
            if (myID == 8090)
            {
                // ID 8090 leaves an 8091 area behind on every pulse and passes on its own party.
                ManagerBase<FXManager>.Instance.CreateNewFX(8091, myMaster, myParty, 0, 0, 0, 0, 5f, false, transform.position, Vector3.up, 0);
            }

        }
        else
        {
            oneTimeCheck++;
        }

        //半秒1次
        if (halfTimeCheck >= 25)
        {
            // Hit-list reset for areas 8020 to 8024. Because the counter runs 0 to 25, they can
            // affect a target again every 26 steps, about twice a second.
            halfTimeCheck = 0;
            if (myID == 8020 || myID == 8021 || myID == 8022 || myID == 8023 || myID == 8024)
            {
                ClearCLD();
            }

        }
        else
        {
            halfTimeCheck++;
        }


        //弹头扣减
        if (myID >= 8042 && myID <= 8049 || myID >= 8053 && myID <= 8059)
        {
            // Shell and rocket IDs spend one tick of powered flight per step. Fly stops moving
            // them once this reaches 0, and they then sit still until duration runs out.
            if (flyTime > 0)
                flyTime--;
        }
    }
    //==================================================================================================================
    //内部方法
    //==================================================================================================================
    //碰撞处理

    void ClearCLD()
    {
        // Clears the old list, then allocates a new one. This also handles the first call, when
        // cldList is still null.
        if (cldList != null)
            cldList.Clear();
        cldList = new List<GameObject>();
    }



    //==================================================================================================================
    //外部方法
    //==================================================================================================================
    //赋值
    public int CheckParty()
    {
        // Read by other code to tell which side spawned this effect.
        return myParty;
    }
    public int CheckDuration()
    {
        // Remaining ticks, or 50000 for an attached effect that waits on its owner.
        return duration;
    }
    public void SetDuration(int tm)
    {
        // Lets other code change the remaining life. Any value below 50000 counts down and ends in
        // OverBoom, while 50000 or more switches FixedUpdate to owner watching.
        duration = tm;
    }
    /// <summary>
    /// Resets the pooled object for one use, and the order of steps matters. duration is first
    /// taken from durTm, then replaced by the durTm ≥ 999 rule, then by the per-ID switch, so IDs
    /// listed there ignore the caller's lifetime. flyType is likewise settled last by the second
    /// switch.
    /// </summary>
    public void ResetData(GameObject mst,int pt, int dmg, int effRange,int ammTp,int wpTp,float durTm,bool isOneTm,Vector3 startPos,Vector3 dis,int rotat)
    {
        // dis becomes the facing, and rotat then turns it by that many degrees about z. For
        // example, dis = Vector3.up with rotat 90 faces the object toward negative x.
        transform.position = startPos;
        transform.up = dis;
        // IDs 8050 to 8052 ignore dis and always start upright before rotat is applied.
        if (myID == 8050 || myID == 8051 || myID == 8052)
        {
            transform.up = Vector3.up;
        }
        transform.Rotate(0,0,rotat);
        // ID 8000 is detached from any parent. Every other ID is parented under the fourth child
        // of the GameManager pool object.
        if (myID == 8000)
        {
            transform.SetParent(null);
        }
        else
        {
            transform.SetParent(ManagerBase<GameManager>.Instance.pool.transform.GetChild(3).transform);
        }
        // Owner, side, damage, range and type values are stored before any rule below reads them,
        // since later steps branch on myParty, myAmmoType and myWeaponType.
        myMaster = mst;
        myParty = pt;
        myDamage = dmg;
        effectiveRange = effRange;
        myAmmoType  = ammTp;
        myWeaponType = wpTp;
        flyType = 0;
        isFriendlyFire = false;
        setOver = false;
        // Converts seconds to ticks at 50 per second through ToolManager.FloatToInt_ByUp. For
        // example, a durTm of 0.4 gives about 20 ticks, unless a rule below replaces it.
        duration =  ToolManager.FloatToInt_ByUp(durTm * 50);
        mineWaitTime = 0;
        if (myID == 8051 || myID == 8052)
        {
            mineWaitTime = 100;
        }
        // IDs 8104 and 8105 are set to follow here. The later flyType switch also lists them, so
        // they follow in either case.
        if (myID == 8104 || myID == 8105)
        {
            flyType = 2;
        }
        //如果持续999秒以上，视为永久存在附着单位
        if (durTm >= 999)
        {
            // 50000 is the value FixedUpdate treats as "no countdown", and flyType 2 attaches the
            // effect to its owner. The per-ID switch below can still replace this duration.
            duration = 50000;
            flyType = 2;
        }
        maxTouchCount = 0;
        // Only ID 8076 may grab enemies, up to three per use. Every other ID gets 0.
        if (myID == 8076)
        {
            maxTouchCount = 3;
        }
        if (myID == 8102)
        {
            // For ID 8102, the ammo type only selects which of the first two children is shown: 0
            // shows the first child, and any other value shows the second.
            if (ammTp == 0)
            {
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
            }
           
        }

        // Per-ID lifetime overrides, in ticks after conversion. Several cases also turn on
        // friendly fire or set effectiveRange, which the area damage and flash formulas divide
        // distance by.
        switch (myID)
        {
            case 8000:
                // Bullet 8000 gets 50 ticks here. The same value is set again further down, so its
                // lifetime never depends on durTm.
                duration = ToolManager.FloatToInt_ByUp(50);     
                break;
            case 8042:
                //重型反步卡飞行500米时间
                duration = ToolManager.FloatToInt_ByUp(1500);
                break;
            case 8043:
                //重型反步卡飞行1000米时间
                duration = ToolManager.FloatToInt_ByUp(2500);
                break;
            case 8044:
                //反步卡飞行时间
                duration = ToolManager.FloatToInt_ByUp(100);
                // For party 2, the fuse is randomised: Random.Range(2f, 3f) × 50 gives 100 to 150
                // ticks instead of the fixed 100.
                if(myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(UnityEngine.Random.Range(2f, 3f) * 50);
                }
                break;
            case 8045:
                //火箭推进榴弹飞行时间
                duration = ToolManager.FloatToInt_ByUp(100);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(UnityEngine.Random.Range(2f, 3f) * 50);
                }
                break;
            case 8046:
                //致爆榴弹飞行时间
                duration = ToolManager.FloatToInt_ByUp(100);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(UnityEngine.Random.Range(2f, 3f) * 50);
                }
                break;
            case 8047:
            case 8053:
            case 8058:
                //追迹热感应导弹飞行时间
                duration = ToolManager.FloatToInt_ByUp(100);
                break;
            case 8054:
            case 8055:
            case 8056:
            case 8057:
            case 8059:
                // These five IDs share a 150-tick life.
                duration = ToolManager.FloatToInt_ByUp(150);
                break;
            case 8048:
                //地磁RFID电雷飞行时间
                duration = ToolManager.FloatToInt_ByUp(800);
                break;
            case 8049:
                //战术核弹飞行时间
                duration = ToolManager.FloatToInt_ByUp(100);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(UnityEngine.Random.Range(2f, 3f) * 50);
                }
                break;
            case 8050:
                //部防遥控部分引爆设置
                duration = ToolManager.FloatToInt_ByUp(15000);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(250);
                }
                break;
            case 8051:
                //部防热传导引爆设置
                duration = ToolManager.FloatToInt_ByUp(15000);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(250);
                }
                break;
            case 8052:
                //部防非接触引爆设置
                duration = ToolManager.FloatToInt_ByUp(15000);
                if (myParty == 2)
                {
                    duration = ToolManager.FloatToInt_ByUp(250);
                }
                break;
            // IDs 8016, 8017 and 8019 hurt their own side unless their party is 2. The
            // isFriendlyFire flag also lets party 0 reach the Player branch of OnTriggerEnter2D
            // and skip the party check in the Enemy branch.
            case 8016:
                duration = ToolManager.FloatToInt_ByUp(25);
                isFriendlyFire = true;
                if(myParty == 2)
                {
                    isFriendlyFire = false;
                }
                effectiveRange = 5;
                break;
            case 8017:
                duration = ToolManager.FloatToInt_ByUp(25);
                isFriendlyFire = true;
                if (myParty == 2)
                {
                    isFriendlyFire = false;
                }
                effectiveRange = 9;
                break;
            case 8018:
                duration = ToolManager.FloatToInt_ByUp(25);
                effectiveRange = 5;
                break;
            case 8019:
                duration = ToolManager.FloatToInt_ByUp(50);
                isFriendlyFire = true;
                if (myParty == 2)
                {
                    isFriendlyFire = false;
                }
                effectiveRange = 9;
                break;
            case 8071:
                // ID 8071 lasts 450 ticks and is explicitly kept off friendly fire. It also relies
                // on the party check in OnTriggerStay2D to spare its own side.
                duration = ToolManager.FloatToInt_ByUp(450);
                isFriendlyFire = false;
                break;
            case 8074:
                duration = ToolManager.FloatToInt_ByUp(65);
                break;
            case 8013:
            case 8014:
            case 8015:
            case 8020:
            case 8021:
            case 8023:
            case 8024:
                isFriendlyFire = true;
                break;
            case 8022:
                isFriendlyFire = true;
                effectiveRange = 4;
                break;
            case 8040:
                duration = ToolManager.FloatToInt_ByUp(40);
                break;
            case 8041:
                duration = ToolManager.FloatToInt_ByUp(127.5f);
                break;
            case 8099:
                // Assigned directly without FloatToInt_ByUp, so ID 8099 lives exactly 300 ticks.
                duration = 300;
                break;
            case 8103:
                duration = ToolManager.FloatToInt_ByUp(350);
                break;
            default:
                break;
        }
        // The caller's one-shot choice, which is then forced on for 8046, 8049, 8051 and 8052 so
        // those end on the first qualifying hit.
        isOneTime = isOneTm;
        if (myID == 8046 || myID == 8051 || myID == 8052 || myID == 8049)
        {
            isOneTime = true;
        }
        // Per-use counters and explosion values are zeroed so nothing carries over from the
        // previous pooled use. throughPower and throughCount are set again below for the ammo
        // types that need them.
        throughPower = 0;
        bouncePower = 0;
        isBoomType = false;
        isTouchBoom = false;
        boomCountDown = 0;
        boomDamage = 0;
        boomRange = 0;
        nowFlyLength = 0;
        finalSpeed = 0;
        ClearCLD();
        // Clearing the trail stops a streak being drawn from the object's last pooled position to
        // its new start position.
        if (transform.GetComponent<TrailRenderer>())
            transform.GetComponent<TrailRenderer>().Clear();

        // Every use starts at 0.8 scale. Fly and FlyToPlayer move along TransformVector, which
        // includes scale, so this also sets how far each step travels.
        transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // ID 8006 sizes its capsule collider by weapon type. Types not listed get 1.5 × 1.5.
        if (myID == 8006)
        {
            switch (myWeaponType)
            {
                case 1058:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(1.5f, 1.5f);
                    break;
                case 1059:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2f, 2f);
                    break;
                case 1060:
                case 1116:
                case 1117:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2f, 2f);
                    break;
                case 1061:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2.2f, 2.2f);
                    break;
                case 1062:
                case 1112:
                case 1113:
                case 1114:
                case 1115:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2.5f, 2.5f);
                    break;
                case 1118:
                    // A positive CheckSkill(80124) value widens weapon 1118's collider by 0.15 per
                    // point. For example, a value of 4 gives 2.5 + 0.6 = 3.1 on each side.
                    if(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124) > 0)
                    {
                        transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2.5f + 0.15f * ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124), 2.5f + 0.15f * ManagerBase<CurrentDataHub>.Instance.CheckSkill(80124));
                    }
                    else
                    {
                        transform.GetComponent<CapsuleCollider2D>().size = new Vector2(2.5f, 2.5f);
                    }
                    break;
                default:
                    transform.GetComponent<CapsuleCollider2D>().size = new Vector2(1.5f, 1.5f);
                    break;
            }
           
        }
        // ID 8100 starts hidden and harmless: first child shown with a zero-size inner child,
        // second child hidden and collider off. It stays that way until FixedUpdate reaches 50
        // ticks left.
        if (myID == 8100)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(0).GetChild(0).transform.localScale = new Vector3(0,0,0);
            if (transform.GetComponent<CapsuleCollider2D>())
                transform.GetComponent<CapsuleCollider2D>().enabled = false;
        }

        // Movement mode. 2 follows the owner, 1 flies straight at finalSpeed, 3 homes on tgt, and
        // 0 stays put. IDs in the last group, and any unlisted ID, keep the flyType set earlier:
        // 0, or 2 from the 8104/8105 rule or the durTm rule.
        switch (myID)
        {
            case 8004:
            case 8005:
            case 8076:
            case 8078:
            case 8079:
            case 8086:
            case 8087:
            case 8089:
            case 8094:
            case 8104:
            case 8105:
                flyType = 2;
                break;
            //飞行
            case 8042:
            case 8043:
            case 8044:                
            case 8045:                
            case 8046:
            case 8047:
            case 8048:
            case 8049:
                //炮弹飞行
            case 8053:
            case 8054:
            case 8055:
            case 8056:
            case 8057:
            case 8058:
            case 8059:
                // All shell IDs start at speed 280. FixedUpdate also gives this whole group a
                // flyTime budget, so they stop after their powered flight.
                flyType = 1;
                finalSpeed = 280;
                if (myID >= 8042 && myID <= 8049 || myID >= 8053 && myID <= 8059)
                {
                    // Party 2 shells get a random speed instead of 280: 300 to 349 when the
                    // current character is within 7 units, otherwise 280 to 319. Integer
                    // Random.Range excludes its upper bound.
                    if (myParty == 2)
                    {
                        if (Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) > 7)
                        {
                            finalSpeed = UnityEngine.Random.Range(280, 320);
                        }
                        else
                        {
                            finalSpeed = UnityEngine.Random.Range(300, 350);
                        }
                    }

                }
                break;
            case 8050:
            case 8051:
            case 8052:
                flyType = 0;
                finalSpeed = 0;
                break;
            //特殊炮弹飞行
            case 8075:
            case 8090:
                finalSpeed = 120;
                flyType = 1;
                break;
            case 8070:
            case 8092:
                finalSpeed = 200;
                flyType = 1;
                break;
            case 8093:
                finalSpeed = 280;
                flyType = 1;
                break;
            //子弹飞行
            case 8000:                
            case 8002:
                finalSpeed = 1600;
                flyType = 1;
                break;
            case 8001:                
            case 8003:
                flyType = 1;
                finalSpeed = 1200;
                break;
            case 8007:
            case 8008:
            //追随类
            case 8060:
            case 8061:
            case 8062:
            case 8063:
            case 8064:
            case 8065:
            case 8066:
            case 8067:
            case 8068:
            case 8069:
                flyType = 2;

                break;

            case 8073:
                //追踪弹类
                flyType = 3;
                finalSpeed = 100;
                break;

            case 8006:
            case 8009:
            case 8010:
            case 8011:
            case 8012:
            case 8013:
            case 8014:
            case 8015:
            case 8016:
            case 8017:
            case 8018:
            case 8019:
            case 8020:
            case 8021:
            case 8022:
            case 8023:
            case 8024:
            case 8025:
            case 8026:
            case 8027:
            case 8028:
            case 8029:
            case 8030:
            case 8031:
            case 8032:
            case 8033:
            case 8034:
            case 8035:
            case 8036:
            case 8037:
            case 8038:                            
            case 8039:
            case 8040:
            case 8041:
            case 8071:
            case 8072:            
            case 8074:
            case 8077:
            case 8080:
            case 8081:
            case 8082:
            case 8083:
            case 8084:
            case 8085:
            case 8088:
            case 8091:
                

                break;

        }

        // Bullet IDs 8000 to 8003 are styled by ammo type. Only 8000 also has its Light2D toggled
        // and its pierce count set.
        if (myID == 8000 || myID == 8001 || myID == 8002 || myID == 8003)
        {
            if (myID == 8000)
            {
                // The light is on for six ammo types and off for every other one. Ammo 4693 gets
                // the yellow tracer below but no light.
                if (myAmmoType == 4001 || myAmmoType == 4005 || myAmmoType == 4009 || myAmmoType == 4013 || myAmmoType == 4017 || myAmmoType == 4022)
                {
                    transform.GetComponent<Light2D>().enabled = true;
                }
                else
                {
                    transform.GetComponent<Light2D>().enabled = false;
                }
            }
            // The long label list only chooses tracer looks. Explosive ammo types skip styling,
            // and only 4032 changes state, by getting one wall pass.
            switch (myAmmoType)
            {
                //普通子弹，允许修改
                case 0:
                case 4000:
                case 4001:
                case 4002:
                case 4003:
                case 4004:
                case 4005:
                case 4006:
                case 4007:
                case 4008:
                case 4009:
                case 4010:
                case 4011:
                case 4012:
                case 4013:
                case 4014:
                case 4015:
                case 4016:
                case 4017:
                case 4018:
                case 4019:
                case 4020:
                case 4021:
                case 4022:
                case 4023:
                case 4028:
                case 4029:
                case 4030:
                
                case 4680:
                case 4681:
                case 4682:
                case 4683:
                case 4684:
                case 4685:
                case 4686:
                case 4687:
                case 4688:
                case 4689:
                case 4690:
                case 4691:
                case 4692:
                case 4693:
                case 4694:
                case 4695:
                case 4696:
                case 4697:
                case 4698:
                case 4699:
                case 4700:
                case 4701:
                    // Yellow tracer with the wider trail for the listed ammo types, grey tracer
                    // for all others in this group. Subtracting 0.9 alpha leaves the trail's end
                    // at 0.1 alpha. Both looks apply only when a TrailRenderer exists.
                    if (myAmmoType == 4001 || myAmmoType == 4005 || myAmmoType == 4009 || myAmmoType == 4013 || myAmmoType == 4017 || myAmmoType == 4022 || myAmmoType == 4693)
                    {
                        if (transform.GetComponent<TrailRenderer>())
                        {
                            Color tracerColor = new Color(1f, 0.8f, 0, 1f);
                            transform.GetComponent<SpriteRenderer>().color = tracerColor;
                            transform.GetComponent<TrailRenderer>().startColor = tracerColor;
                            transform.GetComponent<TrailRenderer>().endColor = tracerColor - (new Color(0, 0, 0, 0.9f));
                            transform.GetComponent<TrailRenderer>().startWidth = 0.07f;
                            transform.GetComponent<TrailRenderer>().endWidth = 0.04f;
                        }
                    }
                    else
                    {
                        if (transform.GetComponent<TrailRenderer>())
                        {
                            Color tracerColor = new Color(0.8f, 0.8f, 0.8f, 1f);
                            transform.GetComponent<SpriteRenderer>().color = tracerColor;
                            transform.GetComponent<TrailRenderer>().startColor = tracerColor;
                            transform.GetComponent<TrailRenderer>().endColor = tracerColor - (new Color(0, 0, 0, 0.9f));
                            transform.GetComponent<TrailRenderer>().startWidth = 0.05f;
                            transform.GetComponent<TrailRenderer>().endWidth = 0.03f;
                        }
                    }
                   
                    break;
                case 4024://高爆
                case 4025://易燃
                case 4026://延时
                case 4031://子母
                case 4032://制导
                case 4033://易燃易爆
                    // Ammo 4032 gets one wall pass. The Building branch of OnTriggerEnter2D spends
                    // it on the first solid building it meets, without ending the bullet.
                    if (myAmmoType == 4032)
                    {
                        throughPower = 1;
                    }
                    break;
                case 4027:
                    break;
                default:
                    break;
                
            }
          
        }

        // Launch sounds. PlayVoice covers 8009, 8020 and 8021, and the blocks below schedule
        // delayed voices through the Voice coroutine.
        PlayVoice();
        // The same 9062 sound also repeats on every once-per-second pulse in FixedUpdate while the
        // shell exists.
        if ((myID >= 8044 && myID <= 8048) || (myID >= 8053 && myID <= 8059))
        {
            ManagerBase<AudioManager>.Instance.PlayGameSound(9062).transform.position = transform.position;
        }
        //基础语音提示
        if (myID == 8042)
        {
            // ID 8042 plays voice 9049 as soon as it starts.
            StartCoroutine(Voice(9049, 0));
        }
        if (myID == 8043)
        {
            // Integer Random.Range excludes its upper bound, so these pick 9076 to 9078 twice (the
            // second 0.2 s later) and 9074 or 9075 once.
            StartCoroutine(Voice(UnityEngine.Random.Range(9076, 9079), 0));
            StartCoroutine(Voice(UnityEngine.Random.Range(9076, 9079), 0.2f));
            StartCoroutine(Voice(UnityEngine.Random.Range(9074, 9076), 0));
        }
        if (myID == 8020 || myID  == 8021)
        {
            // Delayed voices run as coroutines. Voice plays nothing if the object is no longer
            // active when the delay ends, so an effect that ends early cuts off its remaining
            // cues.
            StartCoroutine(Voice(9072, 0));
            StartCoroutine(Voice(9072, 5.25f));
            StartCoroutine(Voice(9072, 10.25f));
        }
        if (myID == 8023 || myID == 8024)
        {
            // Ten cues, 1.5 s apart, from 0 to 13.5 s for IDs 8023 and 8024.
            StartCoroutine(Voice(9071, 0));
            StartCoroutine(Voice(9071, 1.5f));
            StartCoroutine(Voice(9071, 3));
            StartCoroutine(Voice(9071, 4.5f));
            StartCoroutine(Voice(9071, 6));
            StartCoroutine(Voice(9071, 7.5f));
            StartCoroutine(Voice(9071, 9));
            StartCoroutine(Voice(9071, 10.5f));
            StartCoroutine(Voice(9071, 12));
            StartCoroutine(Voice(9071, 13.5f));
        }
        if (myID == 8022)
        {

            StartCoroutine(Voice(9073, 0));
            StartCoroutine(Voice(9073, 3.9f));
            StartCoroutine(Voice(9078, 7.7f));
            StartCoroutine(Voice(9074, 2));
            StartCoroutine(Voice(9075, 4));
            StartCoroutine(Voice(9076, 6));
            StartCoroutine(Voice(9077, 8));
        }

        if (myID == 8000)
        {
            // ID 8000's pierce count depends on ammo: one extra enemy for five ammo types, two for
            // 4700, none otherwise. It is spent in the Enemy branch before isOneTime is consulted.
            duration = ToolManager.FloatToInt_ByUp(50);
            throughCount = 0;
            if (myAmmoType == 4684 || myAmmoType == 4686|| myAmmoType == 4690 || myAmmoType == 4696|| myAmmoType == 4698)
            {
                throughCount = 1;
            }
            if (myAmmoType == 4700)
            {
                throughCount = 2;
            }               
        }
       
        if (myID >= 8042 && myID <= 8049 || myID >= 8053 && myID <= 8059)
        {
            isTouchRebounce = false;
            // Powered flight budget from the distance to the aim point. Party 0 aims at the
            // mouse's world position; any other party aims at the current character.
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (myParty != 0)
            {
                mousePos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
            }
            // flyTime = distance × finalSpeed × 0.01 × (2.6, or 3.6 for non-zero parties),
            // converted with FloatToInt_Normal. For example, 10 units at speed 280 for party 0
            // gives 10 × 2.8 × 2.6 = 72.8.
            flyTime =  ToolManager.FloatToInt_Normal(Vector2.Distance(transform.position,mousePos)*(finalSpeed*0.01f)*(2.6f+((myParty == 0)? 0 : 1)));
        }

        if (myID >= 8042 && myID <= 8059)
        {
            // Shell IDs 8042 to 8059 take their first child's sprite from ResourcesHub.imageDic,
            // keyed by DataHub.GetSpriteByFX for this ID.
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSpriteByFX(myID)];
        }
        // With a positive CheckSkill(80119), ID 8004 schedules FireAreaStay so that an 8095 area
        // appears 0.4 s later.
        if (myID == 8004 && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80119) > 0)
        {
            StartCoroutine(FireAreaStay(0.4f));
        }
    }

    /// <summary>
    /// After waitTime, places an 8095 effect 3.6 units ahead along the current facing. If a
    /// Wall-layer ray toward that point hits a collider tagged Building, the effect is pulled back
    /// to the hit point. Its duration argument is the CheckSkill(80119) value.
    /// </summary>
    IEnumerator FireAreaStay(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Vector3 extend = transform.position + transform.up * 3.6f;
        RaycastHit2D wallHit = Physics2D.Raycast(transform.position, extend - transform.position, Vector2.Distance(transform.position, extend), LayerMask.GetMask("Wall"));
        if (wallHit && wallHit.transform.tag == "Building")
        {
            extend = wallHit.point;
        }
        ManagerBase<FXManager>.Instance.CreateNewFX(8095, gameObject, myParty, 0, 0, 0, 0, 1f * ManagerBase<CurrentDataHub>.Instance.CheckSkill(80119), false, extend, Vector3.up, 0);
    }

    //碰撞
    void OnTriggerEnter2D(Collider2D collision)
    {
        //无视类
        if (myID != 8071 && myID != 8072 && myID != 8073 && myID != 8020 && myID != 8021 && myID != 8022 && myID != 8023 && myID != 8024 && myID != 8078 && myID != 8079 && myID != 8080 && myID != 8081 && myID != 8084 && myID != 8085 && myID != 8086 && myID != 8087 && myID != 8089 && myID != 8094 && myID != 8095 && myID != 8098 && myID != 8091 && myID != 8076)
        {
            // IDs in the exclusion list above are lingering areas handled by OnTriggerStay2D. They
            // skip everything in this block and reach only the boomFXList check at the end.
            if (collision.tag == "Player")
            {
                // Player targets are hit only by non-zero parties or by friendly-fire effects.
                // Party 7 and IDs 8050 to 8052 never hit them here.
                if (myParty != 0 || isFriendlyFire)
                {
                    //非玩家
                    if (myID != 8051 && myID != 8052 && myID != 8050 && myParty != 7)
                    {
                        if (myID == 8072)
                        {
                            collision.GetComponent<CharaState>().AddStates_Slowing(0.1f);
                        }
                        // One hit per target per cldList window. The target is recorded before the
                        // wall check, so a blocked hit still counts as touched until the list is
                        // cleared.
                        if (!cldList.Contains(collision.gameObject))
                        {
                            cldList.Add(collision.gameObject);
                            bool isBlock = false;
                            // Area IDs 8004 to 8006 and 8013 to 8022 need line of sight. A
                            // Wall-layer ray from the effect to the target that hits a collider
                            // tagged Building cancels damage and statuses, but isOneTime still
                            // ends the effect below.
                            if (myID >= 8004 && myID <= 8006 || myID >= 8013 && myID <= 8022)
                            {
                                RaycastHit2D wallHit = Physics2D.Raycast(transform.position, collision.transform.position - transform.position, Vector2.Distance(collision.transform.position, transform.position), LayerMask.GetMask("Wall"));
                                if (wallHit && wallHit.transform.tag == "Building")
                                {
                                    isBlock = true;
                                }
                            }
                            if (!isBlock)
                            {
                                if (myDamage > 0)
                                {
                                    int choppedDamage = myDamage;
                                    // Against the player, damage is multiplied by 4 for IDs 8013
                                    // to 8027, and for bullet 8000 when its party is 3.
                                    if (myID >= 8013 && myID <= 8027 || (myID == 8000 && myParty == 3))
                                    {
                                        choppedDamage *= 4;
                                    }
                                    if (myID >= 8013 && myID <= 8019 && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80115) > 0)
                                    {
                                        // A positive CheckSkill(80115) value cuts damage from IDs
                                        // 8013 to 8019 by 10% per point, with a floor of 1. For
                                        // example, 100 damage with a value of 3 loses 30 and
                                        // becomes 70.
                                        choppedDamage -=   ToolManager.FloatToInt_ByUp(choppedDamage*(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80115) * 0.1f));
                                        if(choppedDamage < 1)
                                        {
                                            choppedDamage = 1;
                                        }
                                    }
                                    if (myID >= 8016 && myID <= 8019 || myID == 8022)
                                    {
                                        float dizzyTime = 5;
                                        // Distance falloff: cutDown is distance divided by
                                        // effectiveRange, clamped to 0..1. For example, 2 units
                                        // from a blast with range 5 gives 0.4, so 60% damage and 3
                                        // s of dizziness instead of 5.
                                        float cutDown = Vector2.Distance(transform.position, collision.transform.position) / effectiveRange;
                                        if (cutDown > 1)
                                            cutDown = 1;
                                        if (cutDown < 0)
                                            cutDown = 0;
                                        choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * (1 - cutDown));
                                        dizzyTime = dizzyTime * (1 - cutDown);
                                        collision.GetComponent<CharaState>().AddStates_Dizzy(dizzyTime);
                                        // Every falloff hit on the player also sets the camera
                                        // shake time to 0.5, even when the target stands at the
                                        // edge and takes no damage.
                                        ManagerBase<CameraFollow>.Instance.shakeDuration = 0.5f;
                                        // For 8016 and 8017, UI sound 9091 plays only when
                                        // ermingTime is 0 or less and equipment slot 1 either has
                                        // a modelID of 1 or less or has no 2131 in any of its four
                                        // part slots.
                                        if (myID == 8016 || myID == 8017)
                                        {
                                            if (ManagerBase<GameManager>.Instance.ermingTime <= 0)
                                            {
                                                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID > 1)
                                                {
                                                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsA != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsB != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsC != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsD != 2131)
                                                    {
                                                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9091);
                                                    }
                                                }
                                                else
                                                {
                                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9091);
                                                }
                                            }
                                                
                                        }
                                    }
                                    if (myID == 8000)
                                    {
                                        // Bullet damage against the player grows with
                                        // TerrainManager.hardCode: +5%, +10%, +25%, +50% or +80%
                                        // for values 1 to 5. Any other value adds nothing.
                                        switch (ManagerBase<TerrainManager>.Instance.hardCode)
                                        {
                                            case 1:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.05f);
                                                break;
                                            case 2:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.1f);
                                                break;
                                            case 3:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.25f);
                                                break;
                                            case 4:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.5f);
                                                break;
                                            case 5:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                break;
                                            default:
                                                break;
                                        }
                                        // A second scaling then follows, using hardCoreDic[3] for
                                        // owners with a Boss component and hardCoreDic[2]
                                        // otherwise: ×0.5, ×0.8, unchanged, ×1.3 or ×1.6 for 1 to
                                        // 5. For example, 100 at hardCode 4 becomes 150, then 240
                                        // at level 5.
                                        if (myMaster != null && myMaster.GetComponent<Boss>())
                                        {
                                            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[3])
                                            {
                                                case 1:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage*0.5f);
                                                    break;
                                                case 2:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                    break;
                                                case 3:
                                                    break;
                                                case 4:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.3f);
                                                    break;
                                                case 5:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.6f);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[2])
                                            {
                                                case 1:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.5f);
                                                    break;
                                                case 2:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                    break;
                                                case 3:
                                                    break;
                                                case 4:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.3f);
                                                    break;
                                                case 5:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.6f);
                                                    break;
                                            }
                                        }


                                    }
                                    // ID 8101 applies the same two-stage difficulty scaling as
                                    // bullet 8000, with the same Boss-based choice of dictionary
                                    // key.
                                    if (myID == 8101)
                                    {
                                        switch (ManagerBase<TerrainManager>.Instance.hardCode)
                                        {
                                            case 1:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.05f);
                                                break;
                                            case 2:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.1f);
                                                break;
                                            case 3:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.25f);
                                                break;
                                            case 4:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.5f);
                                                break;
                                            case 5:
                                                choppedDamage += ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                break;
                                            default:
                                                break;
                                        }
                                        if (myMaster != null && myMaster.GetComponent<Boss>())
                                        {
                                            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[3])
                                            {
                                                case 1:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.5f);
                                                    break;
                                                case 2:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                    break;
                                                case 3:
                                                    break;
                                                case 4:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.3f);
                                                    break;
                                                case 5:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.6f);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[2])
                                            {
                                                case 1:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.5f);
                                                    break;
                                                case 2:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 0.8f);
                                                    break;
                                                case 3:
                                                    break;
                                                case 4:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.3f);
                                                    break;
                                                case 5:
                                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * 1.6f);
                                                    break;
                                            }
                                        }
                                    }
                                    // Clamped at 0 so that no step above can turn a hit into
                                    // healing through BeHit.
                                    if (choppedDamage < 0)
                                    {
                                        choppedDamage = 0;
                                    }
                                    // A hit from an enemy owner rolls ToolManager.Lottery with
                                    // that monster's crit value. A successful roll on the current
                                    // character's critRes then cancels any crit.
                                    bool isCrit = false;
                                    if (myMaster != null && myMaster.tag == "Enemy" && ToolManager.Lottery(ManagerBase<DataHub>.Instance.monsterDataDic[myMaster.GetComponent<CharaState>().GetCurrentData().modelID].crit))
                                    {
                                        isCrit = true;
                                    }
                                    if (ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.nowCharaData.critRes))
                                    {
                                        isCrit = false;
                                    }
                                    // BeHit gets the final damage, crit flag, weapon and ammo. The
                                    // follow-up effect depends on the target's state: ammo
                                    // resistance shows 8010 and a sound from 9287 to 9289, a
                                    // damage shield shows 8011, and anything else shows 8012.
                                    collision.GetComponent<CharaState>().BeHit(myMaster,0, choppedDamage, isCrit, myWeaponType, myAmmoType);
                                    if (collision.GetComponent<CharaState>().CheckAmmoRes())
                                    {
                                        ManagerBase<FXManager>.Instance.CreateNewFX(8010, myMaster, 0, 0, 0, 0, 0, 0.4f, false, collision.transform.position, Vector3.up, 0);
                                        ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9287, 9290)).transform.position = transform.position;
                                    }
                                    else if(collision.GetComponent<CharaState>().GetDamageShied() > 0)
                                    {
                                        ManagerBase<FXManager>.Instance.CreateNewFX(8011, myMaster, 0, 0, 0, 0, 0, 0.4f, false, transform.position, Vector3.up, 0);
                                    }
                                    else
                                    {
                                        ManagerBase<FXManager>.Instance.CreateNewFX(8012, myMaster, 0, 0, 0, 0, 0, 0.5f, false, transform.position, Vector3.up, 0);
                                    }
                                    // These IDs add an 8074 effect on impact. ID 8075 also drops
                                    // an 8072 effect, passing its own ID twice among the
                                    // arguments.
                                    if (myID == 8070 || myID == 8075 || myID == 8092 || myID == 8093)
                                    {
                                        ManagerBase<FXManager>.Instance.CreateNewFX(8074, myMaster, 0, 0, 0, 0, 0, 1.3f, false, transform.position, Vector3.up, 0);
                                    }
                                    if (myID == 8075)
                                    {
                                        ManagerBase<FXManager>.Instance.CreateNewFX(8072, myMaster, myParty, 1, 10, myID, myID, 9, false, transform.position, Vector3.up, 0);
                                    }

                                }
                                // Flash statuses apply even when myDamage is 0. Blind time is 5 s
                                // (2 s for 8018) and dizzy time is 10.5 s, both scaled by 1 −
                                // cutDown.
                                if (myID == 8018 || myID == 8019)
                                {
                                    float blindTime = 5;
                                    if (myID == 8018)
                                    {
                                        blindTime = 2;
                                    }
                                    float dizzyTime = 10.5f;
                                    float cutDown = Vector2.Distance(transform.position, collision.transform.position) / effectiveRange;
                                    if (cutDown > 1)
                                        cutDown = 1;
                                    if (cutDown < 0)
                                        cutDown = 0;
                                    // A cutDown between 0.8 and 0.97 is raised to 0.97. A target
                                    // at 85% of the range therefore gets only 3% of each time,
                                    // such as 0.15 s of blind from 8019.
                                    if (cutDown > 0.8f && cutDown < 0.97f)
                                        cutDown = 0.97f;
                                    blindTime = blindTime * (1 - cutDown);
                                    dizzyTime = dizzyTime * (1 - cutDown);
                                    collision.GetComponent<CharaState>().AddStates_Blinding(blindTime);
                                    // Dizziness comes only from 8019, and only when equipment slot
                                    // 1 has a modelID of 1 or less or has no 2131 part. Sound 9091
                                    // also needs ermingTime to be 0 or less.
                                    if (myID != 8018)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID > 1)
                                        {
                                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsA != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsB != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsC != 2131 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].partsD != 2131)
                                            {
                                                if (ManagerBase<GameManager>.Instance.ermingTime <= 0)
                                                {
                                                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9091);
                                                }
                                                collision.GetComponent<CharaState>().AddStates_Dizzy(dizzyTime);
                                            }
                                        }
                                        else
                                        {
                                            if (ManagerBase<GameManager>.Instance.ermingTime <= 0)
                                            {
                                                ManagerBase<AudioManager>.Instance.PlayUIAudio(9091);
                                            }
                                            collision.GetComponent<CharaState>().AddStates_Dizzy(dizzyTime);
                                        }
                                    }
                                }
                                // Extra statuses on player hits that apply even when myDamage is
                                // 0: slowing for 8090, poisoning for 8092, radiation 99 for 8093
                                // and dizziness for 8088.
                                if (myID == 8090)
                                {
                                    collision.GetComponent<CharaState>().AddStates_Slowing(3);
                                }
                                if (myID == 8092)
                                {
                                    collision.GetComponent<CharaState>().AddStates_Poisoning(3);
                                }
                                if (myID == 8093)
                                {
                                    collision.GetComponent<CharaState>().RadiationChange(true, 99);
                                }
                                if (myID == 8088)
                                {
                                    collision.GetComponent<CharaState>().AddStates_Dizzy(3);
                                }
                            }
                        
                            // One-shot effects end on the first Player they touch, even when a
                            // wall blocked the damage.
                            if (isOneTime)
                            {
                                OverBoom();
                            }
                        }
                    }
                }
            }
            // Enemy branch. The BoomHit and 8103 blinding calls below run before the party check,
            // so they reach allies too and run on every entry, not once per target.
            if (collision.tag == "Enemy")
            {
                if (myID == 8016 || myID == 8017 || myID == 8013 || myID == 8014 || myID == 8015)
                {
                    collision.GetComponent<CharaState>().BoomHit();
                }
                if (myID == 8072)
                {
                    collision.GetComponent<CharaState>().AddStates_Slowing(0.1f);
                }
                // ID 8103 blinds for its current remaining duration value and makes the enemy drop
                // its target.
                if (myID == 8103)
                {
                    collision.GetComponent<CharaState>().AddStates_Blinding_Short(duration);
                    collision.GetComponent<CharaControl>().LostTgt();
                }
                // Only enemies of another party are affected, or any enemy when friendly fire is
                // on.
                if (collision.GetComponent<CharaState>().CheckParty() != myParty || isFriendlyFire)
                {
                    if (!cldList.Contains(collision.gameObject))
                    {
                        cldList.Add(collision.gameObject);
                        bool isBlock = false;
                        if (myID >= 8004 && myID <= 8006 || myID >= 8013 && myID <= 8022)
                        {
                            RaycastHit2D wallHit = Physics2D.Raycast(transform.position, collision.transform.position - transform.position, Vector2.Distance(collision.transform.position, transform.position), LayerMask.GetMask("Wall"));
                            if (wallHit && wallHit.transform.tag == "Building")
                            {
                                isBlock = true;
                            }
                        }
                        if (!isBlock)
                        {
                            if (myDamage > 0)
                            {
                                int choppedDamage = myDamage;
                                // Bullet 8000 against enemies: damage ×10 for party 1. Then one
                                // point is lost per unit the bullet lies beyond one tenth of
                                // effectiveRange from its owner. For example, with range 100 at 25
                                // units out, 15 points are removed.
                                if (myID == 8000 && myMaster != null)
                                {
                                    if (myParty == 1)
                                    {
                                        choppedDamage *= 10;
                                    }
                                    float mstDistance = Vector2.Distance(transform.position, myMaster.transform.position);
                                    float minRange = effectiveRange * 0.1f;
                                    if (mstDistance > minRange)
                                    {
                                        choppedDamage -= ToolManager.FloatToInt_ByUp(mstDistance - minRange);
                                    }
                                }
                                // Same distance falloff as the Player branch for IDs 8016 to 8019
                                // and 8022, without the dizziness or camera shake.
                                if (myID >= 8016 && myID <= 8019 || myID == 8022)
                                {
                                    float cutDown = Vector2.Distance(transform.position, collision.transform.position) / effectiveRange;
                                    if (cutDown > 1)
                                        cutDown = 1;
                                    if (cutDown < 0)
                                        cutDown = 0;
                                    choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * (1 - cutDown));
                                }
                                // Clamped at 0, since the owner-distance loss for bullet 8000 can
                                // exceed its damage.
                                if (choppedDamage < 0)
                                {
                                    choppedDamage = 0;
                                }
                                // A hit from an enemy owner rolls that monster's crit value. This
                                // branch reads the model through GetModelData, where the Player
                                // branch uses GetCurrentData.
                                bool isCrit = false;
                                if (myMaster != null && myMaster.tag == "Enemy" && ToolManager.Lottery(ManagerBase<DataHub>.Instance.monsterDataDic[myMaster.GetComponent<CharaState>().GetModelData().modelID].crit))
                                {
                                    isCrit = true;
                                }
                                if (myMaster != null && myMaster.tag == "Player")
                                {
                                    // A hit from a Player owner rolls a crit chance made of
                                    // DataHub.GetScopeCrit for totalScopeID, 18 more when
                                    // CheckCuisine returns 205, plus the CheckSkill(80100) value.
                                    int critSum = ManagerBase<DataHub>.Instance.GetScopeCrit(ManagerBase<CurrentDataHub>.Instance.totalScopeID);
                                    if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 205)
                                    {
                                        critSum += 18;
                                    }
                                    critSum += ManagerBase<CurrentDataHub>.Instance.CheckSkill(80100);
                                    if (ToolManager.Lottery(critSum))
                                    {
                                        isCrit = true;
                                    }
                                }

                                collision.GetComponent<CharaState>().BeHit(myMaster, 0, choppedDamage, isCrit, myWeaponType, myAmmoType);
                                // ID 8005 adds bleeding after the hit when ToolManager.Lottery(50)
                                // succeeds.
                                if (myID == 8005)
                                {
                                    if (ToolManager.Lottery(50))
                                    {
                                        collision.GetComponent<CharaState>().AddStates_Bleeding(1);
                                    }
                                }
                                // ID 8006 knocks living targets back through BeBack and plays
                                // sound 9232 or 9233 by weapon type.
                                if (myID == 8006)
                                {
                                    if (collision.GetComponent<CharaState>().IsAlive())
                                    {
                                        BeBack(collision.gameObject);
                                    }
                                    switch (myWeaponType)
                                    {
                                        case 1058:
                                        case 1059:
                                        case 1061:
                                        case 1112:
                                        case 1113:
                                        case 1114:
                                        case 1115:
                                            ManagerBase<AudioManager>.Instance.PlayGameSound(9232).transform.position = transform.position;
                                            break;
                                        case 1060:
                                        case 1062:
                                        case 1116:
                                        case 1117:
                                        case 1118:
                                            ManagerBase<AudioManager>.Instance.PlayGameSound(9233).transform.position = transform.position;
                                            break;
                                    }
                                    // Weapons 1060, 1116 and 1117 can stun for 2 when
                                    // CheckSkill(80111) is positive and a Lottery of ten times
                                    // that value succeeds.
                                    if (myWeaponType == 1060 || myWeaponType == 1116 || myWeaponType == 1117)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80111) > 0 && ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80111) * 10))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_Stun(2);
                                        }
                                    }
                                    // Weapon 1061 can cause bleeding with a Lottery of 30 plus ten
                                    // times CheckSkill(80112). For example, a value of 2 passes
                                    // 50.
                                    if (myWeaponType == 1061)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80112) > 0 && ToolManager.Lottery(30+ManagerBase<CurrentDataHub>.Instance.CheckSkill(80112) * 10))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_Bleeding(1);
                                        }
                                    }
                                    // Weapon 1062 can break the target's leg bone with a Lottery
                                    // of 20 plus ten times CheckSkill(80113).
                                    if (myWeaponType == 1062)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80113) > 0 && ToolManager.Lottery(20 + ManagerBase<CurrentDataHub>.Instance.CheckSkill(80113) * 10))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_LegBoneFracture(1);
                                        }
                                    }
                                    // Weapon 1057 can break the target's leg bone with a Lottery
                                    // of twice CheckSkill(80117).
                                    if (myWeaponType == 1057)
                                    {
                                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80117) > 0 && ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80117) * 2))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_LegBoneFracture(1);
                                        }
                                    }
                                    // Weapons 1112 to 1115 add bleeding and weapon 1118 adds a
                                    // 1-second stun, each on a Lottery(50), with no skill
                                    // requirement.
                                    if (myWeaponType == 1112 || myWeaponType == 1113 || myWeaponType == 1114 || myWeaponType == 1115)
                                    {
                                        if (ToolManager.Lottery(50))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_Bleeding(1);
                                        }
                                    }
                                    if (myWeaponType == 1118)
                                    {
                                        if (ToolManager.Lottery(50))
                                        {
                                            collision.GetComponent<CharaState>().AddStates_Stun(1);
                                        }
                                    }
                                }
                                // Same three-way impact effect as the Player branch, except the
                                // 8011 and 8012 effects appear at the enemy's position rather than
                                // the effect's.
                                if (collision.GetComponent<CharaState>().CheckAmmoRes())
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8010, myMaster, 0, 0, 0, 0, 0, 0.4f, false, collision.transform.position, Vector3.up, 0);
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9287, 9290)).transform.position = transform.position;
                                }
                                else if(collision.GetComponent<CharaState>().GetDamageShied() > 0)
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8011, myMaster, 0, 0, 0, 0, 0, 0.4f, false, collision.transform.position, Vector3.up, 0);
                                }
                                else
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8012, myMaster, 0, 0, 0, 0, 0, 0.5f, false, collision.transform.position, Vector3.up, 0);
                                }
                                if (myID == 8070 || myID == 8075 || myID == 8092)
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8074, myMaster, myParty, 0, 0, 0, 0, 1.3f, false, transform.position, Vector3.up, 0);
                                }
                                if (myID == 8075)
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8072, myMaster, myParty, 1, 10, myID, myID, 9, false, transform.position, Vector3.up, 0);
                                }
                            }

                            // Flash against enemies: blind 5 s (2.5 s for 8018) and dizzy 7 s,
                            // both scaled by distance. Blind time never drops below 2 s. The enemy
                            // also drops its target, and only 8019 makes it dizzy.
                            if (myID == 8018 || myID == 8019)
                            {
                                float blindTime = 5;
                                if (myID == 8018)
                                {
                                    blindTime = 2.5f;
                                }
                                float dizzyTime = 7;
                                float cutDown = Vector2.Distance(transform.position, collision.transform.position) / effectiveRange;
                                if (cutDown > 1)
                                    cutDown = 1;
                                if (cutDown < 0)
                                    cutDown = 0;
                                blindTime = blindTime * (1 - cutDown);
                                dizzyTime = dizzyTime * (1 - cutDown);
                                if (blindTime < 2)
                                    blindTime = 2;
                                collision.GetComponent<CharaState>().AddStates_Blinding(blindTime);
                                collision.GetComponent<CharaControl>().LostTgt();
                                if (myID != 8018)
                                {
                                    collision.GetComponent<CharaState>().AddStates_Dizzy(dizzyTime);
                                }
                                    
                            }
                        }

                        // Piercing: while throughCount is above 0, the bullet survives and spends
                        // one. Only at 0 does isOneTime end it, and ammo 4023 then ends only when
                        // Lottery(30) succeeds.
                        if (throughCount > 0)
                        {
                            throughCount--;
                        }
                        else
                        {
                            if (isOneTime)
                            {

                                if (myID == 8000)
                                {
                                    if (myAmmoType == 4023)
                                    {
                                        if (ToolManager.Lottery(30))
                                        {
                                            OverBoom();
                                        }
                                    }
                                    else
                                    {
                                        OverBoom();
                                    }
                                }
                                else
                                {
                                    OverBoom();
                                }
                            }
                        }
                            
                    }
                }
            }
            // Building branch: solid colliders only. Mines 8050 to 8052 and attached IDs 8004 and
            // 8005 ignore buildings entirely.
            if (collision.tag == "Building")
            {
                if (!collision.isTrigger && myID != 8051 && myID != 8052 && myID != 8050 && myID != 8004 && myID != 8005)
                {
                    // Each building is handled once per hit list, so a shell that stays inside or
                    // rebounds within one collider is not processed twice.
                    if (!cldList.Contains(collision.gameObject))
                    {
                        cldList.Add(collision.gameObject);
                        int choppedDamage = myDamage;
                      
                        // Ammo 4032 spends its single wall pass here and shows 8010 and 8014
                        // effects without ending. The building is already in cldList, so it is not
                        // checked again.
                        if (throughPower > 0 && myAmmoType == 4032)
                        {
                            throughPower--;
                            ManagerBase<FXManager>.Instance.CreateNewFX(8010, gameObject, 0, 0, 0, 0, 0, 0.4f, false, transform.position, Vector3.up, 0);
                            ManagerBase<FXManager>.Instance.CreateNewFX(8014, gameObject, 0, 0, 0, 0, 0, 0.6f, false, transform.position, Vector3.up, 0);
                        }
                        else
                        {
                            bool isHit = true;
                            // Bullet 8000 pass-through rules for colliders not on layer 3: ammo
                            // 4023 passes on a Lottery(50). Otherwise, weapons whose item has
                            // itemPos 6, or weapon 1076, pass unless the collider is a
                            // BuildingControl with myType 1.
                            if (myID == 8000)
                            {
                                if (myAmmoType == 4023)
                                {
                                    if (collision.gameObject.layer != 3)
                                    {
                                        if (ToolManager.Lottery(50))
                                        {
                                            isHit = false;
                                        }
                                    }
                                }
                                else if (ManagerBase<DataHub>.Instance.itemDataDic.ContainsKey(myWeaponType))
                                {
                                    
                                    if (ManagerBase<DataHub>.Instance.itemDataDic[myWeaponType].itemPos == 6 || myWeaponType == 1076)
                                    {
                                        if (collision.gameObject.layer != 3)
                                        {
                                            isHit = false;
                                        }
                                        if (collision.GetComponent<BuildingControl>() && collision.GetComponent<BuildingControl>().myType == 1)
                                        {
                                            isHit = true;
                                        }
                                        
                                    }
                                }
                                // Every collider not on layer 3 then gets another pass roll for
                                // bullet 8000: DataHub.ObsThroughRate for the building's ID, or 25
                                // without a BuildingControl. This can turn a hit into a pass, but
                                // never the reverse.
                                if (collision.gameObject.layer != 3)
                                {
                                    if (collision.transform.GetComponent<BuildingControl>())
                                    {
                                        if (ToolManager.Lottery(ManagerBase<DataHub>.Instance.ObsThroughRate(collision.transform.GetComponent<BuildingControl>().myID)))
                                        {
                                            isHit = false;
                                        }
                                    }
                                    else
                                    {
                                        if (ToolManager.Lottery(25))
                                        {
                                            isHit = false;
                                        }
                                    }
                                }
                                
                            }
                            // On a hit, HitBack's effect is shown, impact effects are added for
                            // 8070 and 8075, and one-shot effects end.
                            if (isHit)
                            {
                                HitBack(collision.gameObject);
                                if (myID == 8070 || myID == 8075)
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8074, myMaster, 0, 0, 0, 0, 0, 1.3f, false, transform.position, Vector3.up, 0);
                                }
                                if (myID == 8075)
                                {
                                    ManagerBase<FXManager>.Instance.CreateNewFX(8072, myMaster, myParty, 1, 10, myID, myID, 9, false, transform.position, Vector3.up, 0);
                                }
                                if (isOneTime)
                                {
                                    OverBoom();
                                }
                                // ID 8090 is not one-shot but still ends on layer-3 colliders.
                                if (myID == 8090)
                                {
                                    if (!isOneTime)
                                    {
                                        if (collision.gameObject.layer == 3)
                                        {
                                            OverBoom();
                                        }
                                    }
                                }
                                // Impact sound from 9206 to 9211 plays only within 18 units of the
                                // current character.
                                if (Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < 18)
                                {
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9206, 9212)).transform.position = transform.position;
                                }
                            }
                        }
                        // Shells rebound from layer-3 colliders and from BuildingControl myType 1,
                        // whether or not isHit was true. They reverse, turn a random −80 to 80
                        // degrees more, slow to a third of their speed and keep at most 10 to 29
                        // ticks of powered flight.
                        if ((myID >= 8042 && myID <= 8049 || myID >= 8053 && myID <= 8059))
                        {
                            if (collision.gameObject.layer == 3)
                            {
                                transform.Rotate(0, 0, 180);
                                transform.Rotate(0, 0, UnityEngine.Random.Range(-80f, 80f));
                                isTouchRebounce = true;
                                if (flyTime > 30)
                                {
                                    flyTime= UnityEngine.Random.Range(10, 30);
                                }
                                if ((myID >= 8044 && myID <= 8048) || (myID >= 8053 && myID <= 8059))
                                {
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(9063).transform.position = transform.position;
                                }
                            }
                            else if (collision.GetComponent<BuildingControl>()  && collision.GetComponent<BuildingControl>().myType == 1) 
                            {
                                transform.Rotate(0, 0, 180);
                                transform.Rotate(0, 0, UnityEngine.Random.Range(-80f, 80f));
                                isTouchRebounce = true;
                                if (flyTime > 30)
                                {
                                    flyTime = UnityEngine.Random.Range(10, 30);
                                }
                                if ((myID >= 8044 && myID <= 8048) || (myID >= 8053 && myID <= 8059))
                                {
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(9063).transform.position = transform.position;
                                }
                            }
                        }
                       
                    }
                }

            }
            //设备点
            if (myID == 8017)
            {
                //拆弹遥控
                if (!ManagerBase<CurrentDataHub>.Instance.cris04Switch)
                {
                    // Only while CurrentDataHub.cris04Switch is off can ID 8017 trigger
                    // BuildingControl 529. If that building's lootCount is above 1, it is forced
                    // to 1, the parent's first two children are hidden, CrisSystem warns at this
                    // position, a zombie assault starts and assaultWait is set to 15000.
                    if (collision.transform.GetComponent<BuildingControl>())
                    {
                        if (collision.transform.GetComponent<BuildingControl>().myID == 529)
                        {
                            if (collision.transform.GetComponent<BuildingControl>().lootCount > 1)
                            {
                                collision.transform.GetComponent<BuildingControl>().lootCount = 1;
                                collision.transform.parent.transform.GetChild(0).gameObject.SetActive(false);
                                collision.transform.parent.transform.GetChild(1).gameObject.SetActive(false);
                                ManagerBase<CrisSystem>.Instance.ToWarning(transform.position);
                                ManagerBase<TerrainManager>.Instance.ZombieAssaultEvent();
                                ManagerBase<TerrainManager>.Instance.assaultWait = 15000;
                                // If cris04GetSKinCount is positive and the skin list is not null,
                                // the count is zeroed, nine random skins are granted and SaveSkill
                                // runs. The skins are shown in three groups of three, the later
                                // groups through ShowGetWait with 7 and 14, each only if its first
                                // ID is positive.
                                if (ManagerBase<CurrentDataHub>.Instance.cris04GetSKinCount > 0)
                                {
                                    if (ManagerBase<CurrentDataHub>.Instance.CheckCharaSkinListIsNotNull())
                                    {
                                        ManagerBase<CurrentDataHub>.Instance.cris04GetSKinCount = 0;
                                        int getSkinID = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID);
                                        int getSkinID2 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID2);
                                        int getSkinID3 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID3);
                                        int getSkinID4 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID4);
                                        int getSkinID5 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID5);
                                        int getSkinID6 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID6);

                                        int getSkinID7 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID7);
                                        int getSkinID8 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID8);
                                        int getSkinID9 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(getSkinID9);
                                        ManagerBase<CurrentDataHub>.Instance.SaveSkill();
                                        if (getSkinID > 0)
                                        {
                                            ManagerBase<GetSkinMessage>.Instance.ShowGet(getSkinID, getSkinID2, getSkinID3);
                                        }
                                        if (getSkinID4 > 0)
                                        {
                                            ManagerBase<GetSkinMessage>.Instance.ShowGetWait(getSkinID4, getSkinID5, getSkinID6,7);
                                        }
                                        if (getSkinID7 > 0)
                                        {
                                            ManagerBase<GetSkinMessage>.Instance.ShowGetWait(getSkinID7, getSkinID8, getSkinID9,14);
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }

        }

        // Runs for every ID, including the excluded areas. Effects listed in DataHub.boomFXList
        // call AmmoResBreak on any Enemy with CharaState on every entry, regardless of party.
        if (ManagerBase<DataHub>.Instance.boomFXList.Contains(myID))
        {
            if(collision.tag == "Enemy")
            {
                if (collision.GetComponent<CharaState>())
                {
                    collision.GetComponent<CharaState>().AmmoResBreak();
                }
            }
        }
    }

    //触碰延迟
    private void OnTriggerStay2D(Collider2D collision)
    {
        // ID 8076 grabs enemies while maxTouchCount lasts. An enemy qualifies when its model is in
        // zombieEnemyList, its myModeID is 600 or more and it has no active forced time. A grabbed
        // enemy drops its target and is forced toward this position for the effect's current
        // duration value.
        if (myID == 8076)
        {
            if (collision.tag == "Enemy" && maxTouchCount > 0 && ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(collision.GetComponent<CharaControl>().myModeID) && collision.GetComponent<CharaControl>().myModeID >= 600 && collision.GetComponent<CharaControl>().GetForcedTime() <= 0 &&  !cldList.Contains(collision.gameObject))
            {
                cldList.Add(collision.gameObject);
                collision.GetComponent<CharaControl>().LostTgt();
                collision.GetComponent<CharaControl>().GetForcePos(transform.position);
                collision.GetComponent<CharaControl>().SetForcedTime(duration);
                maxTouchCount--;
             
            }
        }
        //禁区类

        if (myID == 8071 || myID == 8072 || myID == 8073 || myID == 8020 || myID == 8021 || myID == 8022 || myID == 8023 || myID == 8024)
        {
            // Zone IDs affect both Player and Enemy tags. Only 8071 and 8073 spare their own
            // party. Each target is processed once per cldList window, which FixedUpdate clears
            // every 51 steps for 8071 to 8073 and every 26 steps for 8020 to 8024.
            if (collision.tag == "Player" || collision.tag == "Enemy")
            {
                bool affectsTarget = true;
                if (myID == 8071 || myID == 8073)
                {
                    if(collision.GetComponent<CharaState>().CheckParty() == myParty)
                    {
                        affectsTarget = false;
                    }
                }
                if (affectsTarget)
                {
                    if (!cldList.Contains(collision.gameObject))
                    {
                        cldList.Add(collision.gameObject);
                        if (myDamage > 0)
                        {
                            int choppedDamage = myDamage;
                            if (collision.tag == "Player")
                            {
                                // Against the player, zone damage from IDs 8013 to 8027 is
                                // multiplied by 10 rather than the 4 used in OnTriggerEnter2D.
                                if (myID >= 8013 && myID <= 8027 || (myID == 8000 && myParty == 3))
                                {
                                    choppedDamage *= 10;
                                }
                            }
                        
                            // ID 8022 damage falls off with distance over effectiveRange, which
                            // ResetData set to 4. For example, a target 1 unit from the centre
                            // takes 75%.
                            if (myID == 8022)
                            {
                                float cutDown = Vector2.Distance(transform.position, collision.transform.position) / effectiveRange;
                                if (cutDown > 1)
                                    cutDown = 1;
                                if (cutDown < 0)
                                    cutDown = 0;
                                choppedDamage = ToolManager.FloatToInt_ByUp(choppedDamage * (1 - cutDown));
                            }
               
                            if (choppedDamage < 0)
                            {
                                choppedDamage = 0;
                            }
                            collision.GetComponent<CharaState>().BeHit(myMaster, 0, choppedDamage, false, myWeaponType, myAmmoType);
                        }
                        if (myID == 8071 || myID == 8072)
                        {
                            // Poison roll per window: Lottery(4) for 8071 and Lottery(1) for 8072,
                            // each adding 5 of poisoning.
                            int poisonChance = 1;
                            if (myID == 8071)
                            {
                                poisonChance += 3;
                            }
                            if (ToolManager.Lottery(poisonChance))
                            {
                                collision.GetComponent<CharaState>().AddStates_Poisoning(5);
                            }
                        }
                        if (myID == 8073)
                        {
                            if (ToolManager.Lottery(6 ))
                            {
                                collision.GetComponent<CharaState>().AddStates_Bleeding(1);
                            }
                        }
                        // Fire zones add 2.5 burning (8022 adds a further 1.2). When the target is
                        // the player, they also raise the current character's temperature by 100.
                        if (myID == 8020 || myID == 8021 || myID == 8022)
                        {
                            collision.GetComponent<CharaState>().AddStates_Burning(2.5f);
                            if (myID == 8022)
                            {
                                collision.GetComponent<CharaState>().AddStates_Burning(1.2f);
                            }
                            if (collision.tag == "Player")
                            {
                                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().TemperatureChange(true, 100);
                            }
                        }
                        // IDs 8023 and 8024 hard-blind enemies for 2 and make them drop their
                        // target. ID 8024 also poisons any target, player or enemy, for 3.
                        if (myID == 8023 || myID == 8024)
                        {
                            if (collision.tag == "Enemy")
                            {
                                collision.GetComponent<CharaState>().AddStates_BlindingHard(2);
                                collision.GetComponent<CharaControl>().LostTgt();
                            }
                        }
                        if (myID == 8024)
                        {
                            collision.GetComponent<CharaState>().AddStates_Poisoning(3);
                        }

                        // ID 8022 also slows enemies by 0.2 on each window.
                        if (myID == 8022)
                        {
                            if (collision.tag == "Enemy")
                            {
                                collision.GetComponent<CharaState>().AddStates_Slowing(0.2f);
                            }
                        }

                        if (myID == 8016 || myID == 8017 || myID == 8013 || myID == 8014 || myID == 8015)
                        {
                            if (collision.GetComponent<CharaState>())
                            {
                                collision.GetComponent<CharaState>().BoomHit();
                            }
                        }
                    }
                }
            }
            // ID 8073 ends when it touches any layer-3 collider, checked on every stay call
            // whatever the collider's tag.
            if (myID == 8073)
            {
                if (collision.gameObject.layer == 3)
                {
                    OverBoom();
                }
            }
        }

        // Aura and cloud IDs. Their hit lists clear every 51 steps, so each effect repeats about
        // once a second. Party filtering differs by tag: 8089, 8078, 8079, 8086, 8087 and 8091
        // spare their own party among Player targets.
        if (myID == 8089 || myID == 8078 || myID == 8079 || myID == 8095 || myID == 8080 || myID == 8081 || myID == 8084 || myID == 8085 || myID == 8086 || myID == 8087 || myID == 8098 || myID == 8091)
        {
            if (collision.tag == "Player")
            {
                bool affectsTarget = true;
                if (myID == 8089 || myID == 8078 || myID == 8079 || myID == 8086 || myID == 8087 || myID == 8091)
                {
                    if (collision.GetComponent<CharaState>().CheckParty() == myParty)
                    {
                        affectsTarget = false;
                    }
                }
                if (affectsTarget)
                {
                    if (!cldList.Contains(collision.gameObject))
                    {
                        cldList.Add(collision.gameObject);
                        // Effects on Player targets: slowing 1.1 from 8089 and 8091, radiation 15
                        // from 8078 and 8079, and radiation 35 plus poisoning 2 from 8080 and
                        // 8081.
                        if (myID == 8089 || myID == 8091)
                        {
                            collision.GetComponent<CharaState>().AddStates_Slowing(1.1f);
                        }
                        if (myID == 8078 || myID == 8079)
                        {
                            if (collision.tag == "Player")
                            {
                                collision.GetComponent<CharaState>().RadiationChange(true, 15);
                            }
                        }
                        if (myID == 8080 || myID == 8081)
                        {
                            if (collision.tag == "Player")
                            {
                                collision.GetComponent<CharaState>().RadiationChange(true, 35);
                                collision.GetComponent<CharaState>().AddStates_Poisoning(2);
                            }
                        }
                        // Burning on Player targets: 1.5 from 8095 and 2 from 8084 and 8085.
                        // Temperature +250 comes from 8086 and 8087, and poisoning 1.2 from 8098.
                        if (myID == 8095 || myID == 8084 || myID == 8085)
                        {
                            if (myID == 8095)
                            {
                                collision.GetComponent<CharaState>().AddStates_Burning(1.5f);
                            }
                            else
                            {
                                collision.GetComponent<CharaState>().AddStates_Burning(2f);
                            }
                        }
                        if (myID == 8086 || myID == 8087)
                        {
                            if (collision.tag == "Player")
                            {
                                collision.GetComponent<CharaState>().TemperatureChange(true, 250);
                            }
                        }
                        if(myID == 8098)
                        {
                            if (collision.tag == "Player")
                            {
                                collision.GetComponent<CharaState>().AddStates_Poisoning(1.2f);
                            }
                        }
                    }
                }
            }
            if (collision.tag == "Enemy")
            {
                bool affectsTarget = true;
                // Against Enemy targets, 8095 replaces 8091 in the own-party exemption list.
                if (myID == 8089 || myID == 8078 || myID == 8079 || myID == 8086 || myID == 8087 || myID == 8095)
                {
                    if (collision.GetComponent<CharaState>().CheckParty() == myParty)
                    {
                        affectsTarget = false;
                    }
                }
                if (affectsTarget)
                {
                    if (!cldList.Contains(collision.gameObject))
                    {
                        cldList.Add(collision.gameObject);
                        // Only the fire IDs affect enemies: 2 burning plus HPChange(false, 2) on
                        // each window.
                        if (myID == 8095 || myID == 8084 || myID == 8085)
                        {
                            collision.GetComponent<CharaState>().AddStates_Burning(2f);
                            collision.GetComponent<CharaState>().HPChange(false,2);
                        }
                    }
                }
            }
        }


        //清理雷区
        if (myID == 8094)
        {
            // ID 8094 cuts any FXControl whose ID is in DataHub.clearAreaList to 25 ticks, so that
            // effect runs OverBoom about half a second later. Writing another instance's private
            // duration is allowed because it is the same class.
            if (collision.GetComponent<FXControl>() && ManagerBase<DataHub>.Instance.clearAreaList.Contains(collision.GetComponent<FXControl>().myID))
            {
                if (!cldList.Contains(collision.gameObject))
                {
                    cldList.Add(collision.gameObject);
                    // Each target is cut only once per hit list, so its countdown is not reset to
                    // 25 on every stay call.
                    collision.GetComponent<FXControl>().duration = 25;
                }
            }
     
        }
    }

    //==================================================================================================================
    //特殊方法
    //==================================================================================================================
    //飞行
    void Fly()
    {
        // Shells move only while flyTime is above 0. Other flyType 1 IDs always move.
        // Time.deltaTime inside FixedUpdate equals the fixed step, so the distance per step is
        // finalSpeed × 0.01 × factor × 0.02 before scale.
        if ((myID >= 8042 && myID <= 8049 || myID >= 8053 && myID <= 8059))
        {
            if (flyTime > 0)
            {
                // After a rebound the factor is 1 instead of 3.1. At speed 280 that is 0.056 units
                // per step instead of about 0.174, before the object's scale is applied.
                if (isTouchRebounce)
                {
                    transform.position += transform.TransformVector(Vector3.up) * Time.deltaTime * ((finalSpeed) * 0.01f) * 1f;
                }
                else
                {
                    transform.position += transform.TransformVector(Vector3.up) * Time.deltaTime * ((finalSpeed) * 0.01f) * 3.1f;
                }
            }
        }
        else
        {
            // Non-shell straight flyers such as bullets 8000 to 8003 (speed 1600 or 1200) move
            // every step with no budget. Only duration or a hit ends them.
            transform.position += transform.TransformVector(Vector3.up) * Time.deltaTime * ((finalSpeed) * 0.01f) * 3.1f;
        }
           

       
    }
    /// <summary>
    /// Runs every physics step for flyType 2 and snaps each attached ID to a spot relative to its
    /// owner. Most branches read myMaster directly, so the owner must remain set until FixedUpdate
    /// ends the effect.
    /// </summary>
    void Follow()
    {
       
        // IDs 8076, 8104 and 8105 sit exactly on the owner. For 8076 created by ID 8048, the owner
        // is that effect object.
        if (myID == 8076 || myID == 8104 || myID == 8105)
        {
            transform.position = myMaster.transform.position;
        }
        if (myID == 8007 || myID == 8008)
        {
            //部防
            if (myMaster.tag == "Player")
            {
                // With a Player owner, 8007 and 8008 sit 0.4 units from a point on the weapon's
                // child hierarchy, in the direction of GameManager.mouseVec.
                Vector3 wpPos = myMaster.transform.GetComponent<CharaControl>().myWeapon.transform.GetChild(0).GetChild(3).transform.position;
                transform.position = wpPos  + ManagerBase<GameManager>.Instance.mouseVec.normalized * 0.4f;
            }
        }
        // ID 8004 sits 0.3 above the owner, pushed 0.3 toward the mouse direction.
        if (myID == 8004)
        {
            //阔剑
            transform.position = myMaster.transform.position + new Vector3(0, 0.3f, 0) + ManagerBase<GameManager>.Instance.mouseVec.normalized * (0.3f);
        }

        // ID 8005 sits 0.2 above the owner, 0.6 toward the mouse, and faces the mouse vector.
        if (myID == 8005)
        {
            //生命机械臂
            transform.position = myMaster.transform.position + new Vector3(0f, 0.2f, 0f) + ManagerBase<GameManager>.Instance.mouseVec.normalized * (0.6f);
            transform.up = ManagerBase<GameManager>.Instance.mouseVec;
        }
        // IDs 8060 to 8069 sit 0.1 above the owner and copy its facing. An owner rotation.y of 0
        // gives one fixed rotation, and a positive y gives the other. A negative y leaves the
        // rotation as it was.
        if (myID >= 8060 && myID <= 8069)
        {
            transform.position = myMaster.transform.position + new Vector3(0f, 0.1f, 0);
            if (myMaster.transform.rotation.y == 0)
            {
                if (transform.rotation != new Quaternion(0, 0, 0, 0))
                {
                    transform.rotation = new Quaternion(0, 0, 0, 0);
                }
            }
            if (myMaster.transform.rotation.y > 0)
            {
                if (transform.rotation != new Quaternion(0, 180, 0, 0))
                {
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
            }
        }

        // These IDs sit exactly on the owner with no offset.
        if (myID == 8029 || myID == 8031 || myID == 8034 || myID == 8037 || myID == 8040 || myID == 8094)
        {
            if (myID == 8094)
            {
                transform.position = myMaster.transform.position + new Vector3(0f, 0f, 0f);
            }
            else
            {
                transform.position = myMaster.transform.position + new Vector3(0f, 0f, 0f);

            }
        }
        // These auras sit 0.3 units above the owner.
        if (myID == 8078 || myID == 8079 || myID == 8086 || myID == 8087 || myID == 8089 )
        {
            transform.position = myMaster.transform.position + new Vector3(0f, 0.3f, 0f);
        }
    }

    /// <summary>
    /// Sets the target that FlyToPlayer chases for flyType 3. Until it is called, FlyToPlayer does
    /// nothing.
    /// </summary>
    public void SetTarget(GameObject tg)
    {
        tgt = tg;
    }
    /// <summary>
    /// Each step, turns the effect to face tgt, then moves along that facing at the normal 3.1
    /// rate. The turn has no rate limit, so homing is exact. A null tgt leaves the effect where it
    /// is.
    /// </summary>
    void FlyToPlayer()
    {
        if (tgt != null)
        {
            transform.up = (tgt.transform.position - transform.position).normalized;
            transform.position += transform.TransformVector(Vector3.up) * Time.deltaTime * ((finalSpeed) * 0.01f) * 3.1f;
        }
    }
    void PlayVoice()
    {
        // Launch sounds: ID 8009 starts AudioManager.PlayAudio with 9104 or 9105 at this position
        // with 0.4 as its last argument, and 8020 and 8021 play 9082.
        switch (myID)
        {

            case 8009:
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(UnityEngine.Random.Range(9104, 9106), transform.position, 0.4f));
                
                break;
            case 8020:
            case 8021:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9082).transform.position = transform.position;
                break;
        }
    }

    //击飞
    void BeBack(GameObject tg)
    {
        // Pushes the target away from the owner along the owner-to-target direction, with strength
        // set by weapon type: 0.05 for 1058, 1059 and 1118, 0.1 for 1060, 1116 and 1117, 0.15 for
        // 1061 and 0.3 for 1062. Other types push nothing.
        switch (myWeaponType)
        {
            case 1058:
                tg.transform.GetComponent<CharaControl>().BeBack(0.05f,(tg.transform.position - myMaster.transform.position).normalized);
                break;
            case 1059:
            case 1118:
                tg.transform.GetComponent<CharaControl>().BeBack(0.05f, (tg.transform.position - myMaster.transform.position).normalized);
                break;
            case 1060:
            case 1116:
            case 1117:

                tg.transform.GetComponent<CharaControl>().BeBack(0.1f, (tg.transform.position - myMaster.transform.position).normalized);
                break;
            case 1061:
                tg.transform.GetComponent<CharaControl>().BeBack(0.15f, (tg.transform.position - myMaster.transform.position).normalized);
                break;
            case 1062:
                tg.transform.GetComponent<CharaControl>().BeBack(0.3f, (tg.transform.position - myMaster.transform.position).normalized);
                break;
        }
    }

    //强制爆炸
    void OverBoom()
    {
        // Two independent switches, first on ammo type and then on ID, so an effect can trigger
        // both patterns. Every path ends with Huishou, which returns the object to the pool.
        switch (myAmmoType)
        {
            case 4024:
                boomDamage = 120;
                // For party 0, a positive CheckSkill(80114) value raises explosion damage by 10%
                // per point. For example, a value of 2 turns 120 into 144.
                if (myParty == 0)
                {
                    if(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) > 0)
                    {
                        boomDamage += ToolManager.FloatToInt_ByUp(boomDamage * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) * 0.1f));
                    }
   
                }
                // The common explosion pattern: an 8099 effect, a damaging 8014 effect carrying
                // boomDamage, a SoundArea started with 50 and sound 9069.
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                break;
            case 4025:
                boomDamage = 120;
                if (myParty == 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) > 0)
                    {
                        boomDamage += ToolManager.FloatToInt_ByUp(boomDamage * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) * 0.1f));
                    }
                }
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.6f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;

                // Ammo 4025 adds an 8020 effect with 6 and 10 among its arguments, on top of the
                // common explosion.
                ManagerBase<FXManager>.Instance.CreateNewFX(8020, myMaster, myParty, 6, 0, 0, myWeaponType, 10, false, transform.position, Vector3.up, 0);
                break;
            case 4026:
                boomDamage = 120;
                if (myParty == 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) > 0)
                    {
                        boomDamage += ToolManager.FloatToInt_ByUp(boomDamage * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) * 0.1f));
                    }
                }

                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.6f, false, transform.position, Vector3.up, 0);
                // Ammo 4026 starts its SoundArea with 5 instead of 50 and adds an 8103 effect with
                // duration argument 7.
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 5, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                ManagerBase<FXManager>.Instance.CreateNewFX(8103, myMaster, myParty, 0, 0, 0, 0, 7, false, transform.position, Vector3.up, 0);
                break;
            //寄生虫弹 4方向
            case 4701:
                // Ammo 4701 explodes with boomDamage 30, which the same 80114 bonus can raise.
                boomDamage = 30;
                if (myParty == 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) > 0)
                    {
                        boomDamage += ToolManager.FloatToInt_ByUp(boomDamage * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80114) * 0.1f));
                    }
                }
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                // It then spawns six 8000 effects, each at a random rotation of 0 to 359 degrees,
                // with 3 and 90 among their arguments.
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 90, 0, 0, 4701, 0.5f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                break;
            // Ammo 4027 and 4028 produce no explosion; only the ID switch and Huishou run for
            // them.
            case 4027:
            case 4028:
                break;
            case 4029:
                // Ammo 4029 explodes with a fixed 110 damage, gets no skill bonus, and starts its
                // SoundArea with 35.
                boomDamage = 110;
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 35, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                break;
            case 4030:
                // Ammo 4030 leaves an 8077 effect facing the way the shell pointed, with 30 as its
                // duration argument.
                ManagerBase<FXManager>.Instance.CreateNewFX(8077, myMaster, myParty, 0, 0, 0, myWeaponType, 30, false, transform.position, transform.up, 0);
                break;
            // Ammo 4031 to 4033 use an 8015 effect for the damage instead of 8014, with no skill
            // bonus. Ammo 4033 deals 144 and also adds the 8020 effect.
            case 4031:
                boomDamage = 120;
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8015, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 40, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                break;
            case 4032:
                boomDamage = 120;
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8015, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 40, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                break;
            case 4033:
                boomDamage = 144;
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8015, myMaster, myParty, boomDamage, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9069).transform.position = transform.position;
                ManagerBase<FXManager>.Instance.CreateNewFX(8020, myMaster, myParty, 6, 0, 0, myWeaponType, 10, false, transform.position, Vector3.up, 0);
                break;
            default:
                break;

        }
        switch (myID)
        {
            // ID-based explosions for shells and mines. Each passes its own damage value (for
            // example 144 here, 55, 120 or 207) to an 8016 blast, next to 8099 and 8014 or 8015
            // visuals.
            case 8044:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 144, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064,9066)).transform.position = transform.position;
                break;
            case 8045:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                //范围伤害
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 55, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                //子弹
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 70, 0, 0, myWeaponType, 0.4f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                // ID 8045 also scatters five 8000 effects at random angles, with 3 and 70 among
                // their arguments.
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 70, 0, 0, myWeaponType, 0.4f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 70, 0, 0, myWeaponType, 0.4f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 70, 0, 0, myWeaponType, 0.4f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<FXManager>.Instance.CreateNewFX(8000, myMaster, 3, 70, 0, 0, myWeaponType, 0.4f, true, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;
                break;
            case 8046:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                //范围伤害
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 120, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;
                break;
            // ID 8047 creates an 8019 effect and plays 9068, with no 8016 blast.
            case 8047:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8019, myMaster, myParty, 0, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 35, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9068).transform.position = transform.position;
                break;
            case 8049:
                // ID 8049 creates an 8020 effect with 6 and 10, a SoundArea with 10, and sound
                // 9079.
                ManagerBase<FXManager>.Instance.CreateNewFX(8020, myMaster, myParty, 6, 0, 0, myWeaponType, 10, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 10, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9079).transform.position = transform.position;
                break;
            // IDs 8053 and 8058 create 8021 and 8022 zones with duration arguments 15 and 9.
            case 8053:
                ManagerBase<FXManager>.Instance.CreateNewFX(8021, myMaster, myParty, 7, 0, 0, myWeaponType, 15, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 2, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                break;
            case 8058:
                ManagerBase<FXManager>.Instance.CreateNewFX(8022, myMaster, myParty, 14, 0, 0, myWeaponType, 9, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 10, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                break;
            // ID 8050 fires an 8017 blast with 442 plus an 8015 visual. Its SoundArea gets 150,
            // the largest value in this method.
            case 8050:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                //音爆
                ManagerBase<FXManager>.Instance.CreateNewFX(8017, myMaster, myParty, 442, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8015, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 150, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;
                break;
            case 8051:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                //范围伤害
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 120, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9070).transform.position = transform.position;
                break;
            case 8052:
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, myMaster, myParty, 0, 0, 0, 0, 6, false, transform.position, Vector3.up, 0);
                //范围伤害
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 207, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8014, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9070).transform.position = transform.position;
                break;
            case 8054:
                ManagerBase<FXManager>.Instance.CreateNewFX(8026, myMaster, myParty, 0, 0, 0, myWeaponType, 15, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 5, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9067).transform.position = transform.position;
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9092);
                // IDs 8054 and 8055 also call TerrainManager.SummonSupportBox or
                // SummonSupportAttack at this position and show talk texts 13 and 14.
                ManagerBase<TerrainManager>.Instance.SummonSupportBox(transform.position);
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(13), 13);
                break;
            case 8055:
                ManagerBase<FXManager>.Instance.CreateNewFX(8025, myMaster, myParty, 0, 0, 0, myWeaponType, 10, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 5, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9067).transform.position = transform.position;
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9092);
                ManagerBase<TerrainManager>.Instance.SummonSupportAttack(transform.position);
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(14), 14);
                break;
            // IDs 8056 and 8057 create 8024 and 8023 zones with duration argument 15.
            case 8056:
                ManagerBase<FXManager>.Instance.CreateNewFX(8024, myMaster, myParty, 2, 0, 0, myWeaponType, 15, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 5, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                break;
            case 8057:
                ManagerBase<FXManager>.Instance.CreateNewFX(8023, myMaster, myParty, 0, 0, 0, myWeaponType, 15, false, transform.position, Vector3.up, 0);
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 5, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                break;
            // ID 8059 deals 30 through an 8016 blast and shows an 8015 visual.
            case 8059:
                //范围伤害
                ManagerBase<FXManager>.Instance.CreateNewFX(8016, myMaster, myParty, 30, 0, 0, myWeaponType, 1, false, transform.position, Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8015, myMaster, myParty, 0, 0, 0, myWeaponType, 0.57f, false, transform.position, Vector3.up, 0);
                //子弹
                for (int i = 0; i < 7; i++)
                {
                    // ID 8059 then spawns seven 8044 shells at random angles.
                    GameObject bulletObject = ManagerBase<FXManager>.Instance.CreateNewFX(8044, myMaster, 3, 63, 0, 0, myWeaponType, 1f, false, transform.position, Vector3.up, UnityEngine.Random.Range(0, 360));
                    // These fields are set after CreateNewFX returns, so they replace whatever
                    // values the child had: speed 150 to 199, life 60 to 84 ticks (about 1.2 to
                    // 1.7 s) and 12 to 19 ticks of powered flight.
                    bulletObject.GetComponent<FXControl>().finalSpeed = UnityEngine.Random.Range(150, 200);
                    bulletObject.GetComponent<FXControl>().duration = UnityEngine.Random.Range(60, 85);
                    bulletObject.GetComponent<FXControl>().flyTime = UnityEngine.Random.Range(12, 20);
                }
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 50, transform.position);
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;
                break;
            case 8096:
                // IDs 8096 and 8097 create an area only for the four listed ammo types. Other ammo
                // types just recycle.
                if (myAmmoType == 634)
                {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8084, myMaster, myParty, 0, 0, 0, 0, 15, false, transform.position, Vector3.up, 0);
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                }
                if (myAmmoType == 636)
                {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8085, myMaster, myParty, 0, 0, 0, 0, 15, false, transform.position, Vector3.up, 0);
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                }
                break;
            case 8097:
                if (myAmmoType == 635)
                {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8080, myMaster, myParty, 0, 0, 0, 0, 15, false, transform.position, Vector3.up, 0);
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                }
                if (myAmmoType == 637)
                {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8081, myMaster, myParty, 0, 0, 0, 0, 15, false, transform.position, Vector3.up, 0);
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9066).transform.position = transform.position;
                }
                break;
            // ID 8048 has no explosion of its own. Its pulses happen in FixedUpdate, and it only
            // recycles here.
            case 8048:
                break;
            default:
                break;
        }
        // Always the last step, so no code after OverBoom in a caller should rely on this object
        // still being set up for its current use.
        Huishou();
    }


    //击退
    void HitBack(GameObject tgt)
    {
        // Only bullet 8000 reacts to a building hit, with an 8010 effect. The 6000-series labels
        // do nothing.
        switch (myID)
        {
            case 6006:
            case 6007:
            case 6054:
            case 6055:
            case 6056:
            case 6057:
                break;
            case 8000:
                ManagerBase<FXManager>.Instance.CreateNewFX(8010, myMaster, 0, 0, 0, 0, 0, 0.4f, false, transform.position, Vector3.up, 0);
                break;
        }
    }
    //清除碰撞
    void ResetCld()
    {
        // Same steps as ClearCLD: empties the current list, then replaces it with a new one.
        if (cldList != null)
            cldList.Clear();
        cldList = new List<GameObject>();
    }

    /// <summary>
    /// Clears the trail before recycling, so the next use does not draw a streak from here.
    /// RecycleGameObject then takes the object back into the pool.
    /// </summary>
    void Huishou() 
    {
        if (transform.GetComponent<TrailRenderer>())
            transform.GetComponent<TrailRenderer>().Clear();
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
    IEnumerator Voice(int idv, float tm)
    {
        // WaitForSeconds uses scaled time, so a paused or slowed game delays these cues too.
        yield return new WaitForSeconds(tm);
        // The active check skips the sound when the object was deactivated before the delay ended.
        if (gameObject.activeSelf)
        {
            ManagerBase<AudioManager>.Instance.PlayGameSound(idv).transform.position = transform.position;
        }
    }
}
