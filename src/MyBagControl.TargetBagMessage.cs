/*
 * Rebuilds the icons of the target bag panel from CurrentDataHub's targetBag list. The panel is
 * cleared first, then one pooled item prefab is placed per occupied entry. Index i is shared by
 * the data list, the slot children of targetBag_GOBJ and bagGridDic, so list order must match slot
 * order. For each item it sets the sprite, tint, size, rotation, grid offset and the stack, name
 * and label texts, and then places the texts on grid cells. Mode flags such as isTouch,
 * isPriceShow and isSell decide which overlay wins. TidyRefresh runs at the end whether or not the
 * panel was rebuilt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// 刷新目标背包中的数据
    /// </summary>
    public void RefreshTheTargetBagMessage()
    {
        // The rebuild only happens while the bag UI is open and the target panel is active;
        // otherwise the method falls straight through to TidyRefresh and leaves the existing icons
        // as they are.
        if (isOpen && targetBag_GOBJ.activeSelf)
        {
            // 清除目标背包中物品的读取物
            ClearAllGrid_TargetBag();
            
            // 刷新网格显示状态
            RefreshAllGrid();
            
            // 把物品的图标提前准备数据
            if (ManagerBase<CurrentDataHub>.Instance.targetBag != null)
            {
                // 遍历背包中的每一个物品
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.targetBag.Count; i++)
                {
                    // Entries whose modelID is 1 or less get no icon, so that slot stays empty on
                    // screen while the loop index still advances.
                    if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID > 1)
                    {
                        // 实例化物品预制体
                        GameObject item_GOBJ = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_Item);
                        // 设定物品的父对象
                        item_GOBJ.transform.parent = myBagContent2_GOBJ.transform;
                        // 调整缩放
                        item_GOBJ.transform.localScale = new Vector3(1, 1, 1);

                        // 获取屏幕偏移量
                        ManagerBase<GameManager>.Instance.GetScreenOffset();
                        
                        // 设定物品图标
                        item_GOBJ.transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID];
                        // 设定被遮罩的武器图标
                        item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID];
                        
                        // 根据耐久度改变物品颜色
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowDurability > 0)
                        {
                            // Both the main icon and the masked copy under child 2 get the same
                            // tint, so the two layers always match.
                            item_GOBJ.transform.GetChild(0).GetComponent<Image>().color = Color.white;
                            // A positive durability gives the normal white tint; zero or negative
                            // falls to the red branch below.
                            item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = Color.white;
                        }
                        else
                        {
                            // Zero or negative durability is drawn red. The touch block further
                            // down sets these colours again, so its result is the one that shows.
                            item_GOBJ.transform.GetChild(0).GetComponent<Image>().color = Color.red;
                            // The masked copy gets the same red as the main icon.
                            item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = Color.red;
                        }
                        
                        // 图标设定为原始大小
                        item_GOBJ.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                        // SetNativeSize makes the sprite's pixel size the rect size, so every
                        // later scale is applied to the sprite's own dimensions.
                        item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().SetNativeSize();
                        // 旋转归零
                        item_GOBJ.transform.GetChild(0).transform.rotation = new Quaternion(0,0,0,0);
                        // 缩放设定
                        item_GOBJ.transform.GetChild(0).localScale = new Vector3(1.2f,1.2f,1.2f);
                        // 偏移量设定
                        item_GOBJ.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                        
                        // 偏移计算
                        int size = 32;
                        // gridX and gridY are the item's footprint in cells, taken from the item
                        // table by modelID. A modelID missing from itemDataDic would stop the
                        // rebuild here.
                        int x = ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID].gridX;
                        // Example: a 2x3 item gives x = 2 and y = 3, which feed the offsets below.
                        int y = ManagerBase<DataHub>.Instance.itemDataDic[ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID].gridY;
                        
                        // 设定目前的格子位置
                        item_GOBJ.transform.position = targetBag_GOBJ.transform.GetChild(i).transform.position;
                        
                        // 设定物品旋转
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].isRotate)
                        {
                            // Rotated items turn the icon 90 degrees clockwise, and width and
                            // height swap in the offset.
                            item_GOBJ.transform.GetChild(0).transform.Rotate(0, 0, -90);
                            // Rotated 2x3 item: (3-1)*32 = 64 right and (2-1)*32 = 32 down, so it
                            // shifts (64, -32) from the slot's position set just above.
                            item_GOBJ.transform.GetComponent<RectTransform>().anchoredPosition += new Vector2((y - 1) * size, - ((x - 1) * size));
                        }
                        else
                        {
                            // Unrotated 2x3 item: (2-1)*32 = 32 right and (3-1)*32 = 64 down,
                            // giving (32, -64). A 1x1 item gets no shift.
                            item_GOBJ.transform.GetComponent<RectTransform>().anchoredPosition += new Vector2((x - 1) * size, -((y - 1) * size));
                        }
                        
                        // 关闭不需要的子对象
                        for (int j = 0; j < item_GOBJ.transform.GetChild(0).childCount; j++)
                        {
                            // Every child of the icon is switched off here, including the masked
                            // copy under child 2. Anything that should show must be enabled again
                            // by a later step.
                            if (item_GOBJ.transform.GetChild(0).GetChild(j).gameObject.activeSelf)
                            {
                                // The activeSelf check only skips children that are already
                                // hidden; the end state is the same either way.
                                item_GOBJ.transform.GetChild(0).GetChild(j).gameObject.SetActive(false);
                            }
                        }
                        
                        // 启用图标显示
                        if (!item_GOBJ.transform.GetChild(0).GetComponent<Image>().enabled)
                        {
                            // A pooled object may come back with its Image disabled, so the icon
                            // is enabled again explicitly.
                            item_GOBJ.transform.GetChild(0).GetComponent<Image>().enabled = true;
                        }
                        
                        // 武器相关的设定
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID >= 1000 && ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID < 2000)
                        {
                            // Models in the range 1000 to 1999 replace the earlier 1.2 scale with
                            // 0.9. All other models keep 1.2.
                            item_GOBJ.transform.GetChild(0).localScale = new Vector3(0.9f, 0.9f, 0.9f);
                            
                            // Within that range, an itemPos of 7 or 8 is drawn at scale 1 instead
                            // of 0.9.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().itemPos == 7 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().itemPos == 8)
                            {
                                // This overrides the 0.9 set just above.
                                item_GOBJ.transform.GetChild(0).localScale = new Vector3(1f, 1f, 1f);
                            }
                        }

                        // 物品图标设定
                        PutDataToWeaponImage_UI(item_GOBJ, ManagerBase<CurrentDataHub>.Instance.targetBag[i]);
                        
                        // 触摸效果
                        if (isTouch && originPos == i && startArea == 1)
                        {
                            // Runs after the durability tint. The slot
                            // being dragged (touch active, started from this slot, start area 1)
                            // is dimmed to 0.3 grey; every other slot keeps its durability tint.
                            item_GOBJ.transform.GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                            // The masked copy is dimmed with the same grey so the dragged item
                            // reads as one faded shape.
                            item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                            
                            // The first child of every icon child that has children is also
                            // greyed, so nested images fade with the icon.
                            for (int j = 0; j < item_GOBJ.transform.GetChild(0).childCount; j++)
                            {
                                // Icon children with no children of their own are skipped, so
                                // GetChild(0) is never called on an empty transform.
                                if (item_GOBJ.transform.GetChild(0).GetChild(j).childCount > 0)
                                {
                                    // Alpha stays at 1; only the RGB values are lowered.
                                    item_GOBJ.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                                }
                            }
                        }
                        else
                        {
                            // Items that are not being dragged get their durability colour back:
                            // white above zero, red otherwise. This is the value that ends up
                            // showing.
                            item_GOBJ.transform.GetChild(0).GetComponent<Image>().color = ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowDurability > 0 ? Color.white : Color.red;
                            // The masked copy follows the same durability rule as the main icon.
                            item_GOBJ.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowDurability > 0 ? Color.white : Color.red;
                            
                            // Nested images are reset to opaque white, which undoes any grey left
                            // from an earlier drag on a reused pooled object.
                            for (int j = 0; j < item_GOBJ.transform.GetChild(0).childCount; j++)
                            {
                                // As in the drag branch, only children that themselves have a
                                // child are touched.
                                if (item_GOBJ.transform.GetChild(0).GetChild(j).childCount > 0)
                                {
                                    // Pure white leaves each nested sprite in its own colours.
                                    item_GOBJ.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                }
                            }
                        }
                        
                        // 堆叠文本显示
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().maxStack > 1)
                        {
                            // Child 1 is the count text. Stackable items (maxStack above 1) show
                            // their current stack.
                            item_GOBJ.transform.GetChild(1).gameObject.SetActive(true);
                            // A stack of 5 shows "5".
                            item_GOBJ.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack.ToString();
                            
                            // Model 4027 shows the count as current/max instead of the bare count.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4027)
                            {
                                // For example, 3 of a maxStack of 10 reads "3/10".
                                item_GOBJ.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack.ToString(),"/",ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().maxStack.ToString());
                            }
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().itemTyep == 1 && ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().itemPos != 9)
                        {
                            // Non-stackable items of itemTyep 1 reuse the count text for ammo,
                            // except when itemPos is 9.
                            item_GOBJ.transform.GetChild(1).gameObject.SetActive(true);
                            // The format is loaded/capacity, for example 12 of 30 reads "12/30".
                            item_GOBJ.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowAmmoCount.ToString(),"/",ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetAmmoMax().ToString());
                        }
                        else
                        {
                            // Any other item hides the count text, which also clears a label left
                            // on a reused pooled object.
                            item_GOBJ.transform.GetChild(1).gameObject.SetActive(false);
                        }
                        
                        // 枪械显示武器类型名称
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().itemTyep == 1)
                        {
                            // For itemTyep 1, child 2 shows the item's text, and the text for its
                            // current ammo type goes on a second line.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(true);
                            // Both strings come from TextManager, looked up by modelID and by
                            // nowAmmoType, and are joined with a newline.
                            item_GOBJ.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(
                                ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID),
                                "\n",
                                ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowAmmoType));
                        }
                        else
                        {
                            // Other item types hide child 2 here. The duration or unpack steps
                            // below may show it again.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(false);
                        }
                        
                        // 弹药显示类型
                        if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4001 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4005 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4009 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4013 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4017)
                        {
                            // Child 3 is a short type label chosen from fixed modelID lists. The
                            // price and sell steps below can overwrite it.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // This label applies to models 4001, 4005, 4009, 4013 and 4017.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "TB";
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4002 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4006 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4010 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4014 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4018 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4032)
                        {
                            // This set includes 4032 in addition to the 4002 to 4018 series.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // The label string is fixed here and is not looked up through
                            // TextManager.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "AP";
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4003 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4007 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4011 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4015 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4019)
                        {
                            // This group is 4003, 4007, 4011, 4015 and 4019.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // Shown text for this group.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "HP";
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3062 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3134)
                        {
                            // Only models 3062 and 3134 take this label.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // Shown text for these two models.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "FI";
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4024 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4029 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4033 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4025 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3057 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3058 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3059 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3135 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3063 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3064 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3065)
                        {
                            // This group mixes the 40xx and 30xx ranges. Model 4025 is part of it
                            // but is relabelled just below.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // This is the default text for the group.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "HE";
                            // Model 4025 is the one member of this group with its own label.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4025)
                            {
                                // Replaces the text set two lines above.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "HEI";
                            }
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4026 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4030 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3055 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3056 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3060 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3129 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3130 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3131 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3132 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3133)
                        {
                            // One list drives both labels; a subset of it is relabelled just
                            // below.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // Models 4026 and 3129 to 3133 keep this text.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "SM";
                            // Models 4030, 3055, 3056 and 3060 swap to the alternate label.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4030 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3055 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3056 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 3060)
                            {
                                // Replaces the text set just above.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "LT";
                            }
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4021 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4022 || ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4023)
                        {
                            // Models 4021 to 4023. 4021 keeps the default, and the other two are
                            // overridden below.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // This is the default text for the group.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "SL";
                            // The checks below are separate ifs, but each modelID matches at most
                            // one of them.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4022)
                            {
                                // Model 4022 only.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "DG";
                            }
                            // Model 4023 only.
                            if (ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID == 4023)
                            {
                                // Model 4023 gets its own text.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "FC";
                            }
                        }
                        else
                        {
                            // Models in none of the lists hide the type label.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(false);
                        }
                        
                        // 消耗品的持续时间显示
                        if (ManagerBase<DataHub>.Instance.durationShowList.Contains(ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID))
                        {
                            // Items listed in durationShowList use child 2 for a
                            // remaining-duration percentage. This overwrites any name text set
                            // above.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(true);
                            // The value is formatted with one decimal, for example 37.26 reads
                            // "37.3%".
                            item_GOBJ.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetDuration().ToString("f1"), "%");
                        }
                        
                        // 材料包显示
                        if (ManagerBase<DataHub>.Instance.Item_Unpack.Contains(ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID))
                        {
                            // Items in Item_Unpack show their notes string in child 2. This runs
                            // after the duration step, so it wins if a model is in both lists.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(true);
                            // The notes text is shown exactly as stored on the item.
                            item_GOBJ.transform.GetChild(2).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.targetBag[i].notes;
                        }
                        
                        // 价格标签处理
                        if (isPriceShow && !isShopping && !isBlackShop)
                        {
                            // In price display mode, outside the shop and black-shop views, child
                            // 2 is hidden and child 3 becomes a price tag, replacing the type
                            // label.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(false);
                            // The type-label slot is forced visible, because items without a type
                            // label had it switched off above.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // The placeholder stays for any model not yet in priceUnlockList, and
                            // also when the list is null.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = "$ ???";
                            
                            // The null check lets price mode run before any prices have been
                            // unlocked.
                            if (ManagerBase<CurrentDataHub>.Instance.priceUnlockList != null && ManagerBase<CurrentDataHub>.Instance.priceUnlockList.Contains(ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID))
                            {
                                // The total is half the sell price, made an int by
                                // FloatToInt_ByUp, times the stack. A sell price of 20 with a
                                // stack of 3 gives 10 * 3 = 30, then shortened by numberToShort.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("$", ToolManager.numberToShort((ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetSellPrice() * 0.5f) * ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack)));
                            }
                            
                            // Unpackable items keep their notes under the price, because child 2
                            // was hidden above.
                            if (ManagerBase<DataHub>.Instance.Item_Unpack.Contains(ManagerBase<CurrentDataHub>.Instance.targetBag[i].modelID))
                            {
                                // The notes are appended on a new line after whatever price text
                                // is already there, placeholder or real.
                                item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(item_GOBJ.transform.GetChild(3).GetComponent<Text>().text, "\n", ManagerBase<CurrentDataHub>.Instance.targetBag[i].notes);
                            }
                        }
                        
                        // 出售处理
                        if (isSell)
                        {
                            // Sell mode runs last among the label steps. It replaces the price tag
                            // and the type label, and it does not check priceUnlockList or the
                            // shop flags.
                            item_GOBJ.transform.GetChild(2).gameObject.SetActive(false);
                            // The label slot is forced visible, as in price mode.
                            item_GOBJ.transform.GetChild(3).gameObject.SetActive(true);
                            // Same formula as price mode: half the sell price as an int, times
                            // nowStack.
                            item_GOBJ.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("$", ToolManager.numberToShort((ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetSellPrice() * 0.5f) * ManagerBase<CurrentDataHub>.Instance.targetBag[i].nowStack)));
                        }

                        // 各个文本坐标处理
                        if (!ManagerBase<CurrentDataHub>.Instance.targetBag[i].isRotate)
                        {
                            // 中间文本
                            int dx = ManagerBase<DataHub>.Instance.bagGridDic[i].x + (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().gridX - 1);
                            // dx and dy give the cell under the item's bottom-right corner. A slot
                            // at (2,1) holding a 2x3 item gives dx = 3 and dy = 3.
                            int dy = ManagerBase<DataHub>.Instance.bagGridDic[i].y + (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().gridY - 1);
                            // bagGridTurnDic turns a cell coordinate into a child index of
                            // transform.GetChild(0).GetChild(2). It must have a key for every cell
                            // an item reaches.
                            item_GOBJ.transform.GetChild(1).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, dy)]).transform.position;
                            // The count text sits on that corner cell, nudged (32, -32) in
                            // anchored units.
                            item_GOBJ.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, -32);
                            
                            // 右上角文本
                            item_GOBJ.transform.GetChild(2).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, ManagerBase<DataHub>.Instance.bagGridDic[i].y)]).transform.position;
                            // The name/duration text uses the top-right cell, which is column dx
                            // on the slot's own row. In the (2,1) example that is cell (3,1),
                            // nudged (32, 32).
                            item_GOBJ.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, 32);
                            
                            // 右上角类型文本
                            item_GOBJ.transform.GetChild(3).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, ManagerBase<DataHub>.Instance.bagGridDic[i].y)]).transform.position;
                            // The type or price label shares the top-right anchor with child 2.
                            // The two are never both visible in price or sell mode.
                            item_GOBJ.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, 32);
                        }
                        else
                        {
                            // 中间文本
                            int dx = ManagerBase<DataHub>.Instance.bagGridDic[i].x + (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().gridY - 1);
                            // Rotated items swap the footprint: a 2x3 item in slot (2,1) spans 3
                            // columns and 2 rows, giving dx = 4 and dy = 2.
                            int dy = ManagerBase<DataHub>.Instance.bagGridDic[i].y + (ManagerBase<CurrentDataHub>.Instance.targetBag[i].GetData().gridX - 1);
                            // Same cell lookup as the unrotated branch, now using the swapped
                            // corner.
                            item_GOBJ.transform.GetChild(1).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, dy)]).transform.position;
                            // Same (32, -32) nudge onto the corner cell.
                            item_GOBJ.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, -32);
                            
                            // 右上角文本
                            item_GOBJ.transform.GetChild(2).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, ManagerBase<DataHub>.Instance.bagGridDic[i].y)]).transform.position;
                            // The top-right anchor uses the rotated width, so it is (4,1) in the
                            // example.
                            item_GOBJ.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, 32);
                            
                            // 右上角类型文本
                            item_GOBJ.transform.GetChild(3).transform.position = transform.GetChild(0).GetChild(2).transform.GetChild(ManagerBase<DataHub>.Instance.bagGridTurnDic[new Vector2Int(dx, ManagerBase<DataHub>.Instance.bagGridDic[i].y)]).transform.position;
                            // The type label goes to the same top-right cell as child 2.
                            item_GOBJ.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition += new Vector2(32, 32);
                        }
                    }
                }
            }
        }
        // This runs on every call, including when the guard above skipped the rebuild.
        TidyRefresh();
    }
}
