/*
 * Draws an aiming reticle that follows the mouse and switches between its looks. Each frame that
 * GameManager.CheckMenu() returns false, Update moves the reticle to the cursor and places four
 * recoil marks from the current accuracy. It shows or hides the reticle based on blackTime and
 * open windows, tracks right-button aiming, and then calls RefreshCore to pick one of five core
 * images and its colour from the equipped scope ID. scopeCore and scopeRecoil are found by child
 * index in Awake, and soundWaitTime, counted down in FixedUpdate, spaces out the aim sounds.
 * ChangeScopeCore, BeOpened and BeClosed set the same objects from outside, but RefreshCore
 * reapplies its own choice on every later frame that gets past the CheckMenu test.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs this hierarchy: child 0 holds at least five children with Image components, and child 1
/// holds at least four children with RectTransforms. Every GetChild index used below throws if a
/// child is missing.
/// </summary>
public class ScopeControl : ManagerBase<ScopeControl>
{
    /// <summary>
    /// Child 0 of this object. Its children 0 to 4 are the alternative core images, and RefreshCore
    /// and ChangeScopeCore keep one of them active at a time.
    /// </summary>
    private GameObject scopeCore;
    /// <summary>
    /// Child 1 of this object. Its children 0 to 3 are marks that RefreshRecoil pushes up, down,
    /// left and right from the centre.
    /// </summary>
    private GameObject scopeRecoil;
    /// <summary>
    /// Counts FixedUpdate steps, not frames. While it is above zero, the press and release sounds
    /// are skipped. Each sound that plays sets it back to 20.
    /// </summary>
    private int soundWaitTime = 0;

    /// <summary>
    /// True only while the right button is held and none of the blocking panels checked in Update
    /// is open. RefreshCore reads it to choose between the aiming looks and the plain white look.
    /// </summary>
    public bool accurateAiming = false;

    protected override void Awake()
    {
        // Runs the ManagerBase setup before the child lookups below.
        base.Awake();
        // The fields are tied to sibling order, not names. Reordering the first two children in
        // the hierarchy swaps the core and the recoil marks.
        scopeCore = transform.GetChild(0).gameObject;
        scopeRecoil = transform.GetChild(1).gameObject;
        // Also overrides any value set on the public field in the Inspector, so aiming always
        // starts off.
        accurateAiming = false;
    }

    // Update is called once per frame
    void Update()
    {
        // When CheckMenu returns true, the whole frame is skipped. Position, visibility,
        // accurateAiming and the core image then keep their last values until it returns false.
        if (!GameManager.Instance.CheckMenu()) 
        {
            // Input.mousePosition is in screen pixels. It is assigned straight to the world
            // position, so the reticle is placed in pixel units.
            transform.position = Input.mousePosition;
            // The marks are repositioned every frame even when they are hidden. They are already
            // in place when they are shown again.
            RefreshRecoil();
            
            // Any positive blackTime hides both parts each frame. The checks further down also
            // test blackTime <= 0 before showing them, so they never undo this.
            if (GameManager.Instance.blackTime > 0)
            {
                BeClosed();
            }
            else
            {
                BeOpened();
            }

            // Aiming is only possible when the bag, loot, settings, NPC and PC panels are all
            // closed and blackTime is not positive. Otherwise the else branch clears
            // accurateAiming.
            if (!MyBagControl.Instance.isOpen && GameManager.Instance.CheckLoot() <= 0 && !SettingManager.Instance.CheckSettingOpen() && 
                !NPCControl.Instance.CheckOpen() && GameManager.Instance.blackTime <= 0 && !PCManager.Instance.CheckOpen()) 
            {
                // GetMouseButtonDown is true only on the frame the button goes down. If a panel
                // closes while the button is still held, aiming stays off until the button is
                // pressed again.
                if (Input.GetMouseButtonDown(1))
                {
                    accurateAiming = true;
                    // The sound only plays when the equipped weapon's modelID is above 1. The
                    // chain of GetComponent calls needs the current character, its CharaControl,
                    // its weapon's WeaponControl and myDT to all exist, or it throws.
                    if (CurrentDataHub.Instance.nowChara.GetComponent<CharaControl>().myWeapon.
                        GetComponent<WeaponControl>().myDT.modelID > 1 && soundWaitTime <= 0) 
                    {
                        // Example: a press plays sound 9175 and sets the counter to 20. A release
                        // 10 fixed steps later still sets accurateAiming to false, but plays no
                        // sound because the counter is at 10.
                        soundWaitTime = 20;
                        AudioManager.Instance.PlayUIAudio(9175);
                    }
                }
                // The release is only seen here while no panel is open. If a panel opened first,
                // the else branch already cleared the flag and no release sound plays.
                if (Input.GetMouseButtonUp(1))
                {
                    accurateAiming = false;
                    if (CurrentDataHub.Instance.nowChara.GetComponent<CharaControl>().myWeapon.
                        GetComponent<WeaponControl>().myDT.modelID > 1 && soundWaitTime <= 0) 
                    {
                        soundWaitTime = 20;
                        AudioManager.Instance.PlayUIAudio(9173);
                    }
                }

            }
            else
            {
                // Opening any of the checked panels mid-aim drops aiming at once, with no sound.
                accurateAiming = false;
            }

            // While a window or the minimap is open, the system cursor replaces the reticle.
            // Otherwise the cursor is hidden and the reticle comes back.
            if (GameManager.Instance.CheckWindowOpen() || MiniMapNew.Instance.CheckOpen())
            {
                // The visibility check limits SetCursor to the frame the cursor goes from hidden
                // to visible, not every frame.
                if (!Cursor.visible) 
                {
                    Cursor.visible = true;
                    Cursor.SetCursor(GameManager.Instance.HandleIcon, Vector2.zero, CursorMode.Auto);
                }
                // The activeSelf checks avoid calling SetActive on objects that are already in the
                // wanted state.
                if (scopeCore.activeSelf)
                {
                    scopeCore.SetActive(false);
                }
                if (scopeRecoil.activeSelf) 
                {
                    scopeRecoil.SetActive(false);
                }
            }
            else
            {
                // The cursor is hidden even when blackTime keeps the reticle closed, so during
                // blackTime with no window open neither is visible.
                if (Cursor.visible)
                {
                    Cursor.visible = false;
                }
                // The blackTime test stops this branch from reopening what BeClosed hid earlier in
                // the same frame.
                if (!scopeCore.activeSelf && GameManager.Instance.blackTime <= 0)
                {
                    scopeCore.SetActive(true);
                }
                if (!scopeRecoil.activeSelf && GameManager.Instance.blackTime <= 0)
                {
                    scopeRecoil.SetActive(true);
                }
            }
            // Runs whether or not the parent objects are active. It only changes their children,
            // so the right image is ready when they reappear.
            RefreshCore();
        }
    }

    /// <summary>
    /// Runs on the fixed timestep, so the 20-step wait does not depend on frame rate. The counter
    /// stops at zero.
    /// </summary>
    private void FixedUpdate()
    {
        if(soundWaitTime > 0)
        {
            soundWaitTime--;
        }
    }

    /// <summary>
    /// Every branch sets all five core children and all four recoil marks, so the result depends
    /// only on accurateAiming and totalScopeID, not on what was shown before. Among the listed IDs,
    /// even values tint the shown image red and odd values tint it green.
    /// </summary>
    private void RefreshCore()
    {
        // Aiming branch: the scope ID picks the core child, and the recoil marks are hidden for
        // every listed ID.
        if (accurateAiming)
        {
            // IDs 2106 and 2108 show core child 1 in red.
            if (CurrentDataHub.Instance.totalScopeID == 2106 || CurrentDataHub.Instance.totalScopeID == 2108)
            {
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                // The colour is compared before assigning, so the Image is only written when the
                // colour actually changes.
                if (scopeCore.transform.GetChild(1).GetComponent<Image>().color != Color.red)
                {
                    scopeCore.transform.GetChild(1).GetComponent<Image>().color = Color.red;
                }
                // The recoil marks are turned off while aiming with this scope.
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if (CurrentDataHub.Instance.totalScopeID == 2107 || CurrentDataHub.Instance.totalScopeID == 2109)
            {
                // IDs 2107 and 2109 use the same layout as the branch above, but tint core child 1
                // green.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).GetComponent<Image>().color != Color.green)
                {
                    scopeCore.transform.GetChild(1).GetComponent<Image>().color = Color.green;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if(CurrentDataHub.Instance.totalScopeID == 2110 || CurrentDataHub.Instance.totalScopeID == 2112 ||
                CurrentDataHub.Instance.totalScopeID == 2114) 
            {
                // IDs 2110, 2112 and 2114 show core child 2 in red and hide the recoil marks.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).GetComponent<Image>().color != Color.red)
                {
                    scopeCore.transform.GetChild(2).GetComponent<Image>().color = Color.red;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if(CurrentDataHub.Instance.totalScopeID == 2111 || CurrentDataHub.Instance.totalScopeID == 2113 ||
                CurrentDataHub.Instance.totalScopeID == 2115)
            {
                // IDs 2111, 2113 and 2115 show core child 2 in green.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).GetComponent<Image>().color != Color.green)
                {
                    scopeCore.transform.GetChild(2).GetComponent<Image>().color = Color.green;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if(CurrentDataHub.Instance.totalScopeID == 2116)
            {
                // ID 2116 shows core child 3 in red.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if(scopeCore.transform.GetChild(3).GetComponent<Image>().color != Color.red)
                {
                    scopeCore.transform.GetChild(3).GetComponent<Image>().color = Color.red;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if(CurrentDataHub.Instance.totalScopeID == 2117)
            {
                // ID 2117 shows core child 3 in green.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).GetComponent<Image>().color != Color.green)
                {
                    scopeCore.transform.GetChild(3).GetComponent<Image>().color = Color.green;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if (CurrentDataHub.Instance.totalScopeID == 2118 || CurrentDataHub.Instance.totalScopeID == 2120)
            {
                // IDs 2118 and 2120 show core child 4 in red.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(4).GetComponent<Image>().color != Color.red)
                {
                    scopeCore.transform.GetChild(4).GetComponent<Image>().color = Color.red;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else if (CurrentDataHub.Instance.totalScopeID == 2119 || CurrentDataHub.Instance.totalScopeID == 2121)
            {
                // IDs 2119 and 2121 show core child 4 in green.
                if (scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (!scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(4).GetComponent<Image>().color != Color.green)
                {
                    scopeCore.transform.GetChild(4).GetComponent<Image>().color = Color.green;
                }
                if (scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            else
            {
                // Aiming with any unlisted scope ID, such as 2100, falls through to here. It keeps
                // the default core child 0 but tints it red, and the recoil marks stay visible.
                if (!scopeCore.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(0).gameObject.SetActive(true);
                }
                if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
                {
                    scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                }
                if (scopeCore.transform.GetChild(0).GetComponent<Image>().color != Color.red)
                {
                    scopeCore.transform.GetChild(0).GetComponent<Image>().color = Color.red;
                }
                // This is the only aiming branch that shows the recoil marks, so the marks go
                // together with core child 0.
                if (!scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(0).gameObject.SetActive(true);
                }
                if (!scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(1).gameObject.SetActive(true);
                }
                if (!scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(2).gameObject.SetActive(true);
                }
                if (!scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
                {
                    scopeRecoil.transform.GetChild(3).gameObject.SetActive(true);
                }
            }
        }
        else
        {
            // Not aiming: core child 0 in white with all four recoil marks shown, whatever the
            // scope ID.
            if (!scopeCore.transform.GetChild(0).gameObject.activeSelf)
            {
                scopeCore.transform.GetChild(0).gameObject.SetActive(true);
            }
            if (scopeCore.transform.GetChild(1).gameObject.activeSelf)
            {
                scopeCore.transform.GetChild(1).gameObject.SetActive(false);
            }
            if (scopeCore.transform.GetChild(2).gameObject.activeSelf)
            {
                scopeCore.transform.GetChild(2).gameObject.SetActive(false);
            }
            if (scopeCore.transform.GetChild(3).gameObject.activeSelf)
            {
                scopeCore.transform.GetChild(3).gameObject.SetActive(false);
            }
            if (scopeCore.transform.GetChild(4).gameObject.activeSelf)
            {
                scopeCore.transform.GetChild(4).gameObject.SetActive(false);
            }
            // White here and red in the aiming fallback above are what tell the two child-0 looks
            // apart.
            if (scopeCore.transform.GetChild(0).GetComponent<Image>().color != Color.white)
            {
                scopeCore.transform.GetChild(0).GetComponent<Image>().color = Color.white;
            }
            if (!scopeRecoil.transform.GetChild(0).gameObject.activeSelf)
            {
                scopeRecoil.transform.GetChild(0).gameObject.SetActive(true);
            }
            if (!scopeRecoil.transform.GetChild(1).gameObject.activeSelf)
            {
                scopeRecoil.transform.GetChild(1).gameObject.SetActive(true);
            }
            if (!scopeRecoil.transform.GetChild(2).gameObject.activeSelf)
            {
                scopeRecoil.transform.GetChild(2).gameObject.SetActive(true);
            }
            if (!scopeRecoil.transform.GetChild(3).gameObject.activeSelf)
            {
                scopeRecoil.transform.GetChild(3).gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Each mark sits at (1000 - nowAccuracy) * 0.1 + 7 from the centre, along its own axis.
    /// Example: an accuracy of 1000 gives 7, 800 gives 27, and 0 gives 107. Lower accuracy spreads
    /// the marks further apart.
    /// </summary>
    private void RefreshRecoil()
    {
        // Mark 0 goes up on the positive y axis.
        scopeRecoil.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, ((1000f-CurrentDataHub.Instance.nowAccuracy) * 0.1f) + 7);
        // Mark 1 goes down by the same amount.
        scopeRecoil.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -((1000f-CurrentDataHub.Instance.nowAccuracy) * 0.1f) + -7);
        // Mark 2 goes left on the negative x axis.
        scopeRecoil.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(-((1000f - CurrentDataHub.Instance.nowAccuracy) * 0.1f) + -7, 0);
        // Mark 3 goes right. It uses an integer 1000, but multiplying by 0.1f still gives a float,
        // so the result matches the other three.
        scopeRecoil.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition = new Vector2(((1000 - CurrentDataHub.Instance.nowAccuracy) * 0.1f + 7), 0);
    }

    /// <summary>
    /// Only activates the two parent objects. Which children show inside them is left to
    /// RefreshCore or ChangeScopeCore.
    /// </summary>
    public void BeOpened()
    {
        // Guarded so a caller can run this every frame without repeated SetActive calls.
        if(!scopeCore.activeSelf)
        {
            scopeCore.SetActive(true);
        }
        if(!scopeRecoil.activeSelf)
        {
            scopeRecoil.SetActive(true);
        }
    }

    /// <summary>
    /// Update calls this on each frame blackTime is positive. Only the parents are deactivated, so
    /// the child choices survive and reappear with BeOpened.
    /// </summary>
    public void BeClosed()
    {
        if(scopeCore.activeSelf)
        {
            scopeCore.SetActive(false);
        }
        if(scopeRecoil.activeSelf)
        {
            scopeRecoil.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the core image directly: tp picks core child 0 to 4 and cr is its colour. Example: tp 3
    /// with green shows child 3 in green and hides the marks. tp 7 leaves the core images unchanged
    /// but still hides the marks, because only tp 0 shows them.
    /// </summary>
    public void ChangeScopeCore(int tp, Color cr)
    {
        // With the bag open, the call closes the reticle instead of changing it.
        if (!MyBagControl.Instance.isOpen)
        {
            if(tp >= 0 && tp < 5)
            {
                // All five are switched off without checks before the chosen one is switched on,
                // so exactly one core image ends up active.
                scopeCore.transform.GetChild(0).gameObject.SetActive(false);
                scopeCore.transform.GetChild(1).gameObject.SetActive(false);
                scopeCore.transform.GetChild(2).gameObject.SetActive(false);
                scopeCore.transform.GetChild(3).gameObject.SetActive(false);
                scopeCore.transform.GetChild(4).gameObject.SetActive(false);
                scopeCore.transform.GetChild(tp).gameObject.SetActive(true);

                // Only the chosen child gets the new colour. The hidden children keep whatever
                // colour they had.
                scopeCore.transform.GetChild(tp).GetComponent<Image>().color = cr;
            }
            // tp 0 brings the recoil marks back, the same pairing RefreshCore uses for child 0.
            if (tp == 0)
            {
                scopeRecoil.transform.GetChild(0).gameObject.SetActive(true);
                scopeRecoil.transform.GetChild(1).gameObject.SetActive(true);
                scopeRecoil.transform.GetChild(2).gameObject.SetActive(true);
                scopeRecoil.transform.GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                scopeRecoil.transform.GetChild(0).gameObject.SetActive(false);
                scopeRecoil.transform.GetChild(1).gameObject.SetActive(false);
                scopeRecoil.transform.GetChild(2).gameObject.SetActive(false);
                scopeRecoil.transform.GetChild(3).gameObject.SetActive(false);
            }
        }
        else
        {
            // Hides both parents and leaves the core image and mark states as they were.
            BeClosed();
        }
    }
}
