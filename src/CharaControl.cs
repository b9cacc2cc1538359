/*
 * Holds the per-character state for players and enemies: movement keys and speed, aiming, lights,
 * current and candidate targets, and a set of countdown timers. Other code reads and writes this
 * state through the small getters and setters. GetWander picks a random wander point and resamples
 * it while it lands on an obstacle tile or the path to it crosses a Building wall. Targets come in
 * through GetCloseTgt or GetTargetListObj, which filter them by party and the Hide component.
 * Awake caches the animator, the CharaState and, for the player, fixed child objects. WantToReload
 * checks that no bag, item or weapon-change timer is running, then picks the reload mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;

public partial class CharaControl : MonoBehaviour
{
    public int myModeID;
    CharaState myState;
    Animator myAni;
    CurrentItemData enemyWeapon;//对方的枪
    /// <summary>
    /// Movement-finished flag, set only through SetOver and reset to false in Awake.
    /// </summary>
    bool setOver;
    [SerializeField]
    int baseSpeed;//角色移速
    [SerializeField]
    float finalSpeed;
    [SerializeField]
    int waitTime;//加速结算
    bool pushW, pushS, pushA, pushD;//WSAD
    [SerializeField]
    Vector3Int touchGrid;
    Vector3 finalDir;//移动方向
    Vector3 wanderPos;
    [SerializeField]
    bool isRun;//移动
    bool isShift;//瞄准
    bool isPlayer;//玩家标识
    bool isAutoFire;//自动射击
    bool isTouchWall;//撞墙
    GameObject mySight;//视线
    bool isOpenHeadLight;//手电筒
    GameObject myWeaponLight;//枪灯
    bool isOpenWeaponLight;
    GameObject nightVision;//夜视仪
    bool isOpenNightVision;
    bool isOpenLaser;//激光枪
    public GameObject myWeapon;
    bool isHoldWeapon;//携带武器
    GameObject myBone;//武器固定点
    List<Node> tempPos;//临时位置存储
    bool isNoWall;
    int seeTime;
    int forcedTime;
    public float MaxFindWayDis;
    /// <summary>
    /// Refreshed to 3 each time GetCloseTgt accepts a target.
    /// </summary>
    int lostTargetCountDown;
    int shoutCountDown;//喊叫CD
    int maxSuspectTime;
    GameObject closeTgt;
    /// <summary>
    /// Every accepted target, with no duplicates; it is not created in Awake, so ClearTargetList
    /// checks it for null.
    /// </summary>
    List<GameObject> allTargetList;//所有攻击目标
    /// <summary>
    /// While above zero, GetTargetListObj keeps the current closeTgt instead of searching again.
    /// </summary>
    int changeTargetCountDown;
    Vector3 suspectPos;//可以追踪的方向
    Vector3 forcePos;//被军犬攻击时，要逃离的方向
    int isDash;
    Vector3 dashDir;
    int dashCD;
    int halfTimeCountDown, oneTimeCountDown, twoTimeCountDown, fiveTimeCountDown, tenTimeCountDown;
    public int changeWeaponTime;
    public int atkRateTime;
    int skillCount;
    int chainsawLaunchTime;//电锯发射时间
    int footstepsTime;
    int soundWaitTime;
    public int disCancelTime;
    int gunFireCountTime;
    float doorDis;
    public bool inDoor;
    public bool isDetour;//强制绕开
    public bool isFar;//判定目标太近
    public bool isIdle;
    public bool isWave;//摇摆
    bool frontBlock;
    Vector3 blockNewDir;
    Vector3 lastTargetPos;
    /// <summary>
    /// Unit vector, set toward the newest target, forced point or suspect point, whichever was set
    /// last.
    /// </summary>
    Vector3 lookDir;//武器朝向

    /// <summary>
    /// 获取对方武器
    /// </summary>
    public CurrentItemData GetEnemyWeapon()
    {
        return enemyWeapon;
    }
    /// <summary>
    /// 设置移动完毕
    /// </summary>
    public void SetOver(bool isO)
    {
        setOver = isO;
    }
    /// <summary>
    /// 加速后回速度时间
    /// </summary>
    public void SetWaitTime(int ctt)
    {
        waitTime = ctt;
    }
    public Vector3 GetFinalDir()
    {
        return finalDir;
    }

    /// <summary>
    /// 游荡点
    /// </summary>
    public void GetWander()
    {
        // Caps the retries at 100; if every sample is blocked, wanderPos keeps the last blocked
        // sample.
        int dieMax = 100;//最多尝试100次,不然有可能导致卡死
        // Integer Random.Range leaves out its upper bound, so each of x and y moves by -15 to 14
        // whole units and z stays the same.
        wanderPos = transform.position + new Vector3(UnityEngine.Random.Range(-15, 15), UnityEngine.Random.Range(-15, 15), 0);
        bool inFantom = false;
        // Casts on the Wall layer from 0.3 above the feet to the candidate, with a length equal to
        // that distance, so only walls between the two are found.
        RaycastHit2D blank = Physics2D.Raycast(transform.position + new Vector3(0, 0.3f, 0), wanderPos - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance(wanderPos, transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));
        if (blank && blank.transform.tag == "Building")
        {
            inFantom = true;
        }
        // Resamples while the candidate's tile is in mapObsDic or the ray hit a Building, and both
        // checks are redone for every new sample.
        while ((ManagerBase<TerrainManager>.Instance.mapObsDic.Contains(ManagerBase<ToolManager>.Instance.WorldToTilePos(wanderPos)) || inFantom) && dieMax > 0)
        {
            dieMax--;
            wanderPos = transform.position + new Vector3(UnityEngine.Random.Range(-15, 15), UnityEngine.Random.Range(-15, 15), 0);
            inFantom = false;
            blank = Physics2D.Raycast(transform.position + new Vector3(0, 0.3f, 0), wanderPos - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance(wanderPos, transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));
            if (blank && blank.transform.tag == "Building")
            {
                inFantom = true;
            }
        }
    }

    /// <summary>
    /// 检查移动
    /// </summary>
    public bool CheckRun()
    {
        if (pushA || pushD || pushW || pushS)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 清除移动
    /// </summary>
    public void ClearRun()
    {
        // Clears only isRun; the WSAD flags are left as they are, so CheckRun can still return
        // true.
        isRun = false;
    }
    /// <summary>
    /// 检查瞄准
    /// </summary>
    public bool CheckShift()
    {
        return isShift;
    }
    /// <summary>
    /// 检查是玩家
    /// </summary>
    public bool CheckPlayer()
    {
        return isPlayer;
    }
    /// <summary>
    /// 设置玩家标识
    /// </summary>
    public void SetPlayer(bool isP)
    {
        isPlayer = isP;
    }
    /// <summary>
    /// 检查自动开火
    /// </summary>
    public bool CheckAuto()
    {
        return isAutoFire;
    }
    /// <summary>
    /// 检查灯开启
    /// </summary>
    public bool CheckOpenLight()
    {
        if (isOpenHeadLight || isOpenWeaponLight)
        {
            return true;
        }

        return false;
    }
    public bool CheckWeaponLight()
    {
        return isOpenWeaponLight;
    }
    /// <summary>
    /// 强制攻击时间
    /// </summary>
    public int GetForcedTime()
    {
        return forcedTime;
    }
    public void SetForcedTime(int tm)
    {
        forcedTime = tm;
    }
    /// <summary>
    /// 获取攻击目标
    /// </summary>
    public void GetCloseTgt(GameObject tgt)
    {
        // Ignores new targets while this character is blinded (CheckIsBlinding above 0) or a
        // forced-attack time is running.
        if (myState.CheckIsBlinding() <= 0 && forcedTime <= 0)
        {
            bool blag = true;
            // A party 2 character does not take a target that has a Hide component.
            if (myState.CheckParty() == 2 && tgt != null && tgt.GetComponent<Hide>())
            {//如果自己是军犬
                blag = false;
            }
            // The reverse pairing: a character with Hide does not take a party 2 target.
            if (GetComponent<Hide>() && tgt != null && tgt.GetComponent<CharaState>().CheckParty() == 2)
            {//如果目标是军犬
                blag = false;
            }
            if (blag)
            {
                closeTgt = tgt;
                // tgt is dereferenced here, so this path expects a non-null target.
                lookDir = (closeTgt.transform.position - transform.position).normalized;
                // Only non-player characters whose myModeID is in zombieEnemyList shout, and only
                // once shoutCountDown has run out.
                if (!CheckPlayer() && (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID)) && shoutCountDown <= 0)
                {
                    Shout();
                }
                lostTargetCountDown = 3;
            }

        }

    }
    /// <summary>
    /// 获取攻击目标（多目标）
    /// </summary>
    public void GetTargetListObj(GameObject tgt)
    {
        if (myState.IsAlive())
        {
            // Party 7 skips the Hide and party 2 checks.
            if (myState.CheckParty() == 7)
            {
                // && binds tighter than ||, so this reads forcedTime <= 0 and (a non-null tgt not
                // tagged Player, or isFriendlyFire of 2 or more). Example: with isFriendlyFire at
                // 2, a Player-tagged target is accepted.
                if (forcedTime <= 0 && (tgt != null && tgt.tag != "Player" || ManagerBase<TerrainManager>.Instance.isFriendlyFire >= 2))
                {
                    if (!allTargetList.Contains(tgt))
                    {
                        allTargetList.Add(tgt);
                    }
                    if (!CheckPlayer() && ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID) && shoutCountDown <= 0)
                    {
                        Shout();
                    }
                    // The first target triggers a search right away. After that, FindCloseTarget
                    // runs again only once changeTargetCountDown reaches 0, which then resets it
                    // to 50 to limit how often the target changes.
                    if (closeTgt == null)
                    {
                        FindCloseTarget();
                    }
                    else
                    {
                        if (changeTargetCountDown <= 0)
                        {
                            FindCloseTarget();
                            changeTargetCountDown = 50;
                        }
                    }
                }
            }
            else
            {
                // Unlike GetCloseTgt, this branch does not check blinding and does not refresh
                // lostTargetCountDown.
                if (forcedTime <= 0)
                {
                    bool blag = true;
                    if (myState.CheckParty() == 2 && tgt != null && tgt.GetComponent<Hide>())
                    {//如果自己是军犬
                        blag = false;
                    }
                    if (GetComponent<Hide>() && tgt != null && tgt.GetComponent<CharaState>().CheckParty() == 2)
                    {//如果目标是军犬
                        blag = false;
                    }
                    if (blag)
                    {
                        if (!allTargetList.Contains(tgt))
                        {
                            allTargetList.Add(tgt);
                        }

                        if (!CheckPlayer() && ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(myModeID) && shoutCountDown <= 0)
                        {
                            Shout();
                        }
                        if (closeTgt == null)
                        {
                            FindCloseTarget();
                        }
                        else
                        {
                            if (changeTargetCountDown <= 0)
                            {
                                FindCloseTarget();
                                changeTargetCountDown = 50;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 清除追踪
    /// </summary>
    public void LostTgt()
    {
        closeTgt = null;
    }
    /// <summary>
    /// 清除攻击目标列表
    /// </summary>
    public void ClearTargetList()
    {
        if (allTargetList != null)
        {
            // Removes only the currently controlled character (nowChara) and leaves the other
            // targets in the list.
            if (allTargetList.Contains(ManagerBase<CurrentDataHub>.Instance.nowChara))
            {
                allTargetList.Remove(ManagerBase<CurrentDataHub>.Instance.nowChara);
            }
        }
    }
    /// <summary>
    /// 强制攻击地点
    /// </summary>
    public void GetForcePos(Vector3 ps)
    {
        forcePos = ps;
        // Aims lookDir at the forced point; if it equals the current position, normalized gives
        // the zero vector.
        lookDir = (forcePos - transform.position).normalized;
    }
    /// <summary>
    /// 目标地点
    /// </summary>
    public void GetSuspectPos(Vector3 ps)
    {
        suspectPos = ps;
        lookDir = (suspectPos - transform.position).normalized;
    }
    /// <summary>
    /// 武器朝向
    /// </summary>
    public Vector3 GetLookDir()
    {
        return lookDir;
    }

    private void Awake()
    {
        myModeID = 0;
        // Enemies take a number parsed from their object name as their mode ID, and everything
        // else keeps 0.
        if (transform.tag == "Enemy")
        {
            myModeID = ToolManager.GetNumberInt(gameObject.name);
        }


        // Looks for the Animator on this object first, then on its first child.
        if (transform.GetComponent<Animator>())
        {
            myAni = transform.GetComponent<Animator>();
        }
        else if (transform.GetChild(0).GetComponent<Animator>())
        {
            myAni = transform.GetChild(0).GetComponent<Animator>();
        }

        if (transform.GetComponent<CharaState>())
        {
            myState = transform.GetComponent<CharaState>();
        }

        // For the player, the last five children must stay in this order: bone, sight, weapon
        // light, night vision, weapon. Adding or reordering children at the end of the hierarchy
        // shifts every one of these references.
        if (transform.tag == "Player")
        {
            myBone = transform.GetChild(transform.childCount - 5).gameObject;
            mySight = transform.GetChild(transform.childCount - 4).gameObject;
            myWeaponLight = transform.GetChild(transform.childCount - 3).gameObject;
            nightVision = transform.GetChild(transform.childCount - 2).gameObject;
            myWeapon = transform.GetChild(transform.childCount - 1).gameObject;

        }
        SetOver(false);
        enemyWeapon = null;
        disCancelTime = 0;
        isAutoFire = false;

        chainsawLaunchTime = 0;

        maxSuspectTime = 0;
    }
    /// <summary>
    /// 装弹
    /// </summary>
    void WantToReload()
    {
        //不在装弹弹夹，在使用道具，在切换武器，不处于换手状态
        if (ManagerBase<MyBagControl>.Instance.changingMagazineTime <= 0 && ManagerBase<GameManager>.Instance.useItemTime <= 0 && changeWeaponTime <= 0 && ManagerBase<GameManager>.Instance.downChangingTime <= 0)
        {
            // Any loot action and the ammo-change panel are closed before the reload checks, even
            // if no reload follows.
            ManagerBase<GameManager>.Instance.CancelLoot();
            ManagerBase<AmmoManager>.Instance.CloseAmmoChange();
            // Reloading is considered only when the selected item's modelID is above 1.
            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
            {
                if (ManagerBase<GameManager>.Instance.isDownPartsChange)
                {
                    // Under-barrel path: part IDs 2063, 2064 and 2277 reload only when
                    // downAmmoCount is 0. 2065 reloads below 3, so at 2 it reloads and at 3 it
                    // does not. Any other part ID does nothing.
                    switch (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD)
                    {
                        case 2063:
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount < 1)
                                Reloading(true);
                            break;
                        case 2064:
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount < 1)
                                Reloading(true);
                            break;
                        case 2277:
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount < 1)
                                Reloading(true);
                            break;
                        case 2065:
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount < 3)
                                Reloading(true);
                            break;

                    }
                }
                else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos != 9 && !ManagerBase<MyBagControl>.Instance.isTouch)
                {
                    if (!ManagerBase<MyBagControl>.Instance.isRefitting)
                    {
                        // Reloads only when the magazine is below GetAmmoMax; a full magazine does
                        // nothing and adds no mission count.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount < ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetAmmoMax())
                        {
                            // Mission 60003 counts each reload before it starts.
                            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60003))
                            {
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60003, 2, 1);//重装次数
                            }
                            // Weapons listed in CheckWeaponChangeMagazineIsOK swap the whole
                            // magazine with Reloading(true); all others fill rounds with
                            // Reloading(false).
                            if (ManagerBase<DataHub>.Instance.CheckWeaponChangeMagazineIsOK().Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID))
                            {//换弹夹装弹
                                Reloading(true);
                            }
                            else
                            {//填弹，不取消
                                Reloading(false);
                            }
                        }
                    }
                    else
                    {
                        // While refitting, no reload happens and system message 6 is shown
                        // instead.
                        ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(6));
                    }
                }
            }
        }
    }
}
