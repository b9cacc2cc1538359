/*
 * Unlocks, reads and resets Steam achievements whose names join "AC" with a numeric id.
 * UnlockAchievement only sets the achievement locally and raises needToUpdata. FixedUpdate later
 * pushes the change to Steam with StoreStats once at least ten physics steps have passed.
 * ClearAllAchievement stores right away instead of waiting for FixedUpdate.
 */
using UnityEngine;
using Steamworks;
public class AchievementManager : ManagerBase<AchievementManager>
{
    /// <summary>
    /// Counts physics steps up to a cap of 10. It is reset to 0 after each successful store, so two
    /// stores are at least ten steps apart.
    /// </summary>
    private int updataTime;
    private bool needToUpdata;

    protected override void Awake()
    {
        base.Awake();
        updataTime = 0;
        needToUpdata = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void FixedUpdate()
    {
        if (updataTime >= 10 && needToUpdata == true)
        {
            if (SteamManager.Initialized)
            {
                // A failed store leaves needToUpdata true and updataTime at 10, so the store is
                // tried again on every later step until it succeeds.
                if (SteamUserStats.StoreStats())
                {
                    needToUpdata = false;
                    updataTime = 0;
                }
            }
        }
        if (updataTime < 10)
        {
            updataTime++;
        }
    }

    public void UnlockAchievement(int acID)
    {
        if (SteamManager.Initialized)
        {
            if (SteamUserStats.RequestCurrentStats())
            {
                bool unlock = false;
                if (SteamUserStats.GetAchievement(ToolManager.StringSplicing("AC", acID.ToString()), out unlock))
                {
                    // Only a locked achievement is set, so unlocking one that is already unlocked
                    // does not cause another store.
                    if (unlock == false)
                    {
                        needToUpdata = true;
                        SteamUserStats.SetAchievement(ToolManager.StringSplicing("AC", acID.ToString()));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does not check SteamManager.Initialized. It returns false both when the achievement is
    /// missing and when it is still locked; only the log tells the two apart.
    /// </summary>
    public bool ReadAchi(int acID)
    {
        bool needUnlock = false;
        if (SteamUserStats.GetAchievement(ToolManager.StringSplicing("AC", acID.ToString()), out needUnlock))
        {
            if (needUnlock)
            {
                Debug.Log("成就存在，已解锁");
            }
            else
            {
                Debug.Log("成就存在，没解锁");
            }
        }
        else
        {
            Debug.Log("成就不存在");
        }
        return needUnlock;
    }

    public void ClearAllAchievement()
    {
        if (SteamManager.Initialized)
        {
            if (SteamUserStats.RequestCurrentStats())
            {
                // The true argument also clears achievements, not just stats.
                SteamUserStats.ResetAllStats(true);
                if (SteamUserStats.StoreStats() == true)
                {
                    Debug.Log("STEAM成就同步传输成功！");
                }
                else
                {
                    Debug.Log("STEAM成就同步传输失败……");
                }
            }
        }
    }
}
