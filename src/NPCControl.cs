/*
 * Drives the town NPC service panels held as children of this object. Awake caches each panel and
 * binds its buttons to handlers by fixed child-index paths, closes all panels, draws three
 * distinct dish IDs, and gives the weapon-wall images their own material copies. One bool flag per
 * service records which panel is open: CheckOpen reports whether any is, and Update reads the
 * nurse, repair and wall flags to map Return, Backspace and Escape to their confirm and cancel
 * handlers. A list of lost items, capped at 50, is kept here with add, remove and reset
 * operations. The crafting panel opens through BeOpened_Collect, and ExchangeItem checks the
 * chosen recipe against depot stock before showing the confirmation popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class NPCControl : ManagerBase<NPCControl>
{
    //工匠
    public bool isCollect;
    /// <summary>
    /// Awake resets this to 0, and the eight category buttons bound in Awake pass 0 to 7 to
    /// ClickCollectType.
    /// </summary>
    private int craftListType;
    //殡葬
    private bool isSkill;
    //診所
    private bool isNurse;
    //工造
    private bool isRepair;
    //GOAT酒吧
    private bool isExpress;
    //武器牆
    private bool isWall;
    //宠物店
    public bool isOtaku;
    public bool isCuisine;
    public bool isPet;
    //工匠
    private int wantToExchangeItemID;
    private CurrentItemData wantToExchangeItem;
    //厨师
    public int cuisineA;//A号，随机生成一次
    /// <summary>
    /// Holds the recipe data that DataHub.GetCuisineMetaList returns for cuisineA, keyed by int
    /// with int arrays as values. The B and C maps are filled the same way.
    /// </summary>
    private Dictionary<int, int[]> cuisineA_MetaDic;
    public int cuisineB;//B号，随机生成一次
    private Dictionary<int, int[]> cuisineB_MetaDic;
    public int cuisineC;//C号，随机生成一次
    private Dictionary<int, int[]> cuisineC_MetaDic;
    private int choiceCuisine;//選擇的要煮的東西
    private Dictionary<int, int[]> cuisine_MetaDic;

    private Dictionary<int, CurrentItemData> tempBag;

    //工匠
    private Text collectTile_TXT;
    private GameObject collectContent;
    private GameObject exchangeWindow;
    private GameObject collectChange;
    //殡葬
    private Text skillTitle_TXT;
    private Text skillDes_TXT;
    private GameObject skillContent;
    //天赋
    private Text talentTitle_TXT;
    private GameObject talentContent;
    //诊所
    private GameObject nurseWindow;
    private int curePrice;
    //寵物商店相關的
    private GameObject petMessageFrame_A;
    private GameObject petMessageFrame_B;
    private GameObject petMessageFrame_C;


    //工造
    private GameObject repairWindow;
    private int repairPrice;


    //裝備訂造
    private GameObject otakuWindow;


    //GOAT酒吧
    private GameObject expressWindow;
    public int expressCount;


    //武器牆
    private GameObject weaponWallWindow;
    private bool isPushWall;
    private int pushPos;
    private int getPos;


    //存遺失物品
    public List<CurrentItemData> lostItemDic;


    /// <summary>
    /// 判斷是哪個視窗被開啟中
    /// </summary>
    public bool CheckOpen()
    {
        // Returns true when any one of the nine service flags is set, so a caller can tell that
        // some NPC panel is in front.
        if (isCollect || isSkill || isNurse || isCuisine || isPet || isRepair
            || isOtaku || isExpress || isWall)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 清除遺失物品
    /// </summary>
    public void ClearItem()
    {
        // The old list is emptied before it is replaced, so any other holder of a reference to it
        // also sees no items. The fresh list leaves lostItemDic non-null afterwards, which
        // RemoveItem relies on.
        if (lostItemDic != null)
        {
            lostItemDic.Clear();
        }
        lostItemDic = new List<CurrentItemData>();
    }


    /// <summary>
    /// 遺失物品
    /// </summary>
    public void PutItemToLostDic(CurrentItemData newItm)
    {
        // A null list, before ClearItem has ever run, silently drops the item.
        if (lostItemDic != null)
        {
            //庫存上限
            if (lostItemDic.Count < 50)
            {
                // At 50 entries further items are dropped without notice; for example, the 51st
                // call adds nothing.
                lostItemDic.Add(newItm);
            }
        }
    }


    /// <summary>
    /// 物品撿回來了
    /// </summary>
    public void RemoveItem(CurrentItemData remItm)
    {
        // lostItemDic is not null-checked here, so ClearItem must have run first, as Awake does.
        // List.Remove takes out only the first matching entry, so an item added twice needs two
        // calls.
        if (lostItemDic.Contains(remItm))
        {
            lostItemDic.Remove(remItm);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        //工匠
        collectTile_TXT = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        collectContent = transform.GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject;
        exchangeWindow = transform.GetChild(0).GetChild(0).GetChild(2).gameObject;

        //寵物店
        petMessageFrame_A = transform.GetChild(4).GetChild(0).gameObject;
        petMessageFrame_B = transform.GetChild(4).GetChild(1).gameObject;
        // Frame C is child 3 of the pet panel, because child 2 is the close button bound on the
        // next line.
        petMessageFrame_C = transform.GetChild(4).GetChild(3).gameObject;
        transform.GetChild(4).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_Pet(); });
        petMessageFrame_C.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { BuildPetHouse(); });
        petMessageFrame_C.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_Pet(); });
        petMessageFrame_A.transform.GetChild(1).GetChild(6).GetComponent<Button>().onClick.AddListener(delegate () { HouseUpgrade(); });
        petMessageFrame_A.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { WanToChangePet(); });
        petMessageFrame_A.transform.GetChild(3).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { Feed(); });
        // Nine skill rows, each with its upgrade button at child 2, pass their row index 0 to 8 in
        // hierarchy order.
        petMessageFrame_B.transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(0); });
        petMessageFrame_B.transform.GetChild(1).GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(1); });
        petMessageFrame_B.transform.GetChild(1).GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(2); });
        petMessageFrame_B.transform.GetChild(1).GetChild(3).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(3); });
        petMessageFrame_B.transform.GetChild(1).GetChild(4).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(4); });
        petMessageFrame_B.transform.GetChild(1).GetChild(5).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(5); });
        petMessageFrame_B.transform.GetChild(1).GetChild(6).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(6); });
        petMessageFrame_B.transform.GetChild(1).GetChild(7).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(7); });
        petMessageFrame_B.transform.GetChild(1).GetChild(8).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { PetSkillUpgrade(8); });

        //工造
        repairWindow = transform.GetChild(5).gameObject;
        repairWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { Repair(); });
        repairWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { NoRepair(); });


        //裝備訂造
        otakuWindow = transform.GetChild(6).gameObject;
        otakuWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () 
                                                                { PCUpgrade(); });
        otakuWindow.transform.GetChild(0).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
                                                                { NoPCUpgrade(); });


        //GOAT酒吧
        expressWindow = transform.GetChild(7).gameObject;
        expressWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_ExpressBox(); });


        //武器牆
        weaponWallWindow = transform.GetChild(8).gameObject;
        weaponWallWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { CloseWeaponWall(); });


        //工匠
        transform.GetChild(0).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_Collect(); });
        //殡葬
        transform.GetChild(1).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_Skill(); });
        exchangeWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { Exchange(); });
        exchangeWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { NoExchange(); });
        //技能
        skillTitle_TXT = transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>();
        skillDes_TXT = transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Text>();
        skillContent = transform.GetChild(1).GetChild(0).GetChild(1).gameObject;

        // Seven skill rows pass 0 to 6 to UpgradeSkill, following their order in the hierarchy.
        skillContent.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(0); });
        skillContent.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(1); });
        skillContent.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(2); });
        skillContent.transform.GetChild(3).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(3); });
        skillContent.transform.GetChild(4).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(4); });
        skillContent.transform.GetChild(5).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(5); });
        skillContent.transform.GetChild(6).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { UpgradeSkill(6); });
        //天賦
        talentTitle_TXT = transform.GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>();
        talentContent = transform.GetChild(1).GetChild(1).GetChild(1).GetChild(0).GetChild(0).gameObject;

        //诊所相关的
        nurseWindow = transform.GetChild(2).gameObject;
        nurseWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { Cure(); });
        nurseWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { NoCure(); });

        // The eight category tabs map to craft list types 0 to 7.
        collectChange = transform.GetChild(0).GetChild(0).GetChild(4).gameObject;
        collectChange.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(0); });
        collectChange.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(1); });
        collectChange.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(2); });
        collectChange.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(3); });
        collectChange.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(4); });
        collectChange.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(5); });
        collectChange.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(6); });
        collectChange.transform.GetChild(7).GetComponent<Button>().onClick.AddListener(delegate () { ClickCollectType(7); });

        //厨师
        transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate () { WantToCuisine(1); }); ;
        // Together with the button above, the three dish buttons pass 1, 2 and 3 to WantToCuisine,
        // not zero-based indexes.
        transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate () { WantToCuisine(2); }); ;
        transform.GetChild(3).GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { WantToCuisine(3); }); ;
        transform.GetChild(3).GetChild(0).GetChild(2).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate () { Cuisine(); });
        transform.GetChild(3).GetChild(0).GetChild(2).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { CloseCuisine(); });
        transform.GetChild(3).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate () { BeClosed_Chef(); });
        transform.GetChild(3).GetChild(0).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate () { ChefAllRefresh(); });

        //快遞箱相關的
        for (int i = 0; i < 100; i++)
        {
            // i is copied into a per-iteration local so each lambda keeps its own slot index. C#
            // for-loop variables are shared across iterations, so capturing i directly would make
            // every button call GetBoxContent(100). The loop needs the box grid to have at least
            // 100 children, or GetChild fails.
            int value = i;
            expressWindow.transform.GetChild(0).GetChild(1).GetChild(i).GetComponent<Button>().onClick
                .AddListener(delegate () { GetBoxContent(value); });
        }
        expressWindow.transform.GetChild(0).GetChild(4).GetComponent<Button>().onClick
            .AddListener(delegate () { ExpressAllGet(); });
        expressWindow.transform.GetChild(0).GetChild(5).GetComponent<Button>().onClick
            .AddListener(delegate () { ExpressAllSell(); });


        //寵物店寵物相關
        for(int i = 0; i < petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).childCount; i++)
        {
            // Uses the same capture copy. The buy buttons (child 2) and change buttons (child 3)
            // of each pet row are wired in two loops over the same row count.
            int value = i;
            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Button>().onClick
                .AddListener(delegate () { BuyPet(value); });
        }

        for (int i = 0; i < petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).childCount; i++)
        {
            int value = i;
            petMessageFrame_A.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetComponent<Button>().onClick
                .AddListener(delegate () { ChangePet(value); });
        }

        //武器牆
        weaponWallWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetComponent<Button>().onClick
            .AddListener(delegate () { GetWallWeapon(); });
        weaponWallWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetComponent<Button>().onClick
            .AddListener(delegate () { CancelGet(); });
        for (int i = 0; i < weaponWallWindow.transform.GetChild(0).GetChild(0).childCount; i++)
        {
            // Each wall slot passes its own index to ClickWeaponWall, using the same capture copy.
            int value = i;
            weaponWallWindow.transform.GetChild(0).GetChild(0).GetChild(i).GetComponent<Button>().onClick
                .AddListener(delegate () { ClickWeaponWall(value); });
        }


        //關閉所有視窗
        CloseAll();
        // After CloseAll, the exchange selection, lost-item list and craft tab are reset, so the
        // panels start from an empty state.
        wantToExchangeItemID = 0;
        wantToExchangeItem = null;
        ClearItem();
        craftListType = 0;

        // Random.Range with int bounds excludes the maximum, so each dish ID falls in 200 to 217,
        // which is 18 values. B and C are redrawn until all three differ; for example, A = 205 and
        // a first B draw of 205 forces another draw.
        cuisineA = Random.Range(200, 218);
        cuisineB = Random.Range(200, 218);
        while (cuisineB == cuisineA)
        {
            cuisineB = Random.Range(200, 218);
        }
        cuisineC = Random.Range(200, 218);
        while (cuisineC == cuisineA || cuisineC == cuisineB)
        {
            cuisineC = Random.Range(200, 218);
        }
        // The recipe maps are fetched only after the three IDs are settled, so each map matches
        // the dish ID beside it.
        cuisineA_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineA);
        cuisineB_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineB);
        cuisineC_MetaDic = ManagerBase<DataHub>.Instance.GetCuisineMetaList(cuisineC);
        choiceCuisine = 0;

        //武器牆
        isWall = false;
        // Each wall slot's frame image and its icon images get a new Material copied from the
        // current one. Later changes to one slot's material then stay on that instance instead of
        // reaching the material the other slots started from.
        for (int pp = 0; pp < transform.GetChild(8).GetChild(0).GetChild(0).childCount; pp++)
        {
            Material weaponFrame = new Material(transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetComponent<Image>().material);
            transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetComponent<Image>().material = weaponFrame;
            for (int p = 0; p < transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).childCount; p++)
            {
                // Child 2 of the frame carries its Image directly; the other children hold it on
                // their first child.
                if (p == 2)
                {
                    Material weapon = new Material(transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetChild(p).GetComponent<Image>().material);
                    transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetChild(p).GetComponent<Image>().material = weapon;
                }
                else
                {
                    Material weapon = new Material(transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetChild(p).GetChild(0).GetComponent<Image>().material);
                    transform.GetChild(8).GetChild(0).GetChild(0).GetChild(pp).GetChild(0).GetChild(0).GetChild(p).GetChild(0).GetComponent<Image>().material = weapon;
                }
            }
        }
    }

    //調整回車鍵作為確認
    private void Update()
    {
        // Return confirms and Backspace declines the clinic cure, and the same keys act on the
        // repair window below. Both blocks run if both flags are set in the same frame.
        if (isNurse)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                Cure();
            }
            if (Input.GetKeyDown(KeyCode.Backspace))
            {
                NoCure();
            }
        }
        if (isRepair)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                Repair();
            }
            if (Input.GetKeyDown(KeyCode.Backspace))
            {
                NoRepair();
            }
        }
        if (isWall)
        {
            // On the weapon wall Escape only calls CancelGet; no key is bound here for confirming.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                CancelGet();
            }
        }
    }

    #region 采集工匠
    //开启采集医生
    public void BeOpened_Collect()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        // The confirm popup is hidden on every open, so a popup left visible from an earlier visit
        // does not show before a new recipe is chosen.
        exchangeWindow.SetActive(false);
        isCollect = true;
        RefreshCollect();
        ManagerBase<CurrentDataHub>.Instance.ClearSignTouch();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9038);
    }
    //关闭采集医生
    public void BeClosed_Collect()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        exchangeWindow.SetActive(false);
        // Clearing the flag lets CheckOpen return false once no other panel is open.
        isCollect = false;
    }
    //响应选择配方
    public void ExchangeItem(GameObject craftTile)
    {
        // A null tile does nothing. The tile's first child must carry an EXMessageShow, which
        // supplies both the item data and its ID.
        if (craftTile != null)
        {
            //取得要交换物品的相关数据
            wantToExchangeItem = craftTile.transform.GetChild(0).GetComponent<EXMessageShow>().OutputMyData();
            wantToExchangeItemID = craftTile.transform.GetChild(0).GetComponent<EXMessageShow>().myID;
            //判断是否能交换
            bool checkAll = false;
            //拿取该物品的交换方式元数据
            for(int ii = 0; ii < 3; ii++)
            {
                // Each of the three recipe rows from GetCraftItemMet is [item ID, required count].
                // The depot total must be at least the count (>=), and the first shortfall ends
                // the loop with false; for example, needing 5 while holding 3 fails at once.
                int checkID = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[ii][0];
                int checkNumber = ManagerBase<DataHub>.Instance.GetCraftItemMet(wantToExchangeItemID)[ii][1];
                //如果背包所有物品的数量大于需求数量，那么检查下一个物品；否则检查结束
                if (ManagerBase<CurrentDataHub>.Instance.CheckAllDepotHaveSomeThing(checkID) >= checkNumber)
                {
                    checkAll = true;
                }
                else
                {
                    checkAll = false;
                    break;
                }
            }
            //检查通过的话召唤确认界面
            if (ManagerBase<GameManager>.Instance.isDebugMode)
            {
                // Debug mode overrides the stock result, so the popup opens whatever the depot
                // holds.
                checkAll = true;
            }

            if (checkAll)
            {
                // The popup opens only when the check passes. Its title is system text 27, and its
                // body is system text 28, a space, then the item's name. When the check fails
                // nothing visible happens, but the chosen item and ID stay stored.
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9007);
                exchangeWindow.SetActive(true);
                exchangeWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(27);
                exchangeWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = 
                    ToolManager.StringSplicing(new string[] {ManagerBase<TextManager>.Instance.GetTextBySystem(28), 
                        " ", ManagerBase<TextManager>.Instance.GetTextByItems(wantToExchangeItemID) });
            }
        }
    }    
    #endregion
}
