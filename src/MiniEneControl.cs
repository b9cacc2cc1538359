/*
 * Drives a pooled mini-game enemy: FixedUpdate chases the camera's target, or sd when set, until
 * it is within MGetRG range, then runs per-id attacks, while OnTriggerStay2D deals contact damage.
 * The cooldowns atkR and atkWt and the stun counter diz are counted in fixed steps and shared
 * between these paths, so contact hits and id 303's shots wait on one timer. BeHit applies damage
 * and, on death, plays effects, recycles the object and triggers id-specific spawns. ResetAll
 * reads per-id stats using the id that Awake parses from the object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniEneControl : MonoBehaviour
{
    private Animator myAni;
    public int id;
    public int hp;
    private int timeCheck;
    /// <summary>
    /// Stun counter in fixed steps: while it is positive, FixedUpdate skips movement and attacks,
    /// and it counts down by one each step.
    /// </summary>
    public int diz;
    /// <summary>
    /// When set, this replaces the camera target as the chase and aim destination; Update clears it
    /// once its object goes inactive.
    /// </summary>
    public GameObject sd;
    /// <summary>
    /// Attack cooldown in fixed steps, reloaded from MGetATR after a contact hit or an id 303 shot,
    /// and checked by both.
    /// </summary>
    private int atkR;
    /// <summary>
    /// Wait counter set to 150 after id 308's effect; while positive it also halts chasing.
    /// </summary>
    private int atkWt;
    /// <summary>
    /// The first assignment wins; later calls are ignored until sd is cleared by Update or
    /// ResetAll.
    /// </summary>
    public void GetSD(GameObject tar)
    {
        if (sd == null)
        {
            sd = tar;
        }
    }
    /// <summary>
    /// hp is not clamped, so overkill leaves it negative; any value at or below zero takes the
    /// death path, otherwise only the hit effect plays.
    /// </summary>
    public void BeHit(int dmg)
    {
        hp = hp - dmg;
        if (hp <= 0)
        {
            // Kl is reported only while totalTime is under 30100.
            if (ManagerBase<MiniGameControl>.Instance.totalTime < 30100)
            {
                ManagerBase<MiniGameControl>.Instance.Kl();
            }
            // IDs 301, 305, 307 and 308 use the alternate burst key; e.g. 305 gets 8113 and then
            // also its 8112 effect below.
            int baoF = 8105;
            if (id == 301 || id == 305 || id == 307 || id == 308)
            {
                baoF = 8113;
            }
            var go = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[baoF]);
            go.GetComponent<FXControl>().ResetData(this.gameObject, 0, 0, 0, 0, 0, 1, false, this.transform.position, Vector3.up, 0);

            // The object is recycled before the id-specific effects spawn; those still take this
            // transform's position as their origin.
            Huishou();
            if (id == 304)
            {
                var go3 = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8111]);
                go3.GetComponent<FXMini>().ResetAll(this.gameObject, 2, ManagerBase<CurrentDataHub>.Instance.MGetATK(id), 1, false, this.transform.position + ManagerBase<DataHub>.Instance.shootPos, Vector3.up, 0);
            }
            if (id == 305)
            {
                var go3 = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8112]);
                go3.GetComponent<FXMini>().ResetAll(this.gameObject, 2, ManagerBase<CurrentDataHub>.Instance.MGetATK(id), 1, false, this.transform.position + ManagerBase<DataHub>.Instance.shootPos, Vector3.up, 0);
            }
            if (id == 306)
            {
                var go3 = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8108]);
                go3.GetComponent<FXMini>().ResetAll(this.gameObject, 2, 1, 6, false, this.transform.position + ManagerBase<DataHub>.Instance.shootPos, Vector3.up, 0);
            }
            if (id == 307)
            {
                // Id 307 splits into seven id 300 minions, each offset by up to 3 units on x and
                // y.
                for (int i = 0; i < 7; i++)
                {
                    var go2 = ManagerBase<CurrentDataHub>.Instance.CTMiniMST(300);
                    go2.transform.position = this.transform.position+new Vector3(Random.Range(-3f,3f), Random.Range(-3f, 3f), 0);
                }
            }
            if (id == 308)
            {
                // The reward is pp plus 50, floored at zero; e.g. pp -80 gives -30, clamped to 0,
                // so AddBP is skipped and the text shows 0, while pp 20 grants 70.
                int bp = ManagerBase<MiniGameControl>.Instance.pp;
                bp += 50;
                if (bp < 0)
                {
                    bp = 0;
                }
                if (bp > 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.AddBP(bp);
                }
                ManagerBase<MiniGameControl>.Instance.Open();
                ManagerBase<MiniGameControl>.Instance.overDes_TXT.text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(700199), bp.ToString());
            }
        }
        else
        {
            var go = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8104]);
            go.GetComponent<FXControl>().ResetData(this.gameObject, 0, 0, 0, 0, 0, 1, false, this.transform.position, Vector3.up, 0);
        }
    }
    private void Awake()
    {
        // Awake runs once per instance, so id stays fixed across pool reuse and every per-id
        // lookup depends on the object's name.
        id = ToolManager.GetNumberInt(this.gameObject.name);
        myAni = this.transform.GetComponent<Animator>();
    }
    void Update()
    {
        // Sorting runs every frame so draw order tracks movement.
        PosRefresh();
        // Recycles while the game is stopped or the level is won, checked every frame.
        if (!ManagerBase<MiniGameControl>.Instance.isGaming|| ManagerBase<MiniGameControl>.Instance.CheckLVWin())
        {
            Huishou();
        }
        // Drops sd once its object goes inactive, so chasing and aiming fall back to the camera
        // target.
        if (sd != null)
        {
            if (!sd.gameObject.activeSelf)
            {
                sd = null;
            }
        }
    }
    void FixedUpdate()
    {
        // Without a target there is no movement or attack, but the counters below still tick down.
        if (ManagerBase<MiniCamera>.Instance.tar != null)
        {
            if(hp > 0)
            {
                if (diz <= 0)
                {
                    if (!ManagerBase<MiniGameControl>.Instance.CheckClosWin())
                    {
                        // Range is always measured to the camera target, even when sd is the chase
                        // destination.
                        if (Vector2.Distance(this.transform.position, ManagerBase<MiniCamera>.Instance.tar.transform.position) > ManagerBase<CurrentDataHub>.Instance.MGetRG(id))
                        {

                            // atkWt only blocks chasing; e.g. after id 308 sets it to 150, the
                            // enemy stays put for 150 steps even if the target leaves range.
                            if (atkWt <= 0)
                            {
                                GoToPlayer();
                            }
                        }
                        else
                        {
                            switch (id)
                            {
                                case 303:
                                    // Id 303 shoots from its shoot offset toward sd, or toward the
                                    // camera target when sd is null, then reloads atkR, which also
                                    // delays its contact damage.
                                    if (atkR <= 0)
                                    {
                                        if (sd != null)
                                        {
                                            var go = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8110]);
                                            go.transform.GetComponent<FXMini>().ResetAll(this.gameObject, 2, ManagerBase<CurrentDataHub>.Instance.MGetATK(id), 3, true, this.transform.position + ManagerBase<DataHub>.Instance.shootPos,
                                                (sd.transform.position - this.transform.position).normalized,
                                                0);
                                        }
                                        else
                                        {
                                            var go = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8110]);
                                            go.transform.GetComponent<FXMini>().ResetAll(this.gameObject, 2, ManagerBase<CurrentDataHub>.Instance.MGetATK(id), 3, true, this.transform.position + ManagerBase<DataHub>.Instance.shootPos,
                                                (ManagerBase<MiniCamera>.Instance.tar.transform.position - this.transform.position).normalized,
                                                0);
                                        }
                                        atkR = ManagerBase<CurrentDataHub>.Instance.MGetATR(id);
                                    }
                                    break;
                                case 308:
                                    if (atkWt <= 0)
                                    {
                                        var go = ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8117]);
                                        go.GetComponent<FXMini>().ResetAll(this.gameObject, 2, 0, 2, false, this.transform.position + new Vector3(0, 0.5f, 0), Vector3.up, 0);
                                        // Id 308 deals no contact damage; this effect, repeated
                                        // every 150 fixed steps, is its only in-range action.
                                        atkWt = 150;
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    
                }
            }
        }
        // Counters tick once per fixed step after the logic, so a value of n blocks for n steps.
        if (atkR > 0)
        {
            atkR--;
        }
            if (atkWt > 0)
        {
            atkWt--;
        }
        if (diz > 0)
        {
            diz--;
        }
    }
    /// <summary>
    /// Called every physics step while overlapping; atkR limits damage to one hit per cooldown.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (atkR <= 0)
        {
            if (collision.tag == "Player")
            {
                if (id != 308)
                {
                    if (ManagerBase<MiniGameControl>.Instance.CheckClosWin())
                    {
                        return;
                    }
                    bool isHit = true;
                    // A hidden character takes no damage and atkR stays zero, so the check retries
                    // on the next step.
                    if (collision.GetComponent<MiniCharaControl>().iHide)
                    {
                        isHit = false;
                    }
                    if (isHit)
                    {
                        collision.GetComponent<MiniCharaControl>().BeHit(ManagerBase<CurrentDataHub>.Instance.MGetATK(id));
                        atkR = ManagerBase<CurrentDataHub>.Instance.MGetATR(id);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Called from FixedUpdate, where Time.deltaTime is the fixed step; e.g. MGetMV 2 at 0.02 s
    /// moves 2*3*0.02 = 0.12 units per step.
    /// </summary>
    private void GoToPlayer()
    {
        if (sd != null)
        {
            this.transform.position = this.transform.position + (sd.transform.position - this.transform.position).normalized * Time.deltaTime * ManagerBase<CurrentDataHub>.Instance.MGetMV(id) * 3;
            // Faces right via flipV3 when the destination lies to the right, otherwise uses
            // normalV3.
            if (sd.transform.position.x > this.transform.position.x)
            {
                this.transform.localScale = ManagerBase<DataHub>.Instance.flipV3;
            }
            else
            {
                this.transform.localScale = ManagerBase<DataHub>.Instance.normalV3;
            }
        }
        else
        {
            this.transform.position = this.transform.position + (ManagerBase<MiniCamera>.Instance.tar.transform.position - this.transform.position).normalized * Time.deltaTime * ManagerBase<CurrentDataHub>.Instance.MGetMV(id) * 3;
            if (ManagerBase<MiniCamera>.Instance.tar.transform.position.x > this.transform.position.x)
            {
                this.transform.localScale = ManagerBase<DataHub>.Instance.flipV3;
            }
            else
            {
                this.transform.localScale = ManagerBase<DataHub>.Instance.normalV3;
            }
        }
    }
    /// <summary>
    /// Restores hp and clears atkWt and sd after the object is taken from the pool, and reparents
    /// it under eneList.
    /// </summary>
    public void ResetAll()
    {
        hp = ManagerBase<CurrentDataHub>.Instance.MGetMaxHP(id);
        this.transform.SetParent(ManagerBase<MiniGameControl>.Instance.eneList.transform);
        myAni.SetBool("isRun", true);
        timeCheck = 0;
        atkWt = 0;
        sd = null;
    }
    /// <summary>
    /// Returns the object to SimpleObjectPool; called on death and from Update.
    /// </summary>
    public void Huishou()
    {
        ManagerBase<SimpleObjectPool>.Instance.Recycle(this.gameObject);
    }
    private void PosRefresh()
    {
        // Higher y gives a lower order, so enemies lower on screen draw on top, and x breaks ties;
        // e.g. (2, 1.5) gives -148, and (2, 1.234) gives -121.4 truncated to -121.
        int sortingNum = (int)(this.transform.position.y * (-100f) + this.transform.position.x);
        if (this.transform.GetChild(0).GetComponent<SpriteRenderer>())
        {
            // Child 0 sits 100 below the base, behind every other part.
            this.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingNum-100;
        }
        // Children of the first group get base+5+i and the second group gets base+2+i; e.g. base
        // -148 gives -143, -142 and -146, -145.
        for (int i = 0; i < this.transform.GetChild(1).GetChild(0).childCount; i++)
        {
            if (this.transform.GetChild(1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>())
            {
                this.transform.GetChild(1).GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder
                    = sortingNum + 5 + i;
            }
        }
        for (int i = 0; i < this.transform.GetChild(1).GetChild(1).childCount; i++)
        {
            if (this.transform.GetChild(1).GetChild(1).GetChild(i).GetComponent<SpriteRenderer>())
            {
                this.transform.GetChild(1).GetChild(1).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder
                    = sortingNum + 2 + i;
            }
        }
        // The first children of the third and fourth groups take base and base+1, so from back to
        // front the first entries are child 0, third, fourth, second, first.
        if (this.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<SpriteRenderer>())
        {
            this.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder
                = sortingNum;
        }
        if (this.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<SpriteRenderer>())
        {
            this.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder
                = sortingNum + 1;
        }
    }
   
}
