/*
 * During combat, keeps a circular trigger 0.3 units above the current character and resizes it
 * every physics step from maxSize and the character's state. Enemies inside it can pull the
 * current character into their target list. Each enemy is handled once per window, because the
 * list of seen objects is cleared every 51 fixed steps. Outside combat the collider is switched
 * off, so no trigger events reach OnTriggerStay2D. maxSize comes only from ChangeAreaSize; until
 * that is called it is 0, and the radius is just addSize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LookArea:ManagerBase<LookArea>
{
    /// <summary>
    /// Enemies already processed in the current window. An enemy is added before the party and wall
    /// checks, so one that fails them is not checked again until ResetCLD runs.
    /// </summary>
    private List<GameObject> cldList=new List<GameObject>();

    float maxSize;

    /// <summary>
    /// Counts from 0 to 50; the step after it reaches 50 resets it and clears the list, so a clear
    /// happens once every 51 fixed steps.
    /// </summary>
    int countDownTime;
    float addSize;
    CircleCollider2D cld;

    protected override void Awake()
    {
        base.Awake();
        cld= transform.GetComponent<CircleCollider2D>();
    }

    void Update()
    {
        if (ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            if (!cld.enabled)
            {
                cld.enabled=true;
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara!=null)
            {
                transform.position =ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position+new Vector3(0,0.3f,0);
            }
        }
        else
        {
            if (cld.enabled)
            {
                cld.enabled=false;
            }
        }
    }
    void FixedUpdate()
    {
        if(ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            
            if (countDownTime<50)
            {
                countDownTime++;
            }
            else
            {
                countDownTime = 0;
                ResetCLD();
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara!=null)
            {
                // Rebuilt from zero each step, so the light bonus never stacks. Example with
                // maxSize 4 and the light open: running and holding the key gives 4*1.3+1.5 = 6.7,
                // and not running gives 4*0.5+1.5 = 3.5.
                addSize=0;
                if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().CheckOpenLight())
                {
                    addSize+=1.5f;
                }
                if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().CheckRun())
                {
                    // Accurate aiming takes priority over the held key and shrinks the running
                    // radius to 70%.
                    if (ManagerBase<ScopeControl>.Instance.accurateAiming)
                    {
                        cld.radius=maxSize*0.7f+addSize;
                    }
                    else
                    {
                        if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("SHIF_L")))
                        {
                        cld.radius=maxSize*1.3f+addSize;
                        }
                        else
                        {
                            cld.radius=maxSize+addSize;
                        }
                    }
                }
                else
                {
                    cld.radius=maxSize*0.5f+addSize;
                }
            }


        }




        

    }
    private void OnTriggerStay2D(Collider2D collision)
    {

            if (collision.tag=="Enemy"&&!cldList.Contains(collision.gameObject))
            {
                cldList.Add(collision.gameObject);
                // Parties 0 and 7 are never alerted. Only enemies that have a CharaState reach
                // this point.
                if (collision.transform.GetComponent<CharaState>()&&collision.transform.GetComponent<CharaState>().CheckParty()!=0&&collision.transform.GetComponent<CharaState>().CheckParty()!=7)
                {
                    bool ban=false;
                    // The ray only reaches as far as the enemy and only tests the Wall layer.
                    // Sight is blocked only when the first wall hit is tagged Building; a
                    // Wall-layer hit with any other tag does not block.
                    RaycastHit2D hit=Physics2D.Raycast(transform.position,collision.transform.position-transform.position,Vector2.Distance(collision.transform.position,transform.position),LayerMask.GetMask("Wall"));
                    if (hit)
                    {
                        if (hit.transform.tag=="Building")
                        {
                            ban=true;
                        }
                    }
                    if (!ban)
                    {
                        // Enemies whose forced time is still above zero keep their current
                        // behaviour.
                        if (collision.transform.GetComponent<CharaControl>()&&collision.transform.GetComponent<CharaControl>().GetForcedTime()<=0)
                        {
                            collision.transform.GetComponent<CharaControl>().GetTargetListObj(ManagerBase<CurrentDataHub>.Instance.nowChara);
                            collision.transform.GetComponent<CharaControl>().isIdle=false;

                            
                        }
                    }

                }
            }
                    

    }

    public void ChangeAreaSize(float size)
    {
        maxSize=size;
    }
    /// <summary>
    /// Empties the seen list so that enemies still inside the trigger are evaluated again on their
    /// next stay event.
    /// </summary>
    private void ResetCLD()
    {
        if (cldList!=null)
        {
        cldList.Clear();  
        } 
        cldList=new List<GameObject>();
    }
}
