using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    #region   全新世界的生成事件

    /// <summary>
    /// Spawns ct + hardCode wave enemies on a ring around helicopter, so helicopter must already be
    /// set. At hardCode 2 with ct 5, seven rolls are made.
    /// </summary>
    public void CreateEnemyToFly(int ct)
    {
        int ctN = ct;

        ctN += hardCode;

        // Subtracting the position back out leaves the unit vector (0,1,0). It is rotated by a
        // random angle below to place each spawn on a 10-unit ring around the rescue vehicle.
        Vector3 up = helicopter.transform.position + new Vector3(0f, 1f, 0f) - helicopter.transform.position;

        for (int i = 0; i < ctN; i++)
        {
            // Enemies are counted under pool child index 1. At 1000 or more, that iteration is
            // skipped without a retry, so fewer than ctN enemies may appear.
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount >= 1000)
            {
                continue;
            }

            // The first roll picks the Low tier. At hardCode 0 the chance is 95; at hardCode 3 it
            // is 65. A higher hardCode pushes spawns toward the Mid and High tiers.
            if (ToolManager.Lottery(95 - hardCode * 10))
            {
                // Inside a tier, this roll picks melee over ranged. At hardCode 2 melee is 86 and
                // ranged is the other 14.
                if (ToolManager.Lottery(96 - hardCode * 5))
                {
                    // From hardCode 5 up, the _Prison variants of each list replace the normal
                    // ones.
                    if(hardCode >= 5)
                    {
                        GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low_Prison));
                        wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        // isWave marks the enemy as part of a wave. The same flag is set in every
                        // branch.
                        wow.GetComponent<CharaControl>().isWave = true;
                    }
                    else
                    {
                        GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low));
                        wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        wow.GetComponent<CharaControl>().isWave = true;
                    }
                }
                else
                {
                    if (hardCode >= 5)
                    {
                        GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low_Prison));
                        wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        wow.GetComponent<CharaControl>().isWave = true;
                    }
                    else
                    {
                        GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low));
                        wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                        wow.GetComponent<CharaControl>().isWave = true;
                    }
                }
            }
            else 
            {
                // This is only reached when the Low roll failed. It splits Mid from High: at
                // hardCode 0 Mid is 90; at hardCode 5 it is 60.
                if (ToolManager.Lottery(90 - hardCode * 6))
                {
                    if (ToolManager.Lottery(96 - hardCode * 3))
                    {
                        if (hardCode >= 5)
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid_Prison));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                    else
                    {
                        if (hardCode >= 5)
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid_Prison));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                }
                else
                {
                    if (ToolManager.Lottery(96 - hardCode * 3))
                    {
                        if (hardCode >= 5)
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High_Prison));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                    else
                    {
                        if (hardCode >= 5)
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High_Prison));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                        else
                        {
                            GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High));
                            wow.transform.position = helicopter.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 10f;
                            wow.GetComponent<CharaControl>().isWave = true;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Waits waitTim seconds, then spawns ct enemies through CreateEnemy only if isCombat is still
    /// true. A wave queued before combat ended is dropped.
    /// </summary>
    IEnumerator EnemyWave(int ct, float waitTim)
    {
        yield return new WaitForSeconds(waitTim);
        if(isCombat)
        {
            CreateEnemy(ct);
        }
    }
    #endregion
    
    #region   召唤尸吼
    /// <summary>
    /// Summons howling enemies around the current character: 5, or 7 when hardCode is above 3.
    /// </summary>
    public void SummonShout()
    {
        int ctN = 5;

        if(hardCode > 3)
        {
            ctN += 2;
        }

        // As in CreateEnemyToFly, this is the unit up vector that gets rotated to a random angle
        // on a 12-unit ring.
        Vector3 up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;

        for (int i = 0; i < ctN; i++)
        {
            // Besides the pool cap of 1000, a frame rate of 40 or below skips the spawn, so low
            // FPS can yield zero summons.
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount >= 1000 || ManagerBase<Frame>.Instance.GetFPS() <= 40f)
            {
                continue;
            }
            // At hardCode 0 the first branch always wins. Each hardCode step moves 5 points to the
            // second group.
            if (ToolManager.Lottery(100 - hardCode * 5))
            {
                if (ToolManager.Lottery(96 - hardCode * 5))
                {
                    //大嚎
                    GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 600, 601, 602, 603, 604 }));
                    wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                    // GetCloseTgt is given the player right away, so each summoned enemy targets
                    // them on spawn.
                    wow.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                    // Indoors, the ring position is replaced with one inside a 90-degree arc
                    // pointing along -Y, rotated from straight down by -45 to 45 degrees.
                    if(ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        // This overwrites up for the rest of the loop. Later iterations then start
                        // their 360-degree rotation from the down vector, which still covers the
                        // full ring.
                        up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                        wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                    }
                }
                else
                {
                    //大嚎王
                    GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 616 }));
                    wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                    wow.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                    if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                    {
                        up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                        wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                    }
                }
            }
            else if(ToolManager.Lottery(96 - hardCode * 3))
            {
                //短嚎
                GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 605, 606, 607 }));
                wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                wow.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                    wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                }
            }
            else
            {
                //短嚎王
                GameObject wow = ManagerBase<MonsterManager>.Instance.CreateEnemey(2, ToolManager.GetSingleRandomCount(new int[] { 617 }));
                wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(0f, 360f)).normalized * 12f;
                wow.GetComponent<CharaControl>().GetCloseTgt(ManagerBase<CurrentDataHub>.Instance.nowChara);

                if (ManagerBase<CurrentDataHub>.Instance.isIndoor)
                {
                    up = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, -1f, 0f) - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                    wow.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + ManagerBase<ToolManager>.Instance.RotateVec(up, UnityEngine.Random.Range(-45f, 45f)).normalized * 12f;
                }
            }
        }
    }
    #endregion

    #region   创建天气
    /// <summary>
    /// Starts one weather type for a time scaled by difficulty. Heavy rain uses a base of 70 and
    /// poison rain 45; the others use 90. An iddd outside 0 to 4 changes nothing.
    /// </summary>
    public void GetWeather(int iddd)
    {
        float timeNo;
        switch (iddd)
        {
            case 0://弱雨
                // The base is multiplied by GetWeatherTimeByHard and rounded up. A factor of 1.25
                // turns 90 into 112.5, which becomes 113.
                timeNo = ToolManager.FloatToInt_ByUp(90 * ManagerBase<DataHub>.Instance.GetWeatherTimeByHard());
                SetRainTime(timeNo);
                // Every case resets weatherCountDown to 20000 after starting its weather.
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
    #endregion

    #region   设定逃离事件

    /// <summary>
    /// Starts the standard escape: it sets the escape state and timers, picks a landing spot,
    /// schedules the vehicle, and lines the route with enemies.
    /// </summary>
    public void EscapeEvent()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;

        // When record 45 equals 1, a different message plays and heliDash is set. The wait also
        // drops from 30 to 17 seconds further down.
        if (ManagerBase<DataHub>.Instance.recordDataDic[45]==1)
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(113), 113);
            heliDash = true;
        }
        else
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(11), 11);
        }

        ManagerBase<AudioManager>.Instance.PlayBGM(UnityEngine.Random.Range(6, 9));


        // Each landing spot is a side midpoint of the area that spans 50 to 250 on each axis. The
        // odds are 25%, then 25% of the remainder (18.75%), then half of what is left (28.125%
        // each).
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

        // Mission 60020 with terms 0 and 2 met overrides the wait to 55 seconds and sets
        // waitHeliTimeFake. WaitHelicop checks the same condition to skip its arrival message.
        if(ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020,2))
        {
            ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70064), 70064);
            heliDash = true;
            waitHeliTimeFake = true;
            helicopTime = 55f;
        }

        StartCoroutine(WaitHelicop(helicopTime));

        // Converts the wait to a count at 50 per second, rounded up: 30 seconds gives 1500 and 17
        // gives 850.
        waitHeliTime = ToolManager.FloatToInt_ByUp(helicopTime * 50);

        // Calls DisCancel on every pooled enemy that has a CharaControl. Children without one are
        // skipped.
        for (int i = 0; i < ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).childCount; i++)
        {
            if (ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>())
            {
                ManagerBase<GameManager>.Instance.pool.transform.GetChild(1).GetChild(i).GetComponent<CharaControl>().DisCancel();
            }
        }


        // The distance is measured in 2D from the character to the landing spot. The enemy line is
        // laid in 10-unit steps along the unit direction.
        float dis = Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, helicopterPos);
        Vector3 oriPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        Vector3 nowPos = (helicopterPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position).normalized;

        // Step count is distance/10 rounded up, at least 4. The loop starts at 1, so at 4 there
        // are 3 groups at 10, 20 and 30 units.
        int iim = ToolManager.FloatToInt_ByUp(dis / 10f);
        if(iim < 4)
        {
            iim = 4;
        }

        // The extra enemies per group are capped at 4, so a group holds 2 + min(hardCode, 4).
        // hardCode 6 gives 6.
        int jjm = hardCode;

        if(jjm > 4)
        {
            jjm = 4;
        }

        for (int i = 1; i < iim; i++)
        {
            // The group closest to the player scatters within ±4. Farther groups scatter within
            // ±9.
            if (i == 1)
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        // The landing zone gets its own cluster of 3 + jjm enemies within ±10 on each axis.
        for(int i = 0;i < 3 + jjm;i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }



    /// <summary>
    /// This route setup is like EscapeEvent, but there is no timer and no DisCancel pass. A vehicle
    /// is placed at once only for missions 60021 or 60033. Otherwise helicopter keeps its previous
    /// value.
    /// </summary>
    public void SpecialEscapeEvent()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;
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


        float dis = Vector2.Distance(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, helicopterPos);
        Vector3 oriPos = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
        Vector3 nowPos = (helicopterPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position).normalized;

        int iim = ToolManager.FloatToInt_ByUp(dis / 10f);
        if (iim < 4)
        {
            iim = 4;
        }

        int jjm = hardCode;

        if (jjm > 4)
        {
            jjm = 4;
        }

        for (int i = 1; i < iim; i++)
        {
            if (i == 1)
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        for (int i = 0; i < 3 + jjm; i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }



    /// <summary>
    /// Escape with a fixed landing spot at (100,150). After 15 seconds WaitHelicopSP places the
    /// downed vehicle, so waitHeliTime is 750.
    /// </summary>
    public void SpecialEscapeEvent2()
    {
        isEscaping = true;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();

        assaultTime = 0;

        waitHeliTimeFake = false;

        // The second argument is written 027, which is decimal 27 in C#, not octal.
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

        int iim = ToolManager.FloatToInt_ByUp(dis / 10f);

        if(iim < 4)
        {
            iim = 4;
        }

        int jjm = hardCode;

        if(jjm > 4)
        {
            jjm = 4;
        }

        for (int i = 1; i < iim; i++)
        {
            if (i == 1)
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0));
                }
            }
            else
            {
                for (int j = 0; j < 2 + jjm; j++)
                {
                    ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(oriPos + nowPos * (i * 10) + new Vector3(UnityEngine.Random.Range(-9f, 9f), UnityEngine.Random.Range(-9f, 9f), 0));
                }
            }
        }


        for(int i = 0;i < 3 + jjm;i++)
        {
            ManagerBase<MonsterManager>.Instance.CreateHeliPathEnemy(helicopterPos + new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0));
        }
    }


    /// <summary>
    /// After wtTm seconds, places the car prefab at (150,150) and makes it the current helicopter.
    /// </summary>
    IEnumerator WaitZe(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car);
        heli.transform.position = new Vector3(150, 150, 0);
        helicopter = heli;
    }


    /// <summary>
    /// Places the downed vehicle at helicopterPos and a body 0.5 units below it. Each gets its own
    /// FootPoint ID. echoShow is set after both are placed.
    /// </summary>
    IEnumerator WaitHelicopSP(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_fallHeli);

        heli.transform.GetComponent<FootPoint>().ResetID(600385);

        heli.transform.position = helicopterPos;
        helicopter = heli;

        ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(28), 028);

        GameObject they = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_saveBody);
        they.transform.GetComponent<FootPoint>().ResetID(60038);
        they.transform.position = heli.transform.position + new Vector3(0, -0.5f, 0);
        echoShow = true;
    }

    /// <summary>
    /// After the wait, spawns the vehicle at helicopterPos as chosen when the event started. The
    /// arrival message is skipped only when the mission 60020 override applied.
    /// </summary>
    IEnumerator WaitHelicop(float wtTm)
    {
        yield return new WaitForSeconds(wtTm);

        GameObject heli = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_heli);

        heli.transform.position = helicopterPos;
        helicopter = heli;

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

    public void SummonSupportBox(Vector3 ps)
    {
        StartCoroutine(GetSupportBox(ps));
    }

    /// <summary>
    /// The supply box appears 12 seconds after the call. ReSetData runs on each instance, so a
    /// pooled box starts fresh.
    /// </summary>
    IEnumerator GetSupportBox(Vector3 pos)
    {
        yield return new WaitForSeconds(12f);

        GameObject wow = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_supBox);
        wow.transform.position = pos;
        wow.GetComponent<BuildingControl>().ReSetData();
    }

    #endregion


    #region   战斗支援
    /// <summary>
    /// Six strikes land 0.2 seconds apart, from 10 to 11 seconds after the call. Each one is placed
    /// randomly near ps.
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

        // Strikes that come due after combat ends do nothing.
        if (GetCombatState())
        {
            // Random.Range with int arguments excludes the upper bound, so offsets fall in -5 to
            // 4. The two effects use independent offsets.
            GameObject fw = ManagerBase<FXManager>.Instance.CreateNewFX(8015, ManagerBase<CurrentDataHub>.Instance.nowChara, 5, 0, 0, 0, 0, 120 / 40f, false, pos + new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(-5, 5), 0), Vector3.up, 0);

            ManagerBase<FXManager>.Instance.CreateNewFX(8017, ManagerBase<CurrentDataHub>.Instance.nowChara, 5, 120, 0, 0, 0, 120 / 40f, false, pos + new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(-5, 5), 0), Vector3.up, 0);

            // The int overload picks sound 9242 or 9243 only.
            ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9242, 9244)).transform.position = pos;
            
            // The camera only shakes when this strike lands within 50 units of the character.
            if(Vector2.Distance(fw.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) < 50)
            {
                Camera.main.transform.GetComponent<CameraFollow>().Shake(0.5f, 0.5f);
            }
        }
    }
    #endregion




    



    /// <summary>
    /// Resets the run: it leaves combat and escape, clears the world, rebuilds it after 1.1
    /// seconds, and zeroes the per-run IDs and timers.
    /// </summary>
    public void GameReStart()
    {
        ManagerBase<GameManager>.Instance.blackTime = 100;

        ManagerBase<GameManager>.Instance.ChangeBattle(true);

        isCombat = false;

        isEscaping = false;

        escapeTime = ManagerBase<DataHub>.Instance.GetEscapeTimeByHard();
        
        // Clearing runs before the delayed rebuild is queued, so the coroutine builds onto an
        // empty world.
        ClearWorld();
        ClearWorldTile();

        ClearAll();
        StartCoroutine(CreateWorldWait(0, 1.1f));

        ManagerBase<CurrentDataHub>.Instance.ChangeIndoor(false);
        isFriendlyFire = 0;

        bagBodyID = 0;
        signTouchID = 0;
        touchBagBodyID = 0;

        freshEnemyTime = 0;
        MaxFreshEnemyTime = 600;

        ManagerBase<CurrentDataHub>.Instance.ResetAllQuest();
    }
}
