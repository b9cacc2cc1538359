/*
 * A pooled spawn point for an assault wave. WaveStart places it and sets how many enemies remain.
 * While combat is on, no menu is open, assault time is not negative and enemies remain,
 * FixedUpdate spawns one enemy every 51 steps. The countdown runs from 50 to 0, and the spawn
 * happens on the next step. Once any of these conditions fails, including the count reaching 0,
 * the point recycles itself and the wave is over.
 */
using System.Collections.Generic;
using UnityEngine;
using Priority_Queue;

public class ZombieWavePoint : MonoBehaviour
{
    /// <summary>
    /// Decreased on every spawn attempt, even when the cap blocks it, so blocked spawns still count
    /// toward the wave.
    /// </summary>
    private int maxCount;
    private int countDown;//生成间隔
    private List<Node> tempPos;//临时路径

    private void FixedUpdate()
    {
        if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<GameManager>.Instance.CheckMenu() == false && maxCount > 0 && ManagerBase<TerrainManager>.Instance.CheckAssaultTime() >= 0)
        {
            if (countDown <= 0)
            {
                countDown = 50;
                //生成路径点
                tempPos = ManagerBase<TerrainManager>.Instance.FindWay(transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, 10000);
                CreateEnemy();
            }
            else
            {
                countDown--;
            }
        }
        else
        {
            Huishou();
        }
    }

    //接收强袭点信息
    public void WaveStart(Vector3 pos, int count)
    {
        transform.position = pos;
        maxCount = count;
        // The first enemy therefore appears 51 steps after the wave starts, not immediately.
        countDown = 50;
    }

    private void CreateEnemy()
    {
        maxCount--;
        // No enemy is created while GameManager.pool's child 5 already holds 50 or more objects.
        if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(5).childCount < 50)
        {
            // A higher hardCode lowers every argument here. For example, at hardCode 2 the
            // low-tier check gets 78, the mid-over-high check gets 88, and the melee-over-ranged
            // checks get 86, 92 and 90.
            if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode * 10))
            {
                if (ToolManager.Lottery(96 - ManagerBase<TerrainManager>.Instance.hardCode * 5))
                {
                    // The enemy id is drawn from the tier's list in DataHub and placed at this
                    // point.
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low)).transform.position = transform.position;
                }
                else
                {
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low)).transform.position = transform.position;
                }
            }
            else if (ToolManager.Lottery(100 - ManagerBase<TerrainManager>.Instance.hardCode * 6))
            {
                if (ToolManager.Lottery(98 - ManagerBase<TerrainManager>.Instance.hardCode * 3))
                {
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid)).transform.position = transform.position;
                }
                else
                {
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid)).transform.position = transform.position;
                }
            }
            else
            {
                if (ToolManager.Lottery(96 - ManagerBase<TerrainManager>.Instance.hardCode * 3))
                {
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High)).transform.position = transform.position;
                }
                else
                {
                    ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High)).transform.position = transform.position;
                }
            }
        }
    }

    private void Huishou()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
