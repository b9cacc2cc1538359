/*
 * Drives one unit of a squad minigame. The leader (id 100 or 101) is steered by WASD or arrow keys
 * and kept inside a 60 by 60 local box, while every other id walks to a spot offset from
 * MiniCamera's target. Each physics step a countdown calls CurrentDataHub.FD with the unit's RG
 * range, and the unit then attacks the enemy last stored by GetEne: a melee swing, pooled
 * projectiles drawn from a magazine with reload, or, for id 114, a heal on the first hurt squad
 * member. Per-id tables give every stat, each adjusted by codes held in MiniGameControl.proLst.
 * Update writes the input flags, FixedUpdate consumes them through the shared
 * CurrentDataHub.nowDir, and Huishou frees the unit's slot and returns it to SimpleObjectPool.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

/// <summary>
/// Expects a fixed child hierarchy addressed purely by index: child 0 with a SpriteRenderer, child
/// 1 holding at least four part groups, and child 2 as the weapon holder. PosRefresh, WeaponRefresh
/// and EquipmentRefresh all rely on that layout, so reordering children in the prefab breaks them.
/// </summary>
public class MiniCharaControl : MonoBehaviour
{
    /// <summary>
    /// Animator whose isRun bool Update changes only when movement input starts or stops, never
    /// every frame.
    /// </summary>
    private Animator myAni;
    /// <summary>
    /// Unit type. Every stat table and branch in this class keys off it, with 100 and 101 taking
    /// the player-steered path and 114 the heal path.
    /// </summary>
    public int id;
    /// <summary>
    /// Formation slot set by Numm. It indexes MiniGameControl.charaPs, which Huishou clears back to
    /// 0 for non-leader units.
    /// </summary>
    public int pid;
    /// <summary>
    /// Current hit points. BeHit lowers it, the id 114 heal raises it by 1 up to MXP(), and
    /// ResetAll or ResetMXP refill it to maxHP.
    /// </summary>
    public int hp;
    public int maxHP;
    /// <summary>
    /// Length and direction of the offset from the camera target that non-leader units walk toward
    /// in FixedUpdate. Numm sets both.
    /// </summary>
    public float posDis;
    public Vector2 posDir;
    /// <summary>
    /// Rounds left in the magazine. It is refilled from MXAmmo one step before a reload countdown
    /// ends, and the melee ids 100, 109 and 110 never spend it.
    /// </summary>
    public int ammo;
    /// <summary>
    /// Reload length in fixed steps from GetMaxRLD, copied into chgmg whenever the magazine runs
    /// dry.
    /// </summary>
    public int maxChgmg;
    /// <summary>
    /// Reload countdown. Attacks and heals wait while it is above 0.
    /// </summary>
    public int chgmg;
    /// <summary>
    /// Cooldown between attacks in fixed steps. RT sets it for shots and heals, and
    /// CurrentDataHub.MGetATR sets it for melee swings.
    /// </summary>
    private int atkR;
    //以下玩家自生变量
    private bool isW;
    /// <summary>
    /// These key flags, isW included, are written each frame in Update and read by the leader's
    /// movement in FixedUpdate.
    /// </summary>
    private bool isS;
    private bool isA;
    private bool isD;
    /// <summary>
    /// Mirrors the Animator's isRun flag so SetBool is called only on a change.
    /// </summary>
    private bool isRun;
    /// <summary>
    /// ResetAll clears it for ids 106 and 107 when proLst holds 216, which stops them walking to
    /// their formation spot.
    /// </summary>
    public bool iCanMove;
    /// <summary>
    /// Set by ResetAll for id 107 when proLst holds 217.
    /// </summary>
    public bool iHide;
    /// <summary>
    /// schTim counts fixed steps up to schMax, and reaching it triggers a search. schMax is 50
    /// while an enemy is held and 15 without, so units with no target search more often.
    /// </summary>
    private int schTim;
    private int schMax;
    /// <summary>
    /// Alternates between 0 and 1 after each melee swing. It picks the swing variant and the weapon
    /// sprite that WeaponRefresh shows.
    /// </summary>
    public int atkMode;
    /// <summary>
    /// True only for ids 109 and 110, as set in ResetAll.
    /// </summary>
    public bool boomRes;
    /// <summary>
    /// Current target, stored by GetEne. FixedUpdate drops it once its MiniEneControl hp is 0 or
    /// below or the object is inactive.
    /// </summary>
    private GameObject ene;
    /// <summary>
    /// Summed reload reduction fraction, rebuilt from zero on every GetMaxRLD call.
    /// </summary>
    private float delRa;

    /// <summary>
    /// Stores the enemy this unit faces in PosRefresh and attacks in FixedUpdate until it dies or
    /// deactivates.
    /// </summary>
    public void GetEne(GameObject enemy)
    {
        ene = enemy;
    }

    /// <summary>
    /// Awake runs once per object lifetime, so a pooled object parses its id from its name once and
    /// keeps that id across ResetAll calls.
    /// </summary>
    void Awake()
    {
        id = ToolManager.GetNumberInt(gameObject.name);
        myAni = transform.GetComponent<Animator>();
    }

    /// <summary>
    /// Samples key state every rendered frame and leaves the moving itself to FixedUpdate.
    /// </summary>
    void Update()
    {
        //角色状态判定
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            isW = true;
        }
        else
        {
            isW = false;
        }
        if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            isS = true;
        }
        else
        {
            isS = false;
        }
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            isA = true;
        }
        else
        {
            isA = false;
        }
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            isD = true;
        }
        else
        {
            isD = false;
        }
        // Any held key counts as running, including opposite pairs such as W with S that
        // FixedUpdate turns into no movement.
        if (isW || isS || isA || isD)
        {
            if (!isRun)
            {
                isRun = true;
                myAni.SetBool("isRun", true);
            }
        }
        else
        {
            if (isRun)
            {
                isRun = false;
                myAni.SetBool("isRun", false);
            }
        }
        // Runs every frame for leaders and followers alike, because sorting order depends on a
        // position that changes every step.
        PosRefresh();
    }

    /// <summary>
    /// Each physics step runs movement, then the search countdown, then the attack or heal. The
    /// counters schTim, chgmg and atkR therefore count fixed steps, not seconds.
    /// </summary>
    void FixedUpdate()
    {
        //活动
        if (id == 100 || id == 101)
        {
            // Maps the four key flags to one of eight DataHub direction vectors in
            // CurrentDataHub.nowDir. W is tested first, so W+A+D gives leftUp and S+A+D gives
            // leftDown. W+S without A or D, and A+D without W or S, give zero.
            if (isW || isS || isA || isD)
            {
                if (isW)
                {
                    if (isA)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_leftUp;
                    }
                    else if (isD)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_rightUp;
                    }
                    else if (isS)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = Vector2.zero;
                    }
                    else
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_up;
                    }
                }
                else if (isS)
                {
                    if (isA)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_leftDown;
                    }
                    else if (isD)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_rightDown;
                    }
                    else
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_down;
                    }
                }
                else if (isA)
                {
                    if (isD)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = Vector2.zero;
                    }
                    else
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_left;
                    }
                }
                else if (isD)
                {
                    ManagerBase<CurrentDataHub>.Instance.nowDir = ManagerBase<DataHub>.Instance.move_right;
                }
            }
            else
            {
                ManagerBase<CurrentDataHub>.Instance.nowDir = Vector2.zero;
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowDir != Vector2.zero)
            {
                // The leader does not move while CheckLVWin or CheckClosWin reports true, though
                // nowDir is still stored.
                if (!ManagerBase<MiniGameControl>.Instance.CheckLVWin() && !ManagerBase<MiniGameControl>.Instance.CheckClosWin())
                {
                    // Speed is MV() * 3 units per second, because Time.deltaTime inside
                    // FixedUpdate equals the fixed step. Example: with no speed codes MV is 1.5,
                    // giving 4.5 units per second along a unit-length direction.
                    transform.position += (Vector3)ManagerBase<CurrentDataHub>.Instance.nowDir * Time.deltaTime * MV() * 3f;
                }
            }

            // Clamps the leader to -30..30 on both local axes after the move. Assigning a Vector2
            // to localPosition also sets local z to 0.
            if (transform.localPosition.x > 30f)
            {
                transform.localPosition = new Vector2(30f, transform.localPosition.y);
            }
            if (transform.localPosition.x < -30f)
            {
                transform.localPosition = new Vector2(-30f, transform.localPosition.y);
            }
            if (transform.localPosition.y > 30f)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, 30f);
            }
            if (transform.localPosition.y < -30f)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, -30f);
            }
        }
        else
        {
            // Followers home on the camera target's position plus their own formation offset.
            if (ManagerBase<MiniCamera>.Instance.tar != null)
            {
                if (iCanMove)
                {
                    // The 0.02 threshold stops the move once the unit is close. MoveTowards does
                    // not overshoot, covering at most MV() * 2.5 units per second.
                    if (Vector2.Distance(transform.position, (Vector2)ManagerBase<MiniCamera>.Instance.tar.transform.position + posDir * posDis) > 0.02f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, (Vector2)ManagerBase<MiniCamera>.Instance.tar.transform.position + posDir * posDis, Time.deltaTime * MV() * 2.5f);
                    }
                }
            }
            else
            {
                // With no camera target the follower recycles itself. This is how clearing the
                // target in the leader's Huishou removes the rest of the squad on their next
                // steps.
                Huishou();
            }
        }
        //寻找目标以及次级攻击
        if (ene != null)
        {
            // This check runs before schMax is chosen, so a target dropped here still gets the
            // 50-step interval on this step.
            if (ene.GetComponent<MiniEneControl>().hp <= 0 || !ene.activeSelf)
            {
                ene = null;
            }
            schMax = 50;
        }
        else
        {
            schMax = 15;
        }
        // Example: with no target and schTim at 14, it rises to 15, reaches schMax, resets to 0
        // and searches. With a held target the same cycle takes 50 steps.
        if (schTim < schMax)
        {
            schTim++;
        }
        if (schTim >= schMax)
        {
            schTim = 0;
            if (id != 114)
            {
                // Passes this unit and its RG range to CurrentDataHub.FD. Id 114 skips the call,
                // so its ene stays null unless GetEne is called on it, which keeps it on the heal
                // path below.
                ManagerBase<CurrentDataHub>.Instance.FD(gameObject, RG(id));
            }
            // Id 108 also spawns pooled effect 8119 at its shoot point on every search cycle. It
            // passes 0 where the attacks pass DMG().
            if (id == 108)
            {
                ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8119]).GetComponent<FXMini>().ResetAll(gameObject, 0, 0, 0.2f, false, transform.position + ManagerBase<DataHub>.Instance.shootPos, Vector3.up, 0);
            }
        }
        //攻击
        if (chgmg > 0)
        {
            chgmg--;
        }
        // The magazine is refilled on the step chgmg reaches 1, one step before attacks are
        // allowed at 0. Example: ResetAll sets chgmg to 5, so ammo loads on the fourth step.
        if (chgmg == 1)
        {
            ammo = MXAmmo();
        }
        // atkR counts down alongside the reload, so a cooldown and a reload overlap rather than
        // add.
        if (atkR > 0)
        {
            atkR--;
        }
        // An attack needs a live target, no cooldown, no reload and any id except 114. Every other
        // case, id 114 included, falls to the else branch.
        if (ene != null && atkR <= 0 && chgmg <= 0 && id != 114)
        {
            if (!ManagerBase<MiniGameControl>.Instance.CheckClosWin())
            {
                // Ids 100, 109 and 110 swing instead of shooting. They spend no ammo, alternate
                // two swing variants and take their cooldown from MGetATR instead of RT.
                if (id == 100 || id == 109 || id == 110)
                {
                    if (atkMode == 0)
                    {
                        // Facing is read back from localScale.x, which PosRefresh turns toward the
                        // enemy. A value of -1 spawns the swing 0.8 to the right; otherwise it
                        // spawns 0.8 to the left.
                        if (transform.localScale.x == -1)
                        {
                            GameObject swingFX = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8107]);
                            // A pooled object may keep an earlier rotation, so it is reset before
                            // the optional 180 degree Y turn.
                            swingFX.transform.rotation = Quaternion.identity;
                            swingFX.transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 0.25f, false, transform.position + new Vector3(0.8f, 0.3f, 0), Vector3.right, 0);
                            swingFX.transform.Rotate(0f, 180f, 0f );
                        }
                        else
                        {
                            GameObject swingFX = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8107]);
                            swingFX.transform.rotation = Quaternion.identity;
                            swingFX.transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 0.25f, false, transform.position + new Vector3(-0.8f, 0.3f, 0), Vector3.left, 0);

                            
                        }
                    }
                    else
                    {
                        // The second variant uses a closer, higher offset of (0.5, 0.5) and passes
                        // 30 as the last argument. Here the 180 degree Y turn goes on the swing
                        // spawned to the left, the opposite side from variant 0.
                        if (transform.localScale.x == -1)
                        {
                            GameObject swingFX = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8107]);
                            swingFX.transform.rotation = Quaternion.identity;
                            swingFX.transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 0.25f, false, transform.position + new Vector3(0.5f, 0.5f, 0), Vector3.right, 30f);
                            
                        }
                        else
                        {
                            GameObject swingFX = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8107]);
                            swingFX.transform.rotation = Quaternion.identity;
                            swingFX.transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 0.25f, false, transform.position + new Vector3(-0.5f, 0.5f, 0), Vector3.left, 30f);
                            swingFX.transform.Rotate(0f, 180f, 0f);
                        }
                    }
                    // Toggles 0 to 1 to 0, so swings alternate and WeaponRefresh shows the sprite
                    // for the next one.
                    atkMode++;
                    if (atkMode > 1)
                    {
                        atkMode = 0;
                    }
                    WeaponRefresh();

                    atkR = ManagerBase<CurrentDataHub>.Instance.MGetATR(id);
                }
                else
                {
                    // Every ranged trigger spends one round and starts the RT cooldown, including
                    // the five-pellet id 102.
                    if (ammo > 0)
                    {
                        ammo--;
                        atkR = RT();
                        // shootPos is added to both points, so it cancels out and dir is simply
                        // the direction from this unit to the enemy. shootPos matters only in the
                        // spawn point below.
                        Vector3 dir = (ene.transform.position  + ManagerBase<DataHub>.Instance.shootPos - (transform.position + ManagerBase<DataHub>.Instance.shootPos)).normalized;
                        switch (id)
                        {
                            case 101:
                            case 103:
                            case 104:
                            case 105:
                            case 106:
                            case 107:
                            case 108:
                                // Ids 101 and 103 to 108 fire one 8106 projectile, spawned STPS()
                                // along dir from the shoot point. HZL returns int, so Random.Range
                                // uses its int overload, and the roll is a whole number from
                                // -spread to spread - 1, or 0 when spread is 0. In this group only
                                // id 107 passes false as the fifth argument.
                                if (id == 107)
                                {
                                    ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8106]).transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 1f, false, transform.position + ManagerBase<DataHub>.Instance.shootPos + dir * STPS(), dir, UnityEngine.Random.Range(-HZL(), HZL()));
                                }
                                else
                                {
                                    ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8106]).transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 1f, true, transform.position + ManagerBase<DataHub>.Instance.shootPos + dir * STPS(), dir, UnityEngine.Random.Range(-HZL(), HZL()));

                                }
                                break;
                            case 102:
                                // Fires five pellets, each with its own spread roll, for the one
                                // round spent above.
                                for (int i = 0; i < 5; i++)
                                {
                                    ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8106]).transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 1f, true, transform.position + ManagerBase<DataHub>.Instance.shootPos + dir * STPS(), dir, UnityEngine.Random.Range(-HZL(), HZL()));
                                }
                                break;
                            // Ids 111 and 112 use their own effects, 8114 and 8115, with no spread
                            // roll and different fourth arguments, 1.2 and 0.25.
                            case 111:
                                ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8114]).transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 1.2f, false, transform.position + ManagerBase<DataHub>.Instance.shootPos + dir * STPS(), dir, 0);

                                break;
                            case 112:
                                ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8115]).transform.GetComponent<FXMini>().ResetAll(gameObject, 0, DMG(), 0.25f, false, transform.position + ManagerBase<DataHub>.Instance.shootPos + dir * STPS(), dir, 0);

                                break;
                        }
                        // Emptying the magazine starts the reload at once. GetMaxRLD recomputes
                        // its length from the current proLst before chgmg takes it.
                        if (ammo == 0)
                        {
                            GetMaxRLD();
                            chgmg = maxChgmg;
                        }
                    }
                    else
                    {
                        // An empty magazine with no reload running starts a reload instead of
                        // firing.
                        GetMaxRLD();
                        chgmg = maxChgmg;
                    }
                }
            }
        }
        else
        {
            // Heal path for id 114. It needs no target, spends ammo and an RT() cooldown of 25
            // steps like a gun, and reloads through GetMaxRLD.
            if (id == 114 && atkR <= 0 && chgmg <= 0)
            {
                if (!ManagerBase<MiniGameControl>.Instance.CheckClosWin())
                {
                    if (ammo > 0)
                    {
                        ammo--;
                        atkR = RT();
                        // Walks charaList children in order and heals the first one whose hp is
                        // below its own MXP() by 1, then returns, so each shot heals at most one
                        // unit. The round and cooldown are already spent before the search. MXP is
                        // private but callable on another instance of this class, and it uses that
                        // child's id.
                        if (ManagerBase<MiniGameControl>.Instance.charaList.transform.childCount > 0)
                        {
                            for (int i = 0; i < ManagerBase<MiniGameControl>.Instance.charaList.transform.childCount; i++)
                            {
                                if ( ManagerBase<MiniGameControl>.Instance.charaList.transform.GetChild(i).GetComponent<MiniCharaControl>().hp < ManagerBase<MiniGameControl>.Instance.charaList.transform.GetChild(i).GetComponent<MiniCharaControl>().MXP())
                                {
                                    ManagerBase<MiniGameControl>.Instance.charaList.transform.GetChild(i).GetComponent<MiniCharaControl>().hp += 1;
                                    // The heal effect is tied to the healed child but spawned at
                                    // the healer's position.
                                    ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8116]).GetComponent<FXMini>().ResetAll(ManagerBase<MiniGameControl>.Instance.charaList.transform.GetChild(i).gameObject, 0, 0, 0.7f, false, transform.position, Vector3.up, 0);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        GetMaxRLD();
                        chgmg = maxChgmg;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Maximum HP: a base value per id, then flat bonuses. Codes 200, 201, 202 and 203 add 5, 10, 5
    /// and 10 for ids below 114, and code 218 adds 40 for id 108. Example: id 104 with 200 and 201
    /// gives 8 + 5 + 10 = 23; id 108 with 201 and 218 gives 30 + 10 + 40 = 80.
    /// </summary>
    private int MXP()
    {
        int hpMax = 5;
        switch (id)
        {
            case 100:
            case 101:
                {
                    hpMax = 20;
                    break;
                }
            case 102:
                {
                    hpMax = 6;
                    break;
                }
            case 103:
            case 111:
                {
                    hpMax = 7;
                    break;
                }
            case 104:
                {
                    hpMax = 8;
                    break;
                }
            case 105:
            case 112:
            case 114:
                {
                    hpMax = 10;
                    break;
                }
            case 109:
            case 110:
                {
                    hpMax = 12;
                    break;
                }
            case 106:
                {
                    hpMax = 20;
                    break;
                }
            case 108:
                {
                    hpMax = 30;
                    break;
                }
            case 107:
            case 113:
            case 115:
            case 116:
            default:
                {
                    hpMax = 5;
                    break;
                }
        }
        // The id < 114 checks keep ids 114 and above at their base HP whatever codes are held.
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(200))
        {
            if (id < 114)
            {
                hpMax += 5;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(201))
        {
            if (id < 114)
            {
                hpMax += 10;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(202))
        {
            if (id < 114)
            {
                hpMax += 5;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(203))
        {
            if (id < 114)
            {
                hpMax += 10;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(218))
        {
            if (id == 108)
            {
                hpMax += 40;
            }
        }
        return hpMax;
    }

    /// <summary>
    /// Magazine size: a base value per id, then codes 210 and 211 raise it for ids listed in
    /// DataHub.MiniMaga, rounded through FloatToInt_ByUp. Example: id 103 starts at 20, gains 10
    /// from 210 to reach 30, then gains 30 from 211 to reach 60.
    /// </summary>
    private int MXAmmo()
    {
        int ammoMax = 1;
        switch (id)
        {
            case 101:
            case 108:
                {
                    ammoMax = 10;
                    break;
                }
            case 103:
                {
                    ammoMax = 20;
                    break;
                }
            case 104:
            case 105:
            case 111:
                {
                    ammoMax = 30;
                    break;
                }
            case 106:
                {
                    ammoMax = 75;
                    break;
                }
            case 112:
                {
                    ammoMax = 50;
                    break;
                }
            case 102:
            case 107:
                {
                    ammoMax = 5;
                    break;
                }
            case 100:
            case 109:
            case 110:
            case 113:
            case 114:
            case 115:
            case 116:
            default:
                {
                    ammoMax = 1;
                    break;
                }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(210))
        {
            if (ManagerBase<DataHub>.Instance.MiniMaga.Contains(id))
            {
                ammoMax += ToolManager.FloatToInt_ByUp(ammoMax * 0.5f);
            }
        }
        // Applied after 210 and scaled from the already raised value, so the two codes compound
        // rather than each adding to the base.
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
        {
            if (ManagerBase<DataHub>.Instance.MiniMaga.Contains(id))
            {
                ammoMax += ToolManager.FloatToInt_ByUp(ammoMax * 1f);
            }
        }
        return ammoMax;
    }

    /// <summary>
    /// Damage per hit: a base value per id, plus 1 and 2 for codes 208 and 209 on ids in MiniGunMu,
    /// and 5 and 10 for codes 219 and 220 on ids in MiniMelee. It is read once per projectile or
    /// swing at spawn. Example: id 109, if listed in MiniMelee, with 219 and 220 deals 10 + 5 + 10
    /// = 25.
    /// </summary>
    private int DMG()
    {
        int damage = 1;
        switch (id)
        {
            case 100:
                {
                    damage = 3;
                    break;
                }
            case 103:
                {
                    damage = 1;
                    break;
                }
            case 105:
                {
                    damage = 2;
                    break;
                }
            case 104:
            case 106:
                {
                    damage = 3;
                    break;
                }
            case 107:
            case 109:
            case 110:
                {
                    damage = 10;
                    break;
                }
            case 113:
                {
                    damage = 30;
                    break;
                }
            case 101:
            case 102:
            case 108:
            case 111:
            case 112:
            default:
                {
                    damage = 1;
                    break;
                }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(208))
        {
            if (ManagerBase<DataHub>.Instance.MiniGunMu.Contains(id))
            {
                damage += 1;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
        {
            if (ManagerBase<DataHub>.Instance.MiniGunMu.Contains(id))
            {
                damage += 2;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(219))
        {
            if (ManagerBase<DataHub>.Instance.MiniMelee.Contains(id))
            {
                damage += 5;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(220))
        {
            if (ManagerBase<DataHub>.Instance.MiniMelee.Contains(id))
            {
                damage += 10;
            }
        }
        return damage;
    }

    /// <summary>
    /// Cooldown in fixed steps after each shot or heal; unlisted ids get 50. Melee ids take theirs
    /// from MGetATR instead.
    /// </summary>
    private int RT()
    {
        switch (id)
        {
            case 101:
            case 108:
            case 114:
                {
                    return 25;
                }
            case 102:
            case 104:
            case 111:
                {
                    return 16;
                }
            case 103:
            case 105:
            case 106:
            case 112:
                {
                    return 5;
                }
            case 107:
                {
                    return 50;
                }
            case 109:
            case 110:
            case 113:
                {
                    return 100;
                }
            case 115:
            case 116:
                {
                    return 25;
                }
            default:
                {
                    return 50;
                }
        }
    }

    /// <summary>
    /// Spread handed to the Random.Range roll in FixedUpdate. Each id has a base value, and
    /// unlisted ids get 0. The value is then cut by a summed fraction: 0.3 and 0.2 for codes 208
    /// and 209 on MiniGunMu ids, 0.2 for 214 on MiniWoba ids, 0.2 for 215 on MiniStock ids, and 0.6
    /// for 216 on ids 106 and 107.
    /// </summary>
    private int HZL()
    {
        int spread = 15;
        switch (id)
        {
            case 101:
                {
                    spread = 5;
                    break;
                }
            case 102:
                {
                    spread = 35;
                    break;
                }
            case 103:
                {
                    spread = 25;
                    break;
                }
            case 104:
                {
                    spread = 35;
                    break;
                }
            case 105:
                {
                    spread = 25;
                    break;
                }
            case 106:
                {
                    spread = 35;
                    break;
                }
            case 107:
                {
                    spread = 7;
                    break;
                }
            case 108:
                {
                    spread = 15;
                    break;
                }
            default:
                {
                    spread = 0;
                    break;
                }
        }
        float reduce = 0;

        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(208))
        {
            if (ManagerBase<DataHub>.Instance.MiniGunMu.Contains(id))
            {
                reduce += 0.3f;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
        {
            if (ManagerBase<DataHub>.Instance.MiniGunMu.Contains(id))
            {
                reduce += 0.2f;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
        {
            if (ManagerBase<DataHub>.Instance.MiniWoba.Contains(id))
            {
                reduce += 0.2f;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(215))
        {
            if (ManagerBase<DataHub>.Instance.MiniStock.Contains(id))
            {
                reduce += 0.2f;
            }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(216))
        {
            if (id == 106 || id == 107)
            {
                reduce += 0.6f;
            }
        }
        // Example: id 106 starts at 35. With 216, and with 208 and 209 if it is in MiniGunMu, the
        // fractions sum to 1.1 and are capped at 1, so spread becomes 35 - 35 = 0.
        if (reduce > 1)
        {
            reduce = 1;
        }
        if (reduce > 0)
        {
            spread -= ToolManager.FloatToInt_ByUp(spread * reduce);
        }

        return spread;
    }

    /// <summary>
    /// Distance along dir from the shoot point at which projectiles spawn; 0.35 for unlisted ids.
    /// </summary>
    private float STPS()
    {
        switch (id)
        {
            case 102:
                {
                    return 0.6f;
                }
            case 103:
                {
                    return 0.5f;
                }
            case 104:
            case 105:
            case 106:
                {
                    return 0.7f;
                }
            case 107:
                {
                    return 0.7f;
                }
            case 111:
                {
                    return 0.5f;
                }
            case 112:
                {
                    return 0.5f;
                }
            default:
                {
                    return 0.35f;
                }
        }
    }

    /// <summary>
    /// Speed factor shared by the leader, which multiplies it by 3, and followers, which multiply
    /// it by 2.5. Codes 204 and 205 multiply it in turn: both give 1.5 * 1.15 * 1.35 = 2.32875.
    /// </summary>
    private float MV()
    {
        float speed = 1.5f;
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(204))
        {
            speed += speed * 0.15f;
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(205))
        {
            speed += speed * 0.35f;
        }
        return speed;
    }

    /// <summary>
    /// Search range passed to CurrentDataHub.FD. Code 213 adds 6 for MiniHighScope ids and is
    /// checked before 212, which adds 3 for MiniScope ids, so the two bonuses never stack. Example:
    /// id 107, base 9, with 213 and listed in MiniHighScope gives 15.
    /// </summary>
    private float RG(int crID)
    {
        float range = 0;
        switch (crID)
        {
            case 100:
            case 109:
            case 110:
            case 114:
            case 115:
            case 116:
                {
                    range = 1;
                    break;
                }
            case 112:
                {
                    range = 2;
                    break;
                }
            case 101:
            case 102:
            case 103:
            case 108:
                {
                    range = 3;
                    break;
                }
            case 105:
            case 111:
            case 113:
                {
                    range = 5;
                    break;
                }
            case 104:
                {
                    range = 6;
                    break;
                }
            case 106:
                {
                    range = 7;
                    break;
                }
            case 107:
                {
                    range = 9;
                    break;
                }
            default:
                {
                    range = 1;
                    break;
                }
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(213) && ManagerBase<DataHub>.Instance.MiniHighScope.Contains(id))
        {
            range += 6;
        }
        else if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212) && ManagerBase<DataHub>.Instance.MiniScope.Contains(id))
        {
            range += 3;
        }
        return range;
    }

    /// <summary>
    /// Subtracts the damage and spawns hit effect 8104 from ObjectPoolManager, a different pool
    /// from the SimpleObjectPool used by the attacks. At 0 HP or below the unit plays effect 8105
    /// and recycles itself through Huishou.
    /// </summary>
    public void BeHit(int dmg)
    {
        hp -= dmg;
        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8104]).GetComponent<FXControl>().ResetData(gameObject, 0, 0, 0, 0, 0, 1f, false, transform.position, Vector3.up, 0);
        if (hp <= 0)
        {
            ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8105]).GetComponent<FXControl>().ResetData(gameObject, 0, 0, 0, 0, 0, 1f, false, transform.position, Vector3.up, 0);
            Huishou();
            // On death only id 101 reports here. MiniGameControl.pp is clamped at 0, added through
            // AddBP when positive, and shown after Open. Id 100 still clears the camera target in
            // Huishou but opens nothing.
            if (id == 101)
            {
                int pp = ManagerBase<MiniGameControl>.Instance.pp;
                if (pp < 0)
                {
                    pp = 0;
                }
                if (pp > 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.AddBP(pp);
                }
                // Text 700198 from TextManager is spliced with the clamped pp value.
                ManagerBase<MiniGameControl>.Instance.Open();
                ManagerBase<MiniGameControl>.Instance.overDes_TXT.text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(700198), pp.ToString());
            }
        }

    }

    /// <summary>
    /// Puts the unit in slot slotIndex and marks that slot taken in charaPs. Allies above 101 get one of 8
    /// directions by slotIndex % 8, with ring distance floor(slotIndex/8 + 1). Example: slotIndex 10 is left at distance
    /// 2. Slots of 40 or more fall back to up and keep growing in distance.
    /// </summary>
    public void Numm(int slotIndex)
    {
        pid = slotIndex;
        ManagerBase<MiniGameControl>.Instance.charaPs[pid] = 1;
        // posDir and posDis are assigned only for ids above 101, so ids 100 and 101 keep whatever
        // those fields already held.
        if (id > 101)
        {
            switch (pid)
            {
                case 0:
                case 8:
                case 16:
                case 24:
                case 32:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_up;
                        break;
                    }
                case 1:
                case 9:
                case 17:
                case 25:
                case 33:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_down;
                        break;
                    }
                case 2:
                case 10:
                case 18:
                case 26:
                case 34:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_left;
                        break;
                    }
                case 3:
                case 11:
                case 19:
                case 27:
                case 35:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_right;
                        break;
                    }
                case 4:
                case 12:
                case 20:
                case 28:
                case 36:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_leftUp;
                        break;
                    }
                case 5:
                case 13:
                case 21:
                case 29:
                case 37:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_rightUp;
                        break;
                    }
                case 6:
                case 14:
                case 22:
                case 30:
                case 38:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_leftDown;
                        break;
                    }
                case 7:
                case 15:
                case 23:
                case 31:
                case 39:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_rightDown;
                        break;
                    }
                default:
                    {
                        posDir = ManagerBase<DataHub>.Instance.move_up;
                        break;
                    }
            }
            posDis = ToolManager.FloatToInt_ByDown(pid / 8f + 1f) * 1f;
        }
        // Snaps the unit straight onto its spot. This dereferences MiniCamera.tar, so the camera
        // target must exist when Numm runs.
        transform.position = (Vector2)ManagerBase<MiniCamera>.Instance.tar.transform.position + posDir * posDis;
    }

    /// <summary>
    /// Reload length: a base value per id, then cut by 0.3 for code 206 and 0.2 for code 207, with
    /// the cut rounded through FloatToInt_ByUp. Example: the default 100 with both codes becomes
    /// 100 - 50 = 50, and id 106 becomes 200 - 100 = 100.
    /// </summary>
    public void GetMaxRLD()
    {
        switch (id)
        {
            case 101:
            case 108:
                {
                    maxChgmg = 30;
                    break;
                }
            case 106:
                {
                    maxChgmg = 200;
                    break;
                }
            case 114:
                {
                    maxChgmg = 25;
                    break;
                }
            default:
                {
                    maxChgmg = 100;
                    break;
                }
        }
        delRa = 0;
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(206))
        {
            delRa += 0.3f;
        }
        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(207))
        {
            delRa += 0.2f;
        }
        if (delRa > 0)
        {
            maxChgmg -= ToolManager.FloatToInt_ByUp(maxChgmg * delRa);
        }
    }

    /// <summary>
    /// Prepares a unit for a new spawn. It parents the unit under charaList, the list id 114 heals
    /// from, restores full HP and recomputes the reload length. chgmg 5 loads the first magazine
    /// four steps later, and atkR 50 delays the first attack by 50 steps. ammo itself is not reset
    /// here but on that refill. WeaponRefresh and EquipmentRefresh then match the sprites to
    /// proLst.
    /// </summary>
    public void ResetAll()
    {
        maxHP = MXP();
        hp = maxHP;
        transform.SetParent(ManagerBase<MiniGameControl>.Instance.charaList.transform);
        isRun = false;
        iCanMove = true;
        // Code 216 pins ids 106 and 107 in place, since FixedUpdate skips homing while iCanMove is
        // false.
        if (id == 106 || id == 107)
        {
            if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(216))
            {
                iCanMove = false;
            }
        }
        GetMaxRLD();
        iHide = false;
        if (id == 107)
        {
            if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(217))
            {
                iHide = true;
            }
        }
        chgmg = 5;
        schTim = 0;
        atkMode = 0;
        atkR = 50;
        WeaponRefresh();
        EquipmentRefresh();
        ene = null;
        if (id == 109 || id == 110)
        {
            boomRes = true;
        }
        else
        {
            boomRes = false;
        }
    }

    /// <summary>
    /// Recomputes max HP after proLst changes and refills hp to it, discarding any damage taken.
    /// </summary>
    public void ResetMXP()
    {
        maxHP = MXP();
        hp = maxHP;
    }

    /// <summary>
    /// Removes a unit from play. For a leader it clears the camera target and isGaming, which makes
    /// followers recycle themselves on their next FixedUpdate. For a follower it frees its charaPs
    /// slot for Numm to reuse. RefreshSize runs in both cases before the object goes back to
    /// SimpleObjectPool.
    /// </summary>
    public void Huishou()
    {
        if (id == 100 || id == 101)
        {
            ManagerBase<MiniCamera>.Instance.ClearTar();
            ManagerBase<MiniGameControl>.Instance.isGaming = false;
            ManagerBase<MiniCamera>.Instance.RefreshSize();
        }
        else
        {
            ManagerBase<MiniGameControl>.Instance.charaPs[pid] = 0;
            ManagerBase<MiniCamera>.Instance.RefreshSize();
        }
        ManagerBase<SimpleObjectPool>.Instance.Recycle(gameObject);
    }

    /// <summary>
    /// Shows the weapon sprites under child 2 that match the current state. Melee ids pick child 0
    /// or 1 by atkMode. Gun ids switch attachment children of child 2's first child by proLst
    /// codes. Ids with no case, such as 108 and 111 to 116, keep whatever is shown.
    /// </summary>
    public void WeaponRefresh()
    {
        switch (id)
        {
            case 100:
            case 109:
            case 110:
                if(atkMode == 0)
                {
                    transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
                }
                break;
            case 101:
                {
                    // Child indices are fixed per id. For 101, codes 209, 212 and 211 map to
                    // attachment children 0, 1 and 2.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    break;
                }
            // For 102, codes 209, 212, 215 and 214 map to children 0 to 3.
            case 102:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(215))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);
                    }
                    break;
                }
            case 103:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    // For 103, children 2 and 3 are alternatives: 215 shows 3 and hides 2,
                    // otherwise 2 shows.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(215))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);

                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(false);
                    }
                    // Children 5 and 6 are exclusive too. 211 takes precedence over 210, and with
                    // neither code both stay hidden.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(true);
                    }
                    else
                    {
                        if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(210))
                        {
                            transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(true);
                            transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(false);
                        }
                        else
                        {
                            transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(false);
                            transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            case 104:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    // Checked after 212 so it can hide child 1 again. When both codes are held
                    // only the 213 part shows, matching RG, where 213 wins.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(213))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    // Children 3 and 4 swap on 215, and children 6 and 7 swap on 211, so in this
                    // case one of each pair is shown.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(215))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(false);

                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(7).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(true);
                        transform.GetChild(2).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    }
                    break;
                }
            case 105:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(213))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(215))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(false);

                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(7).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(6).gameObject.SetActive(true);
                        transform.GetChild(2).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    }
                    break;
                }
            // For 106, the 213 override works as for 104, and 214, 211 and 216 map to children 3,
            // 4 and 5.
            case 106:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(213))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(214))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(211))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(4).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(216))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(5).gameObject.SetActive(false);
                    }
                    break;
                }
            // For 107, 209 and 212 use children 0 and 1 with the same 213 override, and 216 uses
            // child 3.
            case 107:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(209))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(212))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(213))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(216))
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(2).GetChild(0).GetChild(3).gameObject.SetActive(false);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Shows equipment parts under child 1 by proLst codes. Codes 200 and 201 map to children 0 and
    /// 1 of child 1's first group, and 202 and 206 to children 1 and 2 of its second group. Ids 114
    /// to 116 and unlisted ids are left untouched.
    /// </summary>
    public void EquipmentRefresh()
    {
        switch (id)
        {
            case 100:
            case 101:
            case 102:
            case 103:
            case 104:
            case 105:
            case 106:
            case 109:
            case 110:
            case 111:
            case 112:
            case 113:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(200))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(201))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(202))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(206))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    }
                    break;
                }
            case 107:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(200))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(201))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(202))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(206))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    }
                    // Code 217 for id 107 overrides the four parts set above, hiding them and
                    // showing child 3 of the second group. It must run after them to win.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(217))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(false);
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(false);
                        transform.GetChild(1).GetChild(1).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    }
                    break;
                }
            case 108:
                {
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(200))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(201))
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(202))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    }
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(206))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    }
                    // Id 108 swaps children 3 and 4 of the second group on code 218, the same code
                    // that adds 40 HP in MXP.
                    if (ManagerBase<MiniGameControl>.Instance.proLst.Contains(218))
                    {
                        transform.GetChild(1).GetChild(1).GetChild(3).gameObject.SetActive(false);
                        transform.GetChild(1).GetChild(1).GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(1).GetChild(1).GetChild(3).gameObject.SetActive(true);
                        transform.GetChild(1).GetChild(1).GetChild(4).gameObject.SetActive(false);
                    }
                    break;
                }
        }
    }



    /// <summary>
    /// Sets each sprite's sortingOrder from position so units lower on screen draw over higher
    /// ones, then faces and aims at the enemy. It assumes child 1 has at least four children.
    /// </summary>
    private void PosRefresh()
    {
        // Y dominates through the -100 factor, x shifts the order within the same row, and the int
        // cast truncates toward zero. Example: position (0.3, -0.5) gives (int)(50 + 0.3) = 50,
        // and (2, 1.5) gives -148.
        int baseOrder =(int)(transform.position.y * (-100) + transform.position.x);
        if (transform.GetChild(0).GetComponent<SpriteRenderer>())
        {
            // The offsets fix the layering inside one unit. Child 0 sits 100 below the base, then
            // the sprites under child 1's third and fourth groups at +0 and +1, its second group
            // from +2 and its first group from +5.
            transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = baseOrder - 100;
        }
        for (int i = 0; i < transform.GetChild(1).GetChild(0).childCount; i++)
        {
            if (transform.GetChild(1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>())
            {
                transform.GetChild(1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = baseOrder + i + 5;
            }
        }
        for (int i = 0; i < transform.GetChild(1).GetChild(1).childCount; i++)
        {
            if (transform.GetChild(1).GetChild(1).GetChild(i).GetComponent<SpriteRenderer>())
            {
                transform.GetChild(1).GetChild(1).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = baseOrder + i + 2;
            }
        }
        if (transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<SpriteRenderer>())
        {
            transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = baseOrder;
        }
        if (transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<SpriteRenderer>())
        {
            transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = baseOrder + 1;
        }


        // Picks the DataHub flip or normal scale depending on which side the enemy is on. The
        // melee code in FixedUpdate reads localScale.x back to place its swing.
        if (ene != null)
        {
            if (ene.transform.position.x > transform.position.x)
            {
                transform.localScale = ManagerBase<DataHub>.Instance.flipV3;
            }
            else
            {
                transform.localScale = ManagerBase<DataHub>.Instance.normalV3;
            }
            if(transform.childCount >= 3)
            {
                // Melee ids keep their weapon unrotated and other ids aim child 2. Assigning up
                // replaces the whole rotation, so the -90 degree turn is applied fresh each frame
                // rather than accumulating.
                if (id != 100 && id != 109 && id != 110)
                {
                    transform.GetChild(2).transform.up = (ene.transform.position - transform.position).normalized;
                    transform.GetChild(2).transform.Rotate(0, 0, -90f);
                }
            }

        }
    }
}
