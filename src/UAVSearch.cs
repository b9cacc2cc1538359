/*
 * A growing detection circle sent out by UAVControl.FindTarget. It follows the drone that sent it
 * and grows its scale by 1 each step. When it first touches an Enemy whose CheckParty is positive,
 * it passes that enemy to the drone's GetTarget and recycles itself. If nothing is found, it
 * recycles with no target after about 60 steps. Because it grows outward, the first enemy touched
 * is roughly the nearest one.
 */
using UnityEngine;

public class UAVSearch : MonoBehaviour
{
    private Transform myTrans;
    private GameObject target;
    private GameObject master;
    private CircleCollider2D cld;

    private void Awake()
    {
        myTrans = transform;
        cld= transform.GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (master != null)
        {
            transform.position = master.transform.position;
        }
        // Starting from 0.1, the scale passes 60 after 60 increments, so the probe ends on about
        // the 61st step.
        if (myTrans.localScale.x > 60)
        {
            Recycle();
        }
        myTrans.localScale += new Vector3(1, 1, 1);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy")
        {
            if (collision.GetComponent<CharaState>())
            {
                if (collision.GetComponent<CharaState>().CheckParty() > 0)
                {
                    // Turning off the collider stops further trigger calls, so only the first
                    // enemy found is reported.
                    cld.enabled = false;
                    target = collision.gameObject;
                    Recycle();
                }
            }
        }
    }

    /// <summary>
    /// Must be called after each spawn from the pool, because the scale, target and collider keep
    /// their values from the last use.
    /// </summary>
    public void ResetData(GameObject mst)
    {
        target = null;
        master = mst;
        myTrans.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        cld.enabled = true;
    }

    private void Recycle()
    {
        if (target != null)
        {
            if (master != null)
            {
                if (master.GetComponent<UAVControl>())
                {
                    master.GetComponent<UAVControl>().GetTarget(target);
                }
            }
        }
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);   
    }
}
