/*
 * While the current character's weapon light is on, keeps a capsule trigger aimed along the mouse
 * direction from GameManager. The trigger is also switched off when no character is current.
 * Enemies inside it can be made to target the current character. It uses the same once-per-window
 * list as the circular look area, with a reset every 51 fixed steps. That reset runs only during
 * combat, but the capsule's on/off state does not depend on combat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LookAreaCld:MonoBehaviour
{
    private List<GameObject> cldList=new List<GameObject>();
    int countDownTime=0;
    CapsuleCollider2D cld;


    private void Awake()
    {
        cld= transform.GetComponent<CapsuleCollider2D>();
    }

    void Update()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara!=null)
        {
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().CheckWeaponLight())
            {
                if (!cld.enabled)
                {
                    cld.enabled=true;
                }
                // Turns the collider's local up axis toward mouseVec, so the capsule's long side
                // points where the player aims.
                transform.up=ManagerBase<GameManager>.Instance.mouseVec;
            }
            else
            {
                if (cld.enabled)
                {
                    cld.enabled=false;
                }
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
        if (ManagerBase<TerrainManager>.Instance.GetCombatState()) 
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
        }




        

    }
    private void OnTriggerStay2D(Collider2D collision)
    {

            if (collision.tag=="Enemy"&&!cldList.Contains(collision.gameObject))
            {
               cldList.Add(collision.gameObject);
               // Unlike the circular area, an enemy qualifies only if its party is not 0 and its
               // model ID is listed in DataHub's humanEnemyList. It must also have a CharaState.
               if (collision.transform.GetComponent<CharaState>()&&collision.transform.GetComponent<CharaState>().CheckParty()!=0&&ManagerBase<DataHub>.Instance.humanEnemyList.Contains(collision.transform.GetComponent<CharaState>().GetModelData().modelID))
                {
                    bool ban=false;
                    // Sight is blocked only when the first Wall-layer object between the capsule
                    // and the enemy is tagged Building.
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
                        if (collision.transform.GetComponent<CharaControl>()&&collision.transform.GetComponent<CharaControl>().GetForcedTime()<=0)
                        {
                            // Only reached when the enemy has a CharaControl and its forced time
                            // is zero or less.
                            collision.transform.GetComponent<CharaControl>().GetTargetListObj(ManagerBase<CurrentDataHub>.Instance.nowChara);
                            collision.transform.GetComponent<CharaControl>().isIdle=false;
                            
                        }
                    }

                    
               }
            }
                    

    }
    /// <summary>
    /// Clears the seen list so that enemies already in the capsule are judged again on their next
    /// stay event.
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
