/*
 * Grows a circular trigger from a small radius until it reaches the first enemy with hp above 0,
 * then gives that enemy to the owner's MiniCharaControl.GetEne and recycles itself through
 * ObjectPoolManager. If the radius reaches its limit or the game stops, it is recycled without
 * finding anything.
 */
using UnityEngine;

public class FindArea : MonoBehaviour
{
    CircleCollider2D myCLD;
    float maxRadius;
    GameObject master;
    void Awake()
    {
        myCLD = transform.GetComponent<CircleCollider2D>();
    }

    private void FixedUpdate()
    {
        // The radius grows 0.1 per step from 0.05, so a maxRadius of 3 ends the search after about
        // 30 steps.
        if (myCLD.radius < maxRadius)
            myCLD.radius += 0.1f;
        else
            Huishou();
        if (!ManagerBase<MiniGameControl>.Instance.isGaming)
            Huishou();
    }
    
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy")
        {
            if(master != null)
            {
                if(collision.GetComponent<MiniEneControl>())
                {
                    if(collision.GetComponent<MiniEneControl>().hp>0)
                    {
                        master.GetComponent< MiniCharaControl>().GetEne(collision.gameObject);
                        // Recycling right away means only the first living enemy that enters is
                        // reported.
                        Huishou();
                    }
                }
                
            }
        }
    }

    public void ResetAll(GameObject mst,float maxRadi)
    {
        master = mst;
        myCLD.radius = 0.05f;
        maxRadius = maxRadi;
        // master must be non-null here, because its position is read.
        transform.position = master.transform.position;
    }

    public void Huishou()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
