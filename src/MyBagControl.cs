/*
 * Drives the bag screen's input and timing. Update reads keys and the mouse each frame to open or
 * close the bag, call up the pet bag, toggle price display, close the innermost open panel on
 * Escape, open right-click menus and rotate a carried item; FixedUpdate redraws and runs the
 * magazine-change countdown and a quick-use cooldown. Mode flags such as isSell and isShopping are
 * set through the Change methods and decide how ClickMyBag routes a slot click: to part
 * installation while refitting, to normal handling, or to selling. The end area and position
 * fields name the slot that right-click and rotation act on.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    // ========================================
    // 触发器
    // ========================================
    // 打开时的Update();
    public bool isOpen;
    // 点击进行时作为Update();
    public bool isTouch;

    // ========================================
    // 装备包
    // ========================================
    private GameObject myEquipment_GOBJ;
    private GameObject myBag_GOBJ;
    private GameObject targetBag_GOBJ;

    private GameObject myBagContent_GOBJ;
    private GameObject myBagContent2_GOBJ;

    private Text eqTitle_TXT;
    private Text bagTile_TXT;
    private Text targetTile_TXT;

    // ========================================
    // 表现
    // ========================================
    //鼠标选定
    private GameObject nowTouchImage;

    // ========================================
    // 点击菜单
    // ========================================
    //右键菜单的根
    private GameObject clickMenu;
    /// <summary>
    /// Set while the right-click menu is shown; Update closes the menu on the next left-button
    /// release whenever this is true.
    /// </summary>
    private bool isMenuOpen;
    private int menuArea;
    private int menuPos;
    private Vector2Int menuPosV2;
    /// <summary>
    /// Flipped by VirRotate on every rotation of the carried item, so two rotations bring it back
    /// to its earlier value.
    /// </summary>
    private bool isTouchRotate;

    // ========================================
    // 传输用变量(用以监察当前点击相关的背翻转数据)
    // ========================================
    /// <summary>
    /// 触摸区A
    /// </summary>
    [SerializeField]
    public int startArea;
    /// <summary>
    /// 触摸区B
    /// </summary>
    [SerializeField]
    public int endArea;
    /// <summary>
    /// 触摸位_开始
    /// </summary>
    [SerializeField]
    public int startTouchPos;
    /// <summary>
    /// 触摸位_结束
    /// </summary>
    [SerializeField]
    public int endTouchPos;
    /// <summary>
    /// 触摸位_开始V2
    /// </summary>
    [SerializeField]
    public Vector2Int startTouchPosV2;
    /// <summary>
    /// 触摸位_结束V2
    /// </summary>
    [SerializeField]
    public Vector2Int endTouchPosV2;
    /// <summary>
    /// 原始位（翻转前）
    /// </summary>
    [SerializeField]
    public int originPos;
    /// <summary>
    /// 原始物件位（翻转前）
    /// </summary>
    [SerializeField]
    public Vector2Int originItemPosV2;
    /// <summary>
    /// 原始物件位偏移量（翻转后对比结束项）
    /// </summary>
    [SerializeField]
    public Vector2Int OffsetV2;
    /// <summary>
    /// 基于翻转的假原点位（数学计算用）
    /// </summary>
    [SerializeField]
    public int fakeOriginPos;
    /// <summary>
    /// 基于翻转的假原点位V2（数学计算用）
    /// </summary>
    [SerializeField]
    public Vector2Int fakeOriginPosV2;

    // ========================================
    // 武装拆卸
    // ========================================
    //组装工坊窗口的根
    private GameObject refitWindow;
    /// <summary>
    /// While true, Escape closes the refit window before anything else, and bag clicks go to
    /// ClickMyBagRefit instead of normal handling.
    /// </summary>
    public bool isRefitting;
    //展示当前品牌零件以及配方的主框
    private GameObject refitMainFrame;
    //展示技能描述以及配方的描述的框框
    private GameObject refitMessageFrame;
    //展示武器零部件的框框
    private GameObject refitPartsFrameWeapon;
    //展示装备零部件的框框
    private GameObject refitPartsFrameEquipment;
    /// <summary>
    /// refitArea and refitPos select the item being fitted in ClickMyBagRefit: its white list
    /// decides which bag items are accepted, and its part slots receive them.
    /// </summary>
    private int refitArea;
    private int refitPos;
    private int fillArea;
    private int fillPos;
    /// <summary>
    /// Counts down once per FixedUpdate step. While it is above zero, bag clicks are ignored. It is
    /// cleared when CheckMenu is false and the character is not alive.
    /// </summary>
    public int changingMagazineTime;
    private int changingMagazinePos;
    private int changingMagazineTargetPos;
    /// <summary>
    /// Picks the loading path at the loading tick (DownMagaConti instead of GetNewAmmo or
    /// GetNewMagazine). It also picks the finish sound, which then comes from the weapon's partsD.
    /// Awake resets it to false.
    /// </summary>
    public bool isDownShootAmmoChange;

    private int unpackArea;
    private int unpackPos;

    // ========================================
    // 仓库背包
    // ========================================
    //媒体包仓库的根
    private GameObject depotWindow;

    //出售按钮
    private Button sell_BT;
    private int sellPriceTotal;
    //玩家拥有的金钱
    private Text myGP_TXT;

    //商店购买窗口的根
    private GameObject buyWindow;
    private int buyPriceTotal;
    private int buyPos;

    private Button refreshBT;

    //媒体包仓库购买窗口的根
    private GameObject depotBuyWindow;
    private int depotPriceTotal;
    private int depotBuyPos;

    /// <summary>
    /// Must be true for any reload-finished sound to play when the countdown reaches zero; Awake
    /// sets it to false.
    /// </summary>
    private bool kaka;

    /// <summary>
    /// Cooldown in FixedUpdate steps, decremented while above zero, so it never goes below zero.
    /// </summary>
    private int quickUseTime;

    // ========================================
    // 自动拆分
    // ========================================
    private GameObject splitWindow;
    private InputField split_Input;

    //快捷按键
    private Button autoTidy_Bag;
    private Button autoTidy_TargetBag;

    private Button getAll_BT;
    private Button stackAll_BT;
    private Button getMark_BT;

    // ========================================
    // 笔记面板
    // ========================================
    //编辑记事本
    private GameObject notesWindow;
    private Text inputGray_TXT;
    private Text hint_TXT;

    // ========================================
    // 商店等级栏
    // ========================================
    //商店
    private GameObject shopLevelBar;


    // ========================================
    // 组合用开关
    // ========================================
    private bool isSell;
    /// <summary>
    /// When either isShopping or isSell is true, bag clicks skip normal and refit handling. With
    /// isShopping true and isSell false, a bag click only refreshes the ammo display. isShopping
    /// also enables the Return, Backspace and Escape handling of the buy window.
    /// </summary>
    private bool isShopping;
    private bool isBlackShop;
    private bool isDepot;
    private bool isIns;

    /// <summary>
    /// Updated only while the bag is open: true when nothing is carried and the CTL_L key is held,
    /// otherwise false. While the bag is closed it keeps its last value.
    /// </summary>
    private bool isAllPush;
    private bool isEQPush;

    /// <summary>
    /// Starts true in Awake, and F5 flips it.
    /// </summary>
    private bool isPriceShow;

    /// <summary>
    /// 背包内翻转
    /// </summary>
    public void VirRotate()
    {
        isTouchRotate = !isTouchRotate;
        // Swapping x and y turns the carried item's offset a quarter turn, and the false origin is
        // recomputed from the current end cell with the new offset. For example, OffsetV2 (2,1)
        // with endTouchPosV2 (5,3) becomes (1,2), giving fakeOriginPosV2 (4,1).
        int rp = OffsetV2.x;
        OffsetV2.x = OffsetV2.y;
        OffsetV2.y = rp;
        fakeOriginPosV2 = endTouchPosV2 - OffsetV2;
    }

    /// <summary>
    /// 取消无限弹药
    /// </summary>
    public void CancelInfinitMaga()
    {
        isInfinitMaga = false;
    }

    /// <summary>
    /// 购买窗口的开启状态
    /// </summary>
    public bool CheckBuyWindow()
    {
        // Same as returning buyWindow.activeSelf; buyWindow must be assigned before this is
        // called.
        if(buyWindow.activeSelf == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 购买窗口的开启状态
    /// </summary>
    public bool CheckDepotBuyWindow()
    {
        // Same as returning depotBuyWindow.activeSelf; depotBuyWindow must be assigned before this
        // is called.
        if (depotBuyWindow.activeSelf == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 更改贩卖开关
    /// </summary>
    public void ChangeSell(bool isSel)
    {
        // The Change methods only store the flag and redraw nothing, so a caller whose view
        // depends on the flag must refresh it itself.
        isSell = isSel;
    }


    /// <summary>
    /// 更改商城开关
    /// </summary>
    public void ChangeShopping(bool isShop)
    {
        isShopping = isShop;
    }

    /// <summary>
    /// 更改黑市开关
    /// </summary>
    public void ChangeBlackShop(bool isBlack)
    {
        isBlackShop = isBlack;
    }


    /// <summary>
    /// 更改仓库开关
    /// </summary>
    public void ChangeDepot(bool isDp)
    {
        isDepot = isDp;
    }


    /// <summary>
    /// 更改干预开关
    /// </summary>
    public void ChangeIns(bool isIn)
    {
        isIns = isIn;
    }




    protected override void Awake()
    {
        base.Awake();

        InitializedData();

        // These starting values are set after InitializedData, so they override anything it may
        // have assigned to these three fields.
        kaka = false;
        isPriceShow = true;
        isDownShootAmmoChange = false;
    }

    private void Update()
    {
        // 展开背包 ***************
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TABAG")) &&
            ManagerBase<LevelStageControl>.Instance.CheckOpen() == false&&
            ManagerBase<RefitControl>.Instance.CheckOpen() == false)
        {
            // The bag toggle reads the first child's activeSelf rather than isOpen. The key is
            // ignored while LevelStageControl or RefitControl report open.
            if (transform.GetChild(0).gameObject.activeSelf == false)
            {
                BeOpened();
            }
            else
            {
                BeClosed();
            }
        }
        // 呼出宠物 ***************
        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("PPET")) &&
            ManagerBase<GameManager>.Instance.blackTime <= 0 &&
            ManagerBase<CurrentDataHub>.Instance.petPorjectDic[7] > 0 &&
            notesWindow.activeSelf == false &&
            ManagerBase<RefitControl>.Instance.CheckOpen() == false &&
            ManagerBase<LevelStageControl>.Instance.CheckOpen() == false)
        {
            // Opening the pet bag always requires blackTime at or below zero, petPorjectDic[7]
            // above zero, and the notes window, RefitControl and LevelStageControl all closed. In
            // combat it also needs a current pet; outside combat no shop, black shop or sell mode
            // may be active.
            if (ManagerBase<TerrainManager>.Instance.GetCombatState() == true)
            {
                if (ManagerBase<CurrentDataHub>.Instance.nowPet != null)
                {
                    ManagerBase<CurrentDataHub>.Instance.OpenPetBag();
                }
                
            }
            else
            {
                if (isShopping == false && isBlackShop == false && isSell == false)
                {
                    ManagerBase<CurrentDataHub>.Instance.OpenPetBag();
                }
            }
            
        }
        // 开启或关闭价格显示 ***************
        if (Input.GetKeyDown(KeyCode.F5)&& notesWindow.activeSelf == false && ManagerBase<RefitControl>.Instance.CheckOpen() == false)
        {
            // F5 is ignored while the notes window or RefitControl is open. The flag flips even
            // when the bag is closed, but RefreshAll runs only when it is open.
            isPriceShow = !isPriceShow;
            if (isOpen == true)
            {
                RefreshAll();
            }
        }

        // 开启背包时 ***************
        if (isOpen == true)
        {
            // 关闭
            if (Input.GetKeyDown(KeyCode.Escape) && ManagerBase<RefitControl>.Instance.CheckOpen() == false && ManagerBase<SkinControl>.Instance.CheckOpen() == false)
            {
                // Escape closes one layer per press, in this order: refit window, buy window (only
                // in shopping mode), depot buy window, then the bag itself. It is ignored while
                // RefitControl or SkinControl is open.
                if (isRefitting == true)
                {
                    SwitchTheRefitWindow(false, 0, 0);
                }
                else
                {
                    if (isShopping == true && buyWindow.activeSelf == true)
                    {
                        CloseBuy();
                    }
                    else
                    {
                        if (depotBuyWindow.activeSelf == true)
                        {
                            CloseBuyDepot();
                        }
                        else
                        {
                            BeClosed();
                        }
                    }
                }
                
            }

            // 购买窗口确认
            if (isShopping == true && buyWindow.activeSelf == true && ManagerBase<RefitControl>.Instance.CheckOpen() == false)
            {
                // Return confirms the purchase and Backspace cancels it, but only while shopping
                // with the buy window shown and RefitControl closed.
                if (Input.GetKeyDown(KeyCode.Return))
                {
                    Buy();
                }

                if (Input.GetKeyDown(KeyCode.Backspace))
                {
                    CloseBuy();
                }
            }
            

            // 关闭菜单
            if (Input.GetMouseButtonUp(0) && isMenuOpen == true)
            {
                SwitchTheClickMenu(false, 0, 0);
            }

            // 打开菜单
            if(Input.GetMouseButtonDown(1))
            {
                // 若携带中，放下道具
                if (isTouch == true)
                {
                    ClickOver();
                }
                // 若非携带，理应弹出菜单
                else
                {
                    // 若选中有效位点，开启菜单
                    if (endTouchPos >= 0 && AreaIDTransToDic(endArea)[endTouchPos].modelID > 0)
                    {
                        // 若在伊卡洛斯模式
                        if (endArea == 2)
                        {
                            // 且为本体
                            if (endTouchPos == 4 && AreaIDTransToDic(endArea)[endTouchPos].modelID > 1)
                            {
                                // In area 2 only slot 4 opens a menu, and only when it holds an
                                // item with modelID above 1; the other cells of that area never
                                // do.
                                SwitchTheClickMenu(true, endArea, endTouchPos);
                            }
                        }
                        // 非伊卡洛斯模式
                        else
                        {
                            // 若是至少二格格道具的从属件
                            if (AreaIDTransToDic(endArea)[endTouchPos].modelID == 1)
                            {
                                // A modelID of 1 marks a cell covered by a larger item; its id
                                // holds the slot of that item's main cell, so the menu opens for
                                // the main cell. An endTouchPos below 0 or an empty slot opens no
                                // menu.
                                SwitchTheClickMenu(true, endArea, AreaIDTransToDic(endArea)[endTouchPos].id);
                            }
                            else
                            {
                                SwitchTheClickMenu(true, endArea, endTouchPos);
                            }
                        }

                    }
                }
            }


            // 翻转
            if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RELO")) && isTouch == true)
            {
                // Rotation works only while carrying. PutDataToFollow is called after the swap, so
                // anything it reads from OffsetV2 and fakeOriginPosV2 is already rotated.
                VirRotate();
                PutDataToFollow();
            }

            // ctrl整理
            // 仅在放下时执行
            if (isTouch == false)
            {
                if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("CTL_L")))
                {
                    isAllPush = true;
                }
                else
                {
                    isAllPush = false;
                }
            }
            else
            {
                isAllPush = false;
            }
        }

        if (isTouch == true)
        {
            // ClickFollow runs every frame while carrying, even when the bag is not open.
            ClickFollow();
        }
    }


    private void FixedUpdate()
    {
        if (isOpen == true)
        {
            // ClickShow runs only while the bag is open; RefreshAllGrid runs on every fixed step
            // while an item is carried.
            ClickShow();
        }
        

        if(isTouch == true)
        {
            RefreshAllGrid();
        }
        
        // ***************
        // 弹药替换计时器

        // 自由模式下禁用
        if(ManagerBase<GameManager>.Instance.CheckMenu() == false && ManagerBase<CurrentDataHub>.Instance.IsAlive() == false)
        {
            // Clearing the timer cancels the whole change, so neither the loading step nor the
            // sound step runs.
            changingMagazineTime = 0;
        }

        if (changingMagazineTime > 0)
        {
            // A start value of 3 goes to 2, then 1 (ammo or magazine loaded), then 0 (finish
            // sound). A start value of 1 reaches 0 on the first step, so the loading branch is
            // skipped and only the sound branch runs.
            changingMagazineTime--;

            // 加载弹夹
            if(changingMagazineTime == 1)
            {
                // Outside down-shoot changes, isInfinitMaga picks GetNewAmmo over GetNewMagazine;
                // CancelInfinitMaga clears that flag.
                if (isDownShootAmmoChange == true)
                {
                    DownMagaConti();
                }
                else
                {
                    if (isInfinitMaga == true)
                    {
                        GetNewAmmo();
                    }
                    else
                    {
                        GetNewMagazine();
                    }
                }
            } 

            if(changingMagazineTime == 0)
            {
                if (kaka == true)
                {

                    if (isDownShootAmmoChange == true)
                    {
                        // The sound is chosen from the weapon's partsD, and values other than the
                        // three listed play nothing. The chain from nowChara to WeaponControl must
                        // resolve, or this step fails.
                        int ammoPart = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().myWeapon.GetComponent<WeaponControl>().myDT.partsD;
                        switch (ammoPart)
                        {
                            case 2063:
                            case 2064:
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform
                                    .position;
                                break;
                            case 2065:
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9193).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform
                                    .position;
                                break;
                        }
                    }
                    else if (ManagerBase<DataHub>.Instance.kakaWaitWeapon.Contains(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().myWeapon.GetComponent<WeaponControl>().myDT.modelID) == true)
                    {
                        // Weapons whose modelID is listed in kakaWaitWeapon get their finish sound
                        // through the MagaOverWait coroutine with a 0.7 argument. All other
                        // weapons call MagazingOverSound at once.
                        StartCoroutine(MagaOverWait(0.7f));
                    }
                    else
                    {
                         MagazingOverSound();
                    }
                }
            }
            
        }



        if(quickUseTime > 0)
        {
            quickUseTime--;
        }
    }

    /// <summary>
    /// 点击背包内物品
    /// </summary>
    private void ClickMyBag(string ps)
    {
        // ps is parsed into a slot index with ToolManager.GetNumberInt.
        int pos = ToolManager.GetNumberInt(ps);

        // 无特殊开关时
        if (isShopping == false && isSell == false)
        {
            // Clicks are dropped while a magazine change is counting down.
            if (changingMagazineTime <= 0)
            {
                if (isRefitting == true)
                {
                    ClickMyBagRefit(pos);
                }
                else
                {
                    ClickMyBagNormal(pos);
                }
            }
            
        }
        // 出售模块开启时
        else
        {
            // 必须指定卖店
            if (isSell == true && AreaIDTransToDic(0)[pos].modelID > 0 && ManagerBase<CurrentDataHub>.Instance.targetBag != null)
            {
                // Selling needs a non-empty slot in area 0 and a target bag. transPos resolves a
                // covered cell (modelID 1) to its main cell through id; for example, clicking a
                // cell whose id is 12 sells the item whose main cell is slot 12.
                int transPos = 0;
                
                if (AreaIDTransToDic(0)[pos].modelID > 1)
                {
                    transPos = pos;
                }
                else
                {
                    transPos = AreaIDTransToDic(0)[pos].id;
                }

                // 只要不是出售锁定物品就可以出售
                if (AreaIDTransToDic(0)[transPos].modelID != 4621 && 
                    ManagerBase<CurrentDataHub>.Instance.lockList.Contains(AreaIDTransToDic(0)[transPos].modelID) == false)
                {
                    // 如果带了限制物件
                    // 不管贩卖成功与否，直接更新数据
                    int value = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(0), transPos, AreaIDTransToDic(1), AreaIDTransToDic(0)[transPos]);

                    // Items with modelID 4621 or listed in lockList never reach this point.
                    // AllTrans moves the item from area 0 to area 1. A positive return is written
                    // into the bag slot's nowStack, and -1 shows talk text 4. Any other return
                    // changes nothing here, and price and view are refreshed in every case.
                    if(value > 0)
                    {
                        ManagerBase<CurrentDataHub>.Instance.myBag[transPos].nowStack = value;
                    }

                    if (value == -1)
                    {
                        ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(4));
                    }

                    RefreshPrice();
                    RefreshAll();
                }
                
            }
        }

        // ShowAmmo runs after every click, whichever branch was taken or skipped.
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
    }

    /// <summary>
    /// 点击背包内物品——维修状态
    /// </summary>
    private void ClickMyBagRefit(int clickPos)
    {
        // 被识别的目标物件(及其大型模块)
        int target = 0;
        // 被识别的目标物件栏位
        int targetPos = -1;

        // target receives the item model and targetPos its main slot, with a covered cell
        // redirected through its id. An empty slot leaves target 0 and targetPos -1, so the check
        // below rejects it.
        if (ManagerBase<CurrentDataHub>.Instance.myBag[clickPos].modelID > 1)
        {
            target = ManagerBase<CurrentDataHub>.Instance.myBag[clickPos].modelID;
            targetPos = clickPos;
        }
        else if (ManagerBase<CurrentDataHub>.Instance.myBag[clickPos].modelID == 1)
        {
            target = ManagerBase<CurrentDataHub>.Instance.myBag[ManagerBase<CurrentDataHub>.Instance.myBag[clickPos].id].modelID;
            targetPos = ManagerBase<CurrentDataHub>.Instance.myBag[clickPos].id;
        }

        // 若包内为有效模块
        // 且为武器部件
        if (target > 1 && targetPos >= 0 && ManagerBase<DataHub>.Instance.GetPartsWhiteList(AreaIDTransToDic(refitArea)[refitPos].modelID).Contains(target) == true)
        {
            // itemPos picks the part slot, which InstallParts numbers A=1 through G=7: 1 goes to
            // A, 2 to D, 3 to E, 4 to G and 5 to F. Position 6 fills the first empty slot of B, C
            // and D, and 7 to 10 the first empty slot of A to D. The bag item is destroyed only
            // after it has been installed; if the slot is taken, the item stays in the bag.
            switch (ManagerBase<DataHub>.Instance.itemDataDic[target].itemPos)
            {
                case 1:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsA == 0)
                        {
                            InstallParts(1, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 2:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsD == 0)
                        {
                            InstallParts(4, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 3:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsE == 0)
                        {
                            InstallParts(5, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 4:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsG == 0)
                        {
                            InstallParts(7, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 5:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsF == 0)
                        {
                            InstallParts(6, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 6:
                    {
                        // For example, itemPos 6 with B filled and C empty installs into slot 3,
                        // then removes the item from the bag.
                        if (AreaIDTransToDic(refitArea)[refitPos].partsB == 0)
                        {
                            InstallParts(2, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        else if (AreaIDTransToDic(refitArea)[refitPos].partsC == 0)
                        {
                            InstallParts(3, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        else if (AreaIDTransToDic(refitArea)[refitPos].partsD == 0)
                        {
                            InstallParts(4, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
                case 7:
                case 8:
                case 9:
                case 10:
                    {
                        if (AreaIDTransToDic(refitArea)[refitPos].partsA == 0)
                        {
                            InstallParts(1, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        else if (AreaIDTransToDic(refitArea)[refitPos].partsB == 0)
                        {
                            InstallParts(2, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        else if (AreaIDTransToDic(refitArea)[refitPos].partsC == 0)
                        {
                            InstallParts(3, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        else if (AreaIDTransToDic(refitArea)[refitPos].partsD == 0)
                        {
                            InstallParts(4, ManagerBase<CurrentDataHub>.Instance.myBag[targetPos]);
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, targetPos);
                        }
                        break;
                    }
            }


            

            // Both refreshes run whenever the white list accepted the item, even if every matching
            // slot was occupied or itemPos was outside 1 to 10.
            RefreshAllRefit();
            RefreshAll();
        }
    }







}
