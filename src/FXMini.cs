/*
 * Drives pooled effect and hitbox objects whose behaviour is picked by the numeric id parsed from
 * the object name in Awake. A spawner takes an instance from SimpleObjectPool and calls ResetAll
 * to set its owner, side, damage, lifetime and pose. After that, Update keeps some ids attached to
 * the owner, and FixedUpdate moves flying ids, counts down the lifetime and spawns follow-up
 * effects. OnTriggerStay2D deals damage once per target for as long as that target stays in
 * cldList. Huishou returns the object to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class FXMini : MonoBehaviour
{
    public int id = 0;
    /// <summary>
    /// Owner set by ResetAll; it is passed on to spawned effects and used for attachment and on-hit
    /// checks.
    /// </summary>
    GameObject master;
    /// <summary>
    /// Side selector: 0 damages objects tagged Enemy, 2 damages objects tagged Player, and any
    /// other value damages nothing here.
    /// </summary>
    int party;
    int damage;
    /// <summary>
    /// Remaining lifetime in FixedUpdate steps.
    /// </summary>
    int duration;
    bool isBreak;
    bool isFly;
    float finalSpeed;
    int atkMode;
    /// <summary>
    /// Objects already hit; a target listed here is skipped until the list is cleared.
    /// </summary>
    List<GameObject> cldList;
    /// <summary>
    /// Step counter that wraps every 25 steps; ids 8108 and 8109 clear cldList on the wrap so that
    /// targets can be hit again.
    /// </summary>
    int resTime;
    void Awake()
    {
        id = ToolManager.GetNumberInt(gameObject.name);
        cldList = new List<GameObject>();
    }

    private void Update()
    {
        if(master != null)
        {
            if(id == 8107)
            {
                if(atkMode == 0)
                {
                    // The side offset mirrors with the owner's facing, and atkMode, copied from
                    // the owner in ResetAll, picks one of two offset pairs.
                    if(master.transform.localScale.x == -1)
                    {
                        transform.position = master.transform.position + new Vector3(0.8f, 0.3f, 0);
                    }
                    else
                    {
                        transform.position = master.transform.position + new Vector3(-0.8f, 0.3f, 0);
                    }
                }
                else
                {
                    if (master.transform.localScale.x == -1)
                    {
                        transform.position = master.transform.position + new Vector3(0.5f, 0.5f, 0);
                    }
                    else
                    {
                        transform.position = master.transform.position + new Vector3(-0.5f, 0.5f, 0);
                    }
                }
            }
            else if(id == 8115)
            {
                transform.position = master.transform.position + transform.up * 0.7f;
            }
            else if(id == 8116)
            {
                transform.position = master.transform.position + ManagerBase<DataHub>.Instance.shootPos;
            }

        }
    }

    private void FixedUpdate()
    {
        if (isFly)
        {
            // Speed per second is finalSpeed * 0.01 * 3.1, e.g. 500 gives 15.5 units/s for id 8106
            // and 100 gives 3.1 units/s for id 8110.
            transform.position = transform.position + transform.up * Time.deltaTime * (finalSpeed * 0.01f) * 3.1f;
        }

        // Once the lifetime reaches 0, or the game stops or the level is won, Huishou runs on
        // every step, and the rest of this method still runs in that call.
        if (duration > 0 && ManagerBase<MiniGameControl>.Instance.isGaming && !ManagerBase<MiniGameControl>.Instance.CheckLVWin())
        {
            duration = duration - 1;
        }
        else
            Huishou();

        if (resTime < 25)
            resTime = resTime + 1;
        // resTime climbs from 0 to 25 and resets in the same step it reaches 25.
        if(resTime>=25)
        {
            resTime = 0;
            if (id == 8108 || id == 8109)
                cldList.Clear();
        }

        if(id == 8114)
        {
            // Each of these three lifetime values is passed once on the way down, so id 8114
            // spawns three id 8109 effects at 0.5, 2 and 3.5 units along its up axis, each with
            // side 0, damage 1 and a lifetime of 2 * 50 = 100 steps.
            if(duration == 50 || duration == 35 || duration == 20)
            {
                switch (duration)
                {
                    case 50:
                        ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8109]).transform.GetComponent<FXMini>().
                            ResetAll(master, 0, 1, 2, false, transform.position + transform.up * 0.5f, Vector3.up, 0);
                        break;
                    case 35:
                        ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8109]).transform.GetComponent<FXMini>().
                        ResetAll(master, 0, 1, 2, false, transform.position + transform.up * 2f, Vector3.up, 0);
                        break;
                    case 20:
                        ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8109]).transform.GetComponent<FXMini>().
                        ResetAll(master, 0, 1, 2, false, transform.position + transform.up * 3.5f, Vector3.up, 0);
                        break;
                }
            }
        }

        if(id == 8117)
        {
            // Grows from the zero scale set in ResetAll by 0.01 on each axis per step.
            transform.GetChild(0).GetChild(0).localScale = transform.GetChild(0).GetChild(0).localScale + new Vector3(0.01f,0.01f,0.01f);
            if (duration == 1)
            {
                // On its last counted step, id 8117 spawns id 8118 with side 2, damage 10 and a
                // lifetime of 0.2 * 50 = 10 steps.
                ManagerBase<SimpleObjectPool>.Instance.Get(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8118]).transform.GetComponent<FXMini>().
                    ResetAll(master, 2, 10, 0.2f, false, transform.position, Vector3.up, 0);
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.tag == "Enemy" && party == 0)
        {
            // Stay fires on every physics step while overlapping, so the list limits each target
            // to one hit.
            if(!cldList.Contains(collision.gameObject))
            {
                cldList.Add(collision.gameObject);
                collision.GetComponent<MiniEneControl>().BeHit(damage);
                if (isBreak)
                    Huishou();
                if (id == 8119)
                    collision.GetComponent<MiniEneControl>().GetSD(master);
                if(id == 8107)
                {
                    // Enemies with id 308 are left out of these extra effects, which depend on the
                    // number in the owner's name.
                    if (collision.GetComponent<MiniEneControl>().id != 308)
                    {
                        if (master != null && ToolManager.GetNumberInt(master.name) == 109)
                        {
                            if (ToolManager.Lottery(30))
                                collision.GetComponent<MiniEneControl>().BeHit(100);
                        }
                        else if (master != null && ToolManager.GetNumberInt(master.name) == 110)
                        {
                            collision.GetComponent<MiniEneControl>().diz = 100;
                        }
                    }
                }
            }
        }
        else if(collision.tag == "Player" && party==2)
        {
            if (!cldList.Contains(collision.gameObject))
            {
                // The target is recorded before the checks, so a blocked target is not checked
                // again until cldList is cleared.
                cldList.Add(collision.gameObject);
                bool cldSucc = true;
                if (collision.GetComponent<MiniCharaControl>().iHide && id == 8110)
                    cldSucc = false;

                if (id == 8111 || id == 8112)
                {
                    if (collision.GetComponent<MiniCharaControl>().boomRes)
                        cldSucc = false;
                }

                if (cldSucc)
                {
                    collision.GetComponent<MiniCharaControl>().BeHit(damage);
                    if (isBreak)
                        Huishou();
                }
            }
        }
    }

    public void ResetAll(GameObject mst, int pt,int dmg,float drt,bool isOneTime,Vector3 stPs,Vector3 dir,float rt)
    {
        master = mst;
        party = pt;
        damage = dmg;
        // Seconds become FixedUpdate steps: 2 gives 100 steps.
        duration = ToolManager.FloatToInt_ByUp(drt * 50);
        isBreak = isOneTime;
        transform.position = stPs;
        transform.up = dir;
        // The extra rotation is applied on top of the direction set from dir.
        if (rt != 0)
            transform.Rotate(0, 0, rt);

        if (id == 8106 || id == 8110)
            isFly = true;
        else
            isFly = false;
        if (id == 8106)
            finalSpeed = 500;
        else
            finalSpeed = 1;
        if (id == 8110)
            finalSpeed = 100;

        if(id == 8107)
        {
            if (master != null)
                atkMode = master.transform.GetComponent<MiniCharaControl>().atkMode;
        }

        if(id == 8106)
        {
            // Clears trail points left from this pooled object's previous position.
            transform.GetComponent<TrailRenderer>().Clear();
        }

        if(id == 8117)
        {
            transform.GetChild(0).GetChild(0).localScale = Vector3.zero;
        }

        // Clearing here lets a reused object hit targets that its previous use already hit.
        cldList.Clear();
        resTime = 0;
    }

    public void Huishou()
    {
        ManagerBase<SimpleObjectPool>.Instance.Recycle(gameObject);
    }
}
