/*
 * A pooled, short-lived circular trigger that makes enemies of other parties investigate a point.
 * BeStart places it, sizes it and gives it 5 fixed steps of life; afterwards Huishou parks it and
 * returns it to the pool. Enemies that enter get the area's centre as a suspect position. They
 * stop idling only if they are within 10 units.
 */
using UnityEngine;

public class SoundArea : MonoBehaviour
{
    GameObject source;
    int party;
    /// <summary>
    /// Counts down in fixed steps. A value of 5 from BeStart means the area lasts 5 steps and is
    /// recycled on the 6th.
    /// </summary>
    int duration;

    private void Awake()
    {
    }
    
    void FixedUpdate()
    {
        if (duration>0)
        {
            duration--;
        }
        else
        {
            Huishou();
        }
    }


    public void BeStart(int pt,GameObject src,int areaRange,Vector3 pos)
    {
        source=src;
        party=pt;
        transform.GetComponent<CircleCollider2D>().radius=areaRange;
        if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
        {
            // Indoors the radius is halved; for example, an areaRange of 8 becomes 4.
            transform.GetComponent<CircleCollider2D>().radius=areaRange*0.5f;
        }
        transform.position=pos;
        duration=5;
    }



    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag=="Enemy"&&collision.transform.GetComponent<CharaState>()&&collision.transform.GetComponent<CharaState>().CheckParty()!=party)
        {
            // A source with an FXControl skips the forced-time and wall checks. Only myID 8076 has
            // any effect, and any other FXControl source alerts no one.
            if (source.GetComponent<FXControl>())
            {
                if (source.GetComponent<FXControl>().myID==8076)
                {
                    collision.transform.GetComponent<CharaControl>().GetSuspectPos(transform.position);
                    if (Vector2.Distance(transform.position,collision.transform.position)<10)
                    {
                                                collision.transform.GetComponent<CharaControl>().isIdle=false;
                    }
                    
                }
            }
            else
            {
                bool ban=false;
                if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    // The wall check applies only indoors and only beyond 9 units, or 12 for party
                    // 1. For example, a party 1 enemy 11 units away indoors always hears the
                    // sound, while another party at 11 units is first tested for a Building
                    // between them.
                    if (Vector2.Distance(transform.position,collision.transform.position)>(9+(collision.transform.GetComponent<CharaState>().CheckParty()==1?3:0)))
                    {
                        RaycastHit2D hit=Physics2D.Raycast(transform.position,collision.transform.position-transform.position,Vector2.Distance(collision.transform.position,transform.position),LayerMask.GetMask("Wall"));
                        if (hit)
                        {
                            if (hit.transform.tag=="Building")
                            {
                                ban=true;
                            }
                        }
                    }
                    
                }
                if (!ban)
                {
                    if (collision.transform.GetComponent<CharaControl>()&&collision.transform.GetComponent<CharaControl>().GetForcedTime()<=0)
                    {
                        collision.transform.GetComponent<CharaControl>().GetSuspectPos(transform.position);
                        if (Vector2.Distance(transform.position,collision.transform.position)<10)
                        {
                            collision.transform.GetComponent<CharaControl>().isIdle=false;
                        }
                    }

                }
                
            }
           
        }
        
    }

    /// <summary>
    /// Moves the object to (999,999) before pooling, so it is away from the play area while
    /// inactive.
    /// </summary>
    private void Huishou()
    {
        transform.position=new Vector3(999,999,0);
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
