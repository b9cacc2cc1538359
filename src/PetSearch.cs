/*
 * A pooled, growing circular trigger centred on the current pet that searches for a target.
 * ResetData must be called each time the object is taken from the pool. It sets the search type,
 * shrinks the scale to 0.1 and re-enables the collider. The first match found is handed to the
 * pet's PetControl, and then the object is returned to the pool.
 */
using UnityEngine;

public class PetSearch:MonoBehaviour
{
    Transform myTrans;

    int type;//1是搜人

    GameObject target;
    CircleCollider2D cld;

    private void Awake()
    {
        myTrans=transform;
        cld=transform.GetComponent<CircleCollider2D >();
    }

    void FixedUpdate()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowPet!=null)
        {
            transform.position=ManagerBase<CurrentDataHub>.Instance.nowPet.transform.position;
            
        }

        // The scale is checked before it grows. Starting from 0.1 and growing 0.6 per step, it
        // reaches 30.1 after 50 steps, so the object is recycled without a target on step 51.
        if (myTrans.localScale.x>30)
        {
            Recycle();
        }

        myTrans.localScale+=new Vector3(0.6f, 0.6f, 0.6f);
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any type other than 1 searches for a BuildingControl whose myType is 2 and whose
        // lootCount is 1.
        if (type==1)
        {
        if (collision.tag=="Enemy")
        {
            bool ban=false;
            // An enemy is skipped only when the first Wall-layer hit on the ray is tagged
            // Building. The search then keeps growing.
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
            // Disabling the collider stops any further matches before the object is recycled.
            cld.enabled=false;
            target=collision.gameObject;
            Recycle();
            }
        }
        }
        else
        {
            if (collision.GetComponent<BuildingControl>()&&collision.GetComponent<BuildingControl>().myType==2&&collision.GetComponent<BuildingControl>().lootCount==1)
            {
            cld.enabled=false;
            target=collision.gameObject;
            Recycle();
            }
        }
    }

    public void ResetData(int tp)
    {
        
        target=null;
        type=tp;
        myTrans.localScale=new Vector3(0.1f,0.1f,0.1f);
        cld.enabled=true;
    }


    /// <summary>
    /// The target is passed on only when one was found and a pet is still current. The object goes
    /// back to the pool in every case.
    /// </summary>
    private void Recycle()
    {
        if (target!=null&&ManagerBase<CurrentDataHub>.Instance.nowPet!=null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().GetTarget(target);
        }
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }

}
