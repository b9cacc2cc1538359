/*
 * Runs a sortie on the field map. FixedUpdate ticks step counters that drive assaults, enemy
 * waves, the escape vehicle's departure, weather and the stage clock, while Update streams tiles
 * around the camera. The escape events choose a landing point, schedule or place the vehicle and
 * line the route to it with enemies; FixedUpdate then sends waves to that vehicle and ends the
 * sortie on standby or escape time. hardCode scales enemy counts and odds, and isCombat gates the
 * combat timers. FindWay runs A* over a grid built lazily from mapObsDic, and GameReStart clears
 * state and schedules world creation 1.1 seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.Tilemaps;
using Priority_Queue;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    #region   数据
    /// <summary>
    /// Difficulty of the sortie, 0 to 5. LevelStageControl sets it to the chosen stage just before
    /// BattleStart; it is not the save's hardCoreDic.
    /// </summary>
    public int hardCode;

    public GameObject helicopter;                       //escape vehicle on the map, null if none
    private Vector3 helicopterPos;                      //landing spot of the escape vehicle
    private Vector3 startPosition;                      //player spawn of the field map

    /// <summary>
    /// ResetMapSize sets both back to 300. FindWay builds one node per cell in [0, worldMaxX) by
    /// [0, worldMaxY), so this size gives 90000 nodes.
    /// </summary>
    private int worldMaxX = 300;                        //map size in cells
    private int worldMaxY = 300;
    [SerializeField] private int mySightX = 8;          //tile streaming range around the camera
    [SerializeField] private int mySightY = 5;
    [SerializeField] private bool isAll;                //true lays the whole map at once

    /// <summary>
    /// Both are filled in Awake from children 0 and 2 of the world tilemap root; child 1 is not
    /// cached here.
    /// </summary>
    private Tilemap floorBase_TLMP;
    private Tilemap floorAdd_TLMP;

    /// <summary>
    /// True while a sortie runs. It gates tile streaming, every FixedUpdate counter except the
    /// assault count, delayed waves and support strikes. GameReStart sets it false before
    /// rebuilding the world.
    /// </summary>
    private bool isCombat;
    /// <summary>
    /// Set by each escape event. While it is true no new assault starts, and waves go to the
    /// vehicle once it exists.
    /// </summary>
    public bool isEscaping;
    /// <summary>
    /// Reaching zero while isCombat is true ends the sortie through EscapeBattleOver. Each escape
    /// event and GameReStart therefore load it from GetEscapeTimeByHard.
    /// </summary>
    public int escapeTime;                              //steps left at the escape point
    public int escapeCallTime;
    /// <summary>
    /// The escape events set it to 0, so the assault still counts as active for one more step
    /// before FixedUpdate takes it to -1.
    /// </summary>
    private int assaultTime;                            //steps left of the assault, -1 when none
    /// <summary>
    /// FixedUpdate reloads it to 15000 steps each time it starts an assault. At the 50 steps per
    /// second the escape code uses to turn seconds into steps, that is 300 seconds.
    /// </summary>
    public int assaultWait;                             //steps before the next assault may come
    /// <summary>
    /// EscapeEvent and SpecialEscapeEvent2 set it to the vehicle delay in seconds times 50; for
    /// example, 30 seconds gives 1500 steps.
    /// </summary>
    public int waitHeliTime;                            //steps until the vehicle arrives
    /// <summary>
    /// Each escape event clears it. Only the mission branch of EscapeEvent sets it, together with
    /// the 55-second delay.
    /// </summary>
    public bool waitHeliTimeFake;
    /// <summary>
    /// Once it is zero with the vehicle present, FixedUpdate calls BattleLost on that step and on
    /// each later step while isCombat, isEscaping and the vehicle remain.
    /// </summary>
    public int heliStandbyTime;                         //steps the vehicle waits before it leaves
    public bool heliDash;
    /// <summary>
    /// At zero one roll is made: a hit starts a weather through GetWeather, which reloads 20000
    /// steps, and a miss reloads 3000.
    /// </summary>
    private int weatherCountDown;                       //steps until the next weather roll
    /// <summary>
    /// When the countdown crosses to zero it reloads itself to MaxFreshEnemyTime plus
    /// GetZombieWaveByHard, so once started the waves repeat.
    /// </summary>
    private int freshEnemyTime;                         //steps until the next wave, 0 stops waves
    /// <summary>
    /// Base wave interval in steps. GameReStart sets it to 600, which is 12 seconds at 50 steps per
    /// second, before the difficulty addition.
    /// </summary>
    private int MaxFreshEnemyTime;
    private int stageTime;                              //stage time left, shown as steps / 50
    private int stageTimeCurrent;                       //stage time spent each second
    /// <summary>
    /// Compared with stageTime each step; once stageTime is at or below it and no escape is
    /// running, assaults begin.
    /// </summary>
    private int halfStageTime;
    private int CombatTime;                             //steps since the battle started
    /// <summary>
    /// Counts from 0 up to 50 and then resets, so the once-a-second block in FixedUpdate runs every
    /// 51 steps.
    /// </summary>
    private int oneTimeCountDown;
    private int efGameTime;                             //minutes of this sortie

    public int isFriendlyFire;
    public int bagBodyID;
    public int touchBagBodyID;
    public int signTouchID;
    public Vector3 signPos;
    public bool signDown1;
    public bool signDown2;
    public int finalShow;
    public bool assFire;
    /// <summary>
    /// Set true when WaitHelicopSP places the fallen vehicle and the body object.
    /// </summary>
    private bool echoShow;
    public bool bossRun;
    public bool cooboWork;
    public bool zeHpDown;
    public bool everyBodyGather;
    public bool CampRefresh;
    public int questEnemyFreshCount;
    public int polickEnemyCount;
    public int gunShopEnemyCount;
    private int bdFreshRateUp;

    //weather time left in seconds
    private float rainTime;
    /// <summary>
    /// Each weather time drops by one per once-a-second cycle in FixedUpdate and is set through
    /// GetWeather's set methods. Each weather has its own time, so several can run at once.
    /// </summary>
    private float radiRainTime;
    private float snowTime;
    private float dustTime;
    private float poisonTime;

    /// <summary>
    /// FindWay copies this list into a set only when it builds nodeDic. Later changes reach path
    /// finding only after ResetAllNodeDic empties the grid.
    /// </summary>
    public List<Vector3Int> mapObsDic = new List<Vector3Int>();            //blocked cells of buildings
    private List<Vector3Int> mapBuildingDic = new List<Vector3Int>();      //cells under buildings
    /// <summary>
    /// Keyed by cell. The Node objects are reused across FindWay calls, which overwrite a node's
    /// costs when it first enters a search.
    /// </summary>
    private Dictionary<Vector3Int, Node> nodeDic = new Dictionary<Vector3Int, Node>();     //path grid

    /// <summary>
    /// Per-layer tile tables keyed by cell. Update streams tiles only while the base table has
    /// entries, so an empty base table pauses streaming.
    /// </summary>
    private Dictionary<Vector3Int, TileData> terrainDataDic_Base = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_Floor = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_FloorTile = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_FloorAdd = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_AddFloor = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_FloorObs = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_FloorObsTop = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_IndoorTile = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_IndoorAdd = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_IndoorObs = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_IndoorObsTop = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_WallTop = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_WallDown = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_WallDeco = new Dictionary<Vector3Int, TileData>();
    private Dictionary<Vector3Int, TileData> terrainDataDic_Mask = new Dictionary<Vector3Int, TileData>();
    #endregion

    protected override void Awake()
    {
        // base.Awake runs first. The lookups below need the first child of this object to hold at
        // least three children, with tilemaps at indexes 0 and 2.
        base.Awake();
        // Child 0 holds the world tilemaps: 0 base, 1 floor, 2 floor decoration.
        floorBase_TLMP = transform.GetChild(0).GetChild(0).GetComponent<Tilemap>();
        floorAdd_TLMP = transform.GetChild(0).GetChild(2).GetComponent<Tilemap>();
    }

    private void Update()
    {
        // Streams the field tiles around the camera once CreateWorld has built them (BattleStart
        // empties the tables 1.1 s before); in whole-map mode CreateWorld laid them all.
        if (isCombat && !isAll && terrainDataDic_Base.Count > 0)
        {
            RefreshTile();
        }
    }

    /// <summary>
    /// Runs once per physics step. The escape code converts seconds to steps with a factor of 50,
    /// so the counters here treat 50 steps as one second.
    /// </summary>
    private void FixedUpdate()
    {
        // The assault runs down to -1, where CheckAssaultTime reads as no assault.
        if (assaultTime >= 0)
        {
            assaultTime--;
        }

        if (isCombat)
        {
            CombatTime++;

            // One minute of play is 3000 steps.
            if (CombatTime % 3000 == 0)
            {
                // efGameTime therefore counts whole minutes; for example, 7500 combat steps give
                // 2.
                efGameTime++;
            }

            // From half the stage time on, an assault comes whenever the wait has run out.
            if (assaultWait > 0)
            {
                assaultWait--;
            }
            else if (stageTime <= halfStageTime && !isEscaping)
            {
                // The wait is reloaded before the event, so the next assault is 15000 steps away.
                // While stageTime is still above the half mark, assaultWait stays at 0 and this
                // branch is rechecked every step.
                assaultWait = 15000;
                ZombieAssaultEvent();
            }

            // A wave comes to the vehicle while it waits, or to the player during an assault.
            if (freshEnemyTime > 0)
            {
                freshEnemyTime--;
                if (freshEnemyTime <= 0)
                {
                    // The reload happens whether or not a wave is sent, so outside an escape or
                    // assault the timer keeps cycling without spawning. For example, 600 plus a
                    // difficulty addition of 100 gives 700 steps between waves.
                    freshEnemyTime = MaxFreshEnemyTime + ManagerBase<DataHub>.Instance.GetZombieWaveByHard();
                    if (isEscaping && helicopter != null)
                    {
                        // CreateEnemyToFly adds hardCode to this 3.
                        CreateEnemyToFly(3);
                    }
                    else if (CheckAssaultTime() >= 0)
                    {
                        // Assault waves use a wave point near the player that carries 3 enemies.
                        CreateEnemy(3);
                    }
                }
            }

            if (waitHeliTime > 0)
            {
                // Counts the same delay the vehicle coroutine waits out, in steps, and stops at 0.
                waitHeliTime--;
            }

            // The vehicle leaves when its standby time is over, and the escape has failed.
            if (isEscaping && helicopter != null)
            {
                // This count starts only once the vehicle object exists, that is, after the
                // arrival coroutine has placed it.
                if (heliStandbyTime > 0)
                {
                    heliStandbyTime--;
                }
                else
                {
                    BattleLost();
                }
            }

            // Staying at the escape point until escapeTime is used up ends the sortie.
            if (escapeTime <= 0)
            {
                EscapeBattleOver();
            }
        }

        // Checked again, as the sortie may have just ended above.
        if (isCombat)
        {
            // A new weather is rolled when the count runs out; the weather level shifts the odds.
            if (weatherCountDown > 0)
            {
                weatherCountDown--;
            }
            else if (ToolManager.Lottery(20 + ManagerBase<DataHub>.Instance.GetWeatherLevelByHard()))
            {
                // Random.Range with int bounds excludes the upper bound, so ids 0 to 4 come out,
                // each one a case of GetWeather.
                GetWeather(UnityEngine.Random.Range(0, 5));
            }
            else
            {
                // A miss waits 3000 steps before the next roll. For example, with a weather level
                // of 10 each roll is Lottery(30).
                weatherCountDown = 3000;
            }

            //一秒
            if (oneTimeCountDown < 50)
            {
                oneTimeCountDown++;
            }
            else
            {
                oneTimeCountDown = 0;

                if (stageTime > 0)
                {
                    // stageTimeCurrent is subtracted whole, so stageTime can pass zero. With 120
                    // left and 50 per cycle it goes 70, 20, then -30, after which the subtraction
                    // stops.
                    stageTime -= stageTimeCurrent;
                }

                // Each weather runs out by itself; its effect closes once the time is gone.
                if (rainTime > 0)
                {
                    rainTime--;
                }
                else
                {
                    // The Close call repeats each cycle while the time stays at zero, not only
                    // once when the weather ends.
                    Camera.main.transform.GetComponent<CameraFollow>().CloseRain();
                }
                if (radiRainTime > 0)
                {
                    radiRainTime--;
                }
                else
                {
                    Camera.main.transform.GetComponent<CameraFollow>().CloseRadiationRain();
                }
                if (snowTime > 0)
                {
                    snowTime--;
                }
                else
                {
                    Camera.main.transform.GetComponent<CameraFollow>().CloseSnow();
                }
                if (dustTime > 0)
                {
                    dustTime--;
                }
                else
                {
                    Camera.main.transform.GetComponent<CameraFollow>().CloseDust();
                }
                if (poisonTime > 0)
                {
                    poisonTime--;
                }
                else
                {
                    Camera.main.transform.GetComponent<CameraFollow>().ClosePoison();
                }
            }
        }
    }

    public bool GetCombatState()
    {
        return isCombat;
    }

    public int GetCombatTime()
    {
        return CombatTime;
    }

    public int GetStageTime()
    {
        return stageTime;
    }

    /// <summary>
    /// Steps left of the assault: 0 or more while it lasts, -1 otherwise.
    /// </summary>
    public int CheckAssaultTime()
    {
        return assaultTime;
    }

    #region   全新世界的生成事件

    /// <summary>
    /// Spawns ct + hardCode enemies on a 10-unit ring around the vehicle, each flagged isWave.
    /// Tiers are rolled in turn: low with Lottery(95 - 10*hardCode), else mid with Lottery(90 -
    /// 6*hardCode), else high. Each tier then picks melee or ranged, and hardCode 5 or more swaps
    /// in the prison lists. At hardCode 3, for example, 6 enemies are rolled and the low tier gets
    /// Lottery(65). helicopter must be non-null when this is called.
    /// </summary>
    public void CreateEnemyToFly(int ct)
    {
        int ctN = ct;

        ctN += hardCode;

        // The expression reduces to (0,1,0). Rotating it by a random angle and scaling it to 10
        // gives each enemy's ring offset.
        Vector3 up = helicopter.transform.position + new Vector3(0f, 1f, 0f) - helicopter.transform.position;

        for (int i = 0; i < ctN; i++)
        {
            // A slot is skipped, not retried, while pool child 1 holds 1000 or more objects, so a
            // full pool can yield fewer than ctN enemies.
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount >= 1000)
            {
                continue;
            }

            if (ToolManager.Lottery(95 - hardCode * 10))
            {
                // Melee within the low tier uses Lottery(96 - 5*hardCode), from 96 at hardCode 0
                // down to 71 at 5; a miss gives a ranged enemy.
                if (ToolManager.Lottery(96 - hardCode * 5))
                {
                    // From hardCode 5 on, every spawn in this method draws its id from a prison
                    // list.
                    if(hardCode >= 5)
                    {
                        GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low_Prison));
                        enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        enemy.GetComponent<CharaControl>().isWave = true;
                    }
                    else
                    {
                        GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low));
                        enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        enemy.GetComponent<CharaControl>().isWave = true;
                    }
                }
                else
                {
                    if (hardCode >= 5)
                    {
                        GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low_Prison));
                        enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        enemy.GetComponent<CharaControl>().isWave = true;
                    }
                    else
                    {
                        GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low));
                        enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        enemy.GetComponent<CharaControl>().isWave = true;
                    }
                }
            }
            else 
            {
                // The mid tier is reached only when the low roll fails. Its melee roll on the next
                // line falls by 3 per level rather than 5.
                if (ToolManager.Lottery(90 - hardCode * 6))
                {
                    if (ToolManager.Lottery(96 - hardCode * 3))
                    {
                        if (hardCode >= 5)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid_Prison));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                    else
                    {
                        if (hardCode >= 5)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid_Prison));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                }
                else
                {
                    // The high tier is reached when both earlier tier rolls fail. It uses the same
                    // melee and ranged split as the mid tier.
                    if (ToolManager.Lottery(96 - hardCode * 3))
                    {
                        if (hardCode >= 5)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High_Prison));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                    else
                    {
                        if (hardCode >= 5)
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High_Prison));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High));
                            enemy.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            enemy.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Delays CreateEnemy by waitTim seconds and drops the wave if the sortie has ended in the
    /// meantime.
    /// </summary>
    IEnumerator EnemyWave(int ct, float waitTim)
    {
        yield return new WaitForSeconds(waitTim);
        if(isCombat)
        {
            CreateEnemy(ct);
        }
    }

    /// <summary>
    /// Puts a wave point on a 15-unit ring around the character. It sends ct enemies at the
    /// player for as long as the assault lasts.
    /// </summary>
    private void CreateEnemy(int ct)
    {
        Vector3 up = new Vector3(0f, 1f, 0f);

        GameObject wave = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_wavePoint);
        wave.GetComponent<ZombieWavePoint>().WaveStart(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 15f, ct);
    }
    #endregion
    
    #region   召唤尸吼
    /// <summary>
    /// Spawns 5 enemies, or 7 when hardCode is above 3, 12 units from the current character, and
    /// aims each one at that character. A slot is skipped while pool child 1 holds 1000 objects or
    /// the frame rate is at or below 40.
    /// </summary>
    public void SummonShout()
    {
        int ctN = 5;

        if(hardCode > 3)
        {
            ctN += 2;
        }

        // The expression reduces to (0,1,0), the base vector for the spawn ring.
        Vector3 up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;

        for (int i = 0; i < ctN; i++)
        {
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount >= 1000 || ManagerBase<Frame>.Instance.GetFPS() <= 40f)
            {
                continue;
            }
            // The argument of this roll falls from 100 at hardCode 0 to 75 at hardCode 5. Its
            // branch picks ids 600 to 604, or the single id 616 when the next roll misses.
            if (ToolManager.Lottery(100 - hardCode * 5))
            {
                if (ToolManager.Lottery(96 - hardCode * 5))
                {
                    //大嚎
                    GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 600, 601, 602, 603, 604 }));
                    enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                    enemy.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                    // Indoors the spawn is moved below the character, within 45 degrees either
                    // side of straight down and still 12 units away. up then keeps pointing down
                    // for the rest of this call's spawns.
                    if(ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                        enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                    }
                }
                else
                {
                    //大嚎王
                    GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 616 }));
                    enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                    enemy.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                    if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                        enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                    }
                }
            }
            else if(ToolManager.Lottery(96 - hardCode * 3))
            {
                //短嚎
                GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 605, 606, 607 }));
                enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                enemy.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                    enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                }
            }
            else
            {
                //短嚎王
                GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 617 }));
                enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                enemy.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                    enemy.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                }
            }
        }
    }
    #endregion

    #region   创建天气
    /// <summary>
    /// Starts one weather type for a time scaled by difficulty. Heavy rain uses a base of 70 and
    /// poison rain 45; the others use 90. A weatherID outside 0 to 4 changes nothing.
    /// </summary>
    public void GetWeather(int weatherID)
    {
        // timeNo is the base multiplied by the difficulty factor and converted to int. For
        // example, a factor of 1.5 gives 90 * 1.5 = 135 for case 0 before the conversion.
        float timeNo;
        switch (weatherID)
        {
            case 0://弱雨
                timeNo = ToolManager.FloatToInt_ByUp(90 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetRainTime(timeNo);
                // Every case reloads weatherCountDown to 20000 steps, so no new roll comes for
                // that long. A set method overwrites only its own time, so an earlier weather
                // keeps running alongside.
                weatherCountDown = 20000;
                break;
            case 1://大雨
                timeNo = ToolManager.FloatToInt_ByUp(70 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetRadiRainTime(timeNo);
                weatherCountDown = 20000;
                break;
            case 2://雪
                timeNo = ToolManager.FloatToInt_ByUp(90 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetSnowTime(timeNo);
                weatherCountDown = 20000;
                break;
            case 3://沙尘
                timeNo = ToolManager.FloatToInt_ByUp(90 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetDustTime(timeNo);
                weatherCountDown = 20000;
                break;
            case 4://毒雨
                timeNo = ToolManager.FloatToInt_ByUp(45 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetPoisonTime(timeNo);
                weatherCountDown = 20000;
                break;
        }
    }

    /// <summary>
    /// Seconds of rain left; the rain acts on characters while this is above 5.
    /// </summary>
    public float CheckRainTime()
    {
        return rainTime;
    }

    public float CheckRadiRainTime()
    {
        return radiRainTime;
    }

    public float CheckSnowTime()
    {
        return snowTime;
    }

    public float CheckDustTime()
    {
        return dustTime;
    }

    public float CheckPoisonTime()
    {
        return poisonTime;
    }

    /// <summary>
    /// Starts the rain for tim seconds with its screen effect and sound. The sound fades by itself
    /// once the time is down to 5.
    /// </summary>
    private void SetRainTime(float tim)
    {
        rainTime = tim;
        Camera.main.transform.GetComponent<CameraFollow>().OpenRain();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9244);
    }

    private void SetRadiRainTime(float tim)
    {
        // Same pattern as SetRainTime with its own screen effect. It shares the rain sound id.
        radiRainTime = tim;
        Camera.main.transform.GetComponent<CameraFollow>().OpenRadiationRain();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9244);
    }

    private void SetSnowTime(float tim)
    {
        // Snow, dust and poison each pair their own screen effect with a sound id; dust and poison
        // share one id.
        snowTime = tim;
        Camera.main.transform.GetComponent<CameraFollow>().OpenSnow();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9294);
    }

    private void SetDustTime(float tim)
    {
        dustTime = tim;
        Camera.main.transform.GetComponent<CameraFollow>().OpenDust();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9295);
    }

    private void SetPoisonTime(float tim)
    {
        poisonTime = tim;
        Camera.main.transform.GetComponent<CameraFollow>().OpenPoison();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9295);
    }

    /// <summary>
    /// Ends every weather at once and closes its screen effects.
    /// </summary>
    public void ClearWeather()
    {
        // Zeroing the times also stops FixedUpdate's per-second countdowns. weatherCountDown is
        // left as it is, so a new roll can still come when it runs out.
        rainTime = 0;
        radiRainTime = 0;
        snowTime = 0;
        dustTime = 0;
        poisonTime = 0;
        Camera.main.transform.GetComponent<CameraFollow>().CloseRain();
        Camera.main.transform.GetComponent<CameraFollow>().CloseRadiationRain();
        Camera.main.transform.GetComponent<CameraFollow>().CloseSnow();
        Camera.main.transform.GetComponent<CameraFollow>().CloseDust();
        Camera.main.transform.GetComponent<CameraFollow>().ClosePoison();
    }
    #endregion

    #region   设定逃离事件

    /// <summary>
    /// Starts the standard escape. It loads escapeTime, ends any assault, shows a message, plays an
    /// escape track and picks a landing point 100 units from the map centre. It then starts the
    /// vehicle coroutine, cancels what enemies are doing, and spawns enemy groups along the
    /// straight line from the character to the landing point. The vehicle object is placed later by
    /// WaitHelicop.
    /// </summary>
    public void EscapeEvent()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;

        // recordDataDic[45] equal to 1 switches the message, sets heliDash here and, further down,
        // shortens the vehicle delay from 30 to 17 seconds.
        if (ManagerBase<DataHub>.Instance.recordDataDic[45]==1)
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(113), 113);
            heliDash = true;
        }
        else
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(11), 11);
        }

        // The int range excludes 9, so track 6, 7 or 8 plays.
        ManagerBase<AudioManager>.Instance.PlayBGM(UnityEngine.Random.Range(6, 9));


        // Each later point is reached only when the earlier rolls fail: Lottery(25), then
        // Lottery(25), then Lottery(50) between the last two. The four points are therefore not
        // equally likely.
        if (ToolManager.Lottery(25))
        {
            helicopterPos = new Vector3(50f, 150f, 0f);
        }
        else if (ToolManager.Lottery(25))
        {
            helicopterPos = new Vector3(250f, 150f, 0f);
        }
        else if (ToolManager.Lottery(50))
        {
            helicopterPos = new Vector3(150f, 50f, 0f);
        }
        else
        {
            helicopterPos = new Vector3(150f, 250f, 0f);
        }

        float helicopTime = 30f;

        if (ManagerBase<DataHub>.Instance.recordDataDic[45]==1)
        {
            helicopTime = 17f;
        }

        // When the mission is held and both of its checked terms pass, this overrides the delay to
        // 55 seconds and sets waitHeliTimeFake. WaitHelicop then skips its own arrival message.
        if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,2))
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70064), 70064);
            heliDash = true;
            waitHeliTimeFake = true;
            helicopTime = 55f;
        }

        // Both the coroutine and waitHeliTime use helicopTime: the coroutine counts in seconds and
        // the counter in steps, at 50 per second.
        StartCoroutine(WaitHelicop(helicopTime));

        waitHeliTime = ToolManager.FloatToInt_ByUp(helicopTime * 50);

        // Calls DisCancel on each object under pool child 1 that has a CharaControl; objects
        // without one are passed over.
        for (int i = 0; i < ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount; i++)
        {
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>())
            {
                ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>().DisCancel();
            }
        }


        // Vector2.Distance ignores z. nowPos is the unit direction to the landing point; if the
        // character stands on that point, the direction is zero and all groups form at the
        // character.
        float dis = Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, helicopterPos);
        Vector3 oriPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        Vector3 nowPos = (helicopterPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position).normalized;

        // One group per 10 units of distance, with a floor of 4. The loop below starts at 1, so it
        // makes stepCount - 1 groups. For example, a distance of 100 gives stepCount 10 and 9
        // groups at 10, 20, up to 90 units.
        int stepCount = ToolManager.FloatToInt_ByUp(dis / 10f);
        if(stepCount < 4)
        {
            stepCount = 4;
        }

        // Group size is 2 plus hardCode capped at 4. With hardCode 2, the example above yields 9
        // groups of 4 plus 5 at the landing point, 41 enemies in all.
        int extraPerGroup = hardCode;

        if(extraPerGroup > 4)
        {
            extraPerGroup = 4;
        }

        for (int i = 1; i < stepCount; i++)
        {
            // The first group, 10 units out, is scattered only ±4 on each axis; later groups use
            // ±9.
            if (i == 1)
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        // The landing zone gets its own cluster of 3 + extraPerGroup enemies within ±10 on each axis.
        for(int i = 0;i < 3 + extraPerGroup;i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }



    /// <summary>
    /// Works like EscapeEvent but without a vehicle delay or a DisCancel pass. The vehicle appears
    /// at once at the landing point, and only when mission 60021 or 60033 is held; otherwise
    /// helicopter keeps its earlier value. waitHeliTime is not set here.
    /// </summary>
    public void SpecialEscapeEvent()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;
        // The two mission checks run independently, so holding both missions shows both messages.
        if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60021))
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70071), 70071);
        }
        if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033))
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70130), 70130);
        }

        
        ManagerBase<AudioManager>.Instance.PlayBGM(UnityEngine.Random.Range(6, 9));
        if (ToolManager.Lottery(25))
        {
            helicopterPos = new Vector3(50f, 150f, 0f);
        }
        else if (ToolManager.Lottery(25))
        {
            helicopterPos = new Vector3(250f, 150f, 0f);
        }
        else if (ToolManager.Lottery(50))
        {
            helicopterPos = new Vector3(150f, 50f, 0f);
        }
        else
        {
            helicopterPos = new Vector3(150f, 250f, 0f);
        }

        GameObject heli;

        if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60021) || ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033))
        {
            heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Down);
            heli.transform.position = helicopterPos;
            helicopter = heli;
        }


        // Enemy placement repeats EscapeEvent's scheme: groups every 10 units with at least 4
        // steps, 2 + min(hardCode, 4) per group, plus 3 + that at the landing point.
        float dis = Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, helicopterPos);
        Vector3 oriPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        Vector3 nowPos = (helicopterPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position).normalized;

        int stepCount = ToolManager.FloatToInt_ByUp(dis / 10f);
        if (stepCount < 4)
        {
            stepCount = 4;
        }

        int extraPerGroup = hardCode;

        if (extraPerGroup > 4)
        {
            extraPerGroup = 4;
        }

        for (int i = 1; i < stepCount; i++)
        {
            if (i == 1)
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        for (int i = 0; i < 3 + extraPerGroup; i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }



    /// <summary>
    /// An escape with a fixed landing point at (100,150) and a 15-second delay, which makes
    /// waitHeliTime 750 steps. WaitHelicopSP then places a different vehicle together with a body
    /// object.
    /// </summary>
    public void SpecialEscapeEvent2()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;

        // The second argument 027 is a decimal literal with a leading zero, so it equals 27.
        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(27), 027);

        ManagerBase<AudioManager>.Instance.PlayBGM(UnityEngine.Random.Range(6, 9));

        helicopterPos = new Vector3(100f, 150f, 0f);

        float helicopTime = 15f;

        StartCoroutine(WaitHelicopSP(helicopTime));


        waitHeliTime = ToolManager.FloatToInt_ByUp(helicopTime * 50);

        for (int i = 0; i < ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount; i++)
        {
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>())
            {
                ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>().DisCancel();
            }
        }


        float dis = Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, helicopterPos);
        Vector3 oriPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        Vector3 nowPos = (helicopterPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position).normalized;

        // Same group scheme as EscapeEvent, measured from the character to (100,150).
        int stepCount = ToolManager.FloatToInt_ByUp(dis / 10f);

        if(stepCount < 4)
        {
            stepCount = 4;
        }

        int extraPerGroup = hardCode;

        if(extraPerGroup > 4)
        {
            extraPerGroup = 4;
        }

        for (int i = 1; i < stepCount; i++)
        {
            if (i == 1)
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + extraPerGroup; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        for(int i = 0;i < 3 + extraPerGroup;i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }


    /// <summary>
    /// After wtTm seconds, places the car vehicle at the map centre (150,150) and makes it the
    /// current helicopter, which FixedUpdate's standby count then uses.
    /// </summary>
    IEnumerator WaitZe(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car);
        heli.transform.position = new Vector3(150, 150, 0);
        helicopter = heli;
    }


    /// <summary>
    /// After wtTm seconds, places the fallen vehicle at the landing point, sets its FootPoint id,
    /// shows a message and puts the body object half a unit below it.
    /// </summary>
    IEnumerator WaitHelicopSP(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_fallHeli);

        heli.transform.GetComponent<FootPoint>().ResetID(600385);

        heli.transform.position = helicopterPos;
        helicopter = heli;

        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(28), 028);

        GameObject body = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
        body.transform.GetComponent<FootPoint>().ResetID(60038);
        body.transform.position = heli.transform.position + new Vector3(0, -0.5f, 0);
        echoShow = true;
    }

    /// <summary>
    /// After the delay, places the vehicle at helicopterPos. From then on FixedUpdate sends waves
    /// to it and counts down heliStandbyTime.
    /// </summary>
    IEnumerator WaitHelicop(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_heli);

        heli.transform.position = helicopterPos;
        helicopter = heli;

        // Shows an arrival message unless all three mission checks pass, which is the case where
        // EscapeEvent already showed its own message.
        if(!ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,0) || !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,2))
        {
            if (ManagerBase<DataHub>.Instance.recordDataDic[45] == 1)
            {
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(114), 114);
            }
            else
            {
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(12), 12);
            }
        }
    }

    #endregion

    #region   召唤物资箱

    /// <summary>
    /// The box arrives 12 seconds after the call, through the GetSupportBox coroutine.
    /// </summary>
    public void SummonSupportBox(Vector3 ps)
    {
        StartCoroutine(GetSupportBox(ps));
    }

    IEnumerator GetSupportBox(Vector3 pos)
    {
        yield return new WaitForSeconds(12f);

        GameObject supplyBox = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_supBox);
        supplyBox.transform.position = pos;
        supplyBox.GetComponent<BuildingControl>().ReSetData();
    }

    #endregion


    #region   战斗支援
    /// <summary>
    /// Schedules six strikes around ps, 0.2 seconds apart from 10 to 11 seconds. Each strike is a
    /// separate coroutine, so each checks the combat state on its own.
    /// </summary>
    public void SummonSupportAttack(Vector3 ps)
    {
        StartCoroutine(GetSupportAttack(ps, 10));
        StartCoroutine(GetSupportAttack(ps, 10.2f));
        StartCoroutine(GetSupportAttack(ps, 10.4f));
        StartCoroutine(GetSupportAttack(ps, 10.6f));
        StartCoroutine(GetSupportAttack(ps, 10.8f));
        StartCoroutine(GetSupportAttack(ps, 11));
    }

    
    IEnumerator GetSupportAttack(Vector3 pos, float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        // Strikes still pending when the sortie ends are dropped.
        if (GetCombatState())
        {
            // Random.Range with int bounds gives offsets from -5 to 4 on each axis, and the two
            // effects get independent offsets. 120 / 40f is 3.
            GameObject strikeFX = ManagerBase<FXManager>.Instance.CreateNewFX(8015, ManagerBase<CurrentDataHub>.Instance.nowChara, 5, 0, 0, 0, 0, 120 / 40f, false, pos + new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(-5, 5), 0), Vector3.up, 0);

            ManagerBase<FXManager>.Instance.CreateNewFX(8017, ManagerBase<CurrentDataHub>.Instance.nowChara, 5, 120, 0, 0, 0, 120 / 40f, false, pos + new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(-5, 5), 0), Vector3.up, 0);

            // The int range gives sound 9242 or 9243, placed at pos.
            ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9242, 9244)).transform.position = pos;
            
            // The camera shakes only when the first effect lands within 50 units of the character.
            if(Vector2.Distance(strikeFX.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < 50)
            {
                Camera.main.transform.GetComponent<CameraFollow>().Shake(0.5f, 0.5f);
            }
        }
    }
    #endregion




    



    #region   地图尺寸
    public int GetWorldMaxX()
    {
        return worldMaxX;
    }

    public int GetWorldMaxY()
    {
        return worldMaxY;
    }

    /// <summary>
    /// Sets the world back to the field map's 300 by 300 cells, the size CreateCity lays out.
    /// </summary>
    private void ResetMapSize()
    {
        worldMaxX = 300;
        worldMaxY = 300;
    }
    #endregion

    #region   寻路
    /// <summary>
    /// Empties the path grid. FindWay builds it again from the current map on its next call.
    /// </summary>
    private void ResetAllNodeDic()
    {
        nodeDic.Clear();
    }

    /// <summary>
    /// A* path from the cell of startPos to the cell of endPos over the world cells, in 8
    /// directions. Cells in mapObsDic are blocked, and a diagonal step needs both side cells free.
    /// At most maxCount cells are searched. Returns a new list from the first step to the end
    /// cell, or null when the end cell is blocked or outside the world or no path was found.
    /// </summary>
    public List<Node> FindWay(Vector3 startPos, Vector3 endPos, int maxCount)
    {
        // Lazy build: a 300 by 300 world gives 90000 nodes, each blocked when its cell is in
        // mapObsDic. The set makes each lookup constant time instead of a list scan.
        if (nodeDic.Count == 0)
        {
            HashSet<Vector3Int> obsSet = new HashSet<Vector3Int>(mapObsDic);
            for (int x = 0; x < worldMaxX; x++)
            {
                for (int y = 0; y < worldMaxY; y++)
                {
                    nodeDic.Add(new Vector3Int(x, y, 0), new Node(obsSet.Contains(new Vector3Int(x, y, 0)), new Vector3(x, y, 0), x, y));
                }
            }
        }

        Vector3Int startCell = ManagerBase<ToolManager>.Instance.WorldToTilePos(startPos);
        Vector3Int endCell = ManagerBase<ToolManager>.Instance.WorldToTilePos(endPos);
        // Only the end cell is checked for being blocked; the start cell may be blocked.
        if (!nodeDic.ContainsKey(startCell) || !nodeDic.ContainsKey(endCell) || nodeDic[endCell].isObstacle)
        {
            return null;
        }

        Node startNode = nodeDic[startCell];
        Node endNode = nodeDic[endCell];
        // The open set is ordered by fCost. The close set also counts progress, stopping the
        // search after maxCount expanded cells.
        SimplePriorityQueue<Node, int> openSet = new SimplePriorityQueue<Node, int>();
        HashSet<Node> closeSet = new HashSet<Node>();

        startNode.gCost = 0;
        startNode.hCost = GetNodeDistance(startNode, endNode);
        startNode.parentNode = null;
        openSet.Enqueue(startNode, startNode.fCost);

        while (openSet.Count > 0 && closeSet.Count < maxCount)
        {
            Node nowNode = openSet.Dequeue();

            // Walks the parent links back to the start, which is left out of the list. If start
            // and end are the same cell, the list is empty.
            if (nowNode == endNode)
            {
                List<Node> way = new List<Node>();
                while (nowNode != startNode)
                {
                    way.Add(nowNode);
                    nowNode = nowNode.parentNode;
                }
                way.Reverse();
                return way;
            }

            closeSet.Add(nowNode);

            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        continue;
                    }

                    Vector3Int nextCell = new Vector3Int(nowNode.x + i, nowNode.y + j, 0);
                    if (!nodeDic.ContainsKey(nextCell) || nodeDic[nextCell].isObstacle || closeSet.Contains(nodeDic[nextCell]))
                    {
                        continue;
                    }
                    // No corner cutting past a blocked cell.
                    if (i != 0 && j != 0 && (nodeDic[new Vector3Int(nowNode.x + i, nowNode.y, 0)].isObstacle || nodeDic[new Vector3Int(nowNode.x, nowNode.y + j, 0)].isObstacle))
                    {
                        continue;
                    }

                    Node nextNode = nodeDic[nextCell];
                    // For example, a diagonal step from a gCost of 20 gives 34.
                    int newCost = nowNode.gCost + GetNodeDistance(nowNode, nextNode);
                    // A node first reached in this search gets all its costs set here, so values
                    // left from an earlier search are never read.
                    if (!openSet.Contains(nextNode))
                    {
                        nextNode.gCost = newCost;
                        nextNode.hCost = GetNodeDistance(nextNode, endNode);
                        nextNode.parentNode = nowNode;
                        openSet.Enqueue(nextNode, nextNode.fCost);
                    }
                    else if (newCost < nextNode.gCost)
                    {
                        // A cheaper route to an open node replaces its parent and cost. hCost
                        // stays, since it depends only on the cell.
                        nextNode.gCost = newCost;
                        nextNode.parentNode = nowNode;
                        openSet.UpdatePriority(nextNode, nextNode.fCost);
                    }
                }
            }
        }

        // Reached when the open set empties or maxCount cells were closed before the end cell came
        // up.
        return null;
    }

    /// <summary>
    /// Cost between two cells: 10 a straight step, 14 a diagonal one.
    /// </summary>
    private int GetNodeDistance(Node a, Node b)
    {
        // For example, from (0,0) to (3,5): disX is 3 and disY is 5, so 14*3 + 10*2 = 62, three
        // diagonal steps and two straight ones.
        int disX = Mathf.Abs(a.x - b.x);
        int disY = Mathf.Abs(a.y - b.y);
        if (disX > disY)
        {
            return 14 * disY + 10 * (disX - disY);
        }
        return 14 * disX + 10 * (disY - disX);
    }
    #endregion

    /// <summary>
    /// Resets the sortie. It clears the world and its tiles, rebuilds the world 1.1 seconds later
    /// through CreateWorldWait, moves the character outdoors and resets counters and quests.
    /// isCombat is false here, and tile streaming in Update waits for both isCombat and a filled
    /// base table.
    /// </summary>
    public void GameReStart()
    {
        ManagerBase<GameManager>.Instance.blackTime = 100;

        ManagerBase<GameManager>.Instance.ChangeBattle(true);

        isCombat = false;

        isEscaping = false;

        // escapeTime needs a value above 0 before isCombat returns, since FixedUpdate ends the
        // sortie whenever it is at or below 0.
        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();
        
        // Clearing runs before CreateWorldWait starts, so the new world is built on empty tables.
        ClearWorld();
        ClearWorldTile();

        ClearAll();
        StartCoroutine(CreateWorldWait(0, 1.1f));

        ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(false);
        isFriendlyFire = 0;

        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;

        // A value of 0 keeps waves off until something sets the counter, and 600 is the base
        // interval reloaded after each wave.
        freshEnemyTime = 0;
        MaxFreshEnemyTime = 600;

        ManagerBase<CurrentDataHub>.Instance.ResetAllQuest();
    }
}
