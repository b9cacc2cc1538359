/*
 * Tracks one character's combat condition: dozens of timed or counted status effects, a damage
 * shield, invulnerability and action timers, and the survival meters stored in the shared
 * CharaData that GetCurrentData looks up by myID. ResetData must run first on each spawn, because
 * it binds myID, party and the player flag that nearly every method branches on. FixedUpdate
 * counts effect timers down and drives OneTimeCheck at six periods for damage over time, meter
 * drift and regeneration. BeHit turns a hit into HP loss through shield, ammo and state modifiers,
 * HPChange applies and clamps it, and DieCheck then Die handle revives, quest events, loot,
 * records and pooling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Instances are pooled and reused: ResetData reinitialises the per-spawn fields, and Break hands
/// the GameObject back to ObjectPoolManager instead of destroying it, so any field added here must
/// be reset there.
/// </summary>
public class CharaState : MonoBehaviour
{
    /// <summary>
    /// Key into CurrentDataHub.currentMonsterDic; GetCurrentData, GetModelData, IsAlive and the
    /// party lookup in ResetData all depend on ResetData having set it to a registered id.
    /// </summary>
    private int myID;
    /// <summary>
    /// Faction number copied from the character's CharaData in ResetData and changeable through
    /// SetParty; BeHit compares it so a non-player only targets attackers of another party, and Die
    /// counts player kills of party 7 as friendly fire.
    /// </summary>
    private int party;
    /// <summary>
    /// Found in Awake on this object or its first child; ResetData clears its isRun and isDie bools
    /// and Die sets isDie for the player.
    /// </summary>
    private Animator myAni;
    /// <summary>
    /// Used everywhere without a null check, so a CharaControl on the same GameObject is
    /// effectively required; its CheckPlayer answer splits player and non-player behaviour
    /// throughout the class.
    /// </summary>
    private CharaControl myControl;
    /// <summary>
    /// Set true by ResetData and false just before Die is called, so DieCheck can start Die only
    /// once per spawn even if HP stays at zero across several more hits.
    /// </summary>
    private bool dieCheck;
    /// <summary>
    /// Layers of hit immunity: while above zero BeHit skips all damage. ResetData gives model 509 a
    /// value of 999 and model 633 a value of 1, and AmmoResBreak removes one layer at a time.
    /// </summary>
    private int isAmmoRes;
    /// <summary>
    /// Cooldown, in FixedUpdate steps, between two floating texts for an immune hit; BeHit sets it
    /// to 15 and FixedUpdate counts it down.
    /// </summary>
    private int ammoResTXTCountTime;
    /// <summary>
    /// Counts immune hits that showed the floating text and had a non-null source; at 100 it resets
    /// and strips one layer through AmmoResBreak. Hits that land during the text cooldown are not
    /// counted at all.
    /// </summary>
    private int beHitCount;
    /// <summary>
    /// Zero until the first BeHit of a spawn and 1 afterwards, so the monster manual is only
    /// checked on the first hit; ResetData sets it back to 0.
    /// </summary>
    private int mstMalHitCount;
    /// <summary>
    /// Counted down every FixedUpdate; while it is above zero, HPChange leaves a player's HP
    /// untouched in both directions.
    /// </summary>
    public int wdTime;

    /// <summary>
    /// Status effect values. The ones FixedUpdate counts down, such as burning, stun or slowing,
    /// are durations in FixedUpdate steps; bleeding, visceral bleeding, hyperthermal, freezing,
    /// debility, the three fractures and the organ and eye injuries are never decremented and act
    /// as levels that stay until a Clear method, a player resistance in statesResDic, ClearStates
    /// or ResetData removes them.
    /// </summary>
    [SerializeField] private int isBlurredVision;
    [SerializeField] private int isStun;
    [SerializeField] private int isDizzy;
    [SerializeField] private int isBurning;
    [SerializeField] private int isPoisoning;
    [SerializeField] private int isSoppy;
    [SerializeField] private int isBleeding;
    [SerializeField] private int isVisceralBleeding;
    [SerializeField] private int isDiarrhea;
    [SerializeField] private int isHyperthermal;
    [SerializeField] private int isFreezing;
    [SerializeField] private int isEmesis;
    [SerializeField] private int isDebility;
    [SerializeField] private int isArmBoneFracture;
    [SerializeField] private int isLegBoneFracture;
    [SerializeField] private int isRibFracture;
    [SerializeField] private int isCardiacInjure;
    [SerializeField] private int isLungInjure;
    [SerializeField] private int isGastricInjure;
    [SerializeField] private int isLiverKidneyInjure;
    [SerializeField] private int isOcularInjure;
    [SerializeField] private int isDrunkenness;
    [SerializeField] private int isSlowing;
    [SerializeField] private int isAching;
    [SerializeField] private int isPanic;
    [SerializeField] private int isPalsy;
    [SerializeField] private int isClumsy;
    [SerializeField] private int isExcitatory;
    [SerializeField] private int isPowerful;
    [SerializeField] private int isAdrenergic;
    [SerializeField] private int isEnergetic;
    [SerializeField] private int isMoisturized;
    [SerializeField] private int isFullStomach;
    [SerializeField] private int isCool;
    [SerializeField] private int isWarm;
    [SerializeField] private int isDesiccative;
    [SerializeField] private int isDigestive;
    [SerializeField] private int isBlinding;
    /// <summary>
    /// Last object that got past BeHit's damage gate; Die reads its tag to credit player kills and
    /// friendly fire, and ResetData sets it back to null.
    /// </summary>
    private GameObject finalDamageSource;

    public GameObject myHPBar;

    //原生弹药
    public bool CheckAmmoRes()
    {
        // True while isAmmoRes still has at least one immunity layer.
        if (isAmmoRes > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// These getters return the raw value rather than a flag: remaining steps for timed states and
    /// the level for counted ones, so callers test for a value above 0.
    /// </summary>
    public int CheckIsBlurredVision()
    {
        return isBlurredVision;
    }
    public int CheckIsStun()
    {
        return isStun;
    }
    public int CheckIsDizzy()
    {
        return isDizzy;
    }
    public int CheckIsBurning()
    {
        return isBurning;
    }
    public int CheckIsPoisoning()
    {
        return isPoisoning;
    }
    public int CheckIsSoppy()
    {
        return isSoppy;
    }
    public int CheckIsBleeding()
    {
        return isBleeding;
    }
    /// <summary>
    /// Lowers the bleeding level by vl and clamps at 0; any vl of 99 or more clears it outright.
    /// Example: level 5 with vl 2 leaves 3, and with vl 7 leaves 0.
    /// </summary>
    public void ClearBleeding(int vl)
    {
        isBleeding -= vl;
        if (vl >= 99)
        {
            isBleeding = 0;
        }
        if (isBleeding < 0)
        {
            isBleeding = 0;
        }
    }
    public int CheckIsVisceralBleeding()
    {
        return isVisceralBleeding;
    }
    public int CheckIsDiarrhea()
    {
        return isDiarrhea;
    }
    public int CheckIsHyperthermal()
    {
        return isHyperthermal;
    }
    /// <summary>
    /// Hyperthermal and freezing are cleared whole here, unlike the level-based clears;
    /// OneTimeCheck(1) also ends them itself once temperature moves back to 4500 or below, or above
    /// 500.
    /// </summary>
    public void ClearHyperthermal()
    {
        isHyperthermal = 0;
    }
    public int CheckIsFreezing()
    {
        return isFreezing;
    }
    public void ClearFreezing()
    {
        isFreezing = 0;
    }
    public int CheckIsEmesis()
    {
        return isEmesis;
    }
    public int CheckIsDebility()
    {
        return isDebility;
    }
    public int CheckIsArmBoneFracture()
    {
        return isArmBoneFracture;
    }
    public int CheckIsLegBoneFracture()
    {
        return isLegBoneFracture;
    }
    public int CheckIsRibFracture()
    {
        return isRibFracture;
    }
    /// <summary>
    /// A vl of 99 or more clears all three fractures. Otherwise only the first fracture present, in
    /// the order leg, arm, rib, is reduced by vl and clamped at 0, so one call never spills over
    /// into the next. Example: leg 1 and arm 2 with vl 3 leaves leg 0 and arm 2; a second call
    /// brings arm to 0.
    /// </summary>
    public void ClearBoneFracture(int vl)
    {
        if (vl >= 99)
        {
            isLegBoneFracture = 0;
            isArmBoneFracture = 0;
            isRibFracture = 0;
        }
        else
        {
            if (isLegBoneFracture > 0)
            {
                isLegBoneFracture -= vl;
                if (isLegBoneFracture < 0)
                {
                    isLegBoneFracture = 0;
                }
            }
            else if (isArmBoneFracture > 0)
            {
                isArmBoneFracture -= vl;
                if (isArmBoneFracture < 0)
                {
                    isArmBoneFracture = 0;
                }
            }
            else if (isRibFracture > 0)
            {
                isRibFracture -= vl;
                if (isRibFracture < 0)
                {
                    isRibFracture = 0;
                }
            }
        }
    }
    public int CheckIsCardiacInjure()
    {
        return isCardiacInjure;
    }
    public int CheckIsLungInjure()
    {
        return isLungInjure;
    }
    public int CheckIsGastricInjure()
    {
        return isGastricInjure;
    }
    public int CheckIsLiverKidneyInjure()
    {
        return isLiverKidneyInjure;
    }
    public int CheckIsOcularInjure()
    {
        return isOcularInjure;
    }
    /// <summary>
    /// Same pattern as ClearBleeding for the eye injury: subtract vl, clamp at 0, and 99 or more
    /// clears it.
    /// </summary>
    public void ClearOcularInjure(int vl)
    {
        isOcularInjure -= vl;
        if (vl >= 99)
        {
            isOcularInjure = 0;
        }
        if (isOcularInjure < 0)
        {
            isOcularInjure = 0;
        }
    }
    /// <summary>
    /// Organ injuries work like fractures: 99 or more clears all four, otherwise only the first
    /// present, in the order cardiac, lung, gastric, liver-kidney, is reduced by vl and clamped at
    /// 0.
    /// </summary>
    public void ClearVisInjure(int vl)
    {
        if (vl >= 99)
        {
            isCardiacInjure = 0;
            isLungInjure = 0;
            isGastricInjure = 0;
            isLiverKidneyInjure = 0;
        }
        else
        {
            if (isCardiacInjure > 0)
            {
                isCardiacInjure -= vl;
                if (isCardiacInjure < 0)
                {
                    isCardiacInjure = 0;
                }
            }
            else if (isLungInjure > 0)
            {
                isLungInjure -= vl;
                if (isLungInjure < 0)
                {
                    isLungInjure = 0;
                }
            }
            else if (isGastricInjure > 0)
            {
                isGastricInjure -= vl;
                if (isGastricInjure < 0)
                {
                    isGastricInjure = 0;
                }
            }
            else if (isLiverKidneyInjure > 0)
            {
                isLiverKidneyInjure -= vl;
                if (isLiverKidneyInjure < 0)
                {
                    isLiverKidneyInjure = 0;
                }
            }
        }

    }
    public int CheckIsDrunkenness()
    {
        return isDrunkenness;
    }
    /// <summary>
    /// Also zeroes blurred vision, since AddStates_Drunkenness adds blurred vision with the same
    /// tm; nothing changes when the character is not drunk.
    /// </summary>
    public void ClearIsDrunkeness()
    {
        if (isDrunkenness > 0)
        {
            isBlurredVision = 0;
            isDrunkenness = 0;
        }
    }
    public int CheckIsSlowing()
    {
        return isSlowing;
    }
    public int CheckIsAching()
    {
        return isAching;
    }
    public int CheckIsPanic()
    {
        return isPanic;
    }
    public void ClearPanic()
    {
        isPanic = 0;
    }
    public int CheckIsPalsy()
    {
        return isPalsy;
    }
    public void ClearPalsy()
    {
        isPalsy = 0;
    }
    public int CheckIsClumsy()
    {
        return isClumsy;
    }
    public void ClearClumsy()
    {
        isClumsy = 0;
    }
    public int CheckIsExcitatory()
    {
        return isExcitatory;
    }
    public void ClearExcitatory()
    {
        isExcitatory = 0;
    }
    public int CheckIsPowerful()
    {
        return isPowerful;
    }
    public void ClearPowerful()
    {
        isPowerful = 0;
    }
    public int CheckIsAdrenergic()
    {
        return isAdrenergic;
    }
    public int CheckIsEnergetic()
    {
        return isEnergetic;
    }
    public int CheckIsMoisturized()
    {
        return isMoisturized;
    }
    public int CheckIsFullStomach()
    {
        return isFullStomach;
    }
    public int CheckIsCool()
    {
        return isCool;
    }
    public int CheckIsWarm()
    {
        return isWarm;
    }
    public int CheckIsDesiccative()
    {
        return isDesiccative;
    }
    public int CheckIsDigestive()
    {
        return isDigestive;
    }
    public int CheckIsBlinding()
    {
        return isBlinding;
    }

    //=======================================================================

    private int beHitTime;
    private int actionTime;
    /// <summary>
    /// Steps of invulnerability left: BeHit applies no damage while this is above zero. The revive
    /// in DieCheck, skill 80110 in BeHit and Die all set it.
    /// </summary>
    public int GetBeHitTime()
    {
        return beHitTime;
    }
    /// <summary>
    /// Steps before stamina may regenerate: OneTimeCheck(-1) only restores stamina while this is at
    /// zero, and sprinting sets it again on every 11-step check.
    /// </summary>
    public int GetActionTime()
    {
        return actionTime;
    }
    /// <summary>
    /// Sets the regeneration delay, 100 steps by default; any remaining adrenergic duration forces
    /// it to 0, so stamina keeps regenerating while sprinting under adrenergic.
    /// </summary>
    public void SetActionTime(int vl = 100)
    {
        actionTime = vl;
        if (isAdrenergic > 0)
        {
            actionTime = 0;
        }
    }

    /// <summary>
    /// Countdown set to 50 by BoomHit; a death while it is still above zero adds to record 10.
    /// </summary>
    private int boomHit;
    public int CheckBoomHit()
    {
        return boomHit;
    }


    /// <summary>
    /// Step counters for the periodic checks. Each counts up to its limit and fires on the
    /// following step, so OneTimeCheck gets -1, 0, 1, 2, 5 and 10 every 11, 26, 51, 101, 251 and
    /// 501 steps. Example: from 0 the quick counter reaches 10 after ten steps and the eleventh
    /// step resets it and fires.
    /// </summary>
    private int quickTimeCountDown;
    private int halfTimeCountDown;
    private int oneTimeCountDown;
    private int twoTimeCountDown;
    private int fiveTimeCountDown;
    private int tenTimeCountDown;
    /// <summary>
    /// Armour points consumed before HP in BeHit; ChangeDamageShied and ArmorChange cap it at the
    /// character's def.
    /// </summary>
    private int damageShield;
    private int disFarTime;
    public int GetDamageShied()
    {
        return damageShield;
    }
    /// <summary>
    /// Adds vl and caps the sum at the current def; only this upper bound is applied here, while
    /// ArmorChange also floors at 0.
    /// </summary>
    public void ChangeDamageShied(int vl)
    {
        damageShield += vl;
        if (damageShield > GetCurrentData().def)
        {
            damageShield = GetCurrentData().def;
        }
    }

    /// <summary>
    /// Prefers an Animator on this object and falls back to the first child's; with neither, myAni
    /// stays null.
    /// </summary>
    void Awake()
    {
        if (transform.GetComponent<Animator>())
        {
            myAni = transform.GetComponent<Animator>();
        }
        else if (transform.GetChild(0).GetComponent<Animator>())
        {
            myAni = transform.GetChild(0).GetComponent<Animator>();
        }
        if (transform.GetComponent<CharaControl>())
        {
            myControl = transform.GetComponent<CharaControl>();
        }
    }

    void FixedUpdate()
    {
        // During mission 60060 a non-player with myModeID 510 loses 100 HP every step while the
        // terrain's zeHpDown flag is set.
        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060) && !myControl.CheckPlayer() && myControl.myModeID == 510 && ManagerBase<TerrainManager>.Instance.zeHpDown)
        {
            HPChange(false, 100, false, false, false);
        }
        // Non-players are recycled through TrueDie as soon as combat ends, without death handling,
        // loot or records.
        if (!myControl.CheckPlayer() && !ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            TrueDie();
        }
        // Periodic checks run for the player and for non-players not flagged isFar; the countdowns
        // further down run for every character regardless.
        if (myControl.CheckPlayer() || (!myControl.CheckPlayer() && !myControl.isFar))
        {
            if (quickTimeCountDown < 10)
            {
                quickTimeCountDown++;
            }
            else
            {
                quickTimeCountDown = 0;
                OneTimeCheck(-1);
            }

            if (halfTimeCountDown < 25)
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
        }

        // Each duration-type state drops by one step here and stops at zero; level-type states
        // such as bleeding or fractures are not touched.
        if (ammoResTXTCountTime > 0)
        {
            ammoResTXTCountTime--;
        }
        if (isBlurredVision > 0)
        {
            isBlurredVision--;
        }
        if (isStun > 0)
        {
            isStun--;
        }
        if (isDizzy > 0)
        {
            isDizzy--;
        }
        if (isBurning > 0)
        {
            isBurning--;
        }
        if (isPoisoning > 0)
        {
            isPoisoning--;
        }
        if (isSoppy > 0)
        {
            isSoppy--;
        }
        if (isDiarrhea > 0)
        {
            isDiarrhea--;
        }
        if (isEmesis > 0)
        {
            isEmesis--;
        }
        if (isDrunkenness > 0)
        {
            isDrunkenness--;
        }
        if (isSlowing > 0)
        {
            isSlowing--;
        }
        if (isAching > 0)
        {
            isAching--;
        }
        if (isPanic > 0)
        {
            isPanic--;
        }
        if (isPalsy > 0)
        {
            isPalsy--;
        }
        if (isClumsy > 0)
        {
            isClumsy--;
        }
        if (isExcitatory > 0)
        {
            isExcitatory--;
        }
        if (isPowerful > 0)
        {
            isPowerful--;
        }
        if (isAdrenergic > 0)
        {
            isAdrenergic--;
        }
        if (isEnergetic > 0)
        {
            isEnergetic--;
        }
        if (isMoisturized > 0)
        {
            isMoisturized--;
        }
        if (isFullStomach > 0)
        {
            isFullStomach--;
        }
        if (isCool > 0)
        {
            isCool--;
        }
        if (isWarm > 0)
        {
            isWarm--;
        }
        if (isDesiccative > 0)
        {
            isDesiccative--;
        }
        if (isDigestive > 0)
        {
            isDigestive--;
        }
        if (isBlinding > 0)
        {
            isBlinding--;
        }
        // The invulnerability, action, boom and wdTime timers count down the same way, floored at
        // zero.
        if (beHitTime > 0)
        {
            beHitTime--;
        }
        if (actionTime > 0)
        {
            actionTime--;
        }
        if (boomHit > 0)
        {
            boomHit--;
        }
        if (wdTime > 0)
        {
            wdTime--;
        }

        // For the player, each active resistance in statesResDic zeroes its state every step.
        // Indices follow the field order, 0 for blurred vision through 37 for blinding; stun (1)
        // and dizziness (2) also clear blurred vision because their AddStates methods add it.
        if (myControl.CheckPlayer())
        {
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[0] > 0 || ManagerBase<CurrentDataHub>.Instance.statesResDic[1] > 0 || ManagerBase<CurrentDataHub>.Instance.statesResDic[2] > 0)
            {
                isBlurredVision = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[1] > 0)
            {
                isStun = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[2] > 0)
            {
                isDizzy = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[3] > 0)
            {
                isBurning = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[4] > 0)
            {
                isPoisoning = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[5] > 0)
            {
                isSoppy = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[6] > 0)
            {
                isBleeding = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[7] > 0)
            {
                isVisceralBleeding = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[8] > 0)
            {
                isDiarrhea = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[9] > 0)
            {
                isHyperthermal = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[10] > 0)
            {
                isFreezing = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[11] > 0)
            {
                isEmesis = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[12] > 0)
            {
                isDebility = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[13] > 0)
            {
                isArmBoneFracture = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[14] > 0)
            {
                isLegBoneFracture = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[15] > 0)
            {
                isRibFracture = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[16] > 0)
            {
                isCardiacInjure = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[17] > 0)
            {
                isLungInjure = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[18] > 0)
            {
                isGastricInjure = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[19] > 0)
            {
                isLiverKidneyInjure = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[20] > 0)
            {
                isOcularInjure = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[21] > 0)
            {
                isDrunkenness = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[22] > 0)
            {
                isSlowing = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[23] > 0)
            {
                isAching = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[24] > 0)
            {
                isPanic = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[25] > 0)
            {
                isPalsy = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[26] > 0)
            {
                isClumsy = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[27] > 0)
            {
                isExcitatory = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[28] > 0)
            {
                isPowerful = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[29] > 0)
            {
                isAdrenergic = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[30] > 0)
            {
                isEnergetic = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[31] > 0)
            {
                isMoisturized = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[32] > 0)
            {
                isFullStomach = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[33] > 0)
            {
                isCool = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[34] > 0)
            {
                isWarm = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[35] > 0)
            {
                isDesiccative = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[36] > 0)
            {
                isDigestive = 0;
            }
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic[37] > 0)
            {
                isBlinding = 0;
            }
            // Debug mode wipes every state each step, after the resistances have run.
            if (ManagerBase<GameManager>.Instance.isDebugMode)
            {
                ClearStates();
            }
        }
        else
        {
            // Models 605, 606, 634 and 636 never keep burning; AddStates_Burning refuses them too.
            if (GetModelData().modelID == 605 || GetModelData().modelID == 606 || GetModelData().modelID == 634 || GetModelData().modelID == 636)
            {
                isBurning = 0;
            }
        }
    }

    /// <summary>
    /// Applies one hit from srs, which may be null, with base damage vl, weapon wpID and ammo type
    /// ammoTP. Damage is computed only when the invulnerability timer is out, combat is active and
    /// no immunity layer remains, in this order: food modifiers, floor of 1, player armour wear,
    /// shield-dependent ammo effects, shield absorption, ammo multipliers, adrenergic, low-HP
    /// reduction, then HPChange. The riposte and monster manual steps at the end run even when the
    /// gate rejects the hit.
    /// </summary>
    public void BeHit(GameObject srs, int srsID, int vl, bool isCrit, int wpID, int ammoTP)
    {
        // Immune hits show a floating text at most once per 15 steps, and only those shown hits
        // with a source advance toward breaking a layer.
        if (isAmmoRes > 0 && ammoResTXTCountTime <= 0)
        {
            ManagerBase<FXManager>.Instance.ShowJump(gameObject, ManagerBase<TextManager>.Instance.GetTextBySystem(316)); //原生弹药
            ammoResTXTCountTime = 15;
            if (srs != null)
            {
                beHitCount++;
                if (beHitCount >= 100)
                {
                    beHitCount = 0;
                    AmmoResBreak();
                }
            }
        }

        if (beHitTime <= 0 && ManagerBase<TerrainManager>.Instance.GetCombatState() && isAmmoRes <= 0)
        {
            // Recorded before any modifier, so Die can credit the kill even when this hit is fully
            // absorbed by the shield.
            finalDamageSource = srs;

            int damageNum = vl;

            // Cuisine 203 cuts damage to the player by 20 percent and cuisine 202 raises damage to
            // non-players by 20 percent. Example: vl 7 becomes 5.6 or 8.4 before FloatToInt_ByUp
            // converts it.
            if (myControl.CheckPlayer())
            {
                if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 203)
                {
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.8f);
                }
            }
            else
            {
                if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 202)
                {
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 1.2f);
                }
            }

            // At this point every hit that passed the gate carries at least 1 damage, even with vl
            // 0; the shield can still absorb it later.
            if (damageNum < 1)
            {
                damageNum = 1;
            }

            // Player armour wear uses the raw vl, not the modified damage: one random slot among 1
            // to 4 whose modelID is above 1 loses 40 percent of vl times 10, scaled by the
            // hardCoreDic[4] level. Example: vl 5 gives 50, level 2 halves it to 25 and the slot
            // loses 10; level 3 or any unlisted value keeps 50, for a loss of 20.
            if (myControl.CheckPlayer() && vl > 0)
            {
                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID > 1 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[3].modelID > 1 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID > 1)
                {
                    int lostNum = vl;
                    List<int> checkList = new List<int>();
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[1].modelID > 1)
                    {
                        checkList.Add(1);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID > 1)
                    {
                        checkList.Add(2);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[3].modelID > 1)
                    {
                        checkList.Add(3);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
                    {
                        checkList.Add(4);
                    }
                    lostNum *= 10;
                    switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[4])
                    {
                        case 1:
                            lostNum = ToolManager.FloatToInt_ByUp(lostNum * 0.2f);
                            break;
                        case 2:
                            lostNum = ToolManager.FloatToInt_ByUp(lostNum * 0.5f);
                            break;
                        case 4:
                            lostNum = ToolManager.FloatToInt_ByUp(lostNum * 1.3f);
                            break;
                        case 5:
                            lostNum = ToolManager.FloatToInt_ByUp(lostNum * 1.6f);
                            break;
                        default:
                            break;
                    }

                    if (checkList.Count > 0)
                    {
                        int hitSlot = ToolManager.GetSingleRandomCount(checkList);
                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[hitSlot].nowDurability > 0)
                        {
                            ManagerBase<CurrentDataHub>.Instance.equipmentBag[hitSlot].nowDurability -= ToolManager.FloatToInt_ByUp(lostNum * 0.4f);
                            // When durability would drop below zero it is clamped to 0 and the
                            // character data, weapon and equipment are refreshed so the broken
                            // item's stats update.
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[hitSlot].nowDurability < 0)
                            {
                                ManagerBase<CurrentDataHub>.Instance.equipmentBag[hitSlot].nowDurability = 0;
                                ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
                                transform.GetComponent<CharaControl>().RefreshWeapon();
                                transform.GetComponent<CharaControl>().RefreshEquipment();
                            }
                        }
                    }
                }
            }

            // With a shield up, ammo types 4680 and 4682 deal half and 4681 and 4683 a tenth
            // before absorption; without a shield, 4680 and 4682 instead get a Lottery(35) roll to
            // add one bleeding level.
            if (damageShield > 0)
            {
                switch (ammoTP)
                {
                    case 4680:
                    case 4682:
                        damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.5f);
                        break;
                    case 4681:
                    case 4683:
                        damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.1f);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (ammoTP == 4680 && ToolManager.Lottery(35))
                {
                    AddStates_Bleeding(1);
                }
                if (ammoTP == 4682 && ToolManager.Lottery(35))
                {
                    AddStates_Bleeding(1);
                }
            }

            // dmgDiv multiplies the damage charged to the shield: 2 or 3 for the listed ammo, else
            // 1, with the second switch winning. If the shield exceeds the charge it pays all and
            // no HP is lost; otherwise the leftover charge, still multiplied, becomes the damage
            // and the shield breaks. Example: shield 50, damage 10, dmgDiv 2 leaves shield 30 and
            // damage 0; shield 15 gives damage 5; shield exactly 20 breaks with damage 0.
            if (damageShield > 0)
            {
                int dmgDiv = 1;
                switch (ammoTP)
                {
                    case 4002:
                    case 4006:
                    case 4010:
                    case 4014:
                    case 4018:
                    case 4694:
                        dmgDiv = 2;//防弹衣不防冲锋枪和弹射器火箭
                        break;
                    default:
                        break;
                }
                switch (ammoTP)
                {
                    case 4685:
                    case 4687:
                    case 4691:
                    case 4697:
                    case 4699:
                    case 4700:
                        dmgDiv = 3;
                        break;
                    default:
                        break;
                }
                if (damageShield > damageNum * dmgDiv)
                {
                    damageShield -= damageNum * dmgDiv;
                    damageNum = 0;
                    if (myControl.CheckPlayer())
                    {
                        ManagerBase<CameraFollow>.Instance.Shake(0.3f, 0.15f);
                    }
                }
                else
                {
                    damageNum = damageNum * dmgDiv - damageShield;
                    damageShield = 0;
                    if (myControl.CheckPlayer())
                    {
                        // Breaking the player's shield can trigger skill 80109, adrenergic with tm
                        // equal to its level and cooldown 750 in skillCD_03, and skill 80110,
                        // invulnerability of level times 25 steps with cooldown 500 in skillCD_04;
                        // each fires only when its cooldown is at or below 0.
                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80109) > 0 && ManagerBase<CurrentDataHub>.Instance.skillCD_03 <= 0)
                        {
                            AddStates_Adrenergic((float)ManagerBase<CurrentDataHub>.Instance.CheckSkill(80109) * 1f);
                            ManagerBase<CurrentDataHub>.Instance.skillCD_03 = 750;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80110) > 0 && ManagerBase<CurrentDataHub>.Instance.skillCD_04 <= 0)
                        {
                            beHitTime = ToolManager.FloatToInt_ByUp((float)ManagerBase<CurrentDataHub>.Instance.CheckSkill(80110) * 0.5f * 50f);
                            ManagerBase<CurrentDataHub>.Instance.skillCD_04 = 500;
                        }
                    }
                }
            }

            // Ammo multipliers come after the shield, so they only scale what got through.
            // Example: ammo 4700 triples it, turning 4 leftover points into 12.
            switch (ammoTP)
            {
                case 4003:
                case 4007:
                case 4011:
                case 4015:
                case 4019:
                case 4695:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 1.3f);
                    break;
                case 4680:
                case 4682:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 1.7f);
                    break;
                case 4681:
                case 4683:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 2f);
                    break;
                case 4700:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 3f);
                    break;
                case 4684:
                case 4686:
                case 4690:
                case 4696:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.82f);
                    break;
                case 4685:
                case 4687:
                case 4691:
                case 4697:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.9f);
                    break;
                case 4698:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.88f);
                    break;
                case 4699:
                    damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.92f);
                    break;
                default:
                    break;
            }

            // Adrenergic cuts the remaining damage by a quarter.
            if (isAdrenergic > 0)
            {
                damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.75f);
            }

            if (damageNum > 0)
            {
                if (myControl.CheckPlayer())
                {
                    // Low-HP relief for the player: below 20 percent HP a hit above 30 is
                    // multiplied by 0.6; when that test fails, below 10 percent HP a hit above 20
                    // is multiplied by 0.3. Example: at 5 percent HP, 40 becomes 24 and 25 becomes
                    // 7.5 before conversion.
                    if (ManagerBase<ToolManager>.Instance.TwoCountToPercent(ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP, ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP) < 20f && damageNum > 30)
                    {
                        damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.6f);
                    }
                    else if (ManagerBase<ToolManager>.Instance.TwoCountToPercent(ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP, ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP) < 10f && damageNum > 20)
                    {
                        damageNum = ToolManager.FloatToInt_ByUp(damageNum * 0.3f);
                    }
                }

                HPChange(false, damageNum, false, false, isCrit);
                ManagerBase<DataHub>.Instance.GetRecord(18, 1);
                // Record 18 counts damaging hits. A critical hit from another object calls
                // GetBuffByHard with the attacker's myModeID when the source is tagged Enemy, and
                // when it is tagged Player adds bleeding after a Lottery(90) roll or otherwise a
                // leg fracture.
                if (isCrit && srs != null && srs != gameObject)
                {
                    if (srs.tag == "Enemy")
                    {
                        ManagerBase<DataHub>.Instance.GetBuffByHard(srs.GetComponent<CharaControl>().myModeID, gameObject);
                    }

                    if (srs.tag == "Player")
                    {
                        if (ToolManager.Lottery(90))
                        {
                            AddStates_Bleeding(1);
                        }
                        else
                        {
                            AddStates_LegBoneFracture(1);
                        }
                    }
                }
                // Every damaging hit sets aching on the player and slowing on everyone, with
                // medicine 3029 sparing the player the slowing; both are assigned rather than
                // added, so repeated hits refresh instead of stacking.
                if (myControl.CheckPlayer())
                {
                    AddStates_Aching(0.5f);
                    if (ManagerBase<CurrentDataHub>.Instance.medicDic[3029] <= 0)
                    {
                        AddStates_Slowing(0.2f);
                    }
                }
                else
                {
                    AddStates_Slowing(0.2f);
                }
            }

            // A fire hit is one of the listed ammo types, weapon 1054 or ammo 4693. Ammo 4022
            // always burns with tm 6, weapon 1054 with tm 2, and any other fire hit with tm 3 only
            // after a Lottery(15) roll.
            bool isFireHit = false;
            switch (ammoTP)
            {
                case 4001:
                case 4005:
                case 4009:
                case 4013:
                case 4017:
                case 4022:
                    isFireHit = true;
                    break;
                default:
                    isFireHit = wpID == 1054 || ammoTP == 4693;
                    break;
            }
            if (isFireHit)
            {
                if (ammoTP == 4022)
                {
                    AddStates_Burning(6f);
                }
                else if (wpID == 1054)
                {
                    AddStates_Burning(2f);
                }
                else if (ToolManager.Lottery(15))
                {
                    AddStates_Burning(3f);
                }
            }

            // Ammo 4700 always tries to add one bleeding level and a leg fracture, each still
            // subject to the player's immunity rolls and, for the fracture on non-players, to
            // modelID 600 or above.
            if (ammoTP == 4700)
            {
                AddStates_Bleeding(1);
                AddStates_LegBoneFracture(1);
            }

            // A non-player hit by a Player- or Enemy-tagged object of another party adds it to its
            // target list; such a source is expected to carry its own CharaState.
            if (!myControl.CheckPlayer() && srs != null)
            {
                if (srs.tag == "Player" || srs.tag == "Enemy")
                {
                    if (srs.GetComponent<CharaState>().CheckParty() != CheckParty())
                    {
                        myControl.GetTargetListObj(srs);
                    }
                }
            }

            // The hit sound plays only within 18 units of the current player character;
            // Random.Range with int arguments excludes the maximum, so ids 9212 to 9216 are
            // picked.
            if (Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < 18f)
            {
                ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9212, 9217)).transform.position = transform.position;
            }
        }

        // Riposte: a player holding a slot-8 item of model 1112 to 1115 with skill 80123, hit by
        // an Enemy, spawns effect 8101 aimed at the attacker, starting 0.35 up and 0.7 toward it,
        // with a value of 10 plus twice the skill level. This also runs when the damage gate
        // rejected the hit.
        if (myControl.CheckPlayer() && ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID >= 1112 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[8].modelID <= 1115 && srs != null && ManagerBase<CurrentDataHub>.Instance.CheckSkill(80123) > 0 && srs.tag == "Enemy")
        {
            Vector3 targetV = (srs.transform.position - transform.position).normalized;
            ManagerBase<FXManager>.Instance.CreateNewFX(8101, gameObject, 0, 10 + ManagerBase<CurrentDataHub>.Instance.CheckSkill(80123) * 2, 1, 0, 0, 0.3f, false, transform.position + new Vector3(0, 0.35f, 0) + (targetV * 0.7f), targetV, 0);
        }
        // Only the first hit of each spawn registers the model in the monster manual, and the list
        // never gets a duplicate entry.
        if (!myControl.CheckPlayer() && mstMalHitCount <= 0)
        {
            if (ManagerBase<CurrentDataHub>.Instance.monsterManualList != null)
            {
                if (!ManagerBase<CurrentDataHub>.Instance.monsterManualList.Contains(GetModelData().modelID))
                {
                    ManagerBase<CurrentDataHub>.Instance.monsterManualList.Add(GetModelData().modelID);
                }
            }
        }
        mstMalHitCount = 1;
    }

    public void BoomHit()
    {
        // Opens a 50-step window during which a death adds to record 10.
        boomHit = 50;
    }

    /// <summary>
    /// Adds or removes vl HP, or vl percent of maxHP when isPer and isMax are set, or of current HP
    /// when only isPer is. Example: maxHP 800 with vl 25, isPer and isMax moves HP by 200. The
    /// result is clamped to maxHP, to currentMaxHp for the player, and to 0; outside combat it
    /// never goes below 1, and the death check only runs in combat.
    /// </summary>
    public void HPChange(bool isPlus, int vl, bool isPer = false, bool isMax = false, bool isCrit = false)
    {
        // HP is frozen for the player in debug undead mode or while wdTime runs, and for models
        // 510 and 646 once finalShow passes 2 and 5 respectively.
        bool modeUnHP = true;
        if (myControl.CheckPlayer())
        {
            if (ManagerBase<DebugController>.Instance.isUndead || wdTime > 0)
            {
                modeUnHP = false;
            }
        }

        if (!myControl.CheckPlayer() && myControl.myModeID == 510 && ManagerBase<TerrainManager>.Instance.finalShow > 2)
        {
            modeUnHP = false;
        }
        if (!myControl.CheckPlayer() && myControl.myModeID == 646 && ManagerBase<TerrainManager>.Instance.finalShow > 5)
        {
            modeUnHP = false;
        }
        if (modeUnHP)
        {
            int finalValue = 0;

            if (isPer)
            {
                if (isMax)
                {
                    finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxHP * (vl * 0.01f));
                }
                else
                {
                    finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentHP * (vl * 0.01f));
                }
            }
            else
            {
                finalValue = vl;
            }
            if (isPlus)
            {
                GetCurrentData().currentHP += finalValue;
            }
            else
            {
                GetCurrentData().currentHP -= finalValue;
                // Damage taken while the bag is open shows the be-attacked hint.
                if (myControl.CheckPlayer() && ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    ManagerBase<BeAttackHint>.Instance.BeOpened();
                }
            }
            // Record 16 sums the player's healing amounts.
            if (isPlus && myControl.CheckPlayer())
            {
                ManagerBase<DataHub>.Instance.GetRecord(16, finalValue);
            }
            // maxHP is the absolute cap; for the player the lower currentMaxHp ceiling, which
            // bleeding reduces in OneTimeCheck(2), then applies as well.
            if (GetCurrentData().currentHP > GetCurrentData().maxHP)
            {
                GetCurrentData().currentHP = GetCurrentData().maxHP;
            }

            if (myControl.CheckPlayer() && GetCurrentData().currentHP > GetCurrentData().currentMaxHp)
            {
                GetCurrentData().currentHP = GetCurrentData().currentMaxHp;
            }
            if (GetCurrentData().currentHP < 0)
            {
                GetCurrentData().currentHP = 0;
            }
            // Outside combat HP is floored at 1, so a character cannot reach death there.
            if (GetCurrentData().currentHP <= 0 && !ManagerBase<TerrainManager>.Instance.GetCombatState())
            {
                GetCurrentData().currentHP = 1;
            }
            // Any HP change of the player, healing included, ends UAV control.
            if (myControl.CheckPlayer() && ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(false);
            }
            if (ManagerBase<TerrainManager>.Instance.GetCombatState())
            {
                DieCheck();
            }
        }
    }

    /// <summary>
    /// Starts Die once per spawn when HP is at or below 0 in combat. A player with myLife left is
    /// revived instead: the life is spent, HP is set to 200, invulnerability and aedTime get
    /// petPorjectDic[8] times 50 steps, and blurred vision gets tm of that value plus 2. Example: a
    /// value of 3 gives 150 invulnerable steps and blurred vision with tm 5, which adds 250 steps.
    /// </summary>
    private void DieCheck()
    {
        if (GetCurrentData().currentHP <= 0 && ManagerBase<TerrainManager>.Instance.GetCombatState() && dieCheck)
        {
            bool die = true;
            if (myControl.CheckPlayer())
            {
                if (ManagerBase<CurrentDataHub>.Instance.myLife > 0)
                {
                    die = false;
                    ManagerBase<CurrentDataHub>.Instance.myLife = 0;
                    ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP = 200;
                    beHitTime = ManagerBase<CurrentDataHub>.Instance.petPorjectDic[8] * 50;
                    ManagerBase<CurrentDataHub>.Instance.aedTime = beHitTime;
                    AddStates_BlurredVision(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[8] + 2);

                    //播放AED
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9276);
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9275);
                }
                else
                {
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9273);
                }
            }
            if (die)
            {
                dieCheck = false;
                Die();
            }
        }
    }

    /// <summary>
    /// Handles death for both sides. For non-players it runs mission events, decides between a
    /// corpse and a quest body, drops the weapon and model-specific loot and credits kill records;
    /// then every character gets the hit timer, the non-player is recycled or the player's death
    /// animation plays and the battle ends, and non-players finish with quest kill terms and their
    /// death skill.
    /// </summary>
    public void Die()
    {
        transform.parent = null;

        if (!myControl.CheckPlayer())
        {
            int modelID = GetModelData().modelID;
            // Mission 60060 finale: each death of model 646 lowers finalShow while it is above 3
            // and starts the next dialogue on reaching 3; model 508 dying at stage 2 switches off
            // and clears the player's laser, sets stage 1, plays BGM 0 and calls AllOver at this
            // position.
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060))
            {
                if (modelID == 646 && ManagerBase<TerrainManager>.Instance.finalShow > 3)
                {
                    ManagerBase<TerrainManager>.Instance.finalShow--;
                    if (ManagerBase<TerrainManager>.Instance.finalShow <= 3)
                    {
                        ManagerBase<TerrainManager>.Instance.ConteTalk();
                    }
                }
                if (modelID == 508 && ManagerBase<TerrainManager>.Instance.finalShow == 2)
                {
                    ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchLaser(false);
                    ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().ClearLaser();
                    ManagerBase<TerrainManager>.Instance.finalShow = 1;
                    ManagerBase<AudioManager>.Instance.PlayBGM(0);
                    ManagerBase<TerrainManager>.Instance.AllOver(transform.position);
                }
            }
            // dead decides whether a regular corpse is spawned: models 511 and 508 never leave
            // one, and models replaced by a quest body or the finale scene do not either.
            bool dead = true;
            if (modelID == 511 || modelID == 508)
            {
                dead = false;
            }
            if (modelID == 511)
            {
                ManagerBase<FXManager>.Instance.CreateNewFX(8099, gameObject, 0, 0, 0, 0, 0, 5f, false, transform.position, Vector3.up, 0);
            }
            // Quest bodies: while the matching mission is active, model 512 (60026), models 515 to
            // 519 (60040) and model 502 (60045) leave a pooled body whose FootPoint id ties it to
            // the quest; 515 to 519 map in order to ids 600401 to 600405.
            if (modelID == 512 && ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60026))
            {
                dead = false;
                GameObject mBody = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                mBody.GetComponent<FootPoint>().ResetID(60026);
                mBody.transform.position = transform.position;
            }
            if (modelID == 515 || modelID == 516 || modelID == 517 || modelID == 518 || modelID == 519)
            {
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040))
                {
                    dead = false;
                    GameObject mBody = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                    int fid = 600401;
                    if (modelID == 515)
                    {
                        fid = 600401;
                    }
                    if (modelID == 516)
                    {
                        fid = 600402;
                    }
                    if (modelID == 517)
                    {
                        fid = 600403;
                    }
                    if (modelID == 518)
                    {
                        fid = 600404;
                    }
                    if (modelID == 519)
                    {
                        fid = 600405;
                    }
                    mBody.GetComponent<FootPoint>().ResetID(fid);
                    mBody.transform.position = transform.position;
                }
            }
            if (modelID == 502 && ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60045))
            {
                dead = false;
                GameObject mBody = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
                mBody.GetComponent<FootPoint>().ResetID(60045);
                mBody.transform.position = transform.position;
            }
            // When model 507 dies during mission 60060 with CheckTerms(60060, 0) true, the finale
            // begins: the player is moved and restored through FullState, the screen goes black, a
            // clear object is placed and its Clear called, one NPC and four scripted enemies are
            // placed, weather is cleared and dialogue starts.
            if (modelID == 507 && ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60060) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60060, 0))
            {
                dead = false;
                ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position = new Vector3(151, 148, 0);
                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().FullState();
                ManagerBase<TerrainManager>.Instance.finalShow = 9;
                ManagerBase<MaskControl>.Instance.ToAllBlack();
                GameObject cleJB = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_clear);
                cleJB.transform.position = new Vector3(150f, 150f, 0);
                cleJB.GetComponent<ClearEnemy>().Clear();
                GameObject npcJF = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                npcJF.GetComponent<FootPoint>().ResetID(600609);
                npcJF.transform.position = new Vector3(150.5f, 150f, 0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(7, 508).transform.position = new Vector3(150.5f, 151f, 0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(7, 646).transform.position = new Vector3(149.5f, 151f, 0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(7, 646).transform.position = new Vector3(151.5f, 151f, 0);
                ManagerBase<MonsterManager>.Instance.CreateEnemey(7, 510).transform.position = new Vector3(150f, 149f, 0);
                ManagerBase<TerrainManager>.Instance.ClearWeather();
                ManagerBase<TerrainManager>.Instance.TalkStart();
            }

            if (dead)
            {
                ManagerBase<MonsterManager>.Instance.CreateDeadBody(modelID, transform.position);
            }

            // Human enemies and models 500 to 503 drop the weapon they carry, except models 508,
            // 511, 513 and 645.
            if (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(modelID) || (modelID >= 500 && modelID <= 503))
            {
                if (myControl.GetEnemyWeapon() != null && modelID != 508 && modelID != 511 && modelID != 513 && modelID != 645)
                {
                    GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                    newDrop2.GetComponent<DropItem>().ResetData(myControl.GetEnemyWeapon());
                    newDrop2.transform.position = transform.position;
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                }
            }
            // Model-specific loot. Most random drops need two Lottery rolls in a row, the second
            // shifted by GetDropRateByHard; drops of items 4604 and 4605 are unconditional for
            // their models.
            switch (modelID)
            {
                case 609:
                    // Model 609 drops item 4049 only when both the Lottery(2) roll and the
                    // hard-rate roll pass.
                    if (ToolManager.Lottery(2) && ToolManager.Lottery(70 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                    {
                        GameObject newDrop62 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop62.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4049, 1));
                        newDrop62.transform.position = transform.position;
                    }
                    break;
                case 622:
                case 623:
                case 624:
                case 625:
                case 626:
                case 627:
                case 628:
                case 629:
                case 643:
                case 644:
                case 645:
                case 646:
                    {
                        // These models always drop item 4604 and, after two more rolls, one random
                        // key from Goods_Key_Drop.
                        GameObject newDrop90 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop90.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4604, 1));
                        newDrop90.transform.position = transform.position;
                        if (ToolManager.Lottery(6) && ToolManager.Lottery(66 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop91 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop91.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Key_Drop), 1));
                            newDrop91.transform.position = transform.position;
                        }
                    }
                    break;
                case 642:
                    {
                        // Model 642 always drops item 4604 and, after two rolls, item 4034.
                        GameObject newDrop76 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop76.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4604, 1));
                        newDrop76.transform.position = transform.position;
                        if (ToolManager.Lottery(55) && ToolManager.Lottery(80 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop24 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop24.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4034, 1));
                            newDrop24.transform.position = transform.position;
                        }
                    }
                    break;
                case 500:
                case 501:
                    // Model 501 drops item 4051 and model 500 a random key from Goods_Key_Drop;
                    // both always drop 4605 as well.
                    if (modelID == 501)
                    {
                        GameObject newDrop54 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop54.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4051, 1));
                        newDrop54.transform.position = transform.position;
                    }
                    else
                    {
                        GameObject newDrop54 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop54.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Key_Drop), 1));
                        newDrop54.transform.position = transform.position;
                    }
                    GameObject newDrop21 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                    newDrop21.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                    newDrop21.transform.position = transform.position;
                    break;
                case 502:
                    {
                        GameObject newDrop22 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop22.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                        newDrop22.transform.position = transform.position;
                    }
                    break;
                case 520:
                    // Model 520 grants nine random skins once while cris01GetSKinCount is
                    // positive: the counter is zeroed, skins are saved, and three groups of three
                    // are shown with delays 0, 7 and 14, each group only when its first id is
                    // above 0. Item 4750 then needs two rolls.
                    if (ToolManager.Lottery(100) && ManagerBase<CurrentDataHub>.Instance.cris01GetSKinCount > 0 && ManagerBase<CurrentDataHub>.Instance.CheckCharaSkinListIsNotNull())
                    {
                        ManagerBase<CurrentDataHub>.Instance.cris01GetSKinCount = 0;
                        int skinID1 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID1);
                        int skinID2 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID2);
                        int skinID3 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID3);

                        int skinID4 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID4);
                        int skinID5 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID5);
                        int skinID6 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID6);

                        int skinID7 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID7);
                        int skinID8 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID8);
                        int skinID9 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skinID9);

                        ManagerBase<CurrentDataHub>.Instance.SaveSkill();
                        if (skinID1 > 0)
                        {
                            ManagerBase<GetSkinMessage>.Instance.ShowGet(skinID1, skinID2, skinID3);
                        }
                        if (skinID4 > 0)
                        {
                            ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skinID4, skinID5, skinID6, 7f);
                        }
                        if (skinID7 > 0)
                        {
                            ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skinID7, skinID8, skinID9, 14f);
                        }
                    }
                    if (ToolManager.Lottery(10) && ToolManager.Lottery(70 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                    {
                        GameObject newDrop69 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop69.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4750, 1));
                        newDrop69.transform.position = transform.position;
                    }
                    break;
                case 503:
                    {
                        // Model 503 drops a random key and item 4605 behind a Lottery(100) roll,
                        // and item 5024 after two more rolls.
                        if (ToolManager.Lottery(100))
                        {
                            GameObject newDrop55 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop55.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.Goods_Key_Drop), 1));
                            newDrop55.transform.position = transform.position;

                            GameObject newDrop31 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop31.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                            newDrop31.transform.position = transform.position;
                        }
                        if (ToolManager.Lottery(8) && ToolManager.Lottery(70 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop39 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop39.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(5024, 1));
                            newDrop39.transform.position = transform.position;
                        }
                    }
                    break;
                case 507:
                    {
                        // The first kill of model 507 ever, with recordDataDic[41] still at 0,
                        // always drops item 4678, marks the record and saves it at once; later
                        // kills use the streak in lostDic[4678].
                        if (ManagerBase<DataHub>.Instance.recordDataDic[41] <= 0)
                        {
                            ManagerBase<DataHub>.Instance.recordDataDic[41] = 1;
                            ManagerBase<DataHub>.Instance.SaveRecord();

                            GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop2.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4678, 1));
                            newDrop2.transform.position = transform.position;
                            ManagerBase<CurrentDataHub>.Instance.lostDic[4678] = 0;
                        }
                        else
                        {
                            // dropPer takes the last threshold the streak reaches, then the
                            // hardCoreDic[9] level shifts it by +6, +3, +1, -1 or -2. A Lottery(90
                            // - dropPer) win drops 4048 and lengthens the streak, a loss drops
                            // 4678 and resets it, so longer streaks make 4678 likelier. Example:
                            // streak 13 gives 45, level 1 makes 51, roll Lottery(39). Record 42
                            // mirrors the streak.
                            int dropPer = 0;
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 1)
                            {
                                dropPer = 4;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 2)
                            {
                                dropPer = 8;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 5)
                            {
                                dropPer = 18;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 8)
                            {
                                dropPer = 32;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 13)
                            {
                                dropPer = 45;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 18)
                            {
                                dropPer = 65;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 26)
                            {
                                dropPer = 80;
                            }
                            if (ManagerBase<CurrentDataHub>.Instance.lostDic[4678] >= 30)
                            {
                                dropPer = 90;
                            }
                            switch (ManagerBase<CurrentDataHub>.Instance.hardCoreDic[9])
                            {
                                case 1:
                                    dropPer += 6;
                                    break;
                                case 2:
                                    dropPer += 3;
                                    break;
                                case 3:
                                    dropPer += 1;
                                    break;
                                case 4:
                                    dropPer -= 1;
                                    break;
                                case 5:
                                    dropPer -= 2;
                                    break;
                                default:
                                    break;
                            }
                            if (ToolManager.Lottery(90 - dropPer))
                            {
                                GameObject newDrop92 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                                newDrop92.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4048, 1));
                                newDrop92.transform.position = transform.position;
                                ManagerBase<CurrentDataHub>.Instance.lostDic[4678] += 1;
                                ManagerBase<DataHub>.Instance.recordDataDic[42] = ManagerBase<CurrentDataHub>.Instance.lostDic[4678];
                            }
                            else
                            {
                                GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                                newDrop2.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4678, 1));
                                newDrop2.transform.position = transform.position;
                                ManagerBase<CurrentDataHub>.Instance.lostDic[4678] = 0;
                                ManagerBase<DataHub>.Instance.recordDataDic[42] = 0;
                            }
                        }
                        // Model 507 always drops item 4605 as well, whichever branch ran above.
                        GameObject newDrop91 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop91.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                        newDrop91.transform.position = transform.position;
                    }
                    break;
                case 504:
                case 505:
                    // Model 505 drops item 4053 after two rolls and item 4722 while mission 60032
                    // is active; model 504 drops item 4047 after two rolls.
                    if (modelID == 505)
                    {
                        if (ToolManager.Lottery(75) && ToolManager.Lottery(80 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop44 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop44.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4053, 1));
                            newDrop44.transform.position = transform.position;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60032))
                        {
                            GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop2.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4722, 1));
                            newDrop2.transform.position = transform.position;
                        }
                    }
                    else if (modelID == 504)
                    {
                        if (ToolManager.Lottery(70) && ToolManager.Lottery(80 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop98 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop98.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4047, 1));
                            newDrop98.transform.position = transform.position;
                        }
                    }
                    break;
                case 506:
                    // Model 506 always drops items 4396 and 4052; its 4056 chance grows with the
                    // miss streak in lostDic[4056], mirrored in record 43. Example: a streak of 20
                    // sets dropPer to 55, so the first roll is Lottery(64); a drop resets the
                    // streak and a miss adds one.
                    if (modelID == 506)
                    {
                        GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop2.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4396, 1));
                        newDrop2.transform.position = transform.position;
                        if (ToolManager.Lottery(100))
                        {
                            GameObject newDrop89 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop89.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4052, 1));
                            newDrop89.transform.position = transform.position;
                        }
                        int dropPer = 0;
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 5)
                        {
                            dropPer = 10;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 10)
                        {
                            dropPer = 20;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 15)
                        {
                            dropPer = 35;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 20)
                        {
                            dropPer = 55;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 30)
                        {
                            dropPer = 80;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.lostDic[4056] >= 40)
                        {
                            dropPer = 91;
                        }
                        if (ToolManager.Lottery(9 + dropPer) && ToolManager.Lottery(70 + ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                        {
                            GameObject newDrop97 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                            newDrop97.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4056, 1));
                            newDrop97.transform.position = transform.position;
                            ManagerBase<CurrentDataHub>.Instance.lostDic[4056] = 0;
                            ManagerBase<DataHub>.Instance.recordDataDic[43] = 0;
                        }
                        else
                        {
                            ManagerBase<CurrentDataHub>.Instance.lostDic[4056] += 1;
                            ManagerBase<DataHub>.Instance.recordDataDic[43] = ManagerBase<CurrentDataHub>.Instance.lostDic[4056];
                        }
                    }
                    break;
                case 511:
                    // Model 511 drops item 4725 only while mission 60041 is active.
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041))
                    {
                        GameObject newDrop2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop2.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4725, 1));
                        newDrop2.transform.position = transform.position;
                    }
                    break;
                case 512:
                case 514:
                case 515:
                case 516:
                case 517:
                case 518:
                case 519:
                    {
                        GameObject newDrop22 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop22.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                        newDrop22.transform.position = transform.position;
                    }
                    break;
                case 513:
                    // Model 513 drops exactly one of items 1112 to 1115: each earlier item needs
                    // two rolls, the second against 100 minus the hard drop rate, and 1115 is the
                    // fallback. Item 4605 always follows.
                    if (ToolManager.Lottery(70) && ToolManager.Lottery(100 - ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                    {
                        GameObject newDrop90 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop90.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(1112, 1));
                        newDrop90.transform.position = transform.position;
                    }
                    else if (ToolManager.Lottery(50) && ToolManager.Lottery(100 - ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                    {
                        GameObject newDrop90 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop90.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(1113, 1));
                        newDrop90.transform.position = transform.position;
                    }
                    else if (ToolManager.Lottery(50) && ToolManager.Lottery(100 - ManagerBase<DataHub>.Instance.GetDropRateByHard()))
                    {
                        GameObject newDrop90 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop90.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(1114, 1));
                        newDrop90.transform.position = transform.position;
                    }
                    else
                    {
                        GameObject newDrop90 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                        newDrop90.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(1115, 1));
                        newDrop90.transform.position = transform.position;
                    }
                    GameObject newDrop93 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                    newDrop93.GetComponent<DropItem>().ResetData(ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4605, 1));
                    newDrop93.transform.position = transform.position;
                    break;
                default:
                    break;
            }

            // Kills credited to a Player-tagged source add to record 14, to 15 for models 502 and
            // 504 to 506, and to 36 for model 507. The held item adds to record 7 or 8 by its
            // type-1 position, below 8 or exactly 9, and to 11 or 13 for models 1056 and 1057;
            // dying while burning adds to 12.
            if (finalDamageSource != null)
            {
                if (finalDamageSource.tag == "Player")
                {
                    ManagerBase<DataHub>.Instance.GetRecord(14, 1);
                    if (modelID == 504 || modelID == 505 || modelID == 506 || modelID == 502)
                    {
                        ManagerBase<DataHub>.Instance.GetRecord(15, 1);
                    }
                    if (modelID == 507)
                    {
                        ManagerBase<DataHub>.Instance.GetRecord(36, 1);
                    }

                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemTyep == 1 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos < 8)
                        {
                            ManagerBase<DataHub>.Instance.GetRecord(7, 1);
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemTyep == 1 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 9)
                        {
                            ManagerBase<DataHub>.Instance.GetRecord(8, 1);
                        }

                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1056)//"UZI微冲"
                        {
                            ManagerBase<DataHub>.Instance.GetRecord(11, 1);
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1057)//"KP盾冲"
                        {
                            ManagerBase<DataHub>.Instance.GetRecord(13, 1);
                        }
                    }
                    if (isBurning > 0)
                    {
                        ManagerBase<DataHub>.Instance.GetRecord(12, 1);
                    }
                }
            }
            if (boomHit > 0)
            {
                ManagerBase<DataHub>.Instance.GetRecord(10, 1);
            }
        }
        // Every dying character gets 100 steps of invulnerability, so no further hit reaches
        // BeHit's damage path during death.
        beHitTime = 100;
        // Non-players go back to the pool here, before the quest and death-skill steps below,
        // which still run on this component afterwards.
        if (!myControl.CheckPlayer())
        {
            Break();
        }
        else
        {
            myAni.SetBool("isDie", true);
        }
        if (myControl.CheckPlayer())
        {
            ManagerBase<TerrainManager>.Instance.BattleOver();
        }
        // A player death also ends the battle through CurrentDataHub.CharaDie and resets the
        // escape and helicopter timers on TerrainManager.
        if (myControl.CheckPlayer())
        {
            ManagerBase<CurrentDataHub>.Instance.CharaDie();
            ManagerBase<TerrainManager>.Instance.escapeTime = 150;
            ManagerBase<TerrainManager>.Instance.isEscaping = false;
            ManagerBase<TerrainManager>.Instance.escapeCallTime = 0;
            ManagerBase<TerrainManager>.Instance.waitHeliTime = 0;
        }

        // A party-7 character killed by the player adds to the friendly-fire count.
        if (CheckParty() == 7 && finalDamageSource != null && finalDamageSource.tag == "Player")
        {
            ManagerBase<TerrainManager>.Instance.isFriendlyFire++;
        }

        if (!myControl.CheckPlayer())
        {
            // CheckQuestKillSomeThing returns a flag in element 0 and the quest and term in
            // elements 1 and 2; each positive result adds one kill to that term.
            int[] inty = ManagerBase<CurrentDataHub>.Instance.CheckQuestKillSomeThing(GetModelData().modelID);
            if (inty[0] > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(inty[1], inty[2], 1);
            }
            int[] inty2 = ManagerBase<CurrentDataHub>.Instance.CheckQuestKillSomeThing(GetModelData().modelID);
            if (inty2[0] > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(inty2[1], inty2[2], 1);
            }
            int[] inty3 = ManagerBase<CurrentDataHub>.Instance.CheckQuestKillSomeThing(GetModelData().modelID);
            if (inty3[0] > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(inty3[1], inty3[2], 1);
            }
        }
        if (!myControl.CheckPlayer())
        {
            // Dead non-players run their death skill, and their damage-over-time states are zeroed
            // before the object is reused.
            myControl.DieSkill();
            isBurning = 0;
            isSoppy = 0;
            isPoisoning = 0;
            isBleeding = 0;
        }
    }

    /// <summary>
    /// Full recovery used in the mission 60060 finale. Laser and data go through nowChara and
    /// nowCharaData while ClearStates, ArmorChange and HPChange act on this component, so both
    /// match only when called on the player's own CharaState, as Die does. The shield is topped to
    /// def, currentMaxHp rises by 1000 and HP by 2000 directly and again through HPChange, capped
    /// at maxHP, five meters drop by 1000 and temperature goes to 2500.
    /// </summary>
    public void FullState()
    {
        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SwitchLaser(false);
        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().ClearLaser();
        ClearStates();
        ArmorChange(true, 5000);
        ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp += 1000;
        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp > ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP)
        {
            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP;
        }
        ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP += 2000;
        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP > ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP)
        {
            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP = ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP;
        }
        HPChange(true, 2000, false, false, false);
        HungerChange(false, 1000, false, false);
        ThirstChange(false, 1000, false, false);
        FatigueChange(false, 1000, false, false);
        InfectionChange(false, 1000, false, false);
        RadiationChange(false, 1000, false, false);
        ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature = 2500;
    }

    /// <summary>
    /// Removes the character without Die: no loot, records, quest counts or death skill, just
    /// detaching and recycling.
    /// </summary>
    public void TrueDie()
    {
        transform.parent = null;
        Break();
    }

    /// <summary>
    /// Adds or removes vl shield points and clamps the result to 0..def.
    /// </summary>
    public void ArmorChange(bool isPlus, int vl)
    {
        int finalValue = vl;

        if (isPlus)
        {
            damageShield += finalValue;
        }
        else
        {
            damageShield -= finalValue;
        }
        if (damageShield > GetCurrentData().def)
        {
            damageShield = GetCurrentData().def;
        }
        if (damageShield < 0)
        {
            damageShield = 0;
        }
    }

    /// <summary>
    /// Removes one immunity layer, floored at 0. When model 633 loses its last layer, child 0 is
    /// hidden and child 1 shown, the reverse of the setup in ResetData.
    /// </summary>
    public void AmmoResBreak()
    {
        isAmmoRes--;
        if (isAmmoRes < 0)
        {
            isAmmoRes = 0;
        }

        if (isAmmoRes <= 0 && GetModelData().modelID == 633)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Raises or lowers stamina by vl, or by vl percent of max or current stamina, then clamps to
    /// 0..maxStamina. Medicine 3025 blocks every loss while gains still apply.
    /// </summary>
    public void StaminaChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxStamina * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentStamina * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (isPlus)
        {
            GetCurrentData().currentStamina += finalValue;
        }
        else
        {
            if(ManagerBase<CurrentDataHub>.Instance.medicDic[3025]<=0)
            GetCurrentData().currentStamina -= finalValue;
        }
        if (GetCurrentData().currentStamina > GetCurrentData().maxStamina)
        {
            GetCurrentData().currentStamina = GetCurrentData().maxStamina;
        }
        if (GetCurrentData().currentStamina < 0)
        {
            GetCurrentData().currentStamina = 0;
        }
    }
    public int CheckStamina()
    {
        return GetCurrentData().currentStamina;
    }

    /// <summary>
    /// Hunger, thirst, fatigue and infection share one scheme: change by vl or by vl percent of max
    /// or current, then clamp to 0..max. OneTimeCheck raises these meters over time, and full
    /// hunger or infection costs HP there.
    /// </summary>
    public void HungerChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxHunger * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentHunger * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (isPlus)
        {
            GetCurrentData().currentHunger += finalValue;
        }
        else
        {
            GetCurrentData().currentHunger -= finalValue;
        }
        if (GetCurrentData().currentHunger > GetCurrentData().maxHunger)
        {
            GetCurrentData().currentHunger = GetCurrentData().maxHunger;
        }
        if (GetCurrentData().currentHunger < 0)
        {
            GetCurrentData().currentHunger = 0;
        }
    }

    /// <summary>
    /// Same scheme for thirst; hyperthermal, bleeding, diarrhea and emesis push it up in
    /// OneTimeCheck, and a liver-kidney injury sets it to 1000 directly.
    /// </summary>
    public void ThirstChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxThirst * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentThirst * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (isPlus)
        {
            GetCurrentData().currentThirst += finalValue;
        }
        else
        {
            GetCurrentData().currentThirst -= finalValue;
        }
        if (GetCurrentData().currentThirst > GetCurrentData().maxThirst)
        {
            GetCurrentData().currentThirst = GetCurrentData().maxThirst;
        }
        if (GetCurrentData().currentThirst < 0)
        {
            GetCurrentData().currentThirst = 0;
        }
    }

    /// <summary>
    /// Same scheme for fatigue; OneTimeCheck(-1) lowers stamina regeneration at fatigue 500, 700
    /// and 900.
    /// </summary>
    public void FatigueChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxFatigue * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentFatigue * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (isPlus)
        {
            GetCurrentData().currentFatigue += finalValue;
        }
        else
        {
            GetCurrentData().currentFatigue -= finalValue;
        }
        if (GetCurrentData().currentFatigue > GetCurrentData().maxFatigue)
        {
            GetCurrentData().currentFatigue = GetCurrentData().maxFatigue;
        }
        if (GetCurrentData().currentFatigue < 0)
        {
            GetCurrentData().currentFatigue = 0;
        }
    }

    /// <summary>
    /// Same scheme for infection; OneTimeCheck(5) holds the gain to 1 above 98 percent and takes
    /// 200 HP each period while infection sits at max.
    /// </summary>
    public void InfectionChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxInfection * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentInfection * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (isPlus)
        {
            GetCurrentData().currentInfection += finalValue;
        }
        else
        {
            GetCurrentData().currentInfection -= finalValue;
        }
        if (GetCurrentData().currentInfection > GetCurrentData().maxInfection)
        {
            GetCurrentData().currentInfection = GetCurrentData().maxInfection;
        }
        if (GetCurrentData().currentInfection < 0)
        {
            GetCurrentData().currentInfection = 0;
        }
    }

    /// <summary>
    /// Same scheme plus protection. Medicine 3033 turns every gain into 0; without it, slot-2 items
    /// 5026 and 5029 halve gains through FloatToInt_Normal, and any change, gain or loss, is at
    /// least 1. Example: a gain of 1 with such an item becomes 0.5 before conversion and is raised
    /// back to 1 if it converts lower.
    /// </summary>
    public void RadiationChange(bool isPlus, int vl, bool isPer = false, bool isMax = false)
    {
        int finalValue = 0;

        if (isPer)
        {
            if (isMax)
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().maxRadiation * (vl * 0.01f));
            }
            else
            {
                finalValue = ToolManager.FloatToInt_ByUp(GetCurrentData().currentRadiation * (vl * 0.01f));
            }
        }
        else
        {
            finalValue = vl;
        }
        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3033] > 0)
        {
            if (isPlus)
            {
                finalValue = 0;
            }
        }
        else
        {
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID == 5026 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID == 5029)
            {
                if (isPlus)
                {
                    finalValue = ToolManager.FloatToInt_Normal(finalValue - finalValue * 0.5f);
                }
            }
            if (finalValue < 1)
            {
                finalValue = 1;
            }
        }

        // Each gain call on the player, whatever the adjusted amount, also costs 10 HP and adds
        // aching.
        if (myControl.CheckPlayer() & isPlus)
        {
            HPChange(false, 10, false, false, false);
            AddStates_Aching(0.5f);
        }

        if (isPlus)
        {
            GetCurrentData().currentRadiation += finalValue;
        }
        else
        {
            GetCurrentData().currentRadiation -= finalValue;
        }
        if (GetCurrentData().currentRadiation > GetCurrentData().maxRadiation)
        {
            GetCurrentData().currentRadiation = GetCurrentData().maxRadiation;
        }
        if (GetCurrentData().currentRadiation < 0)
        {
            GetCurrentData().currentRadiation = 0;
        }
    }

    /// <summary>
    /// Clamped to 0..5000 with 2500 used as the neutral value by ResetData and FullState;
    /// OneTimeCheck(1) applies hyperthermal at 5000 and freezing at 0.
    /// </summary>
    public void TemperatureChange(bool isPlus, int vl)
    {
        int finalValue = vl;

        if (isPlus)
        {
            GetCurrentData().currentTemperature += finalValue;
        }
        else
        {
            GetCurrentData().currentTemperature -= finalValue;
        }
        if (GetCurrentData().currentTemperature > 5000)
        {
            GetCurrentData().currentTemperature = 5000;
        }
        if (GetCurrentData().currentTemperature < 0)
        {
            GetCurrentData().currentTemperature = 0;
        }
    }

    /// <summary>
    /// Player only and only in combat, after a failed immunity roll and with no resistance at index
    /// 0. A tm under 2 does not stack: the value becomes the larger of the current one and tm times
    /// 50. A longer tm adds. Example: 30 with tm 1 becomes 50, 80 stays 80, and tm 3 adds 150.
    /// </summary>
    public void AddStates_BlurredVision(float tm) //失明
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmnueBlurredVision))
            {
                if(ManagerBase<CurrentDataHub>.Instance.statesResDic[0] <= 0)
                {
                    if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                    {
                        if (tm < 2f)
                        {
                            if (isBlurredVision < ToolManager.FloatToInt_ByUp(tm * 50f))
                                isBlurredVision = ToolManager.FloatToInt_ByUp(tm * 50f);
                        }
                        else
                        {
                            isBlurredVision += ToolManager.FloatToInt_ByUp(tm * 50f);
                        }
                            
                    }
                }
            }
        }
    }
    /// <summary>
    /// Pattern shared by the AddStates methods: for the player, a passing Lottery on the matching
    /// totalImmune value or an active statesResDic entry at the state's index blocks the state, and
    /// tm times 50 gives steps. Stun also adds blurred vision, which makes its own rolls;
    /// non-players get stun without any check.
    /// </summary>
    public void AddStates_Stun(float tm)//精神错乱
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneStun))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[1] <= 0)
                {
                    isStun += ToolManager.FloatToInt_ByUp(tm * 50f);
                    AddStates_BlurredVision(tm);
                }
            }
        }
        else
        {
            isStun += ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    /// <summary>
    /// Same as stun with resistance index 2, including the added blurred vision.
    /// </summary>
    public void AddStates_Dizzy(float tm)//头晕
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDizzy))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[2] <= 0)
                {
                    isDizzy += ToolManager.FloatToInt_ByUp(tm * 50f);
                    AddStates_BlurredVision(tm);
                }
            }
        }
        else
        {
            isDizzy += ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    /// <summary>
    /// Effect 8029 is spawned only when burning starts from 0, so one effect follows the fire
    /// however often it is refreshed; among non-players, models 605, 606, 634 and 636 are exempt.
    /// </summary>
    public void AddStates_Burning(float tm)//燃烧
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneBurning))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[3] <= 0)
                {
                    if (isBurning <= 0)
                    {
                        ManagerBase<FXManager>.Instance.CreateNewFX(8029, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
                    }
                    isBurning += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            if (GetModelData().modelID != 605 && GetModelData().modelID != 606 && GetModelData().modelID != 634 && GetModelData().modelID != 636)
            {
                if (isBurning <= 0)
                {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8029, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
                }
                isBurning += ToolManager.FloatToInt_ByUp(tm * 50f);
            }
        }
    }
    /// <summary>
    /// Same structure as burning with effect 8031 and no model exemption.
    /// </summary>
    public void AddStates_Poisoning(float tm)//中毒
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmunePoisoning))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[4] <= 0)
                {
                    if (isPoisoning <= 0)
                    {
                        ManagerBase<FXManager>.Instance.CreateNewFX(8031, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
                    }
                    isPoisoning += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            if (isPoisoning <= 0)
            {
                ManagerBase<FXManager>.Instance.CreateNewFX(8031, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
            }
            isPoisoning += ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    /// <summary>
    /// Same with effect 8034; in OneTimeCheck(0) active burning eats 25 from this value instead of
    /// raising temperature, and rain sets it while zeroing burning.
    /// </summary>
    public void AddStates_Soppy(float tm)//湿透
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneSoppy))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[5] <= 0)
                {
                    if (isSoppy <= 0)
                    {
                        ManagerBase<FXManager>.Instance.CreateNewFX(8034, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
                    }
                    isSoppy += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            if (isSoppy <= 0)
            {
                ManagerBase<FXManager>.Instance.CreateNewFX(8034, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
            }
            isSoppy += ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    /// <summary>
    /// Bleeding counts levels, not steps. For the player new levels are added only while below 9,
    /// so with ct 1 it tops out at 9; non-players have no cap. Levels only go down through
    /// ClearBleeding, skill 80121, a resistance or a full reset.
    /// </summary>
    public void AddStates_Bleeding(int ct)//流血
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneBleeding))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[6] <= 0)
                {
                    if (isBleeding <= 0)
                    {
                        ManagerBase<FXManager>.Instance.CreateNewFX(8037, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
                    }
                    if (isBleeding < 9)
                    {
                        isBleeding += ct;
                    }
                }
            }
        }
        else
        {
            if (isBleeding <= 0)
            {
                ManagerBase<FXManager>.Instance.CreateNewFX(8037, gameObject, 0, 0, 0, 0, 0, 999f, false, transform.position, Vector3.up, 0);
            }
            isBleeding += ct;
        }
    }
    /// <summary>
    /// Level-based and never decremented by FixedUpdate; like bleeding, it lowers currentMaxHp in
    /// OneTimeCheck(2).
    /// </summary>
    public void AddStates_VisceralBleeding(int ct)//内脏出血
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneVisceralBleeding))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[7] <= 0)
                {
                    isVisceralBleeding += ct;
                }
            }
        }
        else
        {
            isVisceralBleeding += ct;
        }
    }
    /// <summary>
    /// Player only. Non-players ignore diarrhea, hyperthermal, freezing, emesis, arm and rib
    /// fractures, organ and eye injuries, and every state from drunkenness on except slowing and
    /// blinding.
    /// </summary>
    public void AddStates_Diarrhea(float tm)//腹泻
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDiarrhea))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[8] <= 0)
                {
                    isDiarrhea += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    /// <summary>
    /// Added as a level; OneTimeCheck(1) adds 1 only when none is present, so temperature alone
    /// keeps it at 1, and cooling to 4500 or below clears it.
    /// </summary>
    public void AddStates_Hyperthermal(int ct)//高温
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneHyperthermal))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[9] <= 0)
                {
                    isHyperthermal += ct;
                }
            }
        }
    }
    /// <summary>
    /// Freezing mirrors hyperthermal: added at temperature 0 and cleared above 500 in
    /// OneTimeCheck(1).
    /// </summary>
    public void AddStates_Freezing(int ct)//冰冻
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneFreezing))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[10] <= 0)
                {
                    isFreezing += ct;
                }
            }
        }
    }
    public void AddStates_Emesis(float tm)//呕吐
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneEmesis))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[11] <= 0)
                {
                    isEmesis += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    /// <summary>
    /// Applies to both sides; within this class it is only stored, read through CheckIsDebility and
    /// cleared.
    /// </summary>
    public void AddStates_Debility(int ct)//体力不支
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDebility))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[12] <= 0)
                {
                    isDebility += ct;
                }
            }
        }
        else
        {
            isDebility += ct;
        }
    }
    public void AddStates_ArmBoneFracture(int ct)//上臂骨折
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneArmBoneFractrue))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[13] <= 0)
                {
                    isArmBoneFracture += ct;
                }
            }
        }
    }
    /// <summary>
    /// Non-players take leg fractures only for modelID 600 and above; both sides play sound 9270. A
    /// player with a leg fracture gets aching from sprinting in OneTimeCheck(0).
    /// </summary>
    public void AddStates_LegBoneFracture(int ct)//大腿骨折
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneLegBoneFractrue))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[14] <= 0)
                {
                    isLegBoneFracture += ct;
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9270).transform.position = transform.position;
                }
            }
        }
        else
        {
            if (GetModelData().modelID >= 600)
            {
                isLegBoneFracture += ct;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9270).transform.position = transform.position;
            }
        }
    }
    public void AddStates_RibFracture(int ct)//肋骨骨折
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneRibFractrue))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[15] <= 0)
                {
                    isRibFracture += ct;
                }
            }
        }
    }
    public void AddStates_CardiacInjure(int ct)//心脏损伤
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneCardiacInjure))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[16] <= 0)
                {
                    isCardiacInjure += ct;
                }
            }
        }
    }
    /// <summary>
    /// Each new lung injury empties stamina at once, and gastric and liver-kidney injuries set
    /// hunger and thirst to 1000 the same way, directly rather than through HungerChange or
    /// ThirstChange, so their clamping does not apply. All three then add bleeding every 501 steps
    /// in combat.
    /// </summary>
    public void AddStates_LungInjure(int ct)//肺损伤
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneLungInjure))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[17] <= 0)
                {
                    isLungInjure += ct;
                    GetCurrentData().currentStamina = 0;
                }
            }
        }
    }
    public void AddStates_GastricInjure(int ct)//胃损伤
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneGastricInjure))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[18] <= 0)
                {
                    isGastricInjure += ct;
                    GetCurrentData().currentHunger = 1000;
                }
            }
        }
    }
    public void AddStates_LiverKidneyInjure(int ct)//肝肾损伤
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneLiverKidneyInjure))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[19] <= 0)
                {
                    isLiverKidneyInjure += ct;
                    GetCurrentData().currentThirst = 1000;
                }
            }
        }
    }
    /// <summary>
    /// Also adds blurred vision with tm 3, which stacks, adding 150 steps, because tm is at least
    /// 2.
    /// </summary>
    public void AddStates_OcularInjure(int ct)//眼部损伤
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneOcularInjure))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[20] <= 0)
                {
                    isOcularInjure += ct;
                    AddStates_BlurredVision(3f);
                }
            }
        }
    }
    /// <summary>
    /// Medicine 3031 also prevents drunkenness; the blurred vision it adds is removed again by
    /// ClearIsDrunkeness.
    /// </summary>
    public void AddStates_Drunkenness(float tm)//醉酒视野模糊
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDrunkenness))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[21] <= 0)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.medicDic[3031] <= 0)
                    {
                        isDrunkenness += ToolManager.FloatToInt_ByUp(tm * 50f);
                        AddStates_BlurredVision(tm);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Assigned, not added: a new call replaces the remaining time, even with a shorter one.
    /// Example: 40 steps left and tm 0.2 leaves 10.
    /// </summary>
    public void AddStates_Slowing(float tm)//移动减速
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneSlowing))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[22] <= 0)
                {
                    isSlowing = ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            isSlowing = ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    /// <summary>
    /// Also assigned; it requests blurred vision with tm times 2 and a camera shake. Example: tm
    /// 0.5 sets 25 steps and requests blurred vision with tm 1, raising it to at least 50.
    /// </summary>
    public void AddStates_Aching(float tm)//四肢酸痛
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneAching))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[23] <= 0)
                {
                    isAching = ToolManager.FloatToInt_ByUp(tm * 50f);
                    AddStates_BlurredVision(tm * 2f);
                    ManagerBase<CameraFollow>.Instance.Shake(0.5f, 0.15f);
                }
            }
        }
    }
    /// <summary>
    /// The states from panic to digestive follow the plain player-only pattern. Within this class,
    /// adrenergic zeroes actionTime and cuts damage by a quarter, and full stomach, digestive,
    /// moisturized, desiccative, warm and cool adjust meters in OneTimeCheck; the others are only
    /// exposed through their CheckIs methods.
    /// </summary>
    public void AddStates_Panic(float tm)//恐慌
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmunePanic))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[24] <= 0)
                {
                    isPanic += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Palsy(float tm)//麻痹
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmunePalsy))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[25] <= 0)
                {
                    isPalsy += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Clumsy(float tm)//手指笨拙
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneClumsy))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[26] <= 0)
                {
                    isClumsy += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Excitatory(float tm)//激动
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneExcitatory))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[27] <= 0)
                {
                    isExcitatory += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Powerful(float tm)//焕发活力
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmunePowerful))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[28] <= 0)
                {
                    isPowerful += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Adrenergic(float tm)//肾上腺素
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneAdrenergic))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[29] <= 0)
                {
                    isAdrenergic += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Energetic(float tm)//充满能量
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneEnergetic))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[30] <= 0)
                {
                    isEnergetic += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Moisturized(float tm)//精神滋润
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneMoisturized))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[31] <= 0)
                {
                    isMoisturized += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_FullStomach(float tm)//胃里饱饱
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneFullStomach))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[32] <= 0)
                {
                    isFullStomach += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Cool(float tm)//精神很高
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneCool))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[33] <= 0)
                {
                    isCool += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Warm(float tm)//身体热乎
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneWarm))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[34] <= 0)
                {
                    isWarm += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Desiccative(float tm)//嘴巴干干
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDesiccative))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[35] <= 0)
                {
                    isDesiccative += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    public void AddStates_Digestive(float tm)//消化不良
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneDigestive))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[36] <= 0)
                {
                    isDigestive += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
    }
    /// <summary>
    /// Three blinding variants: this one adds tm times 50, AddStates_BlindingHard replaces the
    /// value with tm times 50, and AddStates_Blinding_Short replaces it with tm as raw steps. All
    /// three apply to non-players without checks.
    /// </summary>
    public void AddStates_Blinding(float tm)//视野遮蔽
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneBlinding))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[37] <= 0)
                {
                    isBlinding += ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            isBlinding += ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    public void AddStates_BlindingHard(float tm)//视野遮蔽
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneBlinding))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[37] <= 0)
                {
                    isBlinding = ToolManager.FloatToInt_ByUp(tm * 50f);
                }
            }
        }
        else
        {
            isBlinding = ToolManager.FloatToInt_ByUp(tm * 50f);
        }
    }
    public void AddStates_Blinding_Short(int tm)//视野遮蔽
    {
        if (myControl.CheckPlayer())
        {
            if (!ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.totalImmuneBlinding))
            {
                if (ManagerBase<CurrentDataHub>.Instance.statesResDic[37] <= 0)
                {
                    isBlinding = tm;
                }
            }
        }
        else
        {
            isBlinding = tm;
        }
    }

    /// <summary>
    /// Periodic effects keyed by timPer and called by FixedUpdate every 11 steps for -1, 26 for 0,
    /// 51 for 1, 101 for 2, 251 for 5 and 501 for 10; any other value does nothing. Most player
    /// effects are skipped while GameManager.blackTime is above 0.
    /// </summary>
    private void OneTimeCheck(int timPer)
    {
        switch (timPer)
        {
            case -1:
                if (myControl.CheckPlayer() && ManagerBase<GameManager>.Instance.blackTime <= 0)
                {
                    if (actionTime <= 0 && GetCurrentData().currentStamina < GetCurrentData().maxStamina && GetCurrentData().currentThirst < GetCurrentData().maxThirst && IsAlive())
                    {
                        // Regeneration base is 16, or 28 with medicine 3047, but fatigue of 500,
                        // 700 or 900 replaces it with 12, 8 or 4, dropping that bonus. It is then
                        // scaled by GetFinalStaminaRev as a percent. Example: fatigue 750 gives 8,
                        // and a rate of 150 makes 12.
                        int rev = 16;

                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3047] > 0)
                        {
                            rev += 12;
                        }

                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue >= 500)
                        {
                            rev = 12;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue >= 700)
                        {
                            rev = 8;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue >= 900)
                        {
                            rev = 4;
                        }
                        int finalStaminaRev = ToolManager.FloatToInt_ByUp(rev * (ManagerBase<CurrentDataHub>.Instance.GetFinalStaminaRev() * 0.01f));
                        StaminaChange(true, finalStaminaRev, false, false);
                    }
                    // Sprinting, meaning run and shift without medicine 3025, sets the
                    // regeneration delay and charges stamina. The delay starts at 100, medicine
                    // 3017 removes 80, and skill 80102 removes its level times 10 percent of what
                    // is left. Example: level 3 turns 100 into 70, or 20 into 14 with the
                    // medicine. The cost starts at 30, 15 with medicine 3038, and goes through
                    // IntIncreasePercent_ByUp with finalStaminaCost times 10.
                    if (myControl.CheckRun() && myControl.CheckShift() && ManagerBase<GameManager>.Instance.blackTime <= 0 && IsAlive() && ManagerBase<CurrentDataHub>.Instance.medicDic[3025] <= 0)
                    {
                        int actionSHINK = 100;
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3017] > 0)
                        {
                            actionSHINK -= 80;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80102) > 0)
                        {
                            actionSHINK -= ToolManager.FloatToInt_ByUp(actionSHINK * ((float)ManagerBase<CurrentDataHub>.Instance.CheckSkill(80102) * 0.1f));
                        }
                        if (actionSHINK < 0)
                        {
                            actionSHINK = 0;
                        }
                        SetActionTime(actionSHINK);
                        int stCost = 30;
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3038] > 0)
                        {
                            stCost -= 15;
                        }
                        int finalStaminaCost = ManagerBase<CurrentDataHub>.Instance.GetFinalStaminaCost();
                        stCost = ManagerBase<ToolManager>.Instance.IntIncreasePercent_ByUp(stCost, finalStaminaCost * 10);
                        if (stCost < 0)
                        {
                            stCost = 0;
                        }
                        StaminaChange(false, stCost, false, false);
                    }
                }
                break;
            case 0:
                if (myControl.CheckPlayer())
                {
                    // Burning costs the player 20 HP per period and adds aching in combat; when
                    // soaked it takes 25 from soppiness instead of raising temperature by 100.
                    if (isBurning > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HPChange(false, 20, false, false, false);
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Aching(0.3f);
                        }
                        if (isSoppy > 0)
                        {
                            isSoppy -= 25;
                        }
                        else
                        {
                            TemperatureChange(true, 100);
                        }
                    }

                    // Poison costs the player 20 HP per period, adds aching in combat and raises
                    // temperature by 10.
                    if (isPoisoning > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HPChange(false, 20, false, false, false);
                        if (myControl.CheckPlayer())
                        {
                            if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                            {
                                AddStates_Aching(0.2f);
                            }
                        }
                        if (myControl.CheckPlayer())
                        {
                            TemperatureChange(true, 10);
                        }
                    }

                    // Weather applies once its timer is above 5. Rain and radioactive rain only
                    // act outdoors, soaking the player and zeroing burning, and radioactive rain
                    // adds 5 radiation; snow, dust and poison weather also reach indoors when
                    // hardCoreDic[11] is 5.
                    if (ManagerBase<TerrainManager>.Instance.CheckRainTime() > 5 && !ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        AddStates_Soppy(1f);
                        isBurning = 0;

                        ManagerBase<DataHub>.Instance.GetRecord(35, 1);
                    }

                    if (ManagerBase<TerrainManager>.Instance.CheckRadiRainTime() > 5 && !ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        AddStates_Soppy(1f);
                        isBurning = 0;

                        RadiationChange(true, 5, false, false);
                    }
                    if (ManagerBase<TerrainManager>.Instance.CheckSnowTime() > 5)
                    {
                        if (!ManagerBase<CurrentDataHub>.Instance.isIndoor || ManagerBase<CurrentDataHub>.Instance.hardCoreDic[11] == 5)
                        {
                            TemperatureChange(false, 20);
                        }
                    }
                    if (ManagerBase<TerrainManager>.Instance.CheckDustTime() > 5)
                    {
                        if (!ManagerBase<CurrentDataHub>.Instance.isIndoor || ManagerBase<CurrentDataHub>.Instance.hardCoreDic[11] == 5)
                        {
                            TemperatureChange(true, 25);
                        }
                    }

                    if (ManagerBase<TerrainManager>.Instance.CheckPoisonTime() > 5)
                    {
                        if (!ManagerBase<CurrentDataHub>.Instance.isIndoor || ManagerBase<CurrentDataHub>.Instance.hardCoreDic[11] == 5)
                        {
                            AddStates_Poisoning(1f);
                        }
                    }

                    // Soaking drains 20 stamina and 7 temperature per period.
                    if (isSoppy > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        StaminaChange(false, 20, false, false);

                        if (myControl.CheckPlayer())
                        {
                            TemperatureChange(false, 7);
                        }
                    }

                    // Diarrhea and emesis each add 15 hunger and thirst per period and spawn their
                    // effects.
                    if (isDiarrhea > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HungerChange(true, 15, false, false);
                        ThirstChange(true, 15, false, false);

                        ManagerBase<FXManager>.Instance.CreateNewFX(8041, gameObject, 0, 0, 0, 0, 0, 1f, false, transform.position, Vector3.up, 0);
                    }
                    if (isEmesis > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HungerChange(true, 15, false, false);
                        ThirstChange(true, 15, false, false);

                        ManagerBase<FXManager>.Instance.CreateNewFX(8040, gameObject, 0, 0, 0, 0, 0, 1f, false, transform.position, Vector3.up, 0);
                        ManagerBase<FXManager>.Instance.CreateNewFX(8041, gameObject, 0, 0, 0, 0, 0, 1f, false, transform.position, Vector3.up, 0);
                    }
                    // Sprinting adds 1 fatigue. Because && binds tighter than ||, a leg fracture
                    // causes aching in or out of combat, while a rib fracture does so only in
                    // combat.
                    if (myControl.CheckRun() && myControl.CheckShift() && IsAlive() && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        if (isLegBoneFracture > 0 || isRibFracture > 0 && ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Aching(0.3f);
                        }

                        FatigueChange(true, 1, false, false);
                    }
                    // Medicines 3034 and 3035 heal 5 and 25 HP per period.
                    if (myControl.CheckPlayer() && IsAlive())
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3034] > 0)
                        {
                            HPChange(true, 5, false, false, false);
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3035] > 0)
                        {
                            HPChange(true, 25, false, false, false);
                        }
                    }

                }
                else
                {
                    // Non-players lose 2 HP per period to burning and to poison, and models in
                    // zombieEnemyList shout.
                    if (isBurning > 0 && IsAlive())
                    {
                        HPChange(false, 2, false, false, false);
                        if (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(GetCurrentData().modelID))
                        {
                            myControl.Shout();
                        }
                    }

                    if (isPoisoning > 0 && IsAlive())
                    {
                        HPChange(false, 2, false, false, false);
                        if (myControl.CheckPlayer())
                        {
                            if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                            {
                                AddStates_Aching(0.2f);
                            }
                        }
                        if (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(GetCurrentData().modelID))
                        {
                            myControl.Shout();
                        }
                    }
                }
                break;
            case 1:
                if (myControl.CheckPlayer())
                {
                    // Radiation at max costs the player 50 HP and aching every 51 steps.
                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation >= ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HPChange(false, 50, false, false, false);
                        if (myControl.CheckPlayer())
                        {
                            AddStates_Aching(0.5f);
                        }
                    }
                    // Temperature states use hysteresis: hyperthermal starts at 5000 and ends at
                    // 4500 or below, freezing starts at 0 and ends above 500. Example: after
                    // overheating, cooling only to 4600 keeps the state and its extra 10 thirst
                    // per period.
                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature >= 5000 && isHyperthermal <= 0)
                    {
                        AddStates_Hyperthermal(1);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 0 && isFreezing <= 0)
                    {
                        AddStates_Freezing(1);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 4500 && isHyperthermal > 0)
                    {
                        isHyperthermal = 0;
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature > 500 && isFreezing > 0)
                    {
                        isFreezing = 0;
                    }
                    if (isHyperthermal > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        ThirstChange(true, 10, false, false);
                    }
                    if (isFreezing > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        HungerChange(true, 10, false, false);
                    }
                    // Warm raises temperature by 50 while below 2500 and cool lowers it by 50
                    // while above; cuisine 212 enables both checks.
                    if (isWarm > 0 || ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 212)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature < 2500)
                        {
                            TemperatureChange(true, 50);
                        }
                    }
                    if (isCool > 0 || ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 212)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature > 2500)
                        {
                            TemperatureChange(false, 50);
                        }
                    }

                    // Bleeding of either kind adds 10 hunger and thirst per period in combat;
                    // medicine 3037 takes 10 of each off.
                    if (isBleeding > 0 || isVisceralBleeding > 0)
                    {
                        if (ManagerBase<GameManager>.Instance.blackTime <= 0)
                        {
                            if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                            {
                                HungerChange(true, 10, false, false);
                                ThirstChange(true, 10, false, false);
                            }
                        }
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.medicDic[3037] > 0)
                    {
                        HungerChange(false, 10, false, false);
                        ThirstChange(false, 10, false, false);
                    }
                }
                else
                {
                    // Non-players lose 2 HP per period while bleeding, and models in
                    // zombieEnemyList shout.
                    if (isBleeding > 0)
                    {
                        HPChange(false, 2, false, false, false);
                        if (ManagerBase<DataHub>.Instance.zombieEnemyList.Contains(GetCurrentData().modelID))
                        {
                            myControl.Shout();
                        }
                    }
                }
                break;
            case 2:
                if (myControl.CheckPlayer())
                {
                    // In combat, full hunger costs 5 HP and aching unless medicine 3014 is active;
                    // otherwise, outside combat or during blackTime, temperature climbs by 100
                    // while below 2500. Cuisine 216 heals 10 HP.
                    if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {

                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger >= ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.medicDic[3014] <= 0)
                            {
                                HPChange(false, 5, false, false, false);
                                if (myControl.CheckPlayer())
                                {
                                    if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                                    {
                                        AddStates_Aching(0.2f);
                                        ManagerBase<CameraFollow>.Instance.Shake(0.2f, 0.05f);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature < 2500)
                        {
                            TemperatureChange(true, 100);
                        }
                    }
                    if (IsAlive())
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 216)
                        {
                            HPChange(true, 10, false, false, false);
                        }
                    }
                }
                if (myControl.CheckPlayer() && ManagerBase<TerrainManager>.Instance.GetCombatState())
                {

                    // Bleeding and visceral bleeding each lower currentMaxHp by 10 per period,
                    // floored at 0, and HP above the new ceiling is removed through HPChange.
                    // Example: currentMaxHp 500 with HP 500 becomes 490 and HP 490; both kinds
                    // together take 20.
                    if (isBleeding > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState() || ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp > 50)
                        {
                            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp -= 10;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp < 0)
                        {
                            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp = 0;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP > ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp)
                        {
                            HPChange(false, ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP - ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp, false, false, false);
                        }
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Aching(0.5f);
                        }
                    }
                    if (isVisceralBleeding > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState() || ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp > 50)
                        {
                            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp -= 10;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp < 0)
                        {
                            ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp = 0;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP > ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp)
                        {
                            HPChange(false, ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP - ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp, false, false, false);
                        }
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Aching(0.5f);
                        }
                    }
                }
                break;
            case 5:
                if (myControl.CheckPlayer())
                {
                    // Every 251 steps in combat the need meters rise by 2 each, adjusted by
                    // states, medicines, cuisine 214 and slot-2 items 5025 to 5027, never below 0.
                    // Example: cuisine 214, medicine 3005 and such an item make infection 2 - 3,
                    // raised to 0. Infection gain is held to 1 above 98 percent and blocked by
                    // medicine 3032; full infection costs 200 HP. Temperature drops by 1 while not
                    // below 0.
                    if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<GameManager>.Instance.blackTime <= 0)
                    {
                        int hung = 2;
                        if (isFullStomach > 0)
                        {
                            hung -= 1;
                        }
                        if (isDigestive > 0)
                        {
                            hung += 1;
                        }
                        if (hung < 0)
                        {
                            hung = 0;
                        }
                        HungerChange(true, hung, false, false);
                        int wat = 2;
                        if (isMoisturized > 0)
                        {
                            wat -= 1;
                        }
                        if (isDesiccative > 0)
                        {
                            wat += 1;
                        }
                        if (wat < 0)
                        {
                            wat = 0;
                        }
                        ThirstChange(true, wat, false, false);
                        int fat = 2;
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3008] > 0)
                        {
                            fat -= 1;
                        }
                        if (fat < 0)
                        {
                            fat = 0;
                        }
                        FatigueChange(true, fat, false, false);
                        int inf = 2;
                        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 214)
                        {
                            inf -= 1;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3005] > 0)
                        {
                            inf -= 1;
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID == 5025 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID == 5026 || ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID == 5027)
                        {
                            inf -= 1;
                        }
                        if (inf < 0)
                        {
                            inf = 0;
                        }
                        if (ManagerBase<ToolManager>.Instance.TwoCountToPercent(ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection, ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection) > 98f)
                        {
                            if (inf > 1)
                            {
                                inf = 1;
                            }
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3032] <= 0)
                        {
                            InfectionChange(true, inf, false, false);
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection >= ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection)
                        {
                            HPChange(false, 200, false, false, false);
                        }
                        if (ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature >= 0)
                        {
                            TemperatureChange(false, 1);
                        }
                    }
                    // Hyperthermal or freezing blurs vision in combat; tm 1 means at least 50
                    // steps.
                    if (isHyperthermal > 0 || isFreezing > 0)
                    {
                        if (ManagerBase<GameManager>.Instance.blackTime <= 0 && ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_BlurredVision(1);
                        }
                    }
                    // Skill 80121 gives a Lottery of its level plus 2 to remove one bleeding
                    // level.
                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80121) > 0 && isBleeding > 0)
                    {
                        if (ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.CheckSkill(80121) + 2))
                        {
                            isBleeding -= 1;
                            if (isBleeding < 0)
                            {
                                isBleeding = 0;
                            }
                        }
                    }
                }
                // Cardiac injury adds one bleeding level every 251 steps in combat.
                if (isCardiacInjure > 0 && ManagerBase<GameManager>.Instance.blackTime <= 0 && ManagerBase<TerrainManager>.Instance.GetCombatState())
                {
                    AddStates_Bleeding(1);
                }
                break;
            case 10:
                // Lung, gastric and liver-kidney injuries each add one bleeding level every 501
                // steps in combat.
                if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<GameManager>.Instance.blackTime <= 0)
                {
                    if (isLungInjure > 0)
                    {
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Bleeding(1);
                        }
                    }
                    if (isGastricInjure > 0)
                    {
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Bleeding(1);
                        }
                    }
                    if (isLiverKidneyInjure > 0)
                    {
                        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
                        {
                            AddStates_Bleeding(1);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Prepares a pooled instance for a spawn and must run before other methods, since it sets
    /// myID, party and the player flag. Non-players are always fully restored. The player is fully
    /// restored with all states cleared only after GameManager.dieCheck or isLost, the latter also
    /// calling CharaLost; otherwise only the five weak states are cleared and meters carry over.
    /// </summary>
    public void ResetData(bool isP, int mIDD)
    {
        myID = mIDD;
        party = ManagerBase<CurrentDataHub>.Instance.currentMonsterDic[myID].party;
        myControl.SetPlayer(isP);
        dieCheck = true;
        isAmmoRes = 0;

        if (myControl.CheckPlayer())
        {
            if (ManagerBase<GameManager>.Instance.dieCheck || ManagerBase<GameManager>.Instance.isLost)
            {
                GetCurrentData().currentMaxHp = GetCurrentData().maxHP;
                GetCurrentData().currentHP = GetCurrentData().currentMaxHp;
                GetCurrentData().currentMaxStamina = GetCurrentData().maxStamina;
                GetCurrentData().currentStamina = GetCurrentData().currentMaxStamina;
                GetCurrentData().currentAmor = GetCurrentData().maxAmor;

                GetCurrentData().currentHunger = 0;
                GetCurrentData().currentThirst = 0;
                GetCurrentData().currentTemperature = 2500;
                GetCurrentData().currentInfection = 0;
                GetCurrentData().currentRadiation = 0;
                GetCurrentData().currentFatigue = 0;
                ManagerBase<DataHub>.Instance.GetRecord(26, 1);
                ClearStates();
                if (ManagerBase<GameManager>.Instance.isLost)
                {
                    ManagerBase<CurrentDataHub>.Instance.CharaLost();
                }
            }
            else
            {
                ClearWeakStates();
            }
        }
        else
        {
            GetCurrentData().currentMaxHp = GetCurrentData().maxHP;
            GetCurrentData().currentHP = GetCurrentData().currentMaxHp;
            GetCurrentData().currentMaxStamina = GetCurrentData().maxStamina;
            GetCurrentData().currentStamina = GetCurrentData().currentMaxStamina;
            GetCurrentData().currentAmor = GetCurrentData().maxAmor;

            GetCurrentData().currentHunger = 0;
            GetCurrentData().currentThirst = 0;
            GetCurrentData().currentTemperature = 2500;
            GetCurrentData().currentInfection = 0;
            GetCurrentData().currentRadiation = 0;
            GetCurrentData().currentFatigue = 0;
            ClearStates();
        }

        // Timers and most periodic counters restart, so a fresh spawn waits full periods before
        // its first checks.
        beHitTime = 0;
        actionTime = 0;
        halfTimeCountDown = 0;
        oneTimeCountDown = 0;
        twoTimeCountDown = 0;
        fiveTimeCountDown = 0;
        tenTimeCountDown = 0;
        disFarTime = 0;
        finalDamageSource = null;

        myControl.ResetData();

        // The player's resistances and medicines are cleared through CurrentDataHub when present.
        // The shield is refilled to def only after a death or the one-time reset flag, which is
        // consumed here; otherwise it carries over. Non-players always start with their model's
        // def.
        if (myControl.CheckPlayer())
        {
            if (ManagerBase<CurrentDataHub>.Instance.statesResDic != null && ManagerBase<CurrentDataHub>.Instance.statesResDic.Count > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.ClearRes();
            }
            if (ManagerBase<CurrentDataHub>.Instance.medicDic != null && ManagerBase<CurrentDataHub>.Instance.medicDic.Count > 0)
            {
                ManagerBase<CurrentDataHub>.Instance.ClearMedic();
            }

            if (ManagerBase<GameManager>.Instance.dieCheck || ManagerBase<GameManager>.Instance.gameOnceTimeReset)
            {
                ManagerBase<GameManager>.Instance.gameOnceTimeReset = false;

                damageShield = ManagerBase<CurrentDataHub>.Instance.nowCharaData.def;
            }
            ManagerBase<CurrentDataHub>.Instance.RefreshShootMode();
        }
        else
        {
            damageShield = GetModelData().def;
        }

        // Non-player scale is chosen by model, 0.8 by default. Model 509 is doubled in size and
        // given 999 immunity layers, and model 633 gets one layer with child 0 shown.
        if (!myControl.CheckPlayer())
        {
            transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            if (GetModelData().modelID == 600)
            {
                transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            }
            if (GetModelData().modelID == 608 || GetModelData().modelID == 609 || GetModelData().modelID == 610 || GetModelData().modelID == 612 || GetModelData().modelID == 621 || GetModelData().modelID == 633 || GetModelData().modelID == 636 || GetModelData().modelID == 637)
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (GetModelData().modelID == 504 || GetModelData().modelID == 505 || GetModelData().modelID == 506 || GetModelData().modelID == 631)
            {
                transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
            if (GetModelData().modelID == 509)
            {
                transform.localScale = new Vector3(2f, 2f, 2f);
                //原生弹药
                isAmmoRes = 999;
            }
            if (GetModelData().modelID == 633)
            {
                //原生弹药
                isAmmoRes = 1;
                //弹药设定值从本体移动到子物体里，本体的会显示称为碎片
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }

        // Hit counters, the monster manual flag and the animator bools are reset last, so a reused
        // object starts not running and not dead.
        beHitCount = 0;
        mstMalHitCount = 0;
        myControl.disCancelTime = 0;
        myAni.SetBool("isRun", false);
        myAni.SetBool("isDie", false);
    }

    /// <summary>
    /// Zeroes all 38 status fields; isAmmoRes, timers, shield and meters are left alone.
    /// </summary>
    public void ClearStates()
    {
        isBlurredVision = 0;
        isStun = 0;
        isDizzy = 0;
        isBurning = 0;
        isPoisoning = 0;
        isSoppy = 0;
        isBleeding = 0;
        isVisceralBleeding = 0;
        isDiarrhea = 0;
        isHyperthermal = 0;
        isFreezing = 0;
        isEmesis = 0;
        isDebility = 0;
        isArmBoneFracture = 0;
        isLegBoneFracture = 0;
        isRibFracture = 0;
        isCardiacInjure = 0;
        isLungInjure = 0;
        isGastricInjure = 0;
        isLiverKidneyInjure = 0;
        isOcularInjure = 0;
        isDrunkenness = 0;
        isSlowing = 0;
        isAching = 0;
        isPanic = 0;
        isPalsy = 0;
        isClumsy = 0;
        isExcitatory = 0;
        isPowerful = 0;
        isAdrenergic = 0;
        isEnergetic = 0;
        isMoisturized = 0;
        isFullStomach = 0;
        isCool = 0;
        isWarm = 0;
        isDesiccative = 0;
        isDigestive = 0;
        isBlinding = 0;
    }
    /// <summary>
    /// Clears only blurred vision, stun, slowing, aching and blinding; ResetData uses it when the
    /// player is reset without a death or loss.
    /// </summary>
    public void ClearWeakStates()
    {
        isBlurredVision = 0;
        isStun = 0;
        isSlowing = 0;
        isAching = 0;
        isBlinding = 0;
    }

    public int GetMyID()
    {
        return myID;
    }
    public int CheckParty()
    {
        return party;
    }
    public void SetParty(int pt)
    {
        party = pt;
    }

    /// <summary>
    /// Delegates to the CharaData, so it needs myID to be registered in currentMonsterDic.
    /// </summary>
    public bool IsAlive()
    {
        return GetCurrentData().IsAlive();
    }

    /// <summary>
    /// Returns the live CharaData shared through currentMonsterDic, or null when myID is unknown;
    /// callers in this class use the result without a check.
    /// </summary>
    public CharaData GetCurrentData()
    {
        if (ManagerBase<CurrentDataHub>.Instance.currentMonsterDic.ContainsKey(myID))
        {
            return ManagerBase<CurrentDataHub>.Instance.currentMonsterDic[myID];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the model's template from DataHub.monsterDataDic, keyed by the live data's modelID,
    /// or null when that model has no template.
    /// </summary>
    public CharaData GetModelData()
    {
        if (ManagerBase<DataHub>.Instance.monsterDataDic.ContainsKey(ManagerBase<CurrentDataHub>.Instance.currentMonsterDic[myID].modelID))
        {
            return ManagerBase<DataHub>.Instance.monsterDataDic[ManagerBase<CurrentDataHub>.Instance.currentMonsterDic[myID].modelID];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Coroutine that waits wtTim seconds of scaled time and then recycles the object through
    /// Break.
    /// </summary>
    IEnumerator HuishouWait(float wtTim)
    {
        yield return new WaitForSeconds(wtTim);
        Break();
    }

    /// <summary>
    /// Returns the GameObject to the pool and calls SetOver(false) on the controller; Die, TrueDie
    /// and HuishouWait all end here.
    /// </summary>
    public void Break()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
        myControl.SetOver(false);
    }
}
