/*
 * Makes a short-lived trigger that links enemies entering it with a master, so each side targets
 * the other; ResetData sets the master and party. An enemy is skipped if it has model 503, shares
 * the party, is behind a Building, or if Hide markers rule it out. Within 5 units of the master
 * the link uses GetCloseTgt; farther away it uses GetTargetListObj. The trigger returns to the
 * pool after 25 fixed steps.
 */
using UnityEngine;

public class LokEnemy : MonoBehaviour
{
    private GameObject myMaster;
    private int myParty;
    private int duration;

    private void FixedUpdate()
    {
        if(duration > 0)
        {
            duration--;
        }
        // Zero also recycles the object, so an instance never given ResetData is recycled on its
        // first fixed step.
        if (duration <= 0)
        {
            Huishou();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any Enemy-tagged collider must carry a CharaState, since GetModelData is called on it
        // without a check.
        if(collision.tag == "Enemy" && collision.GetComponent<CharaState>().GetModelData().modelID != 503)
        {
            bool isBuilding = false;
            // The ray starts 0.3 above this object, aims at the enemy, runs exactly that distance,
            // and only hits the Wall layer. Only a first hit tagged Building blocks the link; a
            // Wall hit with another tag does not.
            RaycastHit2D being = Physics2D.Raycast(transform.position + new Vector3(0, 0.3f, 0), collision.transform.position - (transform.position + new Vector3(0, 0.3f, 0)), Vector2.Distance(collision.transform.position, transform.position + new Vector3(0, 0.3f, 0)), LayerMask.GetMask("Wall"));//障碍物检测
            if (being)
            {
                if (being.transform.tag == "Building")
                {
                    isBuilding = true;
                }
            }
            if(!isBuilding)
            {
                if (collision.transform.GetComponent<CharaState>() && collision.transform.GetComponent<CharaState>().CheckParty() != myParty)
                {
                    // The distance is measured from the master, not from this trigger. For
                    // example, an enemy 4 units from the master takes the GetCloseTgt path, and
                    // one 6 units away takes GetTargetListObj.
                    if (Vector2.Distance(myMaster.transform.position, collision.transform.position) < 5)
                    {
                        bool isUse = true;
                        // Hide only works as a marker here. Party 2 ignores enemies carrying Hide,
                        // and a master with Hide ignores enemies of party 2.
                        if(myParty == 2)
                        {
                            if(collision.GetComponent<Hide>())
                            {
                                isUse = false;
                            }
                        }
                        if(myMaster.GetComponent<Hide>() && collision != null && collision.GetComponent<CharaState>().CheckParty() == 2)
                        {
                            isUse = false;
                        }

                        if (isUse)
                        {
                            if (collision.transform.GetComponent<CharaControl>())
                            {
                                collision.transform.GetComponent<CharaControl>().GetCloseTgt(myMaster);
                                // Only the enemy's isIdle is cleared; the master's is left as it
                                // was.
                                collision.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                            if (myMaster.transform.GetComponent<CharaControl>())
                            {
                                myMaster.transform.GetComponent<CharaControl>().GetCloseTgt(collision.gameObject);
                            }
                        }
                    }
                    else
                    {
                        bool isUse = true;
                        if (myParty == 2)
                        {
                            if (collision.GetComponent<Hide>())
                            {
                                isUse = false;
                            }
                        }
                        if (myMaster.GetComponent<Hide>() && collision != null && collision.GetComponent<CharaState>().CheckParty() == 2)
                        {
                            isUse = false;
                        }

                        if (isUse)
                        {
                            if (collision.transform.GetComponent<CharaControl>())
                            {
                                collision.transform.GetComponent<CharaControl>().GetTargetListObj(myMaster);
                                collision.transform.GetComponent<CharaControl>().isIdle = false;
                            }
                            if (myMaster.transform.GetComponent<CharaControl>())
                            {
                                myMaster.transform.GetComponent<CharaControl>().GetTargetListObj(collision.gameObject);
                            }
                        }
                    }
                }
            }
        }
    }

    public void ResetData(GameObject mst, int pt)
    {
        myMaster = mst;
        myParty = pt;
        // Each call restarts the 25-step lifetime and replaces the master and party.
        duration = 25;
    }
    private void Huishou()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
}
