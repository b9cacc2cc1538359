/*
 * Runs the bag screen's depot tabs and depot purchase, the shop buy and sell dialogs, magazine
 * filling and unloading, repair, sending to the weapon wall and dropping items. Its methods pass
 * work through fields of the class. OpenDepotBuy sets depotBuyPos and depotPriceTotal, which
 * BuyDepot reads. WanToBuy sets buyPos and buyPriceTotal for Buy. RefreshPrice sets sellPriceTotal
 * for SellAll. The click-menu methods act on the slot named by menuArea and menuPos, and FillItem
 * acts on fillArea and fillPos. Most actions end with RefreshAll so the UI shows the changed data.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    //切换仓库
    private void SwitchDepot(int ps = 0)
    {
        // Switching is refused while isTouch is set, and talk text 15 is shown instead (see the
        // else branch).
        if (!isTouch)
        {
            // All twelve tabs are first dimmed to 0.7 grey so that only the tab picked below ends
            // up white. This relies on depotWindow having at least twelve children, in the same
            // order as the depot indexes 0 to 11.
            depotWindow.transform.GetChild(0).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(1).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(2).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(3).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(4).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(5).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(6).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(7).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(8).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(9).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(10).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            depotWindow.transform.GetChild(11).GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);

            // Tabs 0 to 5 always open their bag. Tabs 6 to 11 open only when their depotUnlock
            // flag (A to F) is above zero, and otherwise open the purchase dialog. Any other ps
            // opens nothing, but the tabs are still dimmed. Each branch that opens a bag sets
            // unpackArea and unpackPos to -1, so AbandonItem's check against menuArea/menuPos
            // cannot match a container from the earlier view.
            switch (ps)
            {
                case 0:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotA_Bag, -8);
                        depotWindow.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                   break;
                case 1:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotB_Bag, -8);
                        depotWindow.transform.GetChild(1).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    break;
                case 2:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotC_Bag, -8);
                        depotWindow.transform.GetChild(2).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    break;
                case 3:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotD_Bag, -8);
                        depotWindow.transform.GetChild(3).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    break;
                case 4:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotE_Bag, -8);
                        depotWindow.transform.GetChild(4).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    break;
                case 5:
                    SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotF_Bag, -8);
                        depotWindow.transform.GetChild(5).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    break;
                case 6:
                    // A flag above zero means the depot is unlocked. BuyDepot sets the flag to 1
                    // after a successful purchase.
                    if(ManagerBase<CurrentDataHub>.Instance.depotUnlockA > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotG_Bag, -8);
                        depotWindow.transform.GetChild(6).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        // A locked tab is not highlighted. The purchase dialog is opened for it
                        // instead, and the index is kept so BuyDepot knows which flag to set.
                        OpenDepotBuy(6);
                    }
                    break;
                case 7:
                    if (ManagerBase<CurrentDataHub>.Instance.depotUnlockB > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotH_Bag, -8);
                        depotWindow.transform.GetChild(7).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        OpenDepotBuy(7);
                    }
                    break;
                case 8:
                    if (ManagerBase<CurrentDataHub>.Instance.depotUnlockC > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotI_Bag, -8);
                        depotWindow.transform.GetChild(8).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        OpenDepotBuy(8);
                    }
                    break;
                case 9:
                    if (ManagerBase<CurrentDataHub>.Instance.depotUnlockD > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotJ_Bag, -8);
                        depotWindow.transform.GetChild(9).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        OpenDepotBuy(9);
                    }
                    break;
                case 10:
                    if (ManagerBase<CurrentDataHub>.Instance.depotUnlockE > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotK_Bag, -8);
                        depotWindow.transform.GetChild(10).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        OpenDepotBuy(10);
                    }
                    break;
                case 11:
                    if (ManagerBase<CurrentDataHub>.Instance.depotUnlockF > 0)
                    {
                        SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.depotL_Bag, -8);
                        depotWindow.transform.GetChild(11).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        this.unpackArea = -1;
                        this.unpackPos = -1;
                    }
                    else
                    {
                        OpenDepotBuy(11);
                    }
                    break;
                default:
                    break;
            }

            // This runs after the switch, whatever case was taken. It re-darkens every locked tab
            // from 0.7 to 0.4, so a locked tab looks darker than an unlocked tab that is not
            // selected. It also covers the tab that just opened the purchase dialog.
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockA <= 0)
            {
                depotWindow.transform.GetChild(6).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockB <= 0)
            {
                depotWindow.transform.GetChild(7).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockC <= 0)
            {
                depotWindow.transform.GetChild(8).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockD <= 0)
            {
                depotWindow.transform.GetChild(9).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockE <= 0)
            {
                depotWindow.transform.GetChild(10).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
            if (ManagerBase<CurrentDataHub>.Instance.depotUnlockF <= 0)
            {
                depotWindow.transform.GetChild(11).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1);
            }
        }
        else
        {
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(15));
        }

    }
    //打开购买仓库
    private void OpenDepotBuy(int pos)
    {
        // The price is reset first, so a pos outside 6 to 11 leaves depotPriceTotal at 0.
        depotPriceTotal = 0;
        // BuyDepot reads depotBuyPos to choose which unlock flag to set and which tab to open
        // afterwards.
        depotBuyPos = pos;
        // Each locked tab has a fixed GP price that rises with the index, from 350000 for tab 6 to
        // 1930000 for tab 11.
        switch (depotBuyPos)
        {
            case 6:
                depotPriceTotal = 350000;
                break;
            case 7:
                depotPriceTotal = 550000;
                break;
            case 8:
                depotPriceTotal = 850000;
                break;
            case 9:
                depotPriceTotal = 1250000;
                break;
            case 10:
                depotPriceTotal = 1850000;
                break;
            case 11:
                depotPriceTotal = 1930000;
                break;
            default:
                break;
        }
        depotBuyWindow.gameObject.SetActive(true);
        depotBuyWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(195);
        // The dialog body is system text 196 followed by the price. For tab 8 that is text 196
        // then "850000".
        depotBuyWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(196), depotPriceTotal.ToString());
        }
    //购买
    private void BuyDepot()
    {
        // The test uses >=, so an exact balance is enough. For example, 350000 GP buys tab 6 and
        // leaves 0.
        if (ManagerBase<DataHub>.Instance.CheckMyGP() >= depotPriceTotal)
        {
            // GP is deducted before the flag is set. Both happen only inside this branch.
            ManagerBase<DataHub>.Instance.ChangeMyGP(-depotPriceTotal);
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
            // Tabs 6 to 11 map to flags A to F, the same pairing SwitchDepot uses to gate those
            // tabs.
            switch (depotBuyPos)
            {
                case 6:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockA = 1;
                    break;
                case 7:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockB = 1;
                    break;
                case 8:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockC = 1;
                    break;
                case 9:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockD = 1;
                    break;
                case 10:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockE = 1;
                    break;
                case 11:
                    ManagerBase<CurrentDataHub>.Instance.depotUnlockF = 1;
                    break;
                default:
                    break;
            }
            ManagerBase<DataHub>.Instance.GetRecord(34, 1);
            // Base data and depot 0 are saved right after the GP change and the unlock, so both
            // are written to storage together.
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
            // The order matters here. The flag is already set when SwitchDepot(depotBuyPos) runs,
            // so SwitchDepot opens the new depot and highlights it instead of opening the purchase
            // dialog again. SwitchDepot still does nothing if isTouch is set.
            CloseBuyDepot();
            SwitchDepot(this.depotBuyPos);
            RefreshAll();
        }
        else
        {
            // Without enough GP, talk text 3 and sound 9002 play and the dialog closes. GP and the
            // flags stay unchanged.
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(3));
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            CloseBuyDepot();
            RefreshAll();
        }
    }
    //关闭购买窗口
    private void CloseBuyDepot()
    {
        depotBuyWindow.gameObject.SetActive(false);
    }

    //出售按钮
    private void SellAll()
    {
        // The payout is the sellPriceTotal that RefreshPrice last computed. RefreshPrice therefore
        // has to have run after area 1 last changed, or the GP paid will not match the items
        // removed below. The same amount is added to records 1 and 2.
        ManagerBase<DataHub>.Instance.ChangeMyGP(sellPriceTotal);
        ManagerBase<DataHub>.Instance.GetRecord(1, sellPriceTotal);
        ManagerBase<DataHub>.Instance.GetRecord(2, sellPriceTotal);
        // Slots 0 to 116 of area 1 are visited by index, so area 1 needs keys for all of them.
        // Only slots with modelID above 1 hold a sellable item. Each such item first unlocks its
        // handbook entry and price entry, then is destroyed.
        for (int i = 0; i < 117; i++)
        {
            if (AreaIDTransToDic(1)[i].modelID > 1)
            {
                ManagerBase<CurrentDataHub>.Instance.UnlockHandBook(AreaIDTransToDic(1)[i].modelID);
                ManagerBase<CurrentDataHub>.Instance.UnlockPrice(AreaIDTransToDic(1)[i].modelID);
                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(1), i);
            }
        }
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9018);
        // After the items are removed, base data, depot 0 and the handbook are saved. RefreshPrice
        // then recomputes the total from what is left in area 1 and updates the sell button label.
        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60009, 2, 1);
        ManagerBase<DataHub>.Instance.SaveBaseData();
        ManagerBase<DataHub>.Instance.SaveDepot(0);
        ManagerBase<CurrentDataHub>.Instance.SaveHandBookData();
        RefreshPrice();
        RefreshAll();
    }
    //回退
    private void SellBack()
    {
        // This runs only in sell mode with a targetBag present. Each item in area 1 slots 0 to 116
        // is handed to AllTrans to move into area 0.
        if (this.isSell && ManagerBase<CurrentDataHub>.Instance.targetBag != null)
        {
            for (int i = 0; i < 117; i++)
            {
                if (AreaIDTransToDic(1)[i].modelID > 1)
                {
                    // AllTrans returns a sign. A positive sign is written as the nowStack of
                    // targetBag slot i. A sign of -1 only logs that the move failed because the
                    // target space is full. Any other value is ignored.
                    int sign = ManagerBase<CurrentDataHub>.Instance.AllTrans(AreaIDTransToDic(1), i, AreaIDTransToDic(0), AreaIDTransToDic(1)[i]);
                    if (sign > 0)
                    {
                        ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack = sign;
                    }
                    if (sign == -1)
                    {
                        Debug.Log("弹出提示：转移失败，目标空间已满");
                    }
                }
            }
        }
    }
    //确认购买按钮
    private void WanToBuy(int ps)
    {
        // buyPos is kept for Buy. The total is reset so an empty slot, with modelID 1 or below,
        // leaves 0 and opens no dialog.
        buyPos = ps;
        buyPriceTotal = 0;
        if (AreaIDTransToDic(1)[buyPos].modelID > 1)
        {
            // The total is the unit shopping price times the stack. In the black shop it is
            // doubled, and model 4056 is tripled on top of that. Example: price 100 and stack 5
            // give 500, 1000 in the black shop, and 3000 there for model 4056.
            buyPriceTotal = AreaIDTransToDic(1)[buyPos].GetShoppingPrice() * AreaIDTransToDic(1)[buyPos].nowStack;
            if (this.isBlackShop)
            {
                buyPriceTotal *= 2;
                if (AreaIDTransToDic(1)[buyPos].modelID == 4056)
                {
                    buyPriceTotal *= 3;
                }
            }

            buyWindow.gameObject.SetActive(true);
            buyWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(1);
            buyWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(5), ":", ManagerBase<TextManager>.Instance.GetTextByItems(AreaIDTransToDic(1)[buyPos].modelID), "  GP:", buyPriceTotal.ToString());

            // When CheckCuisine() returns 201, the label adds in green the price times 0.7,
            // rounded up, for example 1000 becomes 700 and 333 becomes 234. buyPriceTotal itself
            // is not reduced here; Buy applies the same discount.
            if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 201)
            {
                buyWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(5), ":", ManagerBase<TextManager>.Instance.GetTextByItems(AreaIDTransToDic(1)[buyPos].modelID), "  GP:", buyPriceTotal.ToString(), "<color=#00FF00>(",ToolManager.FloatToInt_ByUp(buyPriceTotal * 0.7f).ToString(), ")</color>");
            }
        }
    }
    //关闭购买界面
    private void CloseBuy()
    {
        this.buyWindow.gameObject.SetActive(false);
    }
    //购买
    private void Buy()
    {
        // The discount overwrites buyPriceTotal in place, before the GP check. Buy therefore
        // relies on WanToBuy having just stored the full total.
        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 201)
        {
            buyPriceTotal = ToolManager.FloatToInt_ByUp(buyPriceTotal * 0.7f);
        }

        if (ManagerBase<DataHub>.Instance.CheckMyGP() >= buyPriceTotal)
        {
            // GP is deducted and record 3 updated only if GetNewBagGoods adds the same model and
            // stack to myBag. The area 1 slot is not changed here.
            if (ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, AreaIDTransToDic(1)[buyPos].modelID, AreaIDTransToDic(1)[buyPos].nowStack))
            {
                ManagerBase<DataHub>.Instance.ChangeMyGP(-buyPriceTotal);
                ManagerBase<DataHub>.Instance.GetRecord(3, buyPriceTotal);
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9017);
                ManagerBase<DataHub>.Instance.SaveBaseData();
            }
            else
            {
                // If the bag cannot take the goods, talk text 2 and sound 9002 play and no GP is
                // spent.
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));
                ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
            }
        }
        else
        {
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(3));
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9002);
        }
        // The buy dialog closes in every outcome, and the view refreshes.
        CloseBuy();
        RefreshAll();
    }
    //刷新总价格
    private void RefreshPrice()
    {
        // The total covers every key in area 1, while SellAll walks slots 0 to 116. Each unit
        // sells for half its sell price, rounded up, and that is multiplied by the stack. Example:
        // sell price 25 gives 12.5, rounded up to 13, so a stack of 4 is worth 52.
        int total = 0;
        foreach (int key in AreaIDTransToDic(1).Keys)
        {
            if (AreaIDTransToDic(1)[key].modelID > 1)
            {
                total += (ToolManager.FloatToInt_ByUp(AreaIDTransToDic(1)[key].GetSellPrice() * 0.5f)) * AreaIDTransToDic(1)[key].nowStack;
                }
            }
        sellPriceTotal = total;
        sell_BT.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("GP:", sellPriceTotal.ToString());
    }
    //刷新NPC显示
    private void RefreshBlackShop()
    {
        ManagerBase<NPCControl>.Instance.BeOpened_Repair();
    }
    //填充弹药
    private void FillItem()
    {
        // Filling goes ahead only when the selected slot holds a model listed in magazineList and
        // fillArea is 0. needAmmo is the room left, maxAmmo minus nowAmmoCount.
        if (ManagerBase<DataHub>.Instance.magazineList.Contains(AreaIDTransToDic(fillArea)[fillPos].modelID))
        {
            if (fillArea == 0)
            {
                if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount < AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                {
                    int needAmmo = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo - AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount;

                    // myBag is scanned in index order for ammo that CheckAmmoMagazine accepts. The
                    // bound reads myBag.Count on each pass.
                    for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                    {
                        if (CheckAmmoMagazine(ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID, AreaIDTransToDic(fillArea)[fillPos].modelID))
                        {
                            // An empty magazine accepts any compatible ammo and takes that stack's
                            // model as nowAmmoType. Once it holds ammo, later stacks must match
                            // nowAmmoType (see the else-if), so one magazine never mixes ammo
                            // types.
                            if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount == 0)
                            {
                                // A stack no larger than the need is loaded whole and its bag slot
                                // destroyed. The scan continues while room remains. Example: max
                                // 30, 10 loaded, stack 15 → need 20 becomes 5, count 25, continue.
                                if(ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack <= needAmmo)
                                {
                                    needAmmo -= ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount += ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID;

                                    if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount > AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                                    {
                                        AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo;
                                    }
                                    ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, i);
                                    if (needAmmo > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    // A stack larger than the need is split. The bag keeps stack
                                    // minus need. The whole stack is added to the count and then
                                    // clamped to maxAmmo. needAmmo goes to zero or below, so the
                                    // loop breaks. Example: max 30, empty, stack 50 → the bag
                                    // keeps 20 and the magazine holds 30.
                                    int remainStack = ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack - needAmmo;
                                    needAmmo -= ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount += ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID;

                                    if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount > AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                                    {
                                        AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo;
                                    }
                                    ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack = remainStack;
                                    if (needAmmo > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                            }
                            else if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoType == ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID)
                            {
                                if (ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack <= needAmmo)
                                {
                                    needAmmo -= ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
     
                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount += ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;

                                    if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount > AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                                    {
                                        AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo;
                                    }
                                    ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, i);
                                    if (needAmmo > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    int remainStack = ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack - needAmmo;
                                    needAmmo -= ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;

                                    AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount += ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;

                                    if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount > AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                                    {
                                        AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo;
                                    }
                                    ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack = remainStack;
                                    if (needAmmo > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // After the scan the count is clamped to maxAmmo once more, and the view is
                    // refreshed.
                    if (AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount > AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo)
                    {
                        AreaIDTransToDic(fillArea)[fillPos].nowAmmoCount = AreaIDTransToDic(fillArea)[fillPos].GetData().maxAmmo;
                    }
                    RefreshAll();
                }
                else
                {
                    // A full magazine only writes a debug log; nothing changes.
                    Debug.Log("弹匣满了");
                }
            }
        }
    }
    //卸载弹药
    private void UnloadItem()
    {
        // Unloading happens only when the magazine holds ammo. The click menu closes and the view
        // refreshes either way.
        if (AreaIDTransToDic(menuArea)[menuPos].nowAmmoCount > 0)
        {
            int ammoCount = AreaIDTransToDic(menuArea)[menuPos].nowAmmoCount;
            int ammoType = AreaIDTransToDic(menuArea)[menuPos].nowAmmoType;
            // maxStack is read into a float so that ammoCount / maxStack is a float division that
            // can be rounded up. Integer division would give 2 for 75/30 and leave 15 rounds
            // behind.
            float maxStack = ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack;

            // stackCount is the stack count, rounded up. Example: 75 rounds with maxStack 30 gives 3
            // stacks of 30, 30 and 15.
            int stackCount = ToolManager.FloatToInt_ByUp(ammoCount / maxStack);

            for (int i = 0; i < stackCount; i++)
            {
                // Full stacks are added while at least maxStack rounds remain. If the bag refuses
                // a stack, the loop stops. If the bag refuses the last, partial stack, ammoCount
                // is left as it is.
                if (ammoCount >= ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack)
                {
                    if (!ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, ammoType, ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack))
                    {
                        break;
                    }
                    ammoCount -= ManagerBase<DataHub>.Instance.itemDataDic[ammoType].maxStack;
                }
                else
                {
                    if (ManagerBase<CurrentDataHub>.Instance.GetNewBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, ammoType, ammoCount))
                    {
                        ammoCount = 0;
                    }
                }
            }

            // After the loop, the magazine keeps only the ammo that did not fit into the bag.
            AreaIDTransToDic(menuArea)[menuPos].nowAmmoCount = ammoCount;
        }
        SwitchTheClickMenu(false, 0, 0);
        RefreshAll();
    }
    //判断弹药与弹匣是否对应
    private bool CheckAmmoMagazine(int ammoID, int magazineID)
    {
        // This maps a magazine or weapon model ID to the ammo model IDs it accepts; any ID not
        // listed returns false. Some groups share ammo. For example, 2067 to 2069 and 1000 accept
        // 4000 to 4003, and 2073, 2074 and 1043 accept 4012 to 4015. Both FillItem arguments pass
        // through here, so adding a new magazine needs a case here as well as an entry in
        // magazineList.
        bool check = false;
        switch (magazineID)
        {
            case 2067:
            case 2068:
            case 2069:
                if (ammoID == 4000 || ammoID == 4001 || ammoID == 4002 || ammoID == 4003)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 2070:
            case 2071:
            case 2072:
                if (ammoID == 4008 || ammoID == 4009 || ammoID == 4010 || ammoID == 4011)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 2073:
            case 2074:
                if (ammoID == 4012 || ammoID == 4013 || ammoID == 4014 || ammoID == 4015)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 2075:
            case 2076:
                if (ammoID == 4016 || ammoID == 4017 || ammoID == 4018 || ammoID == 4019)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1000:
                if (ammoID == 4000 || ammoID == 4001 || ammoID == 4002 || ammoID == 4003)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1005:
                if (ammoID == 4004 || ammoID == 4005 || ammoID == 4006 || ammoID == 4007)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1007:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1020:
                if (ammoID == 4020 || ammoID == 4021 || ammoID == 4022 || ammoID == 4023)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1043:
                if (ammoID == 4012 || ammoID == 4013 || ammoID == 4014 || ammoID == 4015)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1053:
                if (ammoID == 4024 || ammoID == 4025 || ammoID == 4026)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1054:
            case 1057:
                if (ammoID == 4027)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1055:
                if (ammoID == 4031 || ammoID == 4032 || ammoID == 4033)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            case 1056:
                if (ammoID == 4028 || ammoID == 4029 || ammoID == 4030)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
                break;
            default:
                check = false;
                break;
        }
        return check;
    }
    //维修
    private void Recharge()
    {
        // A slot with modelID 1 names its item through its id field, so the repair goes to that
        // slot. A slot with modelID above 1 is repaired itself. Repair needs modelID above 1 at
        // the target and GetDuration() below 100.
        if (AreaIDTransToDic(menuArea)[menuPos].modelID > 0)
        {
            int targetPos = 0;
            if (AreaIDTransToDic(menuArea)[menuPos].modelID == 1)
            {
                targetPos = AreaIDTransToDic(menuArea)[menuPos].id;
            }
            if (AreaIDTransToDic(menuArea)[menuPos].modelID > 1)
            {
                targetPos = menuPos;
            }
            if (AreaIDTransToDic(menuArea)[targetPos].modelID > 1)
            {
                if (AreaIDTransToDic(menuArea)[targetPos].GetDuration() < 100)
                {
                    // Repairs use item 4149, except model 3158, which uses 4150. CheckBagThings
                    // returns a myBag index, and a negative value means none was found, in which
                    // case nothing changes and no message is shown.
                    int repairItemID = 4149;
                    if (AreaIDTransToDic(menuArea)[targetPos].modelID == 3158)
                    {
                        repairItemID = 4150;
                    }
                    int kitIndex = ManagerBase<CurrentDataHub>.Instance.CheckBagThings(repairItemID);

                    if (kitIndex >= 0)
                    {
                        // One kit is consumed from myBag and nowDurability is set back to
                        // maxDurability, so the repair is always full.
                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, kitIndex, -1);
                        AreaIDTransToDic(menuArea)[targetPos].nowDurability = AreaIDTransToDic(menuArea)[targetPos].GetData().maxDurability;
                        ManagerBase<AudioManager>.Instance.PlayUIAudio(9024);
                    }
                }
            }

            RefreshAll();
        }
    }
    //汇集到武器墙
    private void CollectToWeaponWall()
    {
        // The bag is closed before the weapon wall opens, and menuPos is passed on to it.
        BeClosed();
        ManagerBase<NPCControl>.Instance.OpenWeaponWall(true, menuPos);
    }
    //手动丢弃物品
    private void AbandonItem()
    {
        if (!(AreaIDTransToDic(menuArea)[menuPos].modelID == 4621)) //是任务道具则不可丢弃
        {
            // If the dropped slot is the container currently unpacked (unpackArea/unpackPos), its
            // window is closed first so it does not stay open on a removed item.
            if (this.menuArea == this.unpackArea && this.menuPos == this.unpackPos)
            {
                SwitchTheTargetBagWindow(false, null, 0);
            }

            // A pooled drop object is created at the character's position. ResetData receives the
            // slot before DestroyBagGoods removes it from the area, so this order has to stay.
            GameObject clone = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            clone.GetComponent<DropItem>().ResetData(AreaIDTransToDic(menuArea)[menuPos]);
            clone.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(AreaIDTransToDic(menuArea), menuPos);
            SwitchTheClickMenu(false, 0, 0);
            // When the refit view is open, it is refreshed as well. RefreshAll below runs even
            // when the item cannot be dropped.
            if (this.isRefitting == true)
            {
                RefreshAllRefit();
            }
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9009);
        }
        RefreshAll();
    }
}
