/*
 * Sets up the bag UI's references and button wiring once. It looks up each panel, text and button
 * by fixed child index under the first child of this transform and stores them in fields of the
 * partial class. It then attaches click handlers that call methods defined elsewhere in the class,
 * and tags each bag or equipment slot's MouseTouch with a type and position. The field lookups
 * have to run before the wiring, because the later regions read fields such as clickMenu,
 * refitWindow and depotWindow. Last, it gives the equipment preview images and the hover image
 * their own material copies.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 背包UI控制
/// </summary>
/// 
public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// Every lookup depends on the scene hierarchy, so reordering or inserting children under
    /// transform.GetChild(0) silently changes which object each field gets. AddListener appends a
    /// handler, so calling this method a second time makes every button run its handler twice.
    /// </summary>
    public void InitializedData()
    {
        #region 常用物体为全局变量
        // Children 0 to 4 of the root panel are taken in order: equipment, bag grid, target bag
        // grid and the two content objects.
        myEquipment_GOBJ = transform.GetChild(0).GetChild(0).gameObject;
        myBag_GOBJ = transform.GetChild(0).GetChild(1).gameObject;
        targetBag_GOBJ = transform.GetChild(0).GetChild(2).gameObject;
        myBagContent_GOBJ = transform.GetChild(0).GetChild(3).gameObject;
        myBagContent2_GOBJ = transform.GetChild(0).GetChild(4).gameObject;

        // The three title texts are the first three children of child 5.
        eqTitle_TXT = transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>();
        bagTile_TXT = transform.GetChild(0).GetChild(5).GetChild(1).GetComponent<Text>();
        targetTile_TXT = transform.GetChild(0).GetChild(5).GetChild(2).GetComponent<Text>();

        nowTouchImage = transform.GetChild(0).GetChild(6).gameObject;

        clickMenu = transform.GetChild(0).GetChild(7).gameObject;

        refitWindow = transform.GetChild(0).GetChild(8).gameObject;
        // Child 1 of the refit window is its close button, which is wired further down. Children 2
        // to 5 are the frames cached here.
        refitMainFrame = refitWindow.transform.GetChild(2).gameObject;//展示当前品牌零件以及配方的主框
        refitMessageFrame = refitWindow.transform.GetChild(3).gameObject;//展示技能描述以及配方的描述的框框
        refitPartsFrameWeapon = refitWindow.transform.GetChild(4).gameObject;//展示武器零部件的框框
        refitPartsFrameEquipment = refitWindow.transform.GetChild(5).gameObject;//展示装备零部件的框框

        depotWindow = transform.GetChild(0).GetChild(9).gameObject;

        sell_BT = transform.GetChild(0).GetChild(10).GetComponent<Button>();
        myGP_TXT = transform.GetChild(0).GetChild(11).GetChild(0).GetComponent<Text>();

        buyWindow = transform.GetChild(0).GetChild(12).gameObject;
        // Child 13 is not read here, so the refresh button is child 14. Its lambda calls
        // RefreshBlackShop on each click.
        refreshBT = transform.GetChild(0).GetChild(14).GetComponent<Button>();
        refreshBT.onClick.AddListener(() => {/*Execute*/RefreshBlackShop();/*End*/ });

        depotBuyWindow = transform.GetChild(0).GetChild(15).gameObject;

        autoTidy_Bag = transform.GetChild(0).GetChild(16).GetChild(0).GetComponent<Button>();
        autoTidy_TargetBag = transform.GetChild(0).GetChild(16).GetChild(1).GetComponent<Button>();
        getAll_BT = transform.GetChild(0).GetChild(16).GetChild(2).GetComponent<Button>();
        stackAll_BT = transform.GetChild(0).GetChild(16).GetChild(3).GetComponent<Button>();
        getMark_BT = transform.GetChild(0).GetChild(16).GetChild(4).GetComponent<Button>();

        shopLevelBar = transform.GetChild(0).GetChild(17).gameObject;
        // Each of the first six children of the level bar must have a Button. tempInd copies i + 1
        // inside the loop so that each lambda captures its own value. For example, child 0 calls
        // ChangeShopLevel(1) and child 5 calls ChangeShopLevel(6). If the lambda captured i, every
        // button would see the loop variable's final value instead.
        for (int i = 0; i < 6; i++) 
        {
            int tempInd = i + 1;
            shopLevelBar.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/ChangeShopLevel(tempInd);/*End*/});
        }

        notesWindow = transform.GetChild(0).GetChild(18).gameObject;
        // Both texts sit under the notes window's first child, at its child 1, children 0 and 2.
        inputGray_TXT = notesWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>();
        hint_TXT = notesWindow.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Text>();
        #endregion

        #region 初始化背包和装备点击响应
        // Every child of the bag grid must carry both a Button and a MouseTouch. Otherwise
        // GetComponent returns null and the assignment below throws.
        for (int i = 0; i < myBag_GOBJ.transform.childCount; i++)
        {
            // goOn is declared inside the loop body, so each slot's handler keeps its own index
            // string. For example, slot 3 calls ClickMyBag("3").
            string goOn = i.ToString();
            myBag_GOBJ.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/ClickMyBag(goOn);/*End*/});
            // myTp 0 marks a slot as the player's bag, and myPos stores the same index string the
            // click handler receives.
            myBag_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myTp = 0;
            myBag_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myPos = goOn;
        }
        // The target bag uses the same per-slot wiring, but with ClickTargetBag and myTp 1.
        for (int i = 0; i < targetBag_GOBJ.transform.childCount; i++)
        {
            string goOn = i.ToString();
            targetBag_GOBJ.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/ClickTargetBag(goOn);/*End*/});
            targetBag_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myTp = 1;
            targetBag_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myPos = goOn;
        }
        // The bound childCount - 1 leaves out the last child, which holds the weapon slots handled
        // in the next loop. With 10 children, indices 0 to 8 become equipment positions "0" to
        // "8", tagged myTp 2.
        for (int i = 0;i< myEquipment_GOBJ.transform.childCount-1;i++)
        {
            string goOn = i.ToString();
            myEquipment_GOBJ.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/ClickEquipment(goOn);/*End*/});
            myEquipment_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myTp = 2;
            myEquipment_GOBJ.transform.GetChild(i).GetComponent<MouseTouch>().myPos = goOn;
        }
        // The loop count comes from the last child, but the body reads GetChild(9), so both refer
        // to the same object only when the equipment panel has exactly 10 children. Positions are
        // offset by 9, so weapon child 0 becomes "9" and child 1 becomes "10". They continue the
        // equipment numbering and go to the same ClickEquipment handler.
        for (int i = 0;i< myEquipment_GOBJ.transform.GetChild(myEquipment_GOBJ.transform.childCount - 1).childCount;i++)
        {
            int temp = i + 9;
            string goOn = temp.ToString();
            /*武器*/
            myEquipment_GOBJ.transform.GetChild(9).GetChild(i).GetComponent<Button>().onClick.
                 AddListener(() => {/*Execute*/ClickEquipment(goOn); /*End*/});
            myEquipment_GOBJ.transform.GetChild(9).GetChild(i).GetComponent<MouseTouch>().myTp = 2;
            myEquipment_GOBJ.transform.GetChild(9).GetChild(i).GetComponent<MouseTouch>().myPos = goOn;
        }
        #endregion

        #region 点击右键菜单的响应
        //进背包使用物品，【使用】按钮
        clickMenu.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/UseItem();/*End*/ });
        //拆包的时候把包裹的物品分一半，【分1/2】按钮
        clickMenu.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/HalfPickItem(); /*End*/});
        //拆包，【拆开】按钮
        clickMenu.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/UnpackItem(); /*End*/});
        //打开制作物品的记事本窗口，【制作】按钮
        clickMenu.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/WantToNotes(); /*End*/});
        //在己方空间执行的卸下装备，【卸下】按钮
        clickMenu.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/UnloadItem(); /*End*/});
        //通用，容器的打开
        clickMenu.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/RefitItem(); /*End*/});
        //在可以存放装备的地方直接出售，【出售】按钮
        clickMenu.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/AllSellTry(); /*End*/});
        //上锁物品     【上锁】按钮
        clickMenu.transform.GetChild(7).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/LockItem(); /*End*/});
        //标记物品，【标记】按钮
        clickMenu.transform.GetChild(8).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/MarkItem(); /*End*/});
        //充能，【充能】按钮
        clickMenu.transform.GetChild(9).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/Recharge(); /*End*/});
        //己方操作转换物品，【转化】按钮
        clickMenu.transform.GetChild(10).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/Deliver(); /*End*/});
        //从己方存放容器取出物品放置对应类型的武器墙，【收取】按钮
        clickMenu.transform.GetChild(11).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/CollectToWeaponWall(); /*End*/});
        //选择转换的装备皮肤，【换装】按钮
        clickMenu.transform.GetChild(12).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/Skin(); /*End*/});
        //突变物品，【突变】按钮
        clickMenu.transform.GetChild(13).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/Mutate(); /*End*/});
        //使用的是别人的物品，取得属于自己的那一份，【取得】按钮
        clickMenu.transform.GetChild(14).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/GetSkin(); /*End*/});
        //放弃物品，【放弃】按钮
        clickMenu.transform.GetChild(15).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/AbandonItem(); /*End*/});
        #endregion

        #region 拆包窗口的响应
        //关闭窗口，【X】按钮
        refitWindow.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchTheRefitWindow(false, 0, 0); /*End*/});

        //武器的“拆”按钮的响应
        refitPartsFrameWeapon.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(0); /*End*/});
        // Each child of the weapon parts frame passes its own index to DismantleParts. Child 1
        // passes 1, and so on through child 6, which passes 6.
        refitPartsFrameWeapon.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(1); /*End*/});
        refitPartsFrameWeapon.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(2); /*End*/});
        refitPartsFrameWeapon.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(3); /*End*/});
        refitPartsFrameWeapon.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(4); /*End*/});
        refitPartsFrameWeapon.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(5); /*End*/});
        refitPartsFrameWeapon.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(6); /*End*/});

        // The equipment parts frame reuses DismantleParts with indices 0 to 3. The index alone
        // therefore does not tell the handler which of the two frames was clicked.
        refitPartsFrameEquipment.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(0); /*End*/});
        refitPartsFrameEquipment.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(1); /*End*/});
        refitPartsFrameEquipment.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(2); /*End*/});
        refitPartsFrameEquipment.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/DismantleParts(3); /*End*/});
        #endregion

        #region 仓库窗口的响应
        // The depot window's children 0 to 11 each call SwitchDepot with their own index. Adding a
        // twelfth tab needs another line here, since no loop reads childCount.
        depotWindow.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(0); /*End*/});
        depotWindow.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(1); /*End*/});
        depotWindow.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(2); /*End*/});
        depotWindow.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(3); /*End*/});
        depotWindow.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(4); /*End*/});
        depotWindow.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(5); /*End*/});
        depotWindow.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(6); /*End*/});
        depotWindow.transform.GetChild(7).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(7); /*End*/});
        depotWindow.transform.GetChild(8).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(8); /*End*/});
        depotWindow.transform.GetChild(9).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(9); /*End*/});
        depotWindow.transform.GetChild(10).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(10); /*End*/});
        depotWindow.transform.GetChild(11).GetComponent<Button>().onClick.AddListener(() => {/*Execute*/SwitchDepot(11); /*End*/});

        // The sell button calls SellAll with no arguments.
        sell_BT.onClick.AddListener(() => {/*Execute*/SellAll(); /*End*/});
        #endregion

        #region 商店购买界面的响应
        // In the buy window, children 2 and 3 of its first child are the confirm and close
        // buttons.
        buyWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/Buy(); /*End*/});

        buyWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/CloseBuy(); /*End*/});
        #endregion

        #region 媒体包仓库购买窗口的响应
        // The depot purchase window uses the same layout as the buy window: confirm at child 2 and
        // close at child 3.
        depotBuyWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/BuyDepot(); /*End*/});

        depotBuyWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/CloseBuyDepot(); /*End*/});
        #endregion

        #region 快速按键的响应
        // Both tidy buttons pass 0 and a bag from CurrentDataHub.Instance. The lambda reads myBag
        // or targetBag at click time, not when wiring, so it always gets whichever bag the hub
        // holds at that moment.
        autoTidy_Bag.onClick.AddListener(() => {/*Execute*/AutoTidy(0, CurrentDataHub.Instance.myBag);/*End*/});
        autoTidy_TargetBag.onClick.AddListener(() => {/*Execute*/AutoTidy(0, CurrentDataHub.Instance.targetBag);/*End*/});
        // The gather, stack-all and gather-marked buttons call their handlers. AutoStack also
        // receives 0.
        getAll_BT.onClick.AddListener(() => {/*Execute*/GetAll(); /*End*/});
        stackAll_BT.onClick.AddListener(() => {/*Execute*/AutoStack(0); /*End*/});
        getMark_BT.onClick.AddListener(() => {/*Execute*/GetMarkItem(); /*End*/});
        #endregion

        #region 记事本窗口的响应
        //查看记事本，记事本窗口关闭按钮
        notesWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/Notes(); /*End*/});
        // Children 2 and 3 of the notes window's first child call Notes and CloseNotesWindow.
        notesWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.
            AddListener(() => {/*Execute*/CloseNotesWindow(); /*End*/});
        #endregion

        #region 设置原材质
        // new Material copies the image's current material, and assigning the copy gives that
        // Image its own instance. Later property changes on one preview image then do not alter
        // the shared material or any other image that uses it.
        Material tempmat;
        //我的装备
        tempmat = new Material(myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetComponent<Image>().material);
        myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetComponent<Image>().material = tempmat;
        // The preview root is child 1, child 0 of equipment slot 6. Its child 2 carries the Image
        // on itself. Every other child carries it on its own first child, so a child without that
        // Image throws here.
        for (int i = 0; i < myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).childCount; i++)
        {
            if (i == 2)//锁定锚点的图片直接在该节点上
            {
                tempmat = new Material(myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetChild(i).GetComponent<Image>().material);
                myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetChild(i).GetComponent<Image>().material = tempmat;
                continue;
            }
            tempmat = new Material(myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material);
            myEquipment_GOBJ.transform.GetChild(6).GetChild(1).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material = tempmat;
        }

        //对方装备
        tempmat = new Material(myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetComponent<Image>().material);
        // The same cloning runs for equipment slot 7's preview, with the same rule about child 2.
        myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetComponent<Image>().material = tempmat;
        for (int i = 0; i < myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).childCount; i++)
        {
            if (i == 2)//锁定锚点的图片直接在该节点上
            {
                tempmat = new Material(myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetChild(i).GetComponent<Image>().material);
                myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetChild(i).GetComponent<Image>().material = tempmat;
                continue;
            }
            tempmat = new Material(myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material);
            myEquipment_GOBJ.transform.GetChild(7).GetChild(1).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material = tempmat;
        }


        // The hover image's first child has the same layout. Cloning its materials keeps changes
        // made while showing a hovered item off the preview slots and the shared asset.
        tempmat = new Material(nowTouchImage.transform.GetChild(0).GetComponent<Image>().material);
        nowTouchImage.transform.GetChild(0).GetComponent<Image>().material = tempmat;
        for (int i = 0; i < nowTouchImage.transform.GetChild(0).childCount; i++)
        {
            if (i == 2)//锁定锚点的图片直接在该节点上
            {
                tempmat = new Material(nowTouchImage.transform.GetChild(0).GetChild(i).GetComponent<Image>().material);
                nowTouchImage.transform.GetChild(0).GetChild(i).GetComponent<Image>().material = tempmat;
                continue;
            }
            tempmat = new Material(nowTouchImage.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material);
            nowTouchImage.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().material = tempmat;
        }

        #endregion
    }
}
