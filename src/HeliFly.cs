/*
 * Runs the helicopter. While TerrainManager.heliDash is set, it moves toward the current
 * character, at 2 units per second if mission 60020 is active and 1.8 otherwise. While the player
 * stays in its trigger and TerrainManager.isEscaping is set, it counts the shared escapeTime down.
 * When the player is not inside, it resets that time every fixed step. It recycles itself and
 * clears TerrainManager.helicopter once combat ends.
 */
using UnityEngine;

public class HeliFly : MonoBehaviour
{
    private bool isTouch;
    private AudioSource ad;
    private void Awake()
    {
        isTouch = false;
        ad = transform.GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        isTouch = false;
    }

    private void Update()
    {
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            Huishou();
        }
    }

    private void FixedUpdate()
    {
        if (ManagerBase<TerrainManager>.Instance.heliDash)
        {
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020))
            {
                transform.position = Vector3.MoveTowards(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Time.deltaTime * 2f);
                // The rotation switches between two fixed values depending on whether the
                // character is to the right or to the left.
                if (transform.position.x < ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position.x)
                {
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else
                {
                    transform.rotation = new Quaternion(0, 0, 0, 0);
                }
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Time.deltaTime * 1.8f);
                if (transform.position.x < ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position.x)
                {
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else
                {
                    transform.rotation = new Quaternion(0, 0, 0, 0);
                }
            }
        }

        if(isTouch)
        {
            // This drops by one per fixed step, or by two with a positive totalEscapeSpeed, and
            // unlike EscapePoint it also needs isEscaping. If the player is inside but a condition
            // fails, the timer neither counts down nor resets.
            if(ManagerBase<TerrainManager>.Instance.escapeTime > 0 && ManagerBase<CurrentDataHub>.Instance.IsAlive() && ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<TerrainManager>.Instance.isEscaping)
            {
                ManagerBase<TerrainManager>.Instance.escapeTime--;
                if (ManagerBase<CurrentDataHub>.Instance.totalEscapeSpeed > 0)
                {
                    ManagerBase<TerrainManager>.Instance.escapeTime--;
                }
            }
        }
        else
        {
            // While this helicopter is active and untouched, it rewrites the shared escapeTime on
            // every fixed step.
            ManagerBase<TerrainManager>.Instance.escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();
        }

        // The audio volume follows the game's volume setting each step, so changes apply at once.
        ad.volume = ManagerBase<GameManager>.Instance.volume_Audio;
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            isTouch = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isTouch = false;
        }
    }

    private void Huishou()
    {
        ManagerBase<TerrainManager>.Instance.helicopter = null;
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
}
