/*
 * Kills each Enemy-tagged object with a CharaState whose party is not 7 when it enters this
 * trigger. Clear starts a 50-step FixedUpdate countdown, and when it ends the object is handed
 * back to ObjectPoolManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClearEnemy : MonoBehaviour
{
    private int time;
    private void FixedUpdate()
    {
        // With time at zero the countdown is idle, so the object stays active until Clear is
        // called. The kill trigger works either way.
        if(time > 0)
        {
            time--;
            if(time <= 0)
            {
                Huishou();
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Enemy" && collision.GetComponent<CharaState>() && collision.GetComponent<CharaState>().CheckParty() != 7)
        {
            collision.GetComponent<CharaState>().TrueDie();
        }
    }

    public void Clear()
    {
        time = 50;
    }

    private void Huishou()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
}
