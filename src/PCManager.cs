/*
 * Runs an in-game computer screen. Awake finds a task bar, eight desk app buttons and eight app
 * windows purely by child index, and wires their buttons to handlers. Each desk button opens the
 * window at the same index and redraws it. Confirming an action checks balances, then spends and
 * grants resources through the shared ManagerBase<T>.Instance managers, mainly CurrentDataHub and
 * DataHub, and several apps then save. FixedUpdate owns the shared timing state: the clock, the
 * blind-box slide, and the loadingTime, clearWaitTime and pageCountDown countdowns. OpenPC must
 * run before the shop and pet shop windows are used, because only its first call builds their item
 * lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PCManager : ManagerBase<PCManager>
{
    /// <summary>
    /// These are resolved once in Awake from fixed child indices. deskPanel holds the eight app
    /// buttons, and windowAll holds one window per app in the same order. taskBar holds the close
    /// button, the clock text and the BP button, and loading is the overlay shown after a purchase.
    /// Reordering children in the scene changes which window or button each field points to.
    /// </summary>
    private GameObject allContent;
    private GameObject taskBar;
    private GameObject deskPanel;
    private GameObject windowAll;
    private GameObject loading;
    private GameObject appButton_WSTalk;
    private GameObject appButton_AniPay;
    private GameObject appButton_BlindBox;
    private GameObject appButton_Shopping;
    private GameObject appButton_PetShop;
    private GameObject appButton_Gunsmith;
    private GameObject appButton_BeautyCentre;
    private GameObject appButton_MiniGame;

    /// <summary>
    /// Chosen AniPay package, 1 to 4, or 0 for none. RefreshPay marks button payProjectID-1, and
    /// GetBPPay does nothing while this is 0.
    /// </summary>
    private int payProjectID;
    /// <summary>
    /// Chosen payment mode, 1 or 2, or 0 for none. Mode 1 costs item 4056. Any other nonzero mode
    /// is priced by GetBPPay's second table in CheckPC(103) units plus GP.
    /// </summary>
    private int payMode;

    /// <summary>
    /// Reset to 3 by OpenBlindBox; ClickBoxType stores 1 to 5.
    /// </summary>
    private int rollType;//1foodbox2ammobox3partsbox4metabox5medibox
    /// <summary>
    /// True while FixedUpdate is sliding boxListRec toward changeBoxPos. RollBox refuses to roll
    /// until it is false again.
    /// </summary>
    private bool changeBoxAnima;
    /// <summary>
    /// Target x of boxListRec: 500, 250, 0, -250 or -500 for box types 1 to 5. FixedUpdate moves 50
    /// per step and stops only on exact equality, so targets must stay multiples of 50 that can be
    /// reached from the current x.
    /// </summary>
    private int changeBoxPos;
    private RectTransform boxListRec;
    /// <summary>
    /// Fixed steps left before RollBox accepts a roll after ClearBox. ClearBox sets it to 50 and
    /// FixedUpdate counts it down.
    /// </summary>
    private int clearWaitTime;

    /// <summary>
    /// Item IDs for the eight shop rows, built by FirstShoopingReset. RefreshShooping and
    /// ShoppingBuy index it by row, so it must exist before either runs.
    /// </summary>
    private List<int> shoppingIDList;
    private List<int> petShopIDList;
    /// <summary>
    /// False until the first OpenPC builds the matching list. Nothing here sets them back to false,
    /// so each list is built once per component instance.
    /// </summary>
    private bool isShoppingRefreshOver;
    private bool isPetRefreshOver;

    /// <summary>
    /// Fixed steps left on the loading overlay. OpenLoading sets 100, and FixedUpdate calls
    /// CloseLoading once it reaches 0 with the overlay still shown.
    /// </summary>
    private int loadingTime;

    /// <summary>
    /// Selected gunsmith roll tier, the index of the clicked tier button. Tier 0 rolls parts skins
    /// and refunds a duplicate with 1 item; other tiers refund 2, and tier 4 refunds 3.
    /// </summary>
    private int skinRollID;
    /// <summary>
    /// Shared wheel throttle for both skin browsers. It is set to 3 after a wheel page turn and
    /// decremented once per fixed step.
    /// </summary>
    private int pageCountDown;

    /// <summary>
    /// The 20 skin IDs drawn for one roll, one per strip cell; StartRollSkin takes entry 17 as the
    /// prize.
    /// </summary>
    private List<int> rollSkinList;
    /// <summary>
    /// Prize of the last roll, read by GetSkinWindow for the colour, name and sprite.
    /// </summary>
    private int getSkinID;

    private GameObject rollWindow;
    private GameObject getWindow;
    private GameObject rollContentList;

    private GameObject changeSkinWindow;
    /// <summary>
    /// True when the last prize was new to the player. False means it was a duplicate, refunded
    /// with item 4749.
    /// </summary>
    private bool iGet;
    /// <summary>
    /// 1-based page of the exchange window. It is shared by the weapon and parts lists and clamped
    /// to the active list's page count on every redraw.
    /// </summary>
    private int nowPage_Skin;
    private int nowWindow;//0wp1ps
    /// <summary>
    /// Page counts computed once in BlindEvent: weapon pages hold 6 skins and parts pages hold 15.
    /// </summary>
    private int maxPage_SkinWeapon;
    private int maxPage_SkinParts;
    /// <summary>
    /// Every skin ID offered in the exchange window, built once in BlindEvent as
    /// prefix*10000+suffix and ordered prefix first.
    /// </summary>
    private List<int> wpSkinList;
    private List<int> ptSkinList;
    /// <summary>
    /// Skin picked in the exchange window; WantToChange stores it and ChangeOK pays for it.
    /// </summary>
    private int changeID;


    private GameObject charaShowFrame;
    private Button hair_BT;
    private Button cap_BT;
    private Button eye_BT;
    private Button face_BT;
    private Button backHair_BT;
    private Button body_BT;
    private Button footA_BT;
    private Button footB_BT;

    private GameObject skinListWindow;
    /// <summary>
    /// Working copy of the eight character skin slots, keyed 0 to 7 as in charaSkinType. A value of
    /// 0 means the slot is empty. Edits stay here until SaveCharaSkin writes them into
    /// CurrentDataHub.charaSkinNowDic.
    /// </summary>
    private Dictionary<int, int> charaSkinTempDic;
    private int charaSkinType;//0hair1cap2eye3face4backHair5body6footA7footB
    private int targetSkinID;

    /// <summary>
    /// Paging of the open character skin list: the item count for the current type, ceil(count/28)
    /// pages, and the 1-based current page.
    /// </summary>
    private int charaSkinMaxCount;
    private int charaSkinMaxPage;
    private int charaSkinNowPage;

    private GameObject miniGameWindow;
    /// <summary>
    /// True when the first child is active; that child is the PC root that OpenPC and ClosePC
    /// toggle. FixedUpdate uses this to skip the clock and box slide while the PC is hidden.
    /// </summary>
    public bool CheckOpen()
    {
        if (transform.GetChild(0).gameObject.activeSelf == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scans every app window and reports whether at least one is active. The loop keeps going
    /// after a hit, so it costs one check per window.
    /// </summary>
    public bool CheckWindowOpen()
    {
        bool anyOpen=false;
        for (int d0 = 0; d0 < windowAll.transform.childCount; d0++)
        {
            if (windowAll.transform.GetChild(d0).gameObject.activeSelf == true)
            {
                anyOpen= true;
            }
        }
        return anyOpen;
    }

    /// <summary>
    /// Reports only whether window 7, the one OpenMiniGame activates, is active, whatever the state
    /// of the PC root.
    /// </summary>
    public bool CheckMiniGame()
    {
        return windowAll.transform.GetChild(7).gameObject.activeSelf;
    }

    #region SYSTEM
    /// <summary>
    /// Resolves every UI reference by index and subscribes all handlers. It must run before
    /// anything else here, because Start, Update, FixedUpdate and the app handlers dereference
    /// these fields without null checks.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        // The UI root sits three levels below the first child. The first child itself is what
        // OpenPC and ClosePC switch on and off.
        allContent = transform.GetChild(0).GetChild(0).GetChild(0).gameObject;

        taskBar = allContent.transform.GetChild(2).gameObject;
        deskPanel = allContent.transform.GetChild(0).gameObject;
        windowAll = allContent.transform.GetChild(1).gameObject;
        loading = allContent.transform.GetChild(3).gameObject;

        appButton_WSTalk = deskPanel.transform.GetChild(0).gameObject;
        appButton_AniPay = deskPanel.transform.GetChild(1).gameObject;
        appButton_BlindBox = deskPanel.transform.GetChild(2).gameObject;
        appButton_Shopping = deskPanel.transform.GetChild(3).gameObject;
        appButton_PetShop = deskPanel.transform.GetChild(4).gameObject;
        appButton_Gunsmith = deskPanel.transform.GetChild(5).gameObject;
        appButton_BeautyCentre = deskPanel.transform.GetChild(6).gameObject;
        appButton_MiniGame = deskPanel.transform.GetChild(7).gameObject;

        miniGameWindow= windowAll.transform.GetChild(7).gameObject;

        // The row of five box buttons. FixedUpdate slides its anchored x so that the chosen box is
        // centred.
        boxListRec = windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetComponent<RectTransform>();

        // Taskbar child 1 closes the PC and child 3 shows the BP bubble; child 2 is the clock text
        // that FixedUpdate writes.
        taskBar.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClosePC();
        });
        taskBar.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ShowBP_TaskBar();
        });
        // Each desk button opens the window at the same index in windowAll. RefreshMessage
        // disables a button while its app is locked.
        appButton_WSTalk.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenWSTalk();
        });
        appButton_AniPay.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenAniPay();
        });
        appButton_BlindBox.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenBlindBox();
        });
        appButton_Shopping.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenShopping();
        });
        appButton_PetShop.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenPetShop();
        });
        appButton_Gunsmith.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenGunsmith();
        });
        appButton_BeautyCentre.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenBeautyCentre();
        });
        appButton_MiniGame.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenMiniGame();
        });

        // Child 2 of every app window is its close button. CloseAllWindow closes only the
        // innermost open layer, so a press while a sub-panel is open leaves the app window up.
        for (int d0 = 0; d0 < windowAll.transform.childCount; d0++)
        {
            // The lambda does not use d0, so capturing the loop variable is harmless here. The
            // loops below copy it into slotIndex because there the index is used.
            windowAll.transform.GetChild(d0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                CloseAllWindow();
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
            });
        }

        //anipay
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayProject(1);
        });
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayProject(2);
        });
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayProject(3);
        });
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayProject(4);
        });

        // The mode buttons sit one level deeper than the package buttons. RefreshPay indexes the
        // mode row by payMode itself, not payMode-1, so modes 1 and 2 must stay at row children 1
        // and 2.
        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayMode(1);
        });
        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChoicePayMode(2);
        });

        // Child 3 of the pay panel confirms the purchase. GetBPPay ignores the press until both a
        // package and a mode are chosen.
        windowAll.transform.GetChild(1).GetChild(3).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetBPPay();
        });

        //blindbox
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClickBoxType(1);
        });
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClickBoxType(2);
        });
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClickBoxType(3);
        });
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClickBoxType(4);
        });
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClickBoxType(5);
        });

        // Child 1 rolls the selected box. Child 4 clears the pending roll pool and starts the
        // clear cooldown.
        windowAll.transform.GetChild(2).GetChild(3).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            RollBox();
        });
        windowAll.transform.GetChild(2).GetChild(3).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ClearBox();
        });

        //shopping
        for (int d0 = 0; d0 < 8; d0++)
        {
            // Copied on each iteration so each lambda keeps its own row. Button child 7 of each
            // row buys the shoppingIDList entry at that row.
            int slotIndex = d0;
            windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                ShoppingBuy(slotIndex);
            });
        }

        //petshop
        for (int d0 = 0; d0 < 8; d0++)
        {
            // Same row layout as the shop; PetBuy reads the petShopIDList entry at the captured
            // row.
            int slotIndex = d0;
            windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                PetBuy(slotIndex);
            });
        }

        // BlindEvent wires the gunsmith and exchange window and sets rollWindow, getWindow and
        // changeSkinWindow. Update and FixedUpdate read those fields on every call, so this must
        // stay in Awake.
        BlindEvent();

        // Creates charaSkinTempDic with all eight slots and finds skinListWindow, which
        // FixedUpdate also reads on every step.
        InsCharaSkin();

        // Both shop lists start unbuilt; the first OpenPC fills them.
        isShoppingRefreshOver = false;
        isPetRefreshOver = false;

        // RefreshGunsmith also resets this to 0 each time the gunsmith opens.
        skinRollID= 0;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Starts hidden. ClosePC also clears the roll pool and sets the 50-step clear cooldown, so
        // a roll is refused until FixedUpdate has run 50 times.
        ClosePC();
    }

    // Update is called once per frame
    void Update()
    {
        // Any mouse press hides the BP bubble. A click on the BP button still leaves it shown,
        // because the press hides it first and the button's onClick fires on release.
        if (Input.GetMouseButtonDown(0) == true || Input.GetMouseButtonDown(1) == true)
        {
            OverShowBP_TaskBar();
        }

        // Space skips the spin only while the roll strip is visible. The prize does not change,
        // because StartRollSkin granted it before the animation began.
        if (Input.GetKeyDown(KeyCode.Space) == true)
        {
            if (rollWindow.gameObject.activeSelf == true)
            {
                SkipRollSkin();
            }
        }
    }

    /// <summary>
    /// Runs once per physics step. It updates the clock and box slide only while the PC is shown,
    /// then advances the loading, clear and paging countdowns and polls the browser keys.
    /// </summary>
    private void FixedUpdate()
    {
        if (CheckOpen() == true)
        {
            // DateTime.Now.ToString() uses the current culture's general date and time format.
            taskBar.transform.GetChild(2).GetComponent<Text>().text = System.DateTime.Now.ToString();

            if(changeBoxAnima == true)
            {
                // Moves 50 units per step toward the target. Example: going from type 3 at x 0 to
                // type 5 at -500 takes ten steps, and one more step sees equality and ends the
                // slide.
                if (boxListRec.anchoredPosition.x != changeBoxPos)
                {
                    if (boxListRec.anchoredPosition.x < changeBoxPos)
                    {
                        boxListRec.anchoredPosition += new Vector2(50, 0);
                    }
                    else
                    {
                        boxListRec.anchoredPosition -= new Vector2(50, 0);
                    }
                }
                else
                {
                    changeBoxAnima = false;
                    // Stores the landed x back as the target through
                    // ToolManager.FloatToInt_Normal, so later comparisons use the position
                    // actually reached.
                    changeBoxPos= ToolManager.FloatToInt_Normal(boxListRec.anchoredPosition.x);
                }
            }
        }

        // Runs even while the PC is hidden, so the overlay still closes 100 steps after a
        // purchase.
        if (loadingTime > 0)
        {
            loadingTime--;
        }
        else if (loading.activeSelf == true)
        {
            CloseLoading();
        }

        // Counted down whether or not the PC is shown.
        if (clearWaitTime > 0)
        {
            clearWaitTime--;
        }

        // Exchange-window paging: arrow keys page on every step while held, and the wheel is
        // throttled by pageCountDown.
        if (changeSkinWindow.gameObject.activeSelf == true)
        {
            // Child 4 is the confirm dialog opened by WantToChange; paging is blocked while it is
            // up.
            if (changeSkinWindow.transform.GetChild(4).gameObject.activeSelf == false)
            {
                // GetKey is also true on the step where GetKeyDown fires, so holding an arrow
                // pages once per fixed step.
                if (Input.GetKeyDown(KeyCode.LeftArrow) == true ||
                    Input.GetKey(KeyCode.LeftArrow) == true)
                {
                    PageUp();
                }

                if (Input.GetKeyDown(KeyCode.RightArrow) == true ||
                    Input.GetKey(KeyCode.RightArrow) == true)
                {
                    PageDown();
                }

                // Wheel up pages back and wheel down pages forward. The countdown set here is
                // shared with the character list below.
                if (pageCountDown <= 0)
                {
                    float wheelDelta = Input.GetAxis("Mouse ScrollWheel");
                    if (wheelDelta > 0)
                    {
                        PageUp();
                        pageCountDown = 3;
                    }
                    if (wheelDelta < 0)
                    {
                        PageDown();
                        pageCountDown = 3;
                    }
                }
            }
        }

        // Same input scheme for the character skin list, without a dialog check.
        if (skinListWindow.gameObject.activeSelf == true)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow) == true ||
                    Input.GetKey(KeyCode.LeftArrow) == true)
            {
                CharaPageUp();
            }

            if (Input.GetKeyDown(KeyCode.RightArrow) == true ||
                Input.GetKey(KeyCode.RightArrow) == true)
            {
                CharaPageDown();
            }

            if (pageCountDown <= 0)
            {
                float wheelDelta = Input.GetAxis("Mouse ScrollWheel");
                if (wheelDelta > 0)
                {
                    CharaPageUp();
                    pageCountDown = 3;
                }
                if (wheelDelta < 0)
                {
                    CharaPageDown();
                    pageCountDown = 3;
                }
            }
        }

        // Decremented after both browsers have read it. Example: a page turn at step n sets 3,
        // which drops to 2 that same step; steps n+1 and n+2 are blocked, and the wheel is
        // accepted again at n+3.
        if (pageCountDown > 0)
        {
            pageCountDown--;
        }
    }
    #endregion

    #region TASKBAR

    /// <summary>
    /// Shows the taskbar bubble with the CheckPC(102) balance, formatted by StringSplicingCoin.
    /// </summary>
    private void ShowBP_TaskBar()
    {
        taskBar.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
        taskBar.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("BP: ", ToolManager.StringSplicingCoin(ManagerBase<CurrentDataHub>.Instance.CheckPC(102).ToString()));
    }

    /// <summary>
    /// Hides the bubble. It is called on every mouse press and when the PC opens or closes.
    /// </summary>
    private void OverShowBP_TaskBar()
    {
        if (taskBar.transform.GetChild(3).GetChild(0).gameObject.activeSelf == true)
        {
            taskBar.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
        }
    }
    #endregion

    #region PC_APP

    private void OpenWSTalk()
    {
        windowAll.transform.GetChild(0).gameObject.SetActive(true);
        // WSTalk only gets its title here; WSTControl.BeOpened fills the rest.
        windowAll.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(280);
        windowAll.transform.GetChild(0).GetComponent<WSTControl>().BeOpened();
    }

    private void OpenAniPay()
    {
        windowAll.transform.GetChild(1).gameObject.SetActive(true);
        windowAll.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(281);
        // Clears any earlier choice, so a reopened pay window starts with no package, no mode and
        // every cost at x0.
        payProjectID = 0;
        payMode = 0;
        RefreshPay();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    private void OpenBlindBox()
    {
        // Refreshes NPCControl.expressCount before RefreshBlindBoxMessage prints it.
        ManagerBase<NPCControl>.Instance.GetExpressBoxCount();
        windowAll.transform.GetChild(2).gameObject.SetActive(true);
        windowAll.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(282);
        changeBoxAnima = false;
        // Reopening recentres on box type 3 at x 0 with no slide, which matches changeBoxPos 0.
        rollType = 3;
        changeBoxPos = 0;
        boxListRec.anchoredPosition = new Vector2(0, 0);
        RefreshBlindBoxMessage();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    private void OpenShopping()
    {
        windowAll.transform.GetChild(3).gameObject.SetActive(true);
        windowAll.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(283);
        // Needs shoppingIDList, which only OpenPC builds, on its first call.
        RefreshShooping();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    private void OpenPetShop()
    {
        windowAll.transform.GetChild(4).gameObject.SetActive(true);
        windowAll.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(284);
        RefreshPetShop();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }
    private void OpenGunsmith()
    {
        windowAll.transform.GetChild(5).gameObject.SetActive(true);
        windowAll.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(285);
        RefreshGunsmith();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    private void OpenBeautyCentre()
    {
        windowAll.transform.GetChild(6).gameObject.SetActive(true);
        windowAll.transform.GetChild(6).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(286);
        // Loads the saved slots into the working copy before drawing. This overwrites unsaved
        // edits from an earlier visit for every slot the saved map holds.
        PutSkinToApp();
        RefreshCharaShow();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    private void OpenMiniGame()
    {
        windowAll.transform.GetChild(7).gameObject.SetActive(true);
        windowAll.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(287);
        // OpenGameWindow activates the same window again and calls MiniGameControl.Open.
        OpenGameWindow();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }
    #endregion

    #region PAY

    /// <summary>
    /// Repeats the taskbar balance text inside the pay window. RefreshPay calls it on every redraw,
    /// including the one after each purchase.
    /// </summary>
    private void RefreshBP_AnyPay()
    {
        windowAll.transform.GetChild(1).GetChild(3).GetChild(4).GetComponent<Text>().text = ToolManager.StringSplicing("BP: ",ToolManager.StringSplicingCoin(ManagerBase<CurrentDataHub>.Instance.CheckPC(102).ToString()));
    }

    /// <summary>
    /// Redraws the whole pay panel from payProjectID and payMode. It clears every selection mark
    /// and resets the three cost labels to x0 in white. Then it marks the chosen package and mode
    /// and fills and colours only the labels the chosen mode uses.
    /// </summary>
    private void RefreshPay()
    {
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(false);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(false);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive(false);

        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(1).GetChild(1).GetChild(0).gameObject.SetActive(false);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetChild(1).GetChild(0).gameObject.SetActive(false);

        // Cost label 1 is the item count for mode 1. Labels 2 and 3 are the CheckPC(103) amount
        // and the GP amount for mode 2.
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x0";
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x0";
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x0";
        if (payProjectID >0)
        {
            // Packages are numbered from 1 while their buttons are numbered from 0, hence the -1.
            windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(payProjectID-1).GetChild(0).gameObject.SetActive(true);
        }

        if (payMode > 0)
        {
            // Child 0 of the mode row is a caption, so the button for mode n is child n and needs
            // no offset.
            windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(payMode).GetChild(1).GetChild(0).gameObject.SetActive(true);
        }

        RefreshBP_AnyPay();

        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.white;
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.white;
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.white;
        // The price table shown here must match GetBPPay. A label turns red when the current stock
        // is below its price. Example: package 4 in mode 1 shows x5, and it is red while the depot
        // holds fewer than five of item 4056.
        if (payProjectID > 0)
        {
            if (payMode == 1)
            {
                switch (payProjectID)
                {
                    case 1:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x1";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4056) < 1)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 2:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x2";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4056) < 2)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 3:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x3";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4056) < 3)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 4:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x5";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4056) < 5)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    default:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = "x?";
                        break;
                }
            }

            // Mode 2 charges two resources at once. Each label turns red on its own, so one can be
            // red while the other stays white.
            if (payMode == 2)
            {
                switch (payProjectID)
                {
                    case 1:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x1,000";
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x15,000";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(103) < 1000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        if (ManagerBase<DataHub>.Instance.CheckMyGP() < 15000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 2:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x2,000";
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x24,000";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(103) < 2000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        if (ManagerBase<DataHub>.Instance.CheckMyGP() < 24000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 3:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x3,000";
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x30,000";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(103) < 3000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        if (ManagerBase<DataHub>.Instance.CheckMyGP() < 30000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    case 4:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x5,000";
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x40,000";
                        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(103) < 5000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        if (ManagerBase<DataHub>.Instance.CheckMyGP() < 40000)
                        {
                            windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().color = Color.red;
                        }
                        break;
                    default:
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(1).GetComponent<Text>().text = "x?";
                        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(1).GetComponent<Text>().text = "x?";
                        break;
                }
            }
        }
    }

    private void ChoicePayProject(int pos)
    {
        payProjectID = pos;
        RefreshPay();
    }

    private void ChoicePayMode(int pos)
    {
        payMode = pos;
        RefreshPay();
    }

    /// <summary>
    /// Charges the chosen package and credits BP. The three amounts are worked out first and every
    /// balance is checked. Only when all checks pass is anything deducted, so a failed check spends
    /// nothing.
    /// </summary>
    private void GetBPPay()
    {
        if (payProjectID > 0 && payMode > 0)
        {
            int needItemCount = 0;
            int needWpCount = 0;
            int needMyGPCount = 0;

            // Only the chosen mode's resources get nonzero amounts. The others stay 0 and pass
            // their check for any balance that is not negative.
            if (payMode == 1)
            {
                switch (payProjectID)
                {
                    case 1:
                        needItemCount = 1;
                        break;
                    case 2:
                        needItemCount = 2;
                        break;
                    case 3:
                        needItemCount = 3;
                        break;
                    case 4:
                        needItemCount = 5;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Every mode other than 1 is priced here. Example: package 3 needs 3,000 through
                // DelWP and 30,000 GP, and the credit switch below then adds 298 BP.
                switch (payProjectID)
                {
                    case 1:
                        needWpCount = 1000;
                        needMyGPCount = 15000;
                        break;
                    case 2:
                        needWpCount = 2000;
                        needMyGPCount = 24000;
                        break;
                    case 3:
                        needWpCount = 3000;
                        needMyGPCount = 30000;
                        break;
                    case 4:
                        needWpCount = 5000;
                        needMyGPCount = 40000;
                        break;
                    default:
                        break;
                }
            }

            bool canPay = true;
            if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4056) < needItemCount)
            {
                canPay = false;
            }
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(103) < needWpCount)
            {
                canPay = false;
            }
            if (ManagerBase<DataHub>.Instance.CheckMyGP() < needMyGPCount)
            {
                canPay = false;
            }

            // Deductions run before the credit. The credit switch reads payProjectID again, so the
            // price tables and the credit table must list the same package IDs.
            if (canPay == true)
            {
                ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4056, needItemCount);
                ManagerBase<CurrentDataHub>.Instance.DelWP(needWpCount);
                ManagerBase<DataHub>.Instance.ChangeMyGP(-needMyGPCount);

                switch (payProjectID)
                {
                    case 1:
                        ManagerBase<CurrentDataHub>.Instance.AddBP(68);
                        break;
                    case 2:
                        ManagerBase<CurrentDataHub>.Instance.AddBP(168);
                        break;
                    case 3:
                        ManagerBase<CurrentDataHub>.Instance.AddBP(298);
                        break;
                    case 4:
                        ManagerBase<CurrentDataHub>.Instance.AddBP(648);
                        break;
                    default:
                        break;
                }

                // Shows the overlay, which FixedUpdate closes 100 steps later, and saves base data
                // and depot right away.
                OpenLoading();
                ManagerBase<DataHub>.Instance.SaveBaseData();
                ManagerBase<DataHub>.Instance.SaveDepot();
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            }

            // Redraws in both outcomes so the red cost marks follow the new balances.
            RefreshPay();
        }
    }
    #endregion

    #region BLINDBOX

    /// <summary>
    /// Selects a box type and starts the slide toward its slot, 250 units per type with type 3 in
    /// the centre. Example: type 1 targets 500 and type 4 targets -250.
    /// </summary>
    private void ClickBoxType(int pos)
    {
        rollType = pos;
        switch (pos)
        {
            case 1:
                changeBoxPos = 250*2;
                break;
            case 2:
                changeBoxPos = 250;
                break;
            case 3:
                changeBoxPos = 0;
                break;
            case 4:
                changeBoxPos = -250;
                break;
            case 5:
                changeBoxPos = -250*2;
                break;
            default:
                break;
        }
        // For a pos outside 1 to 5 the target stays unchanged while rollType still takes the new
        // value.
        changeBoxAnima = true;
        RefreshBlindBoxMessage();

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9283);
    }

    /// <summary>
    /// Spends 20 BP to queue ten items from the chosen box into RollPoolManager. Three gates run in
    /// order: first, no slide in progress and no clear cooldown; then a CheckPC(102) balance of at
    /// least 20; then at most 90 items already counted by NPCControl.
    /// </summary>
    private void RollBox()
    {
        if (changeBoxAnima == false && clearWaitTime <= 0)
        {
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(102) >= 20)
            {
                // Re-reads the count just before the check instead of trusting the value read in
                // OpenBlindBox.
                ManagerBase<NPCControl>.Instance.GetExpressBoxCount();
                // With at most 90 counted, the ten added here bring the count to at most the 100
                // shown by RefreshBlindBoxMessage.
                if (ManagerBase<NPCControl>.Instance.expressCount <= 90)
                {
                    switch (rollType)
                    {
                        case 1:
                            // Each of the ten items is drawn on its own. Lottery(83) picks the low
                            // pool and otherwise the high pool is used, and GetSingleRandomCount
                            // takes one entry from it. The second argument grows by 0.1 per item,
                            // from 0 to 0.9.
                            for (int d0 = 0; d0 < 10; d0++)
                            {
                                if (ToolManager.Lottery(83) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_FoodBox_Low),d0*0.1f);
                                }
                                else
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_FoodBox_Hig), d0 * 0.1f);
                                }
                            }
                            break;
                        case 2:
                            for (int d0 = 0; d0 < 10; d0++)
                            {
                                if (ToolManager.Lottery(90) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_AmmoBox_Low), d0 * 0.1f);
                                }
                                else
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_AmmoBox_Hig), d0 * 0.1f);
                                }
                            }
                            break;
                        case 3:
                            // Part boxes use three tiers. The second Lottery runs only for draws
                            // that failed the first, and the top pool takes the draws that fail
                            // both.
                            for (int d0 = 0; d0 < 10; d0++)
                            {
                                if (ToolManager.Lottery(94) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_PartBox_Low), d0 * 0.1f);
                                }
                                else if(ToolManager.Lottery(44) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_PartBox_Hig), d0 * 0.1f);
                                }
                                else
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_PartBox_Top), d0 * 0.1f);
                                }
                            }
                            break;
                        case 4:
                            for (int d0 = 0; d0 < 10; d0++)
                            {
                                if (ToolManager.Lottery(95) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_MetaBox_Low), d0 * 0.1f);
                                }
                                else
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_MetaBox_Hig), d0 * 0.1f);
                                }
                            }
                            break;
                        case 5:
                            for (int d0 = 0; d0 < 10; d0++)
                            {
                                if (ToolManager.Lottery(95) == true)
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_MediBox_Low), d0 * 0.1f);
                                }
                                else
                                {
                                    ManagerBase<RollPoolManager>.Instance.PutItemWait(ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.GoodsBag_Roll_MediBox_Hig), d0 * 0.1f);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Counts again after queuing, so the message redrawn at the end shows the new
                    // total.
                    ManagerBase<NPCControl>.Instance.GetExpressBoxCount();
                    // The fixed charge of 20 is taken only after all ten items are queued.
                    ManagerBase<CurrentDataHub>.Instance.DelBP(20);
                }
                else
                {
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(20));
                }
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(21));
            }
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(21));
        }

        // Redrawn in every outcome, refusals included.
        RefreshBlindBoxMessage();
    }

    /// <summary>
    /// Calls RollPoolManager.ClearAll and blocks rolling for 50 fixed steps. ClosePC also runs
    /// this, so every PC close starts the cooldown.
    /// </summary>
    private void ClearBox()
    {
        ManagerBase<RollPoolManager>.Instance.ClearAll();
        clearWaitTime = 50;
        RefreshBlindBoxMessage();
    }

    /// <summary>
    /// Shows expressCount out of 100 and turns it red above 90, the same bound at which RollBox
    /// refuses.
    /// </summary>
    private void RefreshBlindBoxMessage()
    {
        windowAll.transform.GetChild(2).GetChild(3).GetChild(5).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(-16),": ", ManagerBase<NPCControl>.Instance.expressCount.ToString(), "/100");
        if (ManagerBase<NPCControl>.Instance.expressCount > 90)
        {
            windowAll.transform.GetChild(2).GetChild(3).GetChild(5).GetComponent<Text>().color = Color.red;
        }
        else
        {
            windowAll.transform.GetChild(2).GetChild(3).GetChild(5).GetComponent<Text>().color = Color.white;
        }
    }
    #endregion

    #region SHOP

    /// <summary>
    /// Builds the eight shop IDs and binds each row's icon once; afterwards RefreshShooping changes
    /// only texts and buttons. An ID of 0 or less hides the icon and clears its hover data.
    /// </summary>
    private void FirstShoopingReset()
    {
        isShoppingRefreshOver = true;
        if(shoppingIDList!= null)
        {
            shoppingIDList.Clear();
        }
        shoppingIDList = new List<int>();
        // Exactly eight entries, because the loops below and the eight rows wired in Awake index 0
        // to 7 without checking the count.
        int[] loadValues = new int[] { 5020, 5028, 1092, 1093,1103,1097,1098,1108};
        for (int d0 = 0; d0 < loadValues.Length; d0++)
        {
             shoppingIDList.Add(loadValues[d0]);
        }

        for (int d0 = 0; d0 < 8; d0++)
        {
            if (shoppingIDList[d0] > 0)
            {
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).gameObject.SetActive(true);
                // Each listed ID needs a sprite entry in ResourcesHub.imageDic.
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[shoppingIDList[d0]];
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                // The hover data gets a fresh item of count 1 made by CreateNewItem.
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<EXMessageShow>().ResetData(shoppingIDList[d0], 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(shoppingIDList[d0], 1));
            }
            else
            {
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Redraws the text and button state of every row. Rows 0 and 1 are on sale whenever their ID
    /// is positive. Rows 2 to 7 show ??? with zero prices and a disabled button until quest 60038
    /// reports true.
    /// </summary>
    private void RefreshShooping()
    {
        windowAll.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(283);

        for (int d0 = 0; d0 < 8; d0++)
        {
            if (shoppingIDList[d0] > 0)
            {
                bool onSale = true;
                if (d0 > 1 && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60038) == false)
                {
                    onSale = false;
                }

                if (onSale == true)
                {
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(shoppingIDList[d0]);
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(71);
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("BP ", ToolManager.StringSplicingCoin(ManagerBase<DataHub>.Instance.GetItemBPPrice(shoppingIDList[d0]).ToString()));
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                    // The express price is printed raw with .00 appended, while the item price
                    // goes through StringSplicingCoin. A purchase charges their sum.
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = ToolManager.StringSplicing("BP ", ManagerBase<DataHub>.Instance.GetItemExpressPrice(shoppingIDList[d0]).ToString(), ".00");
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = true;
                }
                else
                {
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = "???";
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = "???";
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = "BP 0.00";
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = "BP 0.00";
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
                    windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = "???";
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = "???";
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = "BP 0.00";
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = "BP 0.00";
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
                windowAll.transform.GetChild(3).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// Buys the item in the given row. It needs a CheckPC(102) balance of at least item price plus
    /// express price, and fewer than 100 items counted by NPCControl. The item goes into the
    /// express box, not the bag.
    /// </summary>
    private void ShoppingBuy(int pos)
    {
        int goodsID = shoppingIDList[pos];

        if (goodsID > 1)
        {
            int bpPrice = ManagerBase<DataHub>.Instance.GetItemBPPrice(goodsID);
            int expressPrice = ManagerBase<DataHub>.Instance.GetItemExpressPrice(goodsID);

            // Example: with an item price of 300 and an express price of 20, the balance must be
            // at least 320, and 320 is deducted.
            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(102) >= bpPrice + expressPrice)
            {
                ManagerBase<NPCControl>.Instance.GetExpressBoxCount();
                // RollBox adds ten items and allows up to 90 counted. Here a single item can still
                // be added while the count is 99.
                if (ManagerBase<NPCControl>.Instance.expressCount < 100)
                {
                    // Delivery and the charge both happen only for IDs from 1000 up to, but not
                    // including, 6000.
                    if (goodsID >= 1000 && goodsID < 6000)
                    {
                        ManagerBase<NPCControl>.Instance.PutItemToExpressBox(goodsID);
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);

                        ManagerBase<CurrentDataHub>.Instance.DelBP(bpPrice + expressPrice);
                        OpenLoading();
                    }
                }
                else
                {
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                    ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(20));
                }
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(21));
            }
            // Redraws every row after the attempt, whatever the outcome.
            RefreshShooping();
        }
    }
    #endregion

    #region PETSHOP

    /// <summary>
    /// Builds the pet shop list: three pet IDs, then five empty rows. Unlike the shop, the hover
    /// data is cleared for every row, filled rows included.
    /// </summary>
    private void FirstPetReset()
    {
        isPetRefreshOver = true;
        if (petShopIDList != null)
        {
            petShopIDList.Clear();
        }
        petShopIDList = new List<int>();
        // Zeros mark empty rows; RefreshPetShop shows them as ??? with a disabled button.
        int[] loadValues = new int[] { 915, 916, 917, 0, 0,0,0,0};
        for (int d0 = 0; d0 < loadValues.Length; d0++)
        {
            petShopIDList.Add(loadValues[d0]);
        }

        for (int d0 = 0; d0 < 8; d0++)
        {
            if (petShopIDList[d0] > 0)
            {
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).gameObject.SetActive(true);
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[petShopIDList[d0]];
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<EXMessageShow>().ResetData(0, 0, null);
            }
            else
            {
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Redraws the eight pet rows. A pet already in CurrentDataHub.petSkinList is drawn black, with
    /// its button disabled and label 337, so each pet can be bought here only once.
    /// </summary>
    private void RefreshPetShop()
    {
        windowAll.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(284);

        for (int d0 = 0; d0 < 8; d0++)
        {
            if (petShopIDList[d0] > 0)
            {
                bool isOwned = true;
                // Ownership is read again on every redraw, so the refresh at the end of PetBuy
                // disables the row just bought.
                if (ManagerBase<CurrentDataHub>.Instance.petSkinList.Contains(petShopIDList[d0]) == false)
                {
                    isOwned = false;
                }

                if (isOwned == false)
                {
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().color= Color.white;
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextByItems(petShopIDList[d0]);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(314);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("BP ", ToolManager.StringSplicingCoin(ManagerBase<DataHub>.Instance.GetItemBPPrice(petShopIDList[d0]).ToString()));
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = ToolManager.StringSplicing("BP ", ManagerBase<DataHub>.Instance.GetItemExpressPrice(petShopIDList[d0]).ToString(), ".00");
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = true;
                }
                else
                {
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.black;
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = "???";
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = "???";
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = "BP 0.00";
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = "BP 0.00";
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(337);
                    windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(1).GetComponent<Text>().text = "???";
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(2).GetComponent<Text>().text = "???";
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(3).GetComponent<Text>().text = "BP 0.00";
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(315);
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(5).GetComponent<Text>().text = "BP 0.00";
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
                windowAll.transform.GetChild(4).GetChild(3).GetChild(d0).GetChild(7).GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// Buys a pet skin outright. It charges item price plus express price and grants the skin
    /// through GetNewPetSkin, without using the express box or its count limit.
    /// </summary>
    private void PetBuy(int pos)
    {
        int goodsID = petShopIDList[pos];

        if (goodsID > 1)
        {
            int bpPrice = ManagerBase<DataHub>.Instance.GetItemBPPrice(goodsID);
            int expressPrice = ManagerBase<DataHub>.Instance.GetItemExpressPrice(goodsID);

            if (ManagerBase<CurrentDataHub>.Instance.CheckPC(102) >= bpPrice + expressPrice)
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                ManagerBase<CurrentDataHub>.Instance.DelBP(bpPrice + expressPrice);
                // GetNewPetSkin grants the skin at once; the loading overlay follows it.
                ManagerBase<CurrentDataHub>.Instance.GetNewPetSkin(goodsID);
                OpenLoading();
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(21));
            }
            RefreshPetShop();
        }
    }
    #endregion

    #region GUNSMITH

    /// <summary>
    /// skinRoll
    /// </summary>
    private void RefreshGunsmith()
    {
        // Each gunsmith open returns to tier 0 and hides any strip or result panel left from
        // before.
        skinRollID = 0;
        CloseRollSkin();
        CloseGetSkinWindow();

        RefreshGunsmithMessage();
        ResetWeaponBox();
    }

    /// <summary>
    /// Builds both exchange lists and wires the gunsmith and exchange buttons; it runs once, from
    /// Awake.
    /// </summary>
    private void BlindEvent()
    {
        nowPage_Skin = 1;
        nowWindow = 0;

        wpSkinList = new List<int>();
        ptSkinList = new List<int>();
        // 25 prefixes, 11 to 35, times 112 weapon suffixes, 1000 to 1111. A suffix listed in
        // disWeaponSkin is dropped under every prefix. Example: prefix index 0 with suffix 1005
        // gives 11*10000+1005 = 111005.
        for (int d0 = 0; d0 < 25; d0++)
        {
            for (int d1 = 0; d1 < 112; d1++)
            {
                if (ManagerBase<DataHub>.Instance.disWeaponSkin.Contains(1000 + d1) == false)
                {
                    wpSkinList.Add(((11 + d0) * 10000) + (1000 + d1));
                }
            }
        }

        // Parts use suffixes 2000 to 2113 with the same 25 prefixes, filtered by disPartsSkin.
        for (int d0 = 0; d0 < 25; d0++)
        {
            for (int d1 = 0; d1 < 114; d1++)
            {
                if (ManagerBase<DataHub>.Instance.disPartsSkin.Contains(2000 + d1) == false)
                {
                    ptSkinList.Add(((11 + d0) * 10000) + (2000 + d1));
                }
            }
        }

        // Rounds up, so a partial last page counts as a page. Example: with no suffix disabled,
        // 2,800 weapon skins give 467 pages of 6, and 2,850 parts skins give 190 pages of 15.
        maxPage_SkinWeapon = ToolManager.FloatToInt_ByUp((float)wpSkinList.Count / 6);
        maxPage_SkinParts = ToolManager.FloatToInt_ByUp((float)ptSkinList.Count / 15);

        rollWindow = windowAll.transform.GetChild(5).GetChild(3).GetChild(5).gameObject;
        getWindow = windowAll.transform.GetChild(5).GetChild(3).GetChild(6).gameObject;
        rollContentList = rollWindow.transform.GetChild(0).GetChild(0).gameObject;
        changeSkinWindow = windowAll.transform.GetChild(5).GetChild(3).GetChild(7).gameObject;

        // One tier button per child; each captured index becomes skinRollID.
        for (int d0 = 0; d0 < windowAll.transform.GetChild(5).GetChild(3).GetChild(3).childCount; d0++)
        {
            int rollID = d0;
            windowAll.transform.GetChild(5).GetChild(3).GetChild(3).GetChild(d0).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                SwitchRollID(rollID);
            });
        }

        windowAll.transform.GetChild(5).GetChild(3).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            WantToRollSKin();
        });

        //changeSkin
        changeSkinWindow.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageUp();
        });
        changeSkinWindow.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageDown();
        });
        changeSkinWindow.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChangeSkinMode(0);
        });
        changeSkinWindow.transform.GetChild(2).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChangeSkinMode(1);
        });

        getWindow.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            CloseGetSkinWindow();
        });

        changeSkinWindow.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            CloseChangeSkinWindow();
        });
        // Weapon slots 0 to 5 and parts slots 0 to 14 both call WantToChange. It turns the slot
        // into a list index using the page size of the active list.
        for (int d0 = 0; d0 < 6; d0++)
        {
            int slotIndex = d0;
            changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                WantToChange(slotIndex);
            });
        }

        for (int d0 = 0; d0 < 15; d0++)
        {
            int slotIndex = d0;
            changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                WantToChange(slotIndex);
            });
        }

        // Child 4 is the confirm dialog: OK pays for and grants changeID, and cancel only hides
        // it.
        changeSkinWindow.transform.GetChild(4).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChangeOK();
        });
        changeSkinWindow.transform.GetChild(4).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            ChangeCancel();
        });

        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            OpenChangeSkinWindow();
        });
    }

    /// <summary>
    /// Charges GetSkinBP_Weapon(skinRollID) and starts a roll. With too little CheckPC(102)
    /// balance, nothing is charged and only the refusal sound plays.
    /// </summary>
    private void WantToRollSKin()
    {
        bool paid = false;
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(102) >= ManagerBase<ToolManager>.Instance.GetSkinBP_Weapon(skinRollID))
        {
            ManagerBase<CurrentDataHub>.Instance.DelBP(ManagerBase<ToolManager>.Instance.GetSkinBP_Weapon(skinRollID));
            paid = true;
        }

        if (paid == true)
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9029);
            StartRollSkin();
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
        }
    }

    /// <summary>
    /// Draws 20 skins, fills the strip, and settles and grants the prize before any animation runs.
    /// Then it schedules the tick sounds and the result panel.
    /// </summary>
    private void StartRollSkin()
    {
        rollWindow.gameObject.SetActive(true);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(false);
        // StopAllCoroutines ends every coroutine on this component, including an OverRoll and any
        // ticks left from an earlier roll.
        StopAllCoroutines();

        // Rewinds the strip animator to Idle at time 0, so the new trigger starts from the first
        // frame.
        rollContentList.GetComponent<Animator>().Play("Idle", 0, 0);
        if (rollSkinList != null)
        {
            rollSkinList.Clear();
        }
        rollSkinList = new List<int>();
        iGet = false;
        for (int d0 = 0; d0 < 20; d0++)
        {
            int getSkinID = ManagerBase<ToolManager>.Instance.GetWeaponSkinRandom(skinRollID);
            // On tier 0 each entry comes from GetPartsSkinRandom instead of the weapon draw.
            if (skinRollID == 0)
            {
                getSkinID = ManagerBase<ToolManager>.Instance.GetPartsSkinRandom();
            }
            rollSkinList.Add(getSkinID);
        }

        rollWindow.transform.GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-110);
        // Parts icons are drawn at scale 1.5 and weapon icons at scale 1. Both loops read one
        // rollSkinList entry per strip cell, so the strip can have at most 20 cells.
        if (skinRollID == 0)
        {
            for (int d0 = 0; d0 < rollContentList.transform.childCount; d0++)
            {
                rollContentList.transform.GetChild(d0).GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_Low(rollSkinList[d0]);
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[rollSkinList[d0]];
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<Image>().SetNativeSize();
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<RectTransform>().localScale = new Vector3(1.5f, 1.5f, 1.5f);
                rollContentList.transform.GetChild(d0).GetChild(1).GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(rollSkinList[d0]);
            }
        }
        else
        {
            for (int d0 = 0; d0 < rollContentList.transform.childCount; d0++)
            {
                rollContentList.transform.GetChild(d0).GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_Low(rollSkinList[d0]);
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[rollSkinList[d0]];
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<Image>().SetNativeSize();
                rollContentList.transform.GetChild(d0).GetChild(0).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                rollContentList.transform.GetChild(d0).GetChild(1).GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(rollSkinList[d0]);
            }
        }

        // Entry 17 of the drawn list is taken as the prize.
        getSkinID = rollSkinList[17];

        // A duplicate is refunded with item 4749: 1 on tier 0, 3 on tier 4, and 2 on every other
        // positive tier. GetSkinWindow repeats these counts, so the two must stay in step.
        if (ManagerBase<CurrentDataHub>.Instance.CheckWeaponSkin(getSkinID) == true)
        {
            iGet = false;
            int needCount = 1;
            if (skinRollID > 0)
            {
                needCount = 2;
            }
            if (skinRollID == 4)
            {
                needCount = 3;
            }

            CurrentItemData duplicateItem = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4749, needCount);
            // A negative result from DataPushToBagOutPos is treated as no room in the bag. The
            // refund then drops as a pickup at the character's position, and talk message 26 is
            // shown.
            if (ManagerBase<CurrentDataHub>.Instance.DataPushToBagOutPos(ManagerBase<CurrentDataHub>.Instance.myBag, duplicateItem) < 0)
            {
                GameObject dropItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
                dropItem.transform.GetComponent<DropItem>().ResetData(duplicateItem);
                dropItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(26));
            }

            // The duplicate path saves base data; the new-skin path below saves through SaveSkill.
            ManagerBase<DataHub>.Instance.SaveBaseData();
        }
        else
        {
            iGet = true;
            ManagerBase<CurrentDataHub>.Instance.GetWeaponSkin(getSkinID);
            ManagerBase<CurrentDataHub>.Instance.SaveSkill();
        }

        // Random.Range with int bounds excludes the upper bound, so one of the five triggers goA
        // to goE is chosen.
        int animVariant = Random.Range(0, 5);
        switch (animVariant)
        {
            case 0:
                rollContentList.GetComponent<Animator>().SetTrigger("goA");
                break;
            case 1:
                rollContentList.GetComponent<Animator>().SetTrigger("goB");
                break;
            case 2:
                rollContentList.GetComponent<Animator>().SetTrigger("goC");
                break;
            case 3:
                rollContentList.GetComponent<Animator>().SetTrigger("goD");
                break;
            case 4:
                rollContentList.GetComponent<Animator>().SetTrigger("goE");
                break;
            default:
                rollContentList.GetComponent<Animator>().SetTrigger("goA");
                break;
        }

        // OverRoll opens the result 5.5 s after the start. The DaDa ticks start fast and slow
        // down: 20 ticks 0.05 s apart from 0, ten 0.1 s apart from 1, five 0.2 s apart from 2, two
        // at 3 and 3.5, one at 4 and a last one at 4.9, 39 in all.
        StartCoroutine(OverRoll());
        for(int d0 = 0; d0 < 20; d0++)
        {
            StartCoroutine(DaDa(0.05f*d0));
        }
        for (int d0 = 0; d0 < 10; d0++)
        {
            StartCoroutine(DaDa((0.1f * d0)+1));
        }
        for (int d0 = 0; d0 < 5; d0++)
        {
            StartCoroutine(DaDa((0.2f * d0)+2));
        }
        for (int d0 = 0; d0 < 2; d0++)
        {
            StartCoroutine(DaDa((0.5f * d0)+3));
        }
        for (int d0 = 0; d0 < 1; d0++)
        {
            StartCoroutine(DaDa(d0 + 4));
        }
        StartCoroutine(DaDa(4.9f));
    }

    private void CloseRollSkin()
    {
        windowAll.transform.GetChild(5).GetChild(3).GetChild(5).gameObject.SetActive(false);
    }

    /// <summary>
    /// Delayed result. SkipRollSkin or a new roll stops it through StopAllCoroutines.
    /// </summary>
    private IEnumerator OverRoll()
    {
        yield return new WaitForSeconds(5.5f);
        GetSkinWindow();
    }

    /// <summary>
    /// Plays one tick after tm seconds. WaitForSeconds uses scaled time, so a time scale of 0 holds
    /// the ticks back.
    /// </summary>
    private IEnumerator DaDa(float tm)
    {
        yield return new WaitForSeconds(tm);
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9286);
    }

    /// <summary>
    /// Ends the pending result and the remaining ticks and shows the prize at once.
    /// </summary>
    private void SkipRollSkin()
    {
        StopAllCoroutines();
        GetSkinWindow();
    }

    /// <summary>
    /// Hides the strip and shows the prize panel, with a title built from the prize's prefix and
    /// suffix. Example: prize 111005 has prefix 11, so it looks up system text -(11+290) = -301,
    /// followed by the name for suffix 1005.
    /// </summary>
    private void GetSkinWindow()
    {
        CloseRollSkin();
        getWindow.gameObject.SetActive(true);
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9008);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(false);
        getWindow.transform.GetChild(0).GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(getSkinID);
        if (skinRollID == 0)
        {
            // Parts names come from PartsSkinName and weapon names from item text, both keyed by
            // the suffix getSkinID % 10000.
            getWindow.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(-(getSkinID / 10000 + 290)), " | ", ManagerBase<ToolManager>.Instance.PartsSkinName(getSkinID % 10000));
        }
        else
        {
            getWindow.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(-(getSkinID / 10000 + 290)), " | ", ManagerBase<TextManager>.Instance.GetTextByItems(getSkinID % 10000));
        }
        getWindow.transform.GetChild(0).GetChild(1).GetComponent<Text>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(getSkinID);
        // The tier text uses -200 minus skinRollID, the same key RefreshGunsmithMessage uses for
        // the tier title.
        getWindow.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-200 + -skinRollID);
        getWindow.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[getSkinID];
        getWindow.transform.GetChild(1).GetChild(0).GetComponent<Image>().SetNativeSize();
        getWindow.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
        // Duplicates show the refund line and play one sound, and new prizes play the other. The
        // refund count here repeats the rule in StartRollSkin.
        if (iGet == false)
        {
            getWindow.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
            int needCount = 1;
            if (skinRollID > 0)
            {
                needCount = 2;
            }
            if (skinRollID == 4)
            {
                needCount = 3;
            }
            getWindow.transform.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(82), " x", needCount.ToString());
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9277);
        }
        else
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9278);
        }
    }

    /// <summary>
    /// Brings back child 8, the exchange-window button that StartRollSkin and GetSkinWindow hide.
    /// </summary>
    private void CloseGetSkinWindow()
    {
        getWindow.gameObject.SetActive(false);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(true);
    }

    /// <summary>
    /// Switching tier hides any strip or result panel, then redraws the title, box art and price
    /// for the new tier.
    /// </summary>
    private void SwitchRollID(int rollID)
    {
        CloseRollSkin();
        CloseGetSkinWindow();
        skinRollID = rollID;
        RefreshGunsmithMessage();
        ResetWeaponBox();
    }

    /// <summary>
    /// The title and box sprite use key -200-skinRollID, and the roll button icon uses
    /// -300-skinRollID; for example, tier 2 reads -202 and -302. The price turns red when the
    /// CheckPC(102) balance is below the tier price.
    /// </summary>
    private void RefreshGunsmithMessage()
    {
        windowAll.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-200 + -skinRollID);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[-200 + -skinRollID];
        windowAll.transform.GetChild(5).GetChild(3).GetChild(4).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[-300 + -skinRollID];
        windowAll.transform.GetChild(5).GetChild(3).GetChild(4).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("BP: ", ManagerBase<ToolManager>.Instance.GetSkinBP_Weapon(skinRollID).ToString());
        if (ManagerBase<CurrentDataHub>.Instance.CheckPC(102) >= ManagerBase<ToolManager>.Instance.GetSkinBP_Weapon(skinRollID))
        {
            windowAll.transform.GetChild(5).GetChild(3).GetChild(4).GetChild(1).GetComponent<Text>().color = Color.white;
        }
        else
        {
            windowAll.transform.GetChild(5).GetChild(3).GetChild(4).GetChild(1).GetComponent<Text>().color = Color.red;
        }

        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(86);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(true);
    }

    /// <summary>
    /// Swaps the box sprite, rewinds its animator to Idle and fires isRun, so the box plays its run
    /// animation on each tier change and each gunsmith open.
    /// </summary>
    private void ResetWeaponBox()
    {
        windowAll.transform.GetChild(5).GetChild(3).GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[-200 + -skinRollID];
        windowAll.transform.GetChild(5).GetChild(3).GetChild(2).GetComponent<Animator>().Play("Idle", 0, 0);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(2).GetComponent<Animator>().SetTrigger("isRun");
    }

    /// <summary>
    /// Opens the exchange window on the last used list and page, clamped to that list's page range.
    /// It first closes any leftover confirm dialog.
    /// </summary>
    private void OpenChangeSkinWindow()
    {
        changeSkinWindow.gameObject.SetActive(true);
        ChangeCancel();
        if (nowWindow == 0)
        {
            if(nowPage_Skin > maxPage_SkinWeapon)
            {
                nowPage_Skin = maxPage_SkinWeapon;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenWeaponSkinChange();
        }
        else
        {
            if (nowPage_Skin > maxPage_SkinParts)
            {
                nowPage_Skin = maxPage_SkinParts;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenPartsSkinChange();
        }
        // Hides the button that opened this window; CloseChangeSkinWindow restores it.
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(false);
        changeSkinWindow.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(83);

        // The progress bars and the item 4749 count are drawn only here and after ChangeOK, not on
        // page turns.
        RefreshAllSkinProgress();
    }

    /// <summary>
    /// Pages back one, clamped to 1. The Open methods it calls clamp the page again.
    /// </summary>
    private void PageUp()
    {
        if (nowWindow == 0)
        {
            nowPage_Skin--;
            if (nowPage_Skin > maxPage_SkinWeapon)
            {
                nowPage_Skin = maxPage_SkinWeapon;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenWeaponSkinChange();
        }
        else
        {
            nowPage_Skin--;
            if (nowPage_Skin > maxPage_SkinParts)
            {
                nowPage_Skin = maxPage_SkinParts;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenPartsSkinChange();
        }
    }

    /// <summary>
    /// Pages forward one, clamped to the active list's last page. On the last page a press just
    /// redraws the same page.
    /// </summary>
    private void PageDown()
    {
        if (nowWindow == 0)
        {
            nowPage_Skin++;
            if (nowPage_Skin > maxPage_SkinWeapon)
            {
                nowPage_Skin = maxPage_SkinWeapon;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenWeaponSkinChange();
        }
        else
        {
            nowPage_Skin++;
            if (nowPage_Skin > maxPage_SkinParts)
            {
                nowPage_Skin = maxPage_SkinParts;
            }
            if (nowPage_Skin < 1)
            {
                nowPage_Skin = 1;
            }
            OpenPartsSkinChange();
        }
    }

    /// <summary>
    /// Switching lists keeps nowPage_Skin and lets the Open method clamp it. Example: weapon page
    /// 300 becomes the last parts page when switching to parts.
    /// </summary>
    private void ChangeSkinMode(int mod)
    {
        if (mod == 0)
        {
            nowWindow = 0;
            OpenWeaponSkinChange();
        }
        else
        {
            nowWindow = 1;
            OpenPartsSkinChange();
        }
    }

    /// <summary>
    /// Draws six weapon slots for the current page. The list index is (page-1)*6 + slot; example:
    /// page 3, slot 2 shows wpSkinList[14]. Slots past the end of the list are hidden.
    /// </summary>
    private void OpenWeaponSkinChange()
    {
        changeSkinWindow.transform.GetChild(0).gameObject.SetActive(true);
        changeSkinWindow.transform.GetChild(1).gameObject.SetActive(false);

        if (nowPage_Skin > maxPage_SkinWeapon)
        {
            nowPage_Skin = maxPage_SkinWeapon;
        }
        if (nowPage_Skin < 1)
        {
            nowPage_Skin = 1;
        }

        changeSkinWindow.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(nowPage_Skin.ToString(), " / ", maxPage_SkinWeapon.ToString());
        changeSkinWindow.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(88);
        changeSkinWindow.transform.GetChild(2).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(89);
        for (int d0 = 0; d0 < 6; d0++)
        {
            if (wpSkinList.Count > ((nowPage_Skin - 1) * 6) + d0)
            {
                // Each shown slot starts from the buyable look, with a red frame, white price and
                // enabled button, so state left from another page does not carry over. The checks
                // below then override it.
                changeSkinWindow.transform.GetChild(0).GetChild(d0).gameObject.SetActive(true);
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Button>().interactable = true;
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Image>().color = Color.red;
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.white;

                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(1).gameObject.SetActive(true);
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).gameObject.SetActive(true);

                int skinID = wpSkinList[((nowPage_Skin - 1) * 6) + d0];
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<EXMessageShow>().ResetData(skinID, 4, null);
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[skinID];
                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(0).GetComponent<Image>().SetNativeSize();

                changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing("x",ManagerBase<ToolManager>.Instance.GetSkinPrice(skinID).ToString());
                // A slot is disabled and its price turns red when the depot holds fewer 4749 items
                // than GetSkinPrice asks for.
                if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4749) < ManagerBase<ToolManager>.Instance.GetSkinPrice(skinID))
                {
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.red;
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Button>().interactable = false;
                }

                // Owned skins override the price state: white frame, price marker hidden, label 91
                // and a disabled button. Ownership is read from weaponSkinDic for parts skins too.
                if (ManagerBase<CurrentDataHub>.Instance.weaponSkinDic.Contains(skinID) == true)
                {
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Image>().color = Color.white;
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetComponent<Button>().interactable = false;
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(1).gameObject.SetActive(false);
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(91);
                    changeSkinWindow.transform.GetChild(0).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.white;
                }
            }
            else
            {
                changeSkinWindow.transform.GetChild(0).GetChild(d0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Works like OpenWeaponSkinChange, but with 15 slots per page and GetSkinPriceHalf as the
    /// price.
    /// </summary>
    private void OpenPartsSkinChange()
    {
        changeSkinWindow.transform.GetChild(0).gameObject.SetActive(false);
        changeSkinWindow.transform.GetChild(1).gameObject.SetActive(true);
        if (nowPage_Skin > maxPage_SkinParts)
        {
            nowPage_Skin = maxPage_SkinParts;
        }
        if (nowPage_Skin < 1)
        {
            nowPage_Skin = 1;
        }
        changeSkinWindow.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(nowPage_Skin.ToString(), " / ", maxPage_SkinParts.ToString());
        changeSkinWindow.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(88);
        changeSkinWindow.transform.GetChild(2).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(89);
        for (int d0 = 0; d0 < 15; d0++)
        {
            if (ptSkinList.Count > ((nowPage_Skin - 1) * 15) + d0)
            {
                changeSkinWindow.transform.GetChild(1).GetChild(d0).gameObject.SetActive(true);
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Button>().interactable = true;
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Image>().color = Color.red;
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.white;

                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(1).gameObject.SetActive(true);
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).gameObject.SetActive(true);

                int skinID = ptSkinList[((nowPage_Skin - 1) * 15) + d0];
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<EXMessageShow>().ResetData(skinID, 4, null);
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[skinID];
                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(0).GetComponent<Image>().SetNativeSize();

                changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing("x", ManagerBase<ToolManager>.Instance.GetSkinPriceHalf(skinID).ToString());
                if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4749) < ManagerBase<ToolManager>.Instance.GetSkinPriceHalf(skinID))
                {
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.red;
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Button>().interactable = false;
                }

                if (ManagerBase<CurrentDataHub>.Instance.weaponSkinDic.Contains(skinID) == true)
                {
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Image>().color = Color.white;
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetComponent<Button>().interactable = false;
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(1).gameObject.SetActive(false);
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(91);
                    changeSkinWindow.transform.GetChild(1).GetChild(d0).GetChild(2).GetComponent<Text>().color = Color.white;
                }
            }
            else
            {
                changeSkinWindow.transform.GetChild(1).GetChild(d0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Splits owned skins by suffix: a suffix below 2000 counts as weapon and anything else as
    /// parts. Example: owning 111005 and 122010 gives one of each.
    /// </summary>
    private void RefreshAllSkinProgress()
    {
        int wpGetCount = 0;
        int ptGetCount = 0;

        for (int d0 = 0; d0 < ManagerBase<CurrentDataHub>.Instance.weaponSkinDic.Count; d0++)
        {
            if (ManagerBase<CurrentDataHub>.Instance.weaponSkinDic[d0] % 10000 < 2000)
            {
                wpGetCount++;
            }
            else
            {
                ptGetCount++;
            }
        }

        // Each bar and label compares the owned count with its list's size through GetPercentFloat
        // and GetPercentInt.
        changeSkinWindow.transform.GetChild(5).GetChild(0).GetComponent<Slider>().value = ManagerBase<ToolManager>.Instance.GetPercentFloat(wpGetCount, wpSkinList.Count);
        changeSkinWindow.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(wpGetCount.ToString(), "/", wpSkinList.Count.ToString(), " (", ManagerBase<ToolManager>.Instance.GetPercentInt(wpGetCount, wpSkinList.Count).ToString(), "%)");

        changeSkinWindow.transform.GetChild(6).GetChild(0).GetComponent<Slider>().value = ManagerBase<ToolManager>.Instance.GetPercentFloat(ptGetCount, ptSkinList.Count);
        changeSkinWindow.transform.GetChild(6).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ptGetCount.ToString(), "/", ptSkinList.Count.ToString(), " (", ManagerBase<ToolManager>.Instance.GetPercentInt(ptGetCount, ptSkinList.Count).ToString(), "%)");

        int haveGetCount = ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(4749);
        changeSkinWindow.transform.GetChild(2).GetChild(5).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("x ", haveGetCount.ToString());
    }

    /// <summary>
    /// Opens the confirm dialog and turns the clicked slot into a skin ID using the active list's
    /// page size; nothing is charged yet.
    /// </summary>
    private void WantToChange(int pos)
    {
        changeSkinWindow.transform.GetChild(4).gameObject.SetActive(true);
        changeSkinWindow.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(87);

        if (nowWindow == 0)
        {
            changeID = wpSkinList[((nowPage_Skin - 1) * 6) + pos];
        }
        else
        {
            changeID = ptSkinList[((nowPage_Skin - 1) * 15) + pos];
        }
    }

    /// <summary>
    /// Charges item 4749 at the price of the list shown, grants changeID, then redraws the page so
    /// the slot shows as owned, saves, and refreshes progress. It relies on the slot button having
    /// been disabled when the price was not covered or the skin was already owned.
    /// </summary>
    private void ChangeOK()
    {
        if (nowWindow == 0)
        {
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4749, ManagerBase<ToolManager>.Instance.GetSkinPrice(changeID));
        }
        else
        {
            ManagerBase<CurrentDataHub>.Instance.DeleteAllDepotSomeThing(4749, ManagerBase<ToolManager>.Instance.GetSkinPriceHalf(changeID));
        }
        // The grant comes after the charge, and both are followed by saves of base data, depot and
        // skills.
        ManagerBase<CurrentDataHub>.Instance.GetWeaponSkin(changeID);
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9022);
        ChangeCancel();
        if (nowWindow == 0)
        {
            OpenWeaponSkinChange();
        }
        else
        {
            OpenPartsSkinChange();
        }

        ManagerBase<DataHub>.Instance.SaveBaseData();
        ManagerBase<DataHub>.Instance.SaveDepot();
        ManagerBase<CurrentDataHub>.Instance.SaveSkill();
        RefreshAllSkinProgress();
    }

    private void ChangeCancel()
    {
        changeSkinWindow.transform.GetChild(4).gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the exchange window and restores the button that opens it.
    /// </summary>
    private void CloseChangeSkinWindow()
    {
        changeSkinWindow.gameObject.SetActive(false);
        windowAll.transform.GetChild(5).GetChild(3).GetChild(8).gameObject.SetActive(true);
    }
    #endregion

    #region BEAUTYCENTER

    /// <summary>
    /// Creates the working slot map with keys 0 to 7 set to 0 and finds the beauty-centre widgets.
    /// Then it wires the slot, cell, clear, save, exchange and paging buttons.
    /// </summary>
    private void InsCharaSkin()
    {
        charaSkinTempDic = new Dictionary<int, int>();
        for (int d0 = 0; d0 < 8; d0++)
        {
            charaSkinTempDic.Add(d0, 0);
        }

        charaShowFrame = windowAll.transform.GetChild(6).GetChild(3).GetChild(0).gameObject;
        hair_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(1).GetComponent<Button>();
        cap_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(2).GetComponent<Button>();
        eye_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(3).GetComponent<Button>();
        face_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(4).GetComponent<Button>();
        backHair_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(5).GetComponent<Button>();
        body_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(6).GetComponent<Button>();
        footA_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(7).GetComponent<Button>();
        footB_BT = windowAll.transform.GetChild(6).GetChild(3).GetChild(8).GetComponent<Button>();

        skinListWindow = windowAll.transform.GetChild(6).GetChild(3).GetChild(11).gameObject;

        // The slot buttons are children 1 to 8 in charaSkinType order, so child 1+d0 opens the
        // list for type d0.
        for (int d0 = 0; d0 < 8; d0++)
        {
            int skinType = d0;
            windowAll.transform.GetChild(6).GetChild(3).GetChild(1 + d0).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                OpenCharaSkinListWindow(skinType);
            });
        }

        // The list window has 28 cells, matching the 28 per page used for paging and for the ID
        // formula.
        for (int d0 = 0; d0 < 28; d0++)
        {
            int cellIndex = d0;
            skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetComponent<Button>().onClick.AddListener(delegate
            {
                ClickCharaSkin(cellIndex);
            });
        }

        // Child 10 holds eight clear buttons in the same slot order.
        for (int d0 = 0; d0 < 8; d0++)
        {
            int skinType = d0;
            windowAll.transform.GetChild(6).GetChild(3).GetChild(10).GetChild(d0).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                ClearCharaSkin(skinType);
            });
        }

        // Child 9 commits the working copy.
        windowAll.transform.GetChild(6).GetChild(3).GetChild(9).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            SaveCharaSkin();
        });

        skinListWindow.transform.GetChild(0).GetChild(4).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate
        {
            ExchangeNewSkin();
        });
        skinListWindow.transform.GetChild(0).GetChild(4).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate
        {
            ExchangeCancel();
        });

        skinListWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            CharaPageUp();
        });
        skinListWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            CharaPageDown();
        });

        // Page 0 is raised to 1 by RefreshCharaSkinPage the first time a list is drawn.
        charaSkinNowPage = 0;
        charaSkinMaxCount = 0;
        charaSkinMaxPage = 0;
    }

    /// <summary>
    /// Copies the saved slot values into charaSkinTempDic and sets the slot captions. Slots missing
    /// from charaSkinNowDic keep their working value.
    /// </summary>
    private void PutSkinToApp()
    {
        //charaSkinNowPos
        if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic != null)
        {
            // Only keys 0 to 7 are read, matching the keys of charaSkinTempDic.
            for (int d0 = 0; d0 < 8; d0++)
            {
                if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic.ContainsKey(d0) == true)
                {
                    charaSkinTempDic[d0] = ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[d0];
                }
            }
        }

        //txt
        hair_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-900);
        cap_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-901);
        eye_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-902);
        face_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-903);
        backHair_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-904);
        body_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-905);
        footA_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-906);
        footB_BT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-907);

        windowAll.transform.GetChild(6).GetChild(3).GetChild(9).GetChild(0).GetComponent<Text>().text= ManagerBase<TextManager>.Instance.GetTextBySystem(3);
    }

    /// <summary>
    /// Draws the character preview in layers. Frame children 0 to 8 are back hair, foot A, foot B,
    /// body, a base layer that is enabled without a sprite here, face, eye, hair and cap. A slot is
    /// drawn when its value is positive and imageDic has it. Otherwise its button icon is hidden,
    /// and some layers fall back to equipment skins.
    /// </summary>
    private void RefreshCharaShow()
    {
        skinListWindow.transform.GetChild(0).GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(93);

        //看现在的皮肤状态
        //背后的发
        if (charaSkinTempDic.ContainsKey(4) == true && charaSkinTempDic[4] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[4]) == true)
        {
            charaShowFrame.transform.GetChild(0).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[4]];
            backHair_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            backHair_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[4]];
        }
        else
        {
            charaShowFrame.transform.GetChild(0).GetComponent<Image>().enabled = false;
            backHair_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        //脚
        if (charaSkinTempDic.ContainsKey(6) == true && charaSkinTempDic[6] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[6]) == true)
        {
            charaShowFrame.transform.GetChild(1).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(1).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[6]];
            footA_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            footA_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[6]];
        }
        else
        {
            // An empty foot slot falls back to the GetSkinByEquipment(5) sprite; foot B below uses
            // the same fallback.
            footA_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
            charaShowFrame.transform.GetChild(1).GetComponent<Image>().sprite= ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(5)];
        }
        if (charaSkinTempDic.ContainsKey(7) == true && charaSkinTempDic[7] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[7]) == true)
        {
            charaShowFrame.transform.GetChild(2).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[7]];
            footB_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            footB_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[7]];
        }
        else
        {
            footB_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
            charaShowFrame.transform.GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(5)];
        }

        //身体
        if (charaSkinTempDic.ContainsKey(5) == true && charaSkinTempDic[5] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[5]) == true)
        {
            charaShowFrame.transform.GetChild(3).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(3).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[5]];
            body_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            body_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[5]];
        }
        else
        {
            // An empty body slot falls back to equipment skin 2 when equipmentBag[2] has a modelID
            // above 1, and to equipment skin 4 otherwise.
            body_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID > 1)
            {
                charaShowFrame.transform.GetChild(3).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(2)];
            }
            else
            {
                charaShowFrame.transform.GetChild(3).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(4)];
            }
        }

        //脸
        charaShowFrame.transform.GetChild(4).GetComponent<Image>().enabled = true;
        // Face, eye, hair and cap have no fallback of their own: an empty slot hides the layer.
        if (charaSkinTempDic.ContainsKey(3) == true && charaSkinTempDic[3] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[3]) == true)
        {
            charaShowFrame.transform.GetChild(5).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(5).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[3]];
            face_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            face_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[3]];
        }
        else
        {
            charaShowFrame.transform.GetChild(5).GetComponent<Image>().enabled = false;
            face_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        //眼
        if (charaSkinTempDic.ContainsKey(2) == true && charaSkinTempDic[2] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[2]) == true)
        {
            charaShowFrame.transform.GetChild(6).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(6).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[2]];
            eye_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            eye_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[2]];
        }
        else
        {
            charaShowFrame.transform.GetChild(6).GetComponent<Image>().enabled = false;
            eye_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        //头
        if (charaSkinTempDic.ContainsKey(0) == true && charaSkinTempDic[0] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[0]) == true)
        {
            charaShowFrame.transform.GetChild(7).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(7).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[0]];
            hair_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            hair_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[0]];
        }
        else
        {
            charaShowFrame.transform.GetChild(7).GetComponent<Image>().enabled = false;
            hair_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        //头饰
        if (charaSkinTempDic.ContainsKey(1) == true && charaSkinTempDic[1] > 0 && ManagerBase<ResourcesHub>.Instance.imageDic.ContainsKey(charaSkinTempDic[1]) == true)
        {
            charaShowFrame.transform.GetChild(8).GetComponent<Image>().enabled = true;
            charaShowFrame.transform.GetChild(8).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[1]];
            cap_BT.transform.GetChild(0).GetComponent<Image>().enabled = true;
            cap_BT.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinTempDic[1]];
        }
        else
        {
            charaShowFrame.transform.GetChild(8).GetComponent<Image>().enabled = false;
            cap_BT.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        // With both hair and cap empty, the cap layer is reused for a fallback head: equipment
        // skin 0 when equipmentBag[2].modelID is above 1, otherwise equipment skin 1. Hair set on
        // its own leaves the cap layer hidden.
        if (charaSkinTempDic[0] <= 0 && charaSkinTempDic[1] <= 0)
        {
            charaShowFrame.transform.GetChild(8).GetComponent<Image>().enabled = true;
            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[2].modelID > 1)
            {
                charaShowFrame.transform.GetChild(8).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(0)];
            }
            else
            {
                charaShowFrame.transform.GetChild(8).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<DataHub>.Instance.GetSkinByEquipment(1)];
            }
        }
    }

    /// <summary>
    /// Sets one working slot to 0 and redraws; nothing is saved until SaveCharaSkin.
    /// </summary>
    private void ClearCharaSkin(int ps)
    {
        if (charaSkinTempDic != null)
        {
            if (charaSkinTempDic.ContainsKey(ps) == true)
            {
                charaSkinTempDic[ps] = 0;
            }
        }
        RefreshCharaShow();
    }

    /// <summary>
    /// Opens the list for one slot type and sizes its paging; feet types 6 and 7 share
    /// charaSkin_FootMax. Example: 60 items give ceil(60/28) = 3 pages. The current page carries
    /// over from the last list, and RefreshCharaSkinPage clamps it.
    /// </summary>
    private void OpenCharaSkinListWindow(int ps)
    {
        skinListWindow.SetActive(true);
        charaSkinType = ps;

        switch (charaSkinType)
        {
            case 0:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_HairMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_HairMax / 28f);
                break;
            case 1:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_CapMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_CapMax / 28f);
                break;
            case 2:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_EyeMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_EyeMax / 28f);
                break;
            case 3:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_FaceMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_FaceMax / 28f);
                break;
            case 4:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_BackHairMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_BackHairMax / 28f);
                break;
            case 5:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_BodyMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_BodyMax / 28f);
                break;
            case 6:
            case 7:
                charaSkinMaxCount = ManagerBase<DataHub>.Instance.charaSkin_FootMax;
                charaSkinMaxPage = ToolManager.FloatToInt_ByUp(ManagerBase<DataHub>.Instance.charaSkin_FootMax / 28f);
                break;
            default:
                break;
        }

        // Hides any exchange dialog left open before drawing.
        ExchangeCancel();

        RefreshCharaSkinList();
    }

    /// <summary>
    /// Draws the 28 cells of the current page. Each cell's ID is 900000 + (type+1)*10000 + list
    /// position, and type 7 subtracts 10000 so that both foot types browse the same IDs. Example:
    /// type 2, page 2, cell 3 gives position 31 and ID 930031; type 7, page 1, cell 0 gives 970000,
    /// the same as type 6.
    /// </summary>
    private void RefreshCharaSkinList()
    {
        RefreshCharaSkinPage();

        //createList
        for (int d0 = 0; d0 < 28; d0++)
        {
            int listPos = ((charaSkinNowPage - 1) * 28) + d0;
            int charaSkinID = 900000+((charaSkinType+1)* 10000) + listPos;
            if (charaSkinType == 7)
            {
                charaSkinID -= 10000;
            }

            // Cells beyond charaSkinMaxCount are hidden, and their IDs are never looked up.
            if (listPos < charaSkinMaxCount)
            {
                skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).gameObject.SetActive(true);
                skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[charaSkinID];

                //resetMaxSize
                switch (charaSkinType)
                {
                    // Vertical offsets of the cell image per type: 10, 0, 10, 20, 30, 40, 40 and
                    // 40 for types 0 to 7.
                    case 0:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 10, 0);
                        break;
                    case 1:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);
                        break;
                    case 2:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 10, 0);
                        break;
                    case 3:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 20, 0);
                        break;
                    case 4:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 30, 0);
                        break;
                    case 5:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 40, 0);
                        break;
                    case 6:
                    case 7:
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 40, 0);
                        break;
                    default:
                        break;
                }

                // A cell is selectable when CheckCharaSkin reports it owned or
                // DebugController.isDbg is set. Otherwise its frame and icon are tinted red and
                // its button is disabled.
                if (ManagerBase<CurrentDataHub>.Instance.CheckCharaSkin(charaSkinID) == true|| ManagerBase<DebugController>.Instance.isDbg== true)
                {
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetComponent<Image>().color = Color.white;
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetComponent<Button>().interactable = true;
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<Image>().color = Color.white;
                }
                else
                {
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetComponent<Image>().color = Color.red;
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetComponent<Button>().interactable = false;
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(0).GetComponent<Image>().color = Color.red;
                }

                skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(1).gameObject.SetActive(false);

                // Marks the cell when any saved slot holds this ID. The loop reads charaSkinNowDic
                // by index from 0 to Count-1, so it expects the keys to run from 0 without gaps.
                // It checks saved values, not the working copy.
                for (int d1 = 0; d1 < ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic.Count; d1++)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[d1] == charaSkinID)
                    {
                        skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(1).gameObject.SetActive(true);
                    }
                }

                skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(2).gameObject.SetActive(false);
                // Child 2 is shown when CheckNewGet reports the ID.
                if (ManagerBase<CurrentDataHub>.Instance.CheckNewGet(charaSkinID) == true)
                {
                    skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).GetChild(2).gameObject.SetActive(true);
                }
            }
            else
            {
                skinListWindow.transform.GetChild(0).GetChild(0).GetChild(d0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clamps the page to at least 1 and at most charaSkinMaxPage, then prints it as page / max.
    /// </summary>
    private void RefreshCharaSkinPage()
    {
        if (charaSkinNowPage < 1)
        {
            charaSkinNowPage = 1;
        }
        if (charaSkinNowPage > charaSkinMaxPage)
        {
            charaSkinNowPage = charaSkinMaxPage;
        }
        skinListWindow.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(charaSkinNowPage.ToString()," / ", charaSkinMaxPage.ToString());
    }

    /// <summary>
    /// Moves back one page unless already on the first, and redraws in either case.
    /// </summary>
    private void CharaPageUp()
    {
        if (charaSkinNowPage > 1)
        {
            charaSkinNowPage--;
        }
        RefreshCharaSkinList();
    }

    private void CharaPageDown()
    {
        if (charaSkinNowPage < charaSkinMaxPage)
        {
            charaSkinNowPage++;
        }
        RefreshCharaSkinList();
    }

    /// <summary>
    /// Computes the clicked cell's ID with the same formula as RefreshCharaSkinList and stores it
    /// in the working slot. Then it closes the list and redraws the preview; nothing is saved yet.
    /// </summary>
    private void ClickCharaSkin(int ps)
    {
        int charaSkinID = 900000 + ((charaSkinType + 1) * 10000) + ((charaSkinNowPage - 1) * 28) + ps;
        if (charaSkinType == 7)
        {
            charaSkinID -= 10000;
        }

        charaSkinTempDic[charaSkinType] = charaSkinID;

        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);

        CloseCharaSkinListWindow();
        RefreshCharaShow();
    }

    private void ExchangeCharaSkin(int iddd)
    {
    }

    private void WantToExchangeNewSkin(int iddd)
    {
        skinListWindow.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
    }

    private void ExchangeNewSkin()
    {
        ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(targetSkinID);
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
        ExchangeCancel();

        RefreshCharaSkinList();
    }

    /// <summary>
    /// Hides the exchange dialog, child 4 of the list panel. CloseAllWindow calls this first
    /// whenever that dialog is open.
    /// </summary>
    private void ExchangeCancel()
    {
        skinListWindow.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
    }

    private void CloseCharaSkinListWindow()
    {
        skinListWindow.SetActive(false);
    }

    private void CloseCharaSkinWindow()
    {
        windowAll.transform.GetChild(6).gameObject.SetActive(false);
    }

    /// <summary>
    /// Commits the working copy. Each slot 0 to 7 is written only if charaSkinNowDic already has
    /// that key, so the saved map never gains keys here. Then the window closes, skills are saved
    /// and the character refreshes its equipment look.
    /// </summary>
    private void SaveCharaSkin()
    {
        if (charaSkinTempDic != null)
        {
            if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic != null)
            {
                for (int d0 = 0; d0 < 8; d0++)
                {
                    if (charaSkinTempDic.ContainsKey(d0) == true)
                    {
                        if (ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic.ContainsKey(d0) == true)
                        {
                            ManagerBase<CurrentDataHub>.Instance.charaSkinNowDic[d0] = charaSkinTempDic[d0];
                        }
                    }
                }
            }
        }

        CloseCharaSkinWindow();
        ManagerBase<CurrentDataHub>.Instance.SaveSkill();
        // Expects CurrentDataHub.nowChara to exist and carry a CharaControl.
        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshEquipment();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9024);
    }
    #endregion

    #region GAME

    /// <summary>
    /// Activates the mini-game window, calls MiniGameControl.Open and sets overDes_TXT to a single
    /// space.
    /// </summary>
    private void OpenGameWindow()
    {
        miniGameWindow.gameObject.SetActive(true);
        miniGameWindow.transform.GetComponent<MiniGameControl>().Open();
        miniGameWindow.transform.GetComponent<MiniGameControl>().overDes_TXT.text = " ";
    }
    #endregion

    /// <summary>
    /// CloseAllWindowWillCloseWINDOW
    /// </summary>
    public void CloseAllWindow()
    {
        // Steps back one layer per call. The result panel goes first, then the exchange window or
        // its confirm dialog, then the character list or its dialog. Only when none of these is
        // open are all app windows closed. MiniGameControl.Close runs on every call, whichever
        // layer closes.
        ManagerBase<MiniGameControl>.Instance.Close();

        if (getWindow.gameObject.activeSelf == true)
        {
            CloseGetSkinWindow();
        }
        else if (changeSkinWindow.gameObject.activeSelf == true)
        {
            // With the confirm dialog up, only the dialog closes; the next call closes the window.
            if (changeSkinWindow.transform.GetChild(4).gameObject.activeSelf == false)
            {
                CloseChangeSkinWindow();
            }
            else
            {
                ChangeCancel();
            }
        }
        else if (skinListWindow.activeSelf == true)
        {
            if (skinListWindow.transform.GetChild(0).GetChild(4).gameObject.activeSelf == false)
            {
                CloseCharaSkinListWindow();
            }
            else
            {
                ExchangeCancel();
            }
        }
        else
        {
            // Turns off every child of windowAll, the mini-game window included.
            for (int d0 = 0; d0 < windowAll.transform.childCount; d0++)
            {
                windowAll.transform.GetChild(d0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// OpenPC
    /// </summary>
    public void OpenPC()
    {
        // Shows the PC, hides the BP bubble, refreshes the app labels and locks, and closes one
        // layer of leftover windows. The shop lists are built afterwards, on the first open only.
        transform.GetChild(0).gameObject.SetActive(true);
        OverShowBP_TaskBar();
        RefreshMessage();
        CloseAllWindow();
        // The lists are built here rather than in Awake, so the shop windows depend on at least
        // one earlier OpenPC.
        if (isShoppingRefreshOver == false)
        {
            FirstShoopingReset();
        }
        if (isPetRefreshOver == false)
        {
            FirstPetReset();
        }
    }

    /// <summary>
    /// ClosePC
    /// </summary>
    public void ClosePC()
    {
        // Hides the PC and resets state. ClearBox empties the roll pool and starts its 50-step
        // cooldown, and CloseAllWindow closes the innermost open layer.
        transform.GetChild(0).gameObject.SetActive(false);
        OverShowBP_TaskBar();
        ClearBox();
        CloseAllWindow();
    }

    /// <summary>
    /// Shows the overlay; FixedUpdate counts loadingTime down from 100 and closes it at 0.
    /// </summary>
    private void OpenLoading()
    {
        loading.SetActive(true);
        loadingTime = 100;
    }

    /// <summary>
    /// Plays two sounds, zeroes the countdown and hides the overlay.
    /// </summary>
    private void CloseLoading()
    {
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9022);
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9024);
        loadingTime = 0;
        loading.SetActive(false);
    }

    /// <summary>
    /// Sets the desk labels, locks apps by quest progress, and fills the static pay and blind-box
    /// captions. It runs on every OpenPC.
    /// </summary>
    private void RefreshMessage()
    {
        appButton_WSTalk.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(280);
        appButton_AniPay.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(281);
        appButton_BlindBox.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(282);
        appButton_Shopping.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(283);
        appButton_PetShop.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(284);
        appButton_Gunsmith.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(285);
        appButton_BeautyCentre.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(286);
        appButton_MiniGame.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(287);
        
        // A locked app shows label 289 and a disabled button. Each of the first five apps unlocks
        // when its quest check is true or when GetNowFile()[0] equals 145. AniPay and BlindBox
        // share quest 61000.
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60012) == false && ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] != 145)
        {
            appButton_WSTalk.transform.GetChild(1).gameObject.SetActive(true);
            appButton_WSTalk.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_WSTalk.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_WSTalk.transform.GetChild(1).gameObject.SetActive(false);
            appButton_WSTalk.GetComponent<Button>().interactable = true;
        }

        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) == false && ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] != 145)
        {
            appButton_AniPay.transform.GetChild(1).gameObject.SetActive(true);
            appButton_AniPay.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_AniPay.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_AniPay.transform.GetChild(1).gameObject.SetActive(false);
            appButton_AniPay.GetComponent<Button>().interactable = true;
        }

        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) == false && ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] != 145)
        {
            appButton_BlindBox.transform.GetChild(1).gameObject.SetActive(true);
            appButton_BlindBox.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_BlindBox.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_BlindBox.transform.GetChild(1).gameObject.SetActive(false);
            appButton_BlindBox.GetComponent<Button>().interactable = true;
        }

        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) == false && ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] != 145)
        {
            appButton_Shopping.transform.GetChild(1).gameObject.SetActive(true);
            appButton_Shopping.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_Shopping.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_Shopping.transform.GetChild(1).gameObject.SetActive(false);
            appButton_Shopping.GetComponent<Button>().interactable = true;
        }
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61002) == false && ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] != 145)
        {
            appButton_PetShop.transform.GetChild(1).gameObject.SetActive(true);
            appButton_PetShop.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_PetShop.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_PetShop.transform.GetChild(1).gameObject.SetActive(false);
            appButton_PetShop.GetComponent<Button>().interactable = true;
        }

        // Gunsmith and MiniGame ignore the GetNowFile check and depend on their quest alone.
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61003) == false)
        {
            appButton_Gunsmith.transform.GetChild(1).gameObject.SetActive(true);
            appButton_Gunsmith.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_Gunsmith.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_Gunsmith.transform.GetChild(1).gameObject.SetActive(false);
            appButton_Gunsmith.GetComponent<Button>().interactable = true;
        }

        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60062) == false)
        {
            appButton_MiniGame.transform.GetChild(1).gameObject.SetActive(true);
            appButton_MiniGame.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(289);
            appButton_MiniGame.GetComponent<Button>().interactable = false;
        }
        else
        {
            appButton_MiniGame.transform.GetChild(1).gameObject.SetActive(false);
            appButton_MiniGame.GetComponent<Button>().interactable = true;
        }
        
        // The Beauty Centre has no lock check: its marker is hidden and its button enabled on
        // every call.
        appButton_BeautyCentre.transform.GetChild(1).gameObject.SetActive(false);
        appButton_BeautyCentre.GetComponent<Button>().interactable = true;

        // Package captions 291 to 294 follow button order 1 to 4. Mode captions 296 and 297 sit on
        // child 0 of the mode buttons' parents, next to the caption 295 on child 0 of the mode
        // row.
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(291);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(292);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(293);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(3).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(294);

        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(295);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(296);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(297);
        
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(298);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(299);
        windowAll.transform.GetChild(1).GetChild(3).GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(300);

        windowAll.transform.GetChild(1).GetChild(3).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(301);

        windowAll.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(282);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(305);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(306);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(307);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(308);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(309);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(301);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(311);
        windowAll.transform.GetChild(2).GetChild(3).GetChild(4).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(310);
    }
}
