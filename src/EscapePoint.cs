/*
 * Acts as an escape zone. It counts down the shared TerrainManager.escapeTime while the player
 * stands inside, but first lets some active missions take the carried bag
 * (TerrainManager.bagBodyID) to fill their terms. For 60036, 60040 and 60045, the countdown only
 * starts once those terms are met. For 60046 and 60047, meeting the term recycles the point and
 * shows talk 29. Leaving the trigger resets the timer from GetEscapeTimeByHard. IsRun moves the
 * point toward the character's position for 8 seconds. The point recycles itself, and clears
 * TerrainManager.helicopter, as soon as combat ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EscapePoint : MonoBehaviour
{
    private bool isTouch;
    private bool isRunOK;
    private Vector3 targetPos;
    private void Awake()
    {
        isTouch = false;
        isRunOK = false;
    }

    private void OnEnable()
    {
        isTouch = false;
        if(transform.GetChild(0) != null && transform.GetChild(0).GetComponent<SpriteRenderer>())
        {
            // The sort order comes from position. For example, at (2.5, 3) the value is -300 +
            // 2.5, which the cast truncates to -297, so points lower on screen draw in front. Each
            // child gets the same value.
            transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + transform.position.x);
            if(transform.GetChild(0).childCount > 0)
            {
                for (int a = 0; a < transform.GetChild(0).childCount; a++)
                {
                    transform.GetChild(0).GetChild(a).GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -100 + transform.position.x);
                }
            }
        }
    }

    private void Update()
    {
        // This is checked every frame, so the point disappears as soon as the terrain leaves
        // combat state.
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            Huishou();
        }
    }

    private void FixedUpdate()
    {
        // Only IsRun sets this flag, and Stop or Huishou clears it. The point moves at 6.25 units
        // per second toward a fixed target.
        if (isRunOK)
        {
            transform.position = Vector3.MoveTowards(transform.position, targetPos, Time.deltaTime * 2.5f * 2.5f);
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            // The missions are checked in a fixed order, and only the first one found in myMission
            // is handled. If none of them is active, the final else makes this a plain escape
            // zone.
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036))
            {
                // While the term is not met, a carried bag is handed in: the ID is cleared, the
                // term counts once, and sound 9009 plays. isTouch stays false, so the timer is
                // reset further down in this same call.
                if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 4))
                {
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60036, 4, 1);
                        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                    }
                }
                else
                {
                    isTouch = true;
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040))
            {
                // If any of terms 5 to 9 is still missing, the zone stays in hand-in mode, and the
                // bag ID decides which term counts. For example, 600403 counts term 7. An ID
                // outside 600401 to 600405 is still cleared with a sound but counts nothing.
                if(!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 5) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 6) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 7) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 8) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 9))
                {
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        switch(ManagerBase<TerrainManager>.Instance.bagBodyID)
                        {
                            case 600401:
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 5, 1);
                                break;
                            case 600402:
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 6, 1);
                                break;
                            case 600403:
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 7, 1);
                                break;
                            case 600404:
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 8, 1);
                                break;
                            case 600405:
                                ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60040, 9, 1);
                                break;
                        }
                        ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                    }
                }
                else
                {
                    isTouch = true;
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60045))
            {
                if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60045, 3))
                {
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60045, 3, 1);
                        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                    }
                }
                else
                {
                    isTouch = true;
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046))
            {
                if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 4))
                {
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60046, 4, 1);
                        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                    }
                }
                else
                {
                    // For 60046 and 60047, a met term ends the visit: the point is recycled and
                    // talk 29 is shown instead of any countdown. isTouch stays false, so the timer
                    // reset below still runs.
                    Huishou();
                    ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(29), 29);
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60047))
            {
                if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60047, 2))
                {
                    if (ManagerBase<TerrainManager>.Instance.bagBodyID > 0)
                    {
                        ManagerBase<TerrainManager>.Instance.bagBodyID = 0;
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60047, 2, 1);
                        ManagerBase<AudioManager>.Instance.PlayGameSound(9009).transform.position = transform.position;
                    }
                }
                else
                {
                    Huishou();
                    ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(29), 29);
                }
            }
            else
            {
                isTouch = true;
            }

            // isTouch only turns true once the active mission's terms are met, or when no listed
            // mission is active. It then stays true until exit or re-enable.
            if(isTouch)
            {
                // The countdown drops by one per stay callback, or by two when totalEscapeSpeed is
                // positive. It only runs while time remains, the character is alive, and combat is
                // active.
                if (ManagerBase<TerrainManager>.Instance.escapeTime > 0 && ManagerBase<CurrentDataHub>.Instance.IsAlive() && ManagerBase<TerrainManager>.Instance.GetCombatState())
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
                // Until the hand-in is complete, the timer is reset on every stay callback, so no
                // escape progress builds up.
                ManagerBase<TerrainManager>.Instance.escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            isTouch = false;
            // Leaving clears progress, so coming back in starts the full escape time again.
            ManagerBase<TerrainManager>.Instance.escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();
        }
    }

    public void IsRun()
    {
        // The Animator on the first child is optional; without it only the movement runs.
        if((transform.GetChild(0).GetComponent<Animator>()))
        {
            transform.GetChild(0).GetComponent<Animator>().SetBool("isRun", true);
        }
        isRunOK = true;
        // The target is read once, so later movement by the character is not followed.
        targetPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        StartCoroutine(Stop(8));

    }

    private IEnumerator Stop(float tm)
    {
        yield return new WaitForSeconds(tm);

        if ((transform.GetChild(0).GetComponent<Animator>()))
        {
            transform.GetChild(0).GetComponent<Animator>().SetBool("isRun", false);
        }
        isRunOK = false;
        // After the wait, the run stops at wherever the point reached, and talk 70167 is shown.
        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70167), 70167);
    }
    private void Huishou()
    {
        isRunOK = false;
        // Clears the TerrainManager.helicopter reference so it no longer points at this pooled
        // object.
        ManagerBase<TerrainManager>.Instance.helicopter = null;
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
}
