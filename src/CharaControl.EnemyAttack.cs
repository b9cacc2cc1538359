/*
 * Drives the per-mode combat behavior of a character, keyed by myModeID. Attack_Active picks a
 * dash, summon, projectile pattern or shared gun-firing routine for the current mode. It reports
 * its results only through fields shared with the rest of the class: dashDir, isDash, dashCD,
 * atkRateTime and skillCount. Delayed attacks run as coroutines that read position, look direction
 * or the player's position when they fire, not when they are started. FindCloseTarget fills
 * closeTgt, which several attack cases read, and DieSkill adds per-mode effects or summons on
 * death.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;

public partial class CharaControl : MonoBehaviour
{

    /// <summary>
    /// Returns nothing; each case writes its outcome into shared fields. dashDir, isDash and dashCD
    /// start a dash, atkRateTime sets the wait before the next attack, and skillCount limits
    /// one-time summons. Modes with no case, and the empty cases, change nothing.
    /// </summary>
    private void Attack_Active()
    {
        switch (myModeID)
        {
            #region éç¨±ç¥å®£

            case 611:
                // Expects closeTgt to be set. Dashes along the current look direction only when
                // the target is more than 2 units away and the cooldown is spent; at distance 3
                // with dashCD 0 it sets isDash 25 and dashCD 150.
                if (Vector2.Distance(transform.position, closeTgt.transform.position) > 2 && dashCD <= 0)
                {
                    dashDir = GetLookDir().normalized;
                    isDash = 25;
                    dashCD = 150;
                }
                break;

            #endregion


            #region åå é

            case 612:
            case 631:
                // Unlike mode 611, this case aims the dash straight at the target's position,
                // needs a gap over 4 units, and uses a stronger isDash of 75.
                if (Vector2.Distance(transform.position, closeTgt.transform.position) > 4 && dashCD <= 0)
                {
                    dashDir = (closeTgt.transform.position - transform.position).normalized;
                    isDash = 75;
                    dashCD = 150;
                }
                break;

            #endregion

            #region ä¼¼é¸£æ¸å¤´è

            case 613:

                break;

            case 614:
                // skillCount caps how many shouts can be triggered; at 0 this case does nothing.
                // This mode never sets atkRateTime here.
                if (skillCount > 0)
                {

                    TerrainManager.Instance.SummonShout();
                    AudioManager.Instance.PlayGameSound(9271).transform.position = transform.position;
                    skillCount--;
                }
                break;

            #endregion


            #region å¤æ¨ç

            case 615:


                break;
            case 616:
                GameObject shotFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8070]);
                // The projectile takes this object as source, its party, current atk as damage,
                // and a spawn point 0.3 above the feet, and is aimed along the look direction.
                shotFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);
                atkRateTime = 200;
                break;
            case 617:
                // Three copies of the mode 616 shot that differ only in their last argument (0,
                // -12 and 12) and share one 200 delay.
                GameObject shotFX1 = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8070]);
                shotFX1.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);

                GameObject shotFX2 = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8070]);
                shotFX2.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, -12);

                GameObject shotFX3 = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8070]);
                shotFX3.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 12);

                atkRateTime = 200;
                break;
            case 618:
                // Uses effect 8075 instead of 8070, with a longer delay of 300.
                GameObject heavyShotFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8075]);
                heavyShotFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);
                atkRateTime = 300;
                break;
            case 619:
                // While skillCount lasts, each attack spawns two mode 600 enemies on this
                // position. The 200 delay applies whether or not a summon happens.
                if (skillCount > 0)
                {
                    MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position;
                    MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position;
                    skillCount--;
                }
                atkRateTime = 200;
                break;
            case 620:
                atkRateTime = 500;
                // Sent through FXManager with damage 1 and direction Vector3.up, not along the
                // look direction.
                FXManager.Instance.CreateNewFX(8018, gameObject, myState.CheckParty(), 1, 0, myState.GetModelData().modelID, myState.GetModelData().modelID, 1f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                break;
            case 621:
                GameObject trackingFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8073]);
                trackingFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 6f, false, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);

                // The target is handed over after ResetData, using closeTgt as it stands at
                // launch.
                trackingFX.GetComponent<FXControl>().SetTarget(closeTgt);

                atkRateTime = 400;
                break;

            #endregion

            #region Qé¨åé¨é­

            case 630:

                break;

            case 632:

                break;
            case 633:

                break;

            #endregion

            #region éé±¼èä¼¼ä¼¼

            case 634:

                break;

            case 635:

                break;

            case 636:

                break;

            case 637:

                break;


            case 638:

                break;



            case 639:

                GameObject waveFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8090]);
                waveFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, false, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);

                atkRateTime = 250;
                break;

            case 640:

                // Six shots with delays of 0, 0.4, 0.8, 1.2, 1.6 and 2.0 seconds. Each shot reads
                // position and look direction when it fires, so the volley follows the enemy's
                // movement.
                for (int i = 0; i < 6; i++)
                {
                    StartCoroutine(QShoot(i * 0.4f));
                }

                atkRateTime = 300;
                waitTime = 120;
                break;

            case 641:
                GameObject pierceFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8093]);
                pierceFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myState.GetModelData().modelID, myState.GetModelData().modelID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, 0);

                atkRateTime = 150;

                break;

            case 647:
                // Three delayed shots at 0, 0.6 and 1.2 seconds, with a delay of 160.
                for (int i = 0; i < 3; i++)
                {
                    StartCoroutine(QShoot(i * 0.6f));
                }
                atkRateTime = 160;

                break;
            #endregion

            #region æ®é

            case 504:
                // Dashes only when the target is more than 1 unit away. A raycast on the Wall
                // layer decides whether the target is in view; it runs from 0.3 above this enemy
                // toward 0.3 above the target and is exactly as long as the gap between them.
                if (Vector2.Distance(transform.position, closeTgt.transform.position) > 1 && dashCD <= 0)
                {
                    bool cannotSeeTarget = false;

                    RaycastHit2D canSee = Physics2D.Raycast(transform.position + new Vector3(0f, 0.3f, 0f), closeTgt.transform.position + new Vector3(0f, 0.3f, 0f) - (transform.position + new Vector3(0f, 0.3f, 0f)), Vector2.Distance(closeTgt.transform.position + new Vector3(0f, 0.3f, 0f), transform.position + new Vector3(0f, 0.3f, 0f)), LayerMask.GetMask("Wall"));

                    if (canSee)
                    {
                        // A wall hit blocks the dash only when the hit object's tag is not
                        // Building, so walls tagged Building do not block the view.
                        if (canSee.transform.tag != "Building")
                        {
                            cannotSeeTarget = true;
                        }
                    }

                    if (cannotSeeTarget == false)
                    {
                        dashDir = GetLookDir().normalized;
                        isDash = 75;
                        dashCD = 150;
                    }
                    else
                    {
                        // When the view is blocked, the cooldown is set to 25 instead of 150, so
                        // the check is retried sooner.
                        dashCD = 25;
                    }

                }
                break;
            case 505:

                Vector3 fxPos505 = transform.position + new Vector3(0f, 0.4f, 0f);

                // When the Lottery(70) roll passes, a spread of delayed effects is fired;
                // otherwise a single effect 8050 is created, with a shorter delay.
                if (ToolManager.Lottery(70))
                {
                    for (int x = 0; x < 9; x++)
                    {

                        // Nine effects at 0.3 second intervals, from 0 to 2.4 seconds, with the
                        // last argument stepping by 45 from 0 to 360. The integer Random.Range
                        // excludes its upper bound, so each effect is 8044, 8045 or 8046.
                        FXManager.Instance.WaitFX(x * 0.3f, Random.Range(8044, 8047), gameObject, 2, 66, 100, 0, 0, 3f, false, fxPos505, Vector3.up, x * 45);
                    }

                    // Three extra effects at 0, 0.15 and 0.27 seconds, with last arguments 0, 10
                    // and -10, overlap the start of the ring.
                    FXManager.Instance.WaitFX(0f, Random.Range(8044, 8047), gameObject, 2, 66, 100, 0, 0, 3f, false, fxPos505, Vector3.up, 0);
                    FXManager.Instance.WaitFX(0.15f, Random.Range(8044, 8047), gameObject, 2, 66, 100, 0, 0, 3f, false, fxPos505, Vector3.up, 10);
                    FXManager.Instance.WaitFX(0.27f, Random.Range(8044, 8047), gameObject, 2, 66, 100, 0, 0, 3f, false, fxPos505, Vector3.up, -10);
                    atkRateTime = 250;
                }
                else
                {
                    FXManager.Instance.CreateNewFX(8050, gameObject, 2, 300, 100, 0, 0, 5f, false, fxPos505, Vector3.up, 0);
                    atkRateTime = 200;
                }

                break;
            case 506:

                // Three strikes at 0, 0.4 and 0.8 seconds. The middle one (i == 1) gets offset 0
                // and lands exactly on the player's character; the other two are jittered by a
                // random range of up to 2.
                for (int i = 0; i < 3; i++)
                {
                    StartCoroutine(Chushou(i * 0.4f, i != 1 ? Random.Range(-2f, 2f) : 0f));
                }

                // Places four mode 647 enemies at fixed offsets, once for each remaining
                // skillCount.
                if (skillCount > 0)
                {
                    MonsterManager.Instance.CreateEnemey(2, 647).transform.position = transform.position + new Vector3(2.5f, -2f);
                    MonsterManager.Instance.CreateEnemey(2, 647).transform.position = transform.position + new Vector3(-2.5f, -2f);
                    MonsterManager.Instance.CreateEnemey(2, 647).transform.position = transform.position + new Vector3(6f, -8.35f);
                    MonsterManager.Instance.CreateEnemey(2, 647).transform.position = transform.position + new Vector3(-6f, -8.35f);
                    AudioManager.Instance.PlayGameSound(9271).transform.position = transform.position;
                    skillCount--;
                }
                // The integer Random.Range excludes its maximum, so the delay is 200 to 249.
                atkRateTime = Random.Range(200, 250);
                break;

            case 509:
                FXManager.Instance.CreateNewFX(8088, gameObject, 2, 666, 100, 0, 0, 1.02f, false, transform.position, Vector3.up, 0);
                atkRateTime = 100;
                break;

            case 513:

                // Below 150 HP the lunge is shorter (25) and the slash and back-dash come earlier
                // (both at 0.5 s); otherwise the values are 30, 0.6 s and 0.65 s. In both branches
                // the BackDash coroutine later overwrites dashDir, isDash and dashCD with its own
                // values.
                if (myState.GetCurrentData().currentHP < 150)
                {
                    dashDir = GetLookDir().normalized;
                    isDash = 25;
                    dashCD = 100;
                    StartCoroutine(Slash(0.5f));
                    StartCoroutine(BackDash(0.5f, 50));
                    atkRateTime = 35;
                }
                else
                {
                    dashDir = GetLookDir().normalized;
                    isDash = 30;
                    dashCD = 100;
                    StartCoroutine(Slash(0.6f));
                    StartCoroutine(BackDash(0.65f, 50));
                    atkRateTime = 35;
                }

                break;

            #endregion

            // These gun-using modes share one firing routine driven by enemyWeapon. Modes 502 and
            // 503 add their own extras on top of it.
            case 500:
            case 501:
            case 502:
            case 503:
            case 507:
            case 508:
            case 510:
            case 511:
            case 512:
            case 514:
            case 515:
            case 516:
            case 517:
            case 518:
            case 519:
            case 520:
            case 622:
            case 623:
            case 624:
            case 625:
            case 626:
            case 627:
            case 628:
            case 629:
            case 642:
            case 643:
            case 644:
            case 645:
            case 646:

                // Setting skillCount to 0 means this pair of mode 627 summons happens at most once
                // per enemy.
                if (myModeID == 502 && skillCount > 0)
                {

                    skillCount = 0;

                    MonsterManager.Instance.CreateEnemey(1, 627).transform.position = transform.position + new Vector3(-4f, 6f, 0f);
                    MonsterManager.Instance.CreateEnemey(1, 627).transform.position = transform.position + new Vector3(4f, 6f, 0f);
                }



                #region æ®éå°æ­çæ»åéç¨



                // Without a weapon, these modes fire nothing and leave atkRateTime unchanged.
                if (enemyWeapon != null)
                {
                    // One round is spent before any other check. This includes weapons with
                    // itemPos 8 or 9, which fire nothing below.
                    enemyWeapon.nowAmmoCount--;

                    int myDamage = enemyWeapon.GetDamage();

                    if (myModeID == 503)
                    {
                        // Mode 503 deals 1.7 times the weapon damage, passed through
                        // FloatToInt_ByUp; a damage of 20 becomes 34.
                        myDamage = ToolManager.FloatToInt_ByUp(myDamage * 1.7f);
                    }


                    int myRange = enemyWeapon.GetEffectiveRange();

                    int mammoType = enemyWeapon.nowAmmoType;

                    int mammoID = enemyWeapon.modelID;

                    // The muzzle point is the fourth child of the first child of this object's
                    // last child. The sound area and flash effects are placed there, so the prefab
                    // must keep that hierarchy.
                    Vector3 tellFirePos = transform.GetChild(transform.childCount - 1).transform.GetChild(0).GetChild(3).transform.position;

                    // offst is the half-width of the random aim rotation passed to RotateVec. The
                    // value 30 applies to gun modes not listed in the switch below.
                    int offst = 30;



                    switch (myModeID)
                    {
                        #region æ®éå°

                        case 501:
                            // The spread narrows as TerrainManager.hardCode rises: hardCode 0
                            // gives 18, and hardCode 3 gives 12.
                            offst = 18 - 2 * TerrainManager.Instance.hardCode;
                            break;
                        case 511:
                        case 520:
                        case 642:
                        case 646:
                        case 500:

                            offst = 5;

                            break;
                        case 514:
                        case 516:
                        case 517:
                            offst = 18 - 2 * TerrainManager.Instance.hardCode;
                            break;
                        case 502:
                        case 508:
                        case 510:
                        case 518:
                        case 519:
                            offst = 2;
                            break;
                        case 512:
                        case 507:
                            offst = 4;
                            break;
                        case 513:
                        case 515:
                        case 503:
                            offst = 1;
                            break;

                        case 623:
                            offst = 20;
                            break;
                        case 624:
                        case 629:
                        case 643:
                        case 644:
                        case 645:
                            offst = 15;
                            break;
                        case 625:
                        case 626:
                        case 627:
                            offst = 7;
                            break;
                        #endregion
                    }

                    if (enemyWeapon != null)
                    {
                        // Weapons with a modelID from 1000 to 1999 override the mode's spread by
                        // item slot: itemPos 1 or 5 gives 2, itemPos 6 gives 1, and any other slot
                        // keeps the mode's value.
                        if (enemyWeapon.modelID >= 1000 && enemyWeapon.modelID < 2000)
                        {
                            ItemData gunData = DataHub.Instance.itemDataDic[enemyWeapon.modelID];

                            if (gunData.itemPos == 1 || gunData.itemPos == 5)
                            {
                                offst = 2;

                            }
                            else if (gunData.itemPos == 6)
                            {
                                offst = 1;
                            }

                        }
                    }

                    // This runs after every override, so a passing Lottery(10) doubles even a
                    // weapon's spread; 2 becomes 4.
                    if (ToolManager.Lottery(10))
                    {
                        offst = offst * 2;
                    }



                    Vector3 curveOffset = lookDir;

                    // The integer Random.Range excludes its maximum, so with offst 5 the aim turns
                    // by -5 to 4.
                    curveOffset = ToolManager.Instance.RotateVec(curveOffset, Random.Range(-offst, offst));

                    int curveVal = 0;

                    int bulletFXID = 8000;

                    int shotPower = 25;

                    // Weapons with itemPos 8 or 9 skip every bullet, sound and flash below, but
                    // still reach the atkRateTime line.
                    if (enemyWeapon.GetData().itemPos != 8 && enemyWeapon.GetData().itemPos != 9)
                    {
                        // Weapons with itemPos 3, and model 1007, fire a burst of pellets. The
                        // default of 10 also covers 1007 and 1015; models 1016 to 1020 fire 15.
                        if (enemyWeapon.GetData().itemPos == 3 || enemyWeapon.GetData().modelID == 1007)
                        {
                            int pelletCount = 10;

                            switch (enemyWeapon.GetData().modelID)
                            {
                                default:
                                    break;
                                case 1007:
                                case 1015:
                                    pelletCount = 10;
                                    break;
                                case 1016:
                                case 1017:
                                case 1018:
                                case 1019:
                                case 1020:
                                    pelletCount = 15;
                                    break;
                            }

                            // Ammo type 4021 turns the burst into a single projectile with ten
                            // times the damage.
                            if (enemyWeapon.nowAmmoType == 4021)
                            {
                                pelletCount = 1;

                                myDamage = myDamage * 10;
                            }

                            for (int i = 0; i < pelletCount; i++)
                            {
                                // Each pellet gets its own curve value from -15 to 14; partsA 2018
                                // narrows this to -5 to 4. All pellets share the single aim
                                // direction curveOffset.
                                curveVal = Random.Range(-15, 15);

                                if (enemyWeapon.partsA == 2018)
                                {
                                    curveVal = Random.Range(-5, 5);
                                }

                                // Pellets pass 0.4f in the argument slot where a single shot
                                // passes 2f.
                                FXManager.Instance.CreateNewFX(bulletFXID, gameObject, myState.CheckParty(), myDamage, myRange, mammoType, mammoID, 0.4f, true, transform.position + new Vector3(0f, 0.3f, 0f), curveOffset, curveVal);

                            }

                        }
                        else
                        {
                            FXManager.Instance.CreateNewFX(bulletFXID, gameObject, myState.CheckParty(), myDamage, myRange, mammoType, mammoID, 2f, true, transform.position + new Vector3(0f, 0.3f, 0f), curveOffset, curveVal);
                        }

                        // Parts listed in silenceList choose a sound by weapon model range and set
                        // the sound-area strength to 5. Models outside every listed range play no
                        // sound here.
                        if (DataHub.Instance.silenceList.Contains(enemyWeapon.partsA))
                        {
                            if (enemyWeapon.GetData().modelID >= 1000 && enemyWeapon.GetData().modelID <= 1006)
                            {
                                if (enemyWeapon.GetData().modelID == 1005 || enemyWeapon.GetData().modelID == 1006)
                                {
                                    AudioManager.Instance.PlayGameSound(9217).transform.position = transform.position;
                                }
                                else
                                {
                                    AudioManager.Instance.PlayGameSound(9218).transform.position = transform.position;
                                }


                            }
                            else if (enemyWeapon.GetData().modelID >= 1008 && enemyWeapon.GetData().modelID <= 1014)
                            {
                                AudioManager.Instance.PlayGameSound(9219).transform.position = transform.position;

                            }
                            else if (enemyWeapon.GetData().modelID >= 1015 && enemyWeapon.GetData().modelID <= 1020)
                            {
                                AudioManager.Instance.PlayGameSound(9220).transform.position = transform.position;

                            }
                            else if (enemyWeapon.GetData().modelID >= 1021 && enemyWeapon.GetData().modelID <= 1036)
                            {
                                AudioManager.Instance.PlayGameSound(9221).transform.position = transform.position;

                            }
                            else if (enemyWeapon.GetData().modelID >= 1037 && enemyWeapon.GetData().modelID <= 1042)
                            {
                                AudioManager.Instance.PlayGameSound(9222).transform.position = transform.position;

                            }
                            else if (enemyWeapon.GetData().modelID >= 1043 && enemyWeapon.GetData().modelID <= 1049)
                            {
                                AudioManager.Instance.PlayGameSound(9223).transform.position = transform.position;

                            }
                            else if (enemyWeapon.GetData().modelID >= 1050 && enemyWeapon.GetData().modelID <= 1052)
                            {
                                AudioManager.Instance.PlayGameSound(9224).transform.position = transform.position;

                            }

                            shotPower = 5;

                        }
                        else
                        {
                            // Unsilenced shots play GunSound. The strength is 25 only for enemies
                            // whose own model is 503 or 513, and 1 for every other enemy.
                            GunSound(enemyWeapon.GetData().modelID);

                            shotPower = 25;



                            if (myState.GetModelData().modelID != 503 && myState.GetModelData().modelID != 513)
                            {
                                shotPower = 1;

                            }
                        }


                        // A sound area is spawned at the muzzle on every shot along this path,
                        // carrying the party, the source and the strength chosen above.
                        ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(myState.CheckParty(), gameObject, shotPower, tellFirePos);

                        // Flash effects play only within 13 units of the player's character. They
                        // are throttled by gunFireCountTime, which is set to 5 each time they
                        // play.
                        if (Vector2.Distance(transform.position, CurrentDataHub.Instance.nowChara.transform.position) < 13 && gunFireCountTime <= 0)
                        {
                            gunFireCountTime = 5;

                            FXManager.Instance.CreateNewFX(8008, gameObject, myState.CheckParty(), 0, 0, 0, 0, 1f, false, tellFirePos, Vector3.up, 0);


                            // Effect 8007 is skipped only when partsA is above 1 and listed in
                            // silenceList; a partsA of 1 or less always shows it.
                            if (enemyWeapon.partsA > 1)
                            {
                                if (!DataHub.Instance.silenceList.Contains(enemyWeapon.partsA))
                                {
                                    FXManager.Instance.CreateNewFX(8007, gameObject, myState.CheckParty(), 0, 0, 0, 0, 0.1f, false, tellFirePos, Vector3.up, 0);
                                }
                            }
                            else
                            {
                                FXManager.Instance.CreateNewFX(8007, gameObject, myState.CheckParty(), 0, 0, 0, 0, 0.1f, false, tellFirePos, Vector3.up, 0);
                            }

                        }
                    }

                    // The weapon sets the fire rate: 3000 divided by shotSpeed, passed through
                    // FloatToInt_ByUp. A shotSpeed of 300 gives a delay of 10.
                    atkRateTime = ToolManager.FloatToInt_ByUp(3000 / enemyWeapon.GetData().shotSpeed);

                }
                #endregion

                break;
        }

    }


    /// <summary>
    /// Adds per-mode effects or summons when this character dies; modes without a case do nothing.
    /// </summary>
    public void DieSkill()
    {
        switch (myModeID)
        {
            case 613:
                // Two effects: 8072 with damage 1, and 8071 with current atk. Both pass myModeID
                // in the two model slots.
                ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8072]).GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), 1, 10, myModeID, myModeID, 10f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8071]).GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myModeID, myModeID, 9f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                break;

            case 634:
            case 636:
                // Modes 634 and 636 use effect 8096, while 635 and 637 use 8097. All four deal
                // zero damage and play sound 9296.
                FXManager.Instance.CreateNewFX(8096, gameObject, myState.CheckParty(), 0, 0, myModeID, myModeID, 3f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                AudioManager.Instance.PlayGameSound(9296).transform.position = transform.position;
                break;

            case 635:
            case 637:
                FXManager.Instance.CreateNewFX(8097, gameObject, myState.CheckParty(), 0, 0, myModeID, myModeID, 3f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                AudioManager.Instance.PlayGameSound(9296).transform.position = transform.position;
                break;
            case 617:
                ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8071]).GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myModeID, myModeID, 9f, false, transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
                break;
            case 619:
                // Three mode 600 enemies are scattered within 1 unit on each axis. A hardCode
                // above 0 adds two more, for five in all.
                MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);
                MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);
                MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);

                if (TerrainManager.Instance.hardCode > 0)
                {
                    MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);
                    MonsterManager.Instance.CreateEnemey(2, 600).transform.position = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);
                }
                break;
            case 505:
                break;

            case 506:
                break;

        }
    }

    /// <summary>
    /// closeTgt becomes null when the list is null, when CheckIsBlinding returns above 0, or when
    /// the list is empty. Otherwise it picks the nearest target by 2D distance; because the
    /// comparison is strict, the earlier entry in the list wins a tie.
    /// </summary>
    private void FindCloseTarget()
    {
        GameObject tgtNow = null;

        if (allTargetList != null)
        {
            if (myState.CheckIsBlinding() <= 0)
            {
                if (allTargetList.Count > 0)
                {
                    tgtNow = null;

                    float minDis = float.MaxValue;

                    // Only living targets can be chosen; if none is alive, no target is set.
                    for (int i = 0; i < allTargetList.Count; i++)
                    {
                        if (allTargetList[i].GetComponent<CharaState>().IsAlive())
                        {
                            if (Vector2.Distance(allTargetList[i].transform.position, transform.position) < minDis)
                            {
                                tgtNow = allTargetList[i];
                                minDis = Vector2.Distance(allTargetList[i].transform.position, transform.position);
                            }
                        }
                    }
                }
            }
        }

        closeTgt = tgtNow;
    }

    /// <summary>
    /// Waits tm seconds, then fires one 8092 shot from the current position along the current look
    /// direction. Its random last argument runs from -6 to 5.
    /// </summary>
    private IEnumerator QShoot(float tm)
    {
        yield return new WaitForSeconds(tm);

        GameObject qShotFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8092]);
        qShotFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myModeID, myModeID, 5f, true, transform.position + new Vector3(0f, 0.3f, 0f), GetLookDir().normalized, Random.Range(-6, 6));



    }
    /// <summary>
    /// After tm seconds, spawns effect 8100 at the player character's position at that moment,
    /// jittered on x and y by Random.Range(-offst, offst). An offst of 0 lands it exactly on the
    /// player; its direction is up, not aimed.
    /// </summary>
    private IEnumerator Chushou(float tm, float offst)
    {
        yield return new WaitForSeconds(tm);
        GameObject chushouFX = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[8100]);
        chushouFX.GetComponent<FXControl>().ResetData(gameObject, myState.CheckParty(), myState.GetCurrentData().atk, 10, myModeID, myModeID, 2f, false, CurrentDataHub.Instance.nowChara.transform.position + new Vector3(Random.Range(-offst, offst), Random.Range(-offst, offst), 0f), Vector3.up, 0);
    }

    /// <summary>
    /// After tm seconds, creates effect 8101 with damage 99 and range 1, placed 0.35 up and 0.7
    /// ahead along the look direction.
    /// </summary>
    private IEnumerator Slash(float tm)
    {
        yield return new WaitForSeconds(tm);
        FXManager.Instance.CreateNewFX(8101, gameObject, myState.CheckParty(), 99, 1, 0, 0, 0.3f, false, transform.position + new Vector3(0f, 0.35f, 0f) + GetLookDir().normalized * 0.7f, GetLookDir().normalized, 0);
    }

    /// <summary>
    /// After tm seconds, dashes opposite the look direction. When Lottery(50) passes, the direction
    /// is turned by -90 to 90. isDash becomes powr and dashCD becomes 100, replacing any dash
    /// values already set.
    /// </summary>
    private IEnumerator BackDash(float tm, int powr)
    {
        yield return new WaitForSeconds(tm);
        dashDir = -GetLookDir().normalized;

        if (ToolManager.Lottery(50))
        {
            dashDir = ToolManager.Instance.RotateVec(dashDir, Random.Range(-90f, 90f));
        }

        isDash = powr;
        dashCD = 100;

    }

    /// <summary>
    /// Combines Slash and BackDash under one delay, with the slash placed 0.8 ahead instead of 0.7.
    /// </summary>
    private IEnumerator SlashAndBackDash(float tm, int powr)
    {
        yield return new WaitForSeconds(tm);
        FXManager.Instance.CreateNewFX(8101, gameObject, myState.CheckParty(), 99, 1, 0, 0, 0.3f, false, transform.position + new Vector3(0f, 0.35f, 0f) + GetLookDir().normalized * 0.8f, GetLookDir().normalized, 0);
        dashDir = -GetLookDir().normalized;

        if (ToolManager.Lottery(50))
        {
            dashDir = ToolManager.Instance.RotateVec(dashDir, Random.Range(-90f, 90f));
        }

        isDash = powr;
        dashCD = 100;

    }

    /// <summary>
    /// Vector3.zero means no suspect position, so a suspect position exactly at the origin is
    /// treated as none. The position is cleared, and wandering resumes, only when within 2 units
    /// and no target is held.
    /// </summary>
    private void CheckSuspectPos()
    {
        if (suspectPos != Vector3.zero)
        {
            if (Vector2.Distance(transform.position, suspectPos) < 2f && closeTgt == null)
            {
                suspectPos = Vector3.zero;
                GetWander();
            }
        }
    }

    private IEnumerator WanToSwitchChoice(int pos)
    {
        

        // Reads the slot five places after pos in the player's equipment bag. A modelID above 1
        // gives a slower switch (15, 0.25 s) than otherwise (4, 0.05 s).
        if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[pos + 5].modelID > 1)
        {
            // changeWeaponTime is set and the UI sound plays before the wait, so both take effect
            // at once while the switch itself is delayed.
            changeWeaponTime = 15;

            AudioManager.Instance.PlayUIAudio(9037);
            

            yield return new WaitForSeconds(0.25f);

            // The slot switch must come before RefreshShootMode and ShowAmmo, so that both read
            // the new weapon.
            SwitchQuickBar(pos);
            CurrentDataHub.Instance.RefreshShootMode();
            BattleMessage.Instance.ShowAmmo();
        }
        else
        {
            changeWeaponTime = 4;
            AudioManager.Instance.PlayUIAudio(9037);
            yield return new WaitForSeconds(0.05f);

            SwitchQuickBar(pos);
            CurrentDataHub.Instance.RefreshShootMode();
            BattleMessage.Instance.ShowAmmo();
        }

        // The night vision is the pool's last child.
        GameManager.Instance.pool.transform.GetChild(GameManager.Instance.pool.transform.childCount - 1).GetComponent<MouseNightVision>().CloseAll();
    }
}
