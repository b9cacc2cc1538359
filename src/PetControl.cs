/*
 * Drives a companion pet on every physics step. Each step it measures the distance to the player
 * character, ticks its cooldowns, and teleports or holds back when it is too far away; otherwise
 * it chases its target or walks back to the player. Every 51 steps a check casts a ray for walls
 * and asks TerrainManager for a node path, and GoToTarget then follows that path node by node.
 * Trigger contacts handle biting enemies, timing a loot on a target building, chance-based hits
 * that knock the pet down, and player contact that revives it. Upgrade levels read from
 * petPorjectDic scale speed, cooldowns, loot time and light radius.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Rendering.Universal;
public class PetControl : MonoBehaviour
{
    private Animator myAni;

    //¿´¼Ò
    public bool isLiving;
    private bool isRun;
    /// <summary>
    /// The mode methods below set this: HoldOn 0, Assault 1, Protect 2, Search 3, OnlyFollow 4.
    /// FixedUpdate moves the pet only when the value is above zero, and modes 1 and 3 get the wider
    /// leash.
    /// </summary>
    public int actionMode;//-1:·¢¹¶ 0:´ý»ú 1:²ÃÄÑ 2:»¤ÐÐ 3:ËÑË÷ 4:Ö»ÐÐ¶¯£¨Ò»°ãÓÃÔÚÆôÓÃ»òÕß»Øµ½È¥µÄ¹ý³ÌÖÐ
    private GameObject target;
    private Vector3 targetPos;
    private float masterDis;
    /// <summary>
    /// Path nodes from TerrainManager.FindWay. GoToTarget uses them front first while isWall is
    /// set.
    /// </summary>
    private List<Node> tempPos;

    private Light2D myLight;

    //ËÑË÷
    public int lootCountDown;
    public bool isLooting;

    /// <summary>
    /// Counts from 0 to 50. On reaching 50 it restarts and increments searchTime, so the wall check
    /// and the search spawn each run once every 51 physics steps.
    /// </summary>
    private int countDown;
    private int searchTime;
    /// <summary>
    /// While this is above zero, the pet ignores any target and heads for the player.
    /// </summary>
    private int waitTime;//Ìáµ½ÎäÆ÷µôÂä

    public bool isStandby;

    private bool findMaster;
    /// <summary>
    /// OneCheck sets this when a Building-tagged wall lies on the straight line to the goal.
    /// GoToTarget then walks the node path instead of moving directly.
    /// </summary>
    private bool isWall;

    /// <summary>
    /// Leash radii set in Awake: 14 units in modes 1 and 3, and 6 in every other mode.
    /// </summary>
    private float maxFind_Attack;
    private float maxFind_Portect;
    private int attckCD;//¹¥»÷³ÖÐøÊ±¼ä£¨·ÀÖ¹Á¬Ðø×öÊÂ£©
    private int beHitCD;
    /// <summary>
    /// Physics steps of player contact while the pet is down. Only StandUp resets it.
    /// </summary>
    public int wakeUpTime;

    /// <summary>
    /// ResetData sets the maximum to 1, so a single successful hit roll downs the pet.
    /// </summary>
    private int myHP;
    private int myMaxHP;
    private float finalSpeed;

    //------------------------------------------------

    public void GetTarget(GameObject obj)//×·×Ù¶ÔÏóÎª¸Ã¶ÔÏóÉíÉÏµÄËøÄ¿±ê×Ö½Ú
    {
        // Requests are ignored while looting, so a new target cannot interrupt a loot in progress.
        if (!isLooting)
        {
            target = obj;
        }
    }

    private void Awake()
    {
        // Child 0 holds the animated body; Down and StandUp swap it with child 1.
        myAni = this.transform.GetChild(0).GetComponent<Animator>();
        myLight = transform.GetComponent<Light2D>();

        maxFind_Attack = 14;
        maxFind_Portect = 6;

        actionMode = 0;
        countDown = 0;
        searchTime = 0;
        waitTime = 0;
        findMaster = false;
        isWall = false;
        attckCD = 0;
        beHitCD = 0;
        lootCountDown = 50;
        isLooting = false;
        wakeUpTime = 0;
    }

    //-------------------------------------------------
    private void FixedUpdate()
    {
        TargetStatesCheck();
        SpritePos();

        // With no player character, masterDis keeps its last value.
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            masterDis = Vector2.Distance(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
        }

        // Upgrade level 2 at index 2 gives (80 + 20) * 0.01 = 1.0, and each level adds 0.1.
        finalSpeed = (80 + ManagerBase<CurrentDataHub>.Instance.petPorjectDic[2] * 10) * 0.01f;

        if (waitTime > 0)
        {
            waitTime--;
        }
        if (attckCD > 0)
        {
            attckCD--;
        }
        if (beHitCD > 0)
        {
            beHitCD--;
        }

        if (countDown < 50)
        {
            countDown++;
        }
        else
        {
            countDown = 0;
            searchTime++;
            // OneCheck refreshes isWall and the path before this step's movement reads them.
            OneCheck();
        }

        if (ManagerBase<GameManager>.Instance.blackTime <= 0 && isLiving)
        {
            // Beyond 16 units the pet teleports onto the player. The leash checks below still run
            // in the same step.
            if (masterDis > 16)
            {
                ComeBack();
            }


            if (actionMode == 1 || actionMode == 3)
            {
                // Out of leash range, the target is dropped and waitTime is rewritten on every
                // step. The pet therefore keeps returning until it is back inside the radius and
                // the wait has run out.
                if (masterDis > maxFind_Attack)
                {
                    WaitToAction(25);
                }
            }
            else
            {
                if (masterDis > maxFind_Portect)
                {
                    WaitToAction(50);
                }
            }

            // In mode 0, or outside combat state, nothing moves and the run animation stops.
            if (actionMode > 0 && ManagerBase<TerrainManager>.Instance.GetCombatState())
            {
                if (waitTime <= 0)
                {
                    if (target != null)
                    {
                        findMaster = false;
                        isRun = false;
                        // The pet stops within 0.2 units of a target but within 1 unit of the
                        // player.
                        if (Vector2.Distance(this.transform.position, target.transform.position) > 0.2f)
                        {
                            GoToTarget();
                        }
                    }
                    else
                    {
                        findMaster = true;
                        isRun = false;
                        if (masterDis > 1)
                        {
                            GoToTarget();
                        }
                    }
                }
                else
                {
                    findMaster = true;
                    isRun = false;
                    if (masterDis > 1)
                    {
                        GoToTarget();
                    }
                }
            }
            else
            {
                isRun = false;
            }


            // searchTime reaches 1 once per 51-step cycle, so a PetSearch spawns about that often.
            // Search mode passes 0 and the other modes pass 1.
            if (actionMode > 0 && actionMode <= 3 && ManagerBase<TerrainManager>.Instance.GetCombatState() && searchTime >= 1)
            {
                searchTime = 0;
                int mode = 1;
                if (actionMode == 3)
                {
                    mode = 0;
                }
                ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_petSearch
                    ).transform.GetComponent<PetSearch>().ResetData(mode);
            }

            if (isLooting && lootCountDown > 0)
            {
                lootCountDown--;
                if (lootCountDown <= 0)
                {
                    isLooting = false;

                    // Level 3 at index 5 gives 200 - 30 = 170 steps for the next loot.
                    lootCountDown = 200 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10;
                    // The loot pays out only if the building still holds loot. Zeroing lootCount
                    // makes TargetStatesCheck treat the building as empty if it is targeted again.
                    if (target != null && target.GetComponent<BuildingControl>() && target.GetComponent<BuildingControl>().lootCount > 0)
                    {
                        target.GetComponent<BuildingControl>().lootCount = 0;
                        target.GetComponent<BuildingControl>().GetBagContent();
                        target.GetComponent<BuildingControl>().isPetSearch = true;
                        ClearTarget();

                        ManagerBase<AudioManager>.Instance.PlayGameSound(9037).transform.position = this.transform.position;

                        int mode = 1;
                        if (actionMode == 3)
                        {
                            mode = 0;
                        }
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_petSearch
                    ).transform.GetComponent<PetSearch>().ResetData(mode);
                    }
                }
            }
        }

        RunState();
    }

    /// <summary>
    /// Casts a ray on the Wall layer toward the player when findMaster is set, and otherwise toward
    /// the target. A node path is requested only when a Building-tagged hit blocks that line. With
    /// no goal present, isWall keeps its previous value.
    /// </summary>
    private void OneCheck()
    {
        if (findMaster)
        {
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                isWall = false;
                RaycastHit2D hit = Physics2D.Raycast(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position - transform.position,
        Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, transform.position), LayerMask.GetMask("Wall"));

                if (hit && hit.transform.tag == "Building")
                {
                    isWall = true;
                }

                if (isWall && ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                {
                    tempPos = ManagerBase<TerrainManager>.Instance.FindWay(this.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, 3000);
                }
            }
        }
        else
        {
            if (target != null)
            {
                isWall = false;
                RaycastHit2D hit = Physics2D.Raycast(transform.position, target.transform.position - transform.position,
    Vector2.Distance(target.transform.position, transform.position), LayerMask.GetMask("Wall"));

                if (hit && hit.transform.tag == "Building")
                {
                    isWall = true;
                }
            }

            if (isWall && target != null)
            {
                tempPos = ManagerBase<TerrainManager>.Instance.FindWay(this.transform.position, target.transform.position, 1000);
            }
        }
    }

    //-------------------------------------------------
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (isLiving)
        {
            // Looting starts only in Search mode and only against the targeted building; the
            // countdown itself runs in FixedUpdate.
            if (actionMode == 3 && collision.GetComponent<BuildingControl>() && collision.gameObject == target)
            {
                isLooting = true;
            }

            if (actionMode == 1 || actionMode == 2)
            {
                if (collision.tag == "Enemy" && attckCD <= 0)
                {
                    // Level 4 at index 1 gives 100 - 20 = 80 steps between bites.
                    attckCD = 100 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[1] * 5;

                    collision.GetComponent<CharaState>().BeHit(this.gameObject, ManagerBase<CurrentDataHub>.Instance.petID, ManagerBase<CurrentDataHub>.Instance.petPorjectDic[0] + 2, false, 0, 0);
                    ManagerBase<FXManager>.Instance.CreateNewFX(8012, this.gameObject, 0, 0, 0, 0, 0, 0.4f, false, collision.transform.position, Vector3.up, 0);

                    // Lottery receives the index 3 level times 10. Stun applies only to enemies
                    // with modelID 600 or above and lasts the index 4 level times 0.1, which is
                    // 0.3 at level 3.
                    if (ToolManager.Lottery(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[3] * 10))
                    {
                        collision.GetComponent<CharaState>().AddStates_Bleeding(1);
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.petPorjectDic[4] > 0 && collision.GetComponent<CharaState>().GetModelData().modelID >= 600)
                    {
                        collision.GetComponent<CharaState>().AddStates_Stun(ManagerBase<CurrentDataHub>.Instance.petPorjectDic[4] * 0.1f);
                    }

                    // A surviving enemy is handed the player character through GetCloseTgt.
                    if (collision.GetComponent<CharaState>().IsAlive())
                    {
                        collision.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);
                    }

                    myAni.SetTrigger("isAtk");
                }
            }

            // Only enemies in humanEnemyList or with modelID below 600 can hurt the pet, with at
            // most one roll every 10 steps. Listed enemies roll Lottery(10) and the others roll
            // Lottery(2).
            if (beHitCD <= 0 && collision.tag == "Enemy" && collision.GetComponent<CharaState>() &&
                (ManagerBase<DataHub>.Instance.humanEnemyList.Contains(collision.GetComponent<CharaState>().GetModelData().modelID) || collision.GetComponent<CharaState>().GetModelData().modelID < 600))
            {
                beHitCD = 10;
                int temp = 10;

                if (collision.GetComponent<CharaState>().GetModelData().modelID < 600 && !ManagerBase<DataHub>.Instance.humanEnemyList.Contains(collision.GetComponent<CharaState>().GetModelData().modelID))
                {
                    temp = 2;
                }

                if (ToolManager.Lottery(temp))
                {
                    ManagerBase<AudioManager>.Instance.PlayGameSound(9232).transform.position = this.transform.position;
                    ManagerBase<FXManager>.Instance.CreateNewFX(8012, this.gameObject, 0, 0, 0, 0, 0, 0.4f, false, collision.transform.position, Vector3.up, 0);
                    myHP--;
                    if (myHP <= 0)
                    {
                        Down();
                    }
                }
            }
        }
        else
        {
            // While the pet is down, a player staying in the trigger adds one step up to 200, and
            // the step after that revives it. Leaving the trigger does not reset the count.
            if (collision.tag == "Player")
            {
                if (wakeUpTime < 200)
                {
                    wakeUpTime++;
                }
                else
                {
                    StandUp();
                }
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving the target pauses the loot but keeps both the target and the remaining
        // countdown.
        if (collision.gameObject == target)
        {
            isLooting = false;
        }
    }

    public void OpenLight(bool isOpen)
    {
        if (isOpen)
        {
            myLight.enabled = true;
            // Level 3 at index 6 gives a radius of 2.6. At level 0 the light is on but has zero
            // radius.
            if (ManagerBase<CurrentDataHub>.Instance.petPorjectDic[6] > 0)
            {
                myLight.pointLightOuterRadius = 2 + ManagerBase<CurrentDataHub>.Instance.petPorjectDic[6] * 0.2f;
            }
            else
            {
                myLight.pointLightOuterRadius = 0;
            }
        }
        else
        {
            myLight.enabled = false;
        }
    }

    public void Assault()
    {
        ClearTarget();
        actionMode = 1;
    }

    public void Protect()
    {
        ClearTarget();
        actionMode = 2;
    }

    public void Search()
    {
        ClearTarget();
        actionMode = 3;
    }

    /// <summary>
    /// Teleports onto the player and holds off for 10 steps; actionMode is left unchanged.
    /// </summary>
    public void ComeBack()
    {
        ClearTarget();
        WaitToAction(10);
        isRun = false;
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        }
        ClearTarget();
    }

    public void HoldOn()
    {
        ClearTarget();
        // Mode 0 never enters the movement branch in FixedUpdate, though the leash and the
        // teleport still apply.
        actionMode = 0;
        isRun = false;
    }

    public void OnlyFollow()
    {
        ClearTarget();
        actionMode = 4;
        isRun = false;
    }

    //--------------------------------------
    private void GoToTarget()
    {
        if (isWall)
        {
            if (tempPos != null && tempPos.Count > 0)
            {
                // Node positions are offset by half a unit in x and y. A node within 0.1 units is
                // removed, and the next one becomes the goal. With finalSpeed 1.0 the pet moves
                // 2.5 units per second. An empty path leaves isRun false and the pet standing
                // still.
                transform.position = Vector3.MoveTowards(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0), Time.deltaTime * finalSpeed * 2.5f);
                if (Vector2.Distance(transform.position, tempPos[0].scenePos + new Vector3(0.5f, 0.5f, 0)) < 0.1f)
                {
                    tempPos.Remove(tempPos[0]);
                }
                isRun = true;
            }
        }
        else
        {
            if (findMaster)
            {
                if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
                {
                    // Direct moves aim at the tile position from GetTilePos rather than at the raw
                    // transform position.
                    this.transform.position = Vector3.MoveTowards(this.transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(
                        ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                    isRun = true;
                }
            }
            else
            {
                if (target != null)
                {
                    this.transform.position = Vector3.MoveTowards(this.transform.position, ManagerBase<ToolManager>.Instance.GetTilePos(target.transform.position), Time.deltaTime * finalSpeed * 2.5f);
                    isRun = true;
                }
            }
        }
    }

    //-------------------------------------
    private void TargetStatesCheck()
    {
        // An Enemy-tagged target is expected to carry CharaState. Any other target with a
        // BuildingControl is dropped once its lootCount falls below 1.
        if (target != null)
        {
            if (target.tag == "Enemy")
            {
                if (!target.GetComponent<CharaState>().IsAlive())
                {
                    ClearTarget();
                }
            }
            else
            {
                if (target.transform.GetComponent<BuildingControl>() &&
                    target.GetComponent<BuildingControl>().lootCount < 1)
                {
                    ClearTarget();
                }
            }
        }
    }

    /// <summary>
    /// Every target change passes through here, so the loot timer restarts at 200 minus 10 per
    /// level at index 5.
    /// </summary>
    private void ClearTarget()
    {
        target = null;
        targetPos = Vector3.zero;
        isLooting = false;
        lootCountDown = 200 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10;
    }

    //-------------------------------------
    private void WaitToAction(int tm)
    {
        // Dropping the target makes the movement branch head for the player until waitTime runs
        // out.
        waitTime = tm;
        ClearTarget();
    }

    //-------------------------------------
    public void Down()
    {
        // With isLiving false, all movement and attacks in FixedUpdate and the trigger handler are
        // skipped.
        isLiving = false;
        actionMode = 0;
        isRun = false;
        this.transform.GetChild(0).gameObject.SetActive(false);
        this.transform.GetChild(1).gameObject.SetActive(true);
    }

    public void StandUp()
    {
        isLiving = true;
        // Health is restored to myMaxHP, so myMaxHP must be set before this is called, as
        // ResetData does.
        myHP = myMaxHP;
        actionMode = 0;
        wakeUpTime = 0;
        isRun = false;
        this.transform.GetChild(0).gameObject.SetActive(true);
        this.transform.GetChild(1).gameObject.SetActive(false);
    }

    private void FindTarget()
    {
    }

    //---------------------------------------
    public void ResetData()
    {
        actionMode = 2;
        // Must come before StandUp, which copies it into myHP.
        myMaxHP = 1;
        StandUp();
        isRun = false;
        myAni.SetBool("isRun", false);
        myHP = myMaxHP;
        isStandby = false;
        countDown = 0;
        searchTime = 0;
        attckCD = 0;
        beHitCD = 0;
        lootCountDown = 200 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10;
        OpenLight(false);
    }

    public void Recycle()
    {
        isStandby = false;
        // The hub's nowPet is cleared before the object goes back to the pool.
        ManagerBase<CurrentDataHub>.Instance.nowPet = null;
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }

    //-------------------------
    private void RunState()
    {
        // The animator bool is written only when it differs from isRun.
        if (isRun)
        {
            if (!myAni.GetBool("isRun"))
            {
                myAni.SetBool("isRun", true);
            }
        }
        else
        {
            if (myAni.GetBool("isRun"))
            {
                myAni.SetBool("isRun", false);
            }
        }
    }

    private void SpritePos()
    {
        // The last child is skipped. Sorting order falls as y rises, so lower sprites draw in
        // front. At x 1.5 and y 3.2, child 0 gets (int)(-320 + 1.5) = -318, and each later child
        // is 2 lower.
        for (int i = 0; i < this.transform.childCount - 1; i++)
        {
            if (this.transform.GetChild(i).GetComponent<SpriteRenderer>())
            {
                this.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = (int)(this.transform.position.y * -100 + (this.transform.position.x - i * 2));
            }
        }

        if (isLiving)
        {
            // Faces the target, or else the player: x scale is 1 when that goal lies to the left
            // and -1 otherwise.
            if (target != null)
            {
                if (target.transform.position.x < transform.position.x)
                {
                    this.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    this.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                if (ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position.x < transform.position.x)
                {
                    this.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    this.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
