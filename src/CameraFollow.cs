/*
 * Moves an orthographic camera toward a tracked GameObject every physics step and jitters it
 * around that object while a shake timer runs. It also grows or shrinks the view size depending on
 * whether the right mouse button is held with a qualifying weapon and scope. Public methods pick
 * the target: a given object, or the UAV or main character held by CurrentDataHub. Other public
 * methods switch weather child objects on and off by child index. Shake writes shakeDuration and
 * shakeAmount, and FixedUpdate reads them, applies the jitter and counts the duration down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraFollow : ManagerBase<CameraFollow>
{
    /// <summary>
    /// The object the camera tracks, set by the three follow methods. While it is null, FixedUpdate
    /// parks the camera at (0, 0, -10).
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Set false in Awake and true whenever a follow method assigns a target.
    /// </summary>
    public bool isFollow;
    /// <summary>
    /// Divides the target distance to get the lerp fraction. For example, a gap of 2 with
    /// followSpeed 5 gives t = 0.4, so the camera covers 0.8 units that step. Vector2.Lerp clamps t
    /// to 1, so any gap of 5 or more snaps straight to the target.
    /// </summary>
    public float followSpeed = 5;

    public float hlfX;
    public float hlfY;

    private int tim;
    private bool flBoss;

    #region Ň¤Ę§
    private bool isShake;
    private float fllowSpd_Boss;
    private float fllowSpd_Player;
    /// <summary>
    /// Remaining shake time. FixedUpdate reduces it by Time.deltaTime * decreaseFactor. Inside
    /// FixedUpdate, Time.deltaTime is the fixed step, so Shake(0.5, pw) with a 0.02 step and factor
    /// 1 lasts 25 steps.
    /// </summary>
    public float shakeDuration = 0f;
    /// <summary>
    /// Scales the random XY offset. Each axis is drawn separately from inside the unit sphere, so
    /// each axis moves at most shakeAmount away from the target.
    /// </summary>
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    /// <summary>
    /// Does nothing unless medicDic[3029] is 0 or less. The duration is always reset to tm, even
    /// when it is shorter than the time left. The amount only goes up while a shake is running. For
    /// example, with amount 1 still running, Shake(0.2, 0.5) keeps amount 1 and cuts the duration
    /// to 0.2.
    /// </summary>
    public void Shake(float tm, float pw)
    {
        if (ManagerBase<CurrentDataHub>.Instance.medicDic[3029] <= 0)
        {
            // A duration of 0 or below means no shake is active, so the new power replaces any
            // leftover amount.
            if (shakeDuration <= 0)
            {
                shakeAmount = pw;
            }
            else
            {
                if (pw > shakeAmount)
                {
                    shakeAmount = pw;
                }
            }
            shakeDuration = tm;
        }
    }
    #endregion

    /// <summary>
    /// Starts with no follow and no shake. A follow method must run before isFollow turns true.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        isFollow = false;
        isShake = false;
    }
    // Update is called once per frame
    void Update()
    {
        if(isFollow && player != null && flBoss == true)
        {
            
        }  
    }

    private void FixedUpdate()
    {
        // While CheckMenu is true the whole step is skipped, so following, the shake countdown and
        // zoom changes all freeze.
        if (ManagerBase<GameManager>.Instance.CheckMenu())
        {
            return;
        }
        else
        {
            FindTarget();

            if (player != null)
            {
                //ŃŘxÖáÔËśŻ
                if (Vector2.Distance(new Vector2(transform.position.x, transform.position.y)
                , new Vector2(player.transform.position.x, player.transform.position.y)) > 0.02f)
                {
                    // The same fraction is used for x and y, and z is forced to -10 so the camera
                    // keeps its depth. Gaps of 0.02 or less are left alone to stop tiny endless
                    // corrections.
                    transform.position = new Vector3(Vector2.Lerp(transform.position, player.transform.position, Vector2.Distance(player.transform.position, transform.position) / followSpeed).x,
                                                     Vector2.Lerp(transform.position, player.transform.position, Vector2.Distance(player.transform.position, transform.position) / followSpeed).y, -10);
                }

                if(shakeDuration > 0)
                {
                    // While shaking, this overwrites the lerped position. The camera sits exactly
                    // on the target plus a random offset, so a shake also removes any smoothing
                    // lag.
                    transform.localPosition = new Vector3(player.transform.position.x, player.transform.position.y, -10) + new Vector3(Random.insideUnitSphere.x, Random.insideUnitSphere.y, 0) * shakeAmount;
                    // May go below zero. The next step then stops shaking, and Shake treats the
                    // negative value as idle.
                    shakeDuration -= Time.deltaTime * decreaseFactor;
                }
            }
            else
            {
                transform.position = new Vector3(0, 0, -10);
            }

            // The zoom logic below runs only while the character is alive. Otherwise the view
            // shrinks back to 6.
            if (ManagerBase<CurrentDataHub>.Instance.IsAlive())
            {
                // Checked every physics step, so holding the button keeps widening the view step
                // by step.
                if (Input.GetMouseButton(1))
                {
                    // While the button is held with a weapon, this adds progress every physics
                    // step, not once per press.
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60003)) //ČÎÎń5
                    {
                        if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1)
                        {
                            ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60003, 4, 1);
                        }
                    }

                    // A modelID of 1 or less means no weapon for zoom purposes, and the view
                    // shrinks.
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1) //ÓĐÎäĆ÷ĘÖłÖ
                    {
                        // Zoom needs either a scope ID above 1 or a weapon listed in
                        // noScopeWeaponList.
                        if (ManagerBase<CurrentDataHub>.Instance.totalScopeID > 1 || ManagerBase<DataHub>.Instance.noScopeWeaponList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID))
                        {
                            // The && chain stops at a null nowChara before GetComponent is called.
                            // An item-use timer, a weapon-change cooldown or an open window all
                            // block zooming and shrink the view instead.
                            if (ManagerBase<GameManager>.Instance.useItemTime <= 0
                                && ManagerBase<CurrentDataHub>.Instance.nowChara != null
                                && ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().changeWeaponTime <= 0
                                && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                            {

                                // Weapon-specific caps are checked before the scope switch and
                                // override it: 1056 caps at 9, 1077 and 1075 at 12, and 1053 and
                                // 1111 at 8. The cap is tested before adding 0.2, so the size can
                                // end up to 0.2 above it.
                                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1056) //˛¤»ú˛ÉÓĂÖ»ÓĐA3
                                {
                                    if (this.transform.GetComponent<Camera>().orthographicSize < 9)
                                    {
                                        this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                    }
                                }
                                else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1077 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1075) //˛¤»ú˛ÉÓĂÖ»ÓĐA3
                                {
                                    if (this.transform.GetComponent<Camera>().orthographicSize < 12)
                                    {
                                        this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                    }
                                }
                                else if(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1053
                                    ||  ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1111)
                                {
                                    if (this.transform.GetComponent<Camera>().orthographicSize < 8)
                                    {
                                        this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                    }
                                }
                                else
                                {
                                    // Only reached when the weapon has no cap of its own, so the
                                    // scope ID chooses the cap. Scope IDs not listed here leave
                                    // the size as it is while the button is held.
                                    switch (ManagerBase<CurrentDataHub>.Instance.totalScopeID)
                                    {
                                        // These scopes break without changing the size, so the
                                        // view neither grows nor shrinks while they are held.
                                        case 2251:
                                        case 2252:
                                        case 2253:
                                        case 2254:
                                            break;
                                        case 2201:
                                        case 2202:
                                        case 2247:
                                        case 2248:
                                        case 2271:
                                        case 2272:
                                            // For example, from 6 the size goes 6.2, 6.4, 6.6 and
                                            // then stops, ending above the 6.5 cap.
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 6.5f)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2112:
                                        case 2113:
                                        case 2114:
                                        case 2115:
                                        case 2203:
                                        case 2204:
                                        case 2249:
                                        case 2250:
                                        case 2269:
                                        case 2270:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 7f)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2255:
                                        case 2256:
                                        case 2259:
                                        case 2260:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 7.5f)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2257:
                                        case 2258:
                                        case 2273:
                                        case 2274:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 8f)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2116:
                                        case 2117:
                                        case 2261:
                                        case 2262:
                                        case 2263:
                                        case 2264:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 9)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2265:
                                        case 2266:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 11)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                        case 2118:
                                        case 2119:
                                        case 2120:
                                        case 2121:
                                        case 2267:
                                        case 2268:
                                        case 2275:
                                        case 2276:
                                            if (this.transform.GetComponent<Camera>().orthographicSize < 12)
                                            {
                                                this.transform.GetComponent<Camera>().orthographicSize += 0.2f;
                                            }
                                            break;
                                    }
                                }

                                
                            }
                            else
                            {
                                // Zoom is blocked by the timers, missing character or open window.
                                // The view shrinks by 0.5 per step and is clamped at exactly 6.
                                // For example, 7.3 goes to 6.8, then 6.3, then 5.8, which is
                                // raised to 6.
                                if (this.transform.GetComponent<Camera>().orthographicSize > 6f)
                                {
                                    this.transform.GetComponent<Camera>().orthographicSize -= 0.5f;
                                    if(this.transform.GetComponent<Camera>().orthographicSize < 6f)
                                    {
                                        this.transform.GetComponent<Camera>().orthographicSize = 6f;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same shrink, for a weapon with no usable scope and no entry in
                            // noScopeWeaponList.
                            if (this.transform.GetComponent<Camera>().orthographicSize > 6f)
                            {
                                this.transform.GetComponent<Camera>().orthographicSize -= 0.5f;
                                if (this.transform.GetComponent<Camera>().orthographicSize < 6f)
                                {
                                    this.transform.GetComponent<Camera>().orthographicSize = 6f;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Same shrink, when the held item has modelID 1 or less.
                        if (this.transform.GetComponent<Camera>().orthographicSize > 6f)
                        {
                            this.transform.GetComponent<Camera>().orthographicSize -= 0.5f;
                            if (this.transform.GetComponent<Camera>().orthographicSize < 6f)
                            {
                                this.transform.GetComponent<Camera>().orthographicSize = 6f;
                            }
                        }
                    }
                }
                else
                {
                    // Same shrink once the right button is released. A wide view returns to 6 over
                    // a few steps.
                    if (this.transform.GetComponent<Camera>().orthographicSize > 6f)
                    {
                        this.transform.GetComponent<Camera>().orthographicSize -= 0.5f;
                        if (this.transform.GetComponent<Camera>().orthographicSize < 6f)
                        {
                            this.transform.GetComponent<Camera>().orthographicSize = 6f;
                        }
                    }
                }
            }
            else
            {
                // Same shrink while IsAlive is false, so the view also resets after death.
                if (this.transform.GetComponent<Camera>().orthographicSize > 6f)
                {
                    this.transform.GetComponent<Camera>().orthographicSize -= 0.5f;
                    if (this.transform.GetComponent<Camera>().orthographicSize < 6f)
                    {
                        this.transform.GetComponent<Camera>().orthographicSize = 6f;
                    }
                }
            }
        }   
    }

    /// <summary>
    /// ŐŇĆđ·ĽŐß
    /// </summary>
    private void FindTarget()
    {
    }

    /// <summary>
    /// ËćÄż±ę
    /// </summary>
    /// <param name="player1"></param>
    public void CameraFollowPlayer(GameObject player1)
    {
        // Only sets the target and does not move the camera, so the camera glides there through
        // the lerp. The UAV and main-character methods jump instead.
        player = player1;
        isFollow = true;
    }
    
    public void CameraFollowUAV()
    {
        // With no UAV the current target and position stay unchanged.
        if(ManagerBase<CurrentDataHub>.Instance.nowUAV != null)
        {
            player = ManagerBase<CurrentDataHub>.Instance.nowUAV;
            isFollow = true;
            // Snaps straight onto the UAV at depth -10 instead of gliding.
            transform.position = player.transform.position + new Vector3(0,0,-10);
        }
    }
    public void CameraFollowMainChara()
    {
        // With no character set, the camera keeps its current target.
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            player = ManagerBase<CurrentDataHub>.Instance.nowChara;
            isFollow = true;
            // Snaps onto the character at depth -10. A shake still in progress continues around
            // the new target.
            transform.position = player.transform.position + new Vector3(0, 0, -10);
        }
    }

    public void CameraFollowClose()
    {
    }

    /// <summary>
    /// ŔĎŇ»´Î˛»Ađ
    /// </summary>
    public void OpenRain()
    {
        //ŔŔ
        transform.GetChild(1).gameObject.SetActive(true);
    }
    /// <summary>
    /// Uses the same child index 1 that OpenRain turns on. Each Open/Close pair shares one child
    /// index from 1 to 5, so reordering the camera's children changes which effect each pair
    /// toggles. A missing index makes GetChild throw.
    /// </summary>
    public void CloseRain()
    {
        //ąŘŔŔ
        if (transform.GetChild(1).gameObject.activeSelf == true)
        {
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ŔŔłĄŁş1-sec.old.ČËĐÎŔŔ
    /// </summary>
    public void OpenRadiationRain()
    {
        //ŔŔ
        transform.GetChild(2).gameObject.SetActive(true);
    }
    /// <summary>
    /// Pairs with OpenRadiationRain on child index 2.
    /// </summary>
    public void CloseRadiationRain()
    {
        //ąŘŔŔ
        if (transform.GetChild(2).gameObject.activeSelf == true)
        {
            transform.GetChild(2).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ŔŔłĄŁşŐ¦µŻ1-2
    /// </summary>
    public void OpenSnow()
    {
        //ŔŔ
        transform.GetChild(3).gameObject.SetActive(true);
    }
    /// <summary>
    /// Pairs with OpenSnow on child index 3.
    /// </summary>
    public void CloseSnow()
    {
        //ąŘŔŔ
        if (transform.GetChild(3).gameObject.activeSelf == true)
        {
            transform.GetChild(3).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ŔŔłĄŁşŐ¦µŻ3
    /// </summary>
    public void OpenDust()
    {
        //ŔŔ
        transform.GetChild(4).gameObject.SetActive(true);
    }
    /// <summary>
    /// Pairs with OpenDust on child index 4.
    /// </summary>
    public void CloseDust()
    {
        //ąŘŔŔ
        if (transform.GetChild(4).gameObject.activeSelf == true)
        {
            transform.GetChild(4).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ŔŔłĄŁş¶ľŐ¨ŔŔ
    /// </summary>
    public void OpenPoison()
    {
        //ŔŔ
        transform.GetChild(5).gameObject.SetActive(true);
    }
    /// <summary>
    /// Pairs with OpenPoison on child index 5, the highest index the weather methods expect under
    /// this transform.
    /// </summary>
    public void ClosePoison()
    {
        //ąŘŔŔ
        if (transform.GetChild(5).gameObject.activeSelf == true)
        {
            transform.GetChild(5).gameObject.SetActive(false);
        }
    }
}
