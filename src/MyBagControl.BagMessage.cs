/*
 * Rebuilds the bag panel's item visuals from CurrentDataHub.Instance.myBag while the bag is open,
 * and calls TidyRefresh in every case. The grid is cleared and refilled first; then each bag entry
 * with a modelID above 1 gets an object from ObjectPoolManager, placed over the grid cell with the
 * same index, offset by its gridX/gridY footprint and turned when isRotate is set. Its tint comes
 * from a chain of checks where the later one wins: durability, the drag origin, then refit mode.
 * Its three text children are filled from stack, ammo, id tables, duration, notes and price state,
 * then moved to corners of the footprint. The fields isOpen, isTouch, originPos, startArea,
 * isRefitting, refitArea, refitPos, isPriceShow and isSell decide what is drawn.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    //整理背包刷新方法
    public void RefreshTheBagMessage()
    {
        // When the bag is closed nothing is cleared or rebuilt, but control still falls through to
        // TidyRefresh at the end.
        if (isOpen)//如果背包打开
        {
            ClearAllGrid();//先清空格子
            // The grid has to be rebuilt before the item loop, because each item's start position
            // is read from the grid child at the same index.
            RefreshAllGrid();//再刷新全部格子（主要为了把箱子实物刷新出来）
            if (CurrentDataHub.Instance.myBag != null)//如果存储的玩家数据不为空
            {
                // The index a is used as the position in myBag, as the child index under
                // myBag_GOBJ and as the key into bagGridDic, so an entry sits at the cell whose
                // index matches its place in the list.
                for (int a = 0; a < CurrentDataHub.Instance.myBag.Count; a++)//开始在相应位置实例化装备栏
                {

                    // Entries with a modelID of 1 or less get no object, so those cells stay as
                    // bare grid.
                    if (CurrentDataHub.Instance.myBag[a].modelID > 1)
                    {
                        // Every refresh calls UnlockHandBook for every item it draws, so an item
                        // is reported again each time the bag is redrawn.
                        CurrentDataHub.Instance.UnlockHandBook(CurrentDataHub.Instance.myBag[a].modelID);
                        //实例化对象并确认大小和父物体
                        GameObject prefab = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_Item);
                        prefab.transform.parent = myBagContent_GOBJ.transform;
                        prefab.transform.localScale = new Vector3(1, 1, 1);
                        GameManager.Instance.GetScreenOffset();
                        // The main image (child 0) and its child 2 both get the sprite for this
                        // modelID from imageDic, so the same sprite shows twice.
                        prefab.transform.GetChild(0).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[CurrentDataHub.Instance.myBag[a].modelID];//设置该件装备图片
                        prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[CurrentDataHub.Instance.myBag[a].modelID];//设置该件装备剪影
                        // This is the first durability tint. The else branch at the later color
                        // block sets the same white or red again, and the drag and refit checks
                        // may replace it.
                        if (CurrentDataHub.Instance.myBag[a].nowDurability > 0)//如果装备当前耐久大于0则设置为白色，否则设置为红色
                        {
                            prefab.transform.GetChild(0).GetComponent<Image>().color = Color.white;
                            prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = Color.white;
                        }
                        else
                        {
                            prefab.transform.GetChild(0).GetComponent<Image>().color = Color.red;
                            prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = Color.red;
                        }

                        prefab.transform.GetChild(0).GetComponent<Image>().SetNativeSize();//设置视图原本大小（未被父物体修改前）
                        prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().SetNativeSize();//设置视图原本大小（未被父物体修改前）
                        // Scale, rotation, anchored position, child visibility and the enabled
                        // flag are all set outright here rather than left as they were, so the
                        // look does not depend on the state the object came back with from
                        // ObjectPoolManager.
                        prefab.transform.GetChild(0).transform.rotation = new Quaternion(0, 0, 0, 0);//对象旋转归零
                        // This 1.2 scale holds for every item except ids from 1000 up to but not
                        // including 2000, which are set to 0.9 or 1 further down.
                        prefab.transform.GetChild(0).localScale = new Vector3(1.2f, 1.2f, 1.2f);//设置大小
                        prefab.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);//视图位置归零
                        int gridSize = 32;//每个格子的像素大小
                        int x = DataHub.Instance.itemDataDic[CurrentDataHub.Instance.myBag[a].modelID].gridX;//获取该装备实物的长
                        int y = DataHub.Instance.itemDataDic[CurrentDataHub.Instance.myBag[a].modelID].gridY;//获取该装备实物的宽
                        // The object starts on the grid cell at index a. The offsets below then
                        // move it by whole multiples of gridSize for each extra cell of the
                        // footprint.
                        prefab.transform.position = myBag_GOBJ.transform.GetChild(a).transform.position;//设置对象父物体的初始位置为存储装备的第一个格子处

                        //开始按朝向修正对象父物体
                        if (CurrentDataHub.Instance.myBag[a].isRotate)//如果朝向为旋转则旋转视图并按旋转后的尺寸修正位置
                        {

                            // A rotated item turns its image -90 degrees, and its width and height
                            // swap in the offset below.
                            prefab.transform.GetChild(0).transform.Rotate(0, 0, -90);
                            // The offset swaps the axes for a rotated item. With gridX 3 and gridY
                            // 2 it is ((2-1)*32, -(3-1)*32) = (32, -64).
                            prefab.transform.GetComponent<RectTransform>().anchoredPosition += new Vector2((y - 1) * gridSize, -(x - 1) * gridSize);

                        }
                        else//否则按原尺寸修正位置
                        {

                            // For an unrotated item with gridX 3 and gridY 2 the offset is
                            // ((3-1)*32, -(2-1)*32) = (64, -32); a 1x1 item gets (0, 0) and stays
                            // on its cell.
                            prefab.transform.GetComponent<RectTransform>().anchoredPosition += new Vector2((x - 1) * gridSize, -(y - 1) * gridSize);

                        }
                        // Every active child under the main image is hidden, including child 2,
                        // whose sprite and color were set just above. Any sub-image shown
                        // afterwards is up to PutDataToWeaponImage_UI.
                        for (int j = 0; j < prefab.transform.GetChild(0).childCount; j++)
                        {
                            if (prefab.transform.GetChild(0).GetChild(j).gameObject.activeSelf)
                            {
                                prefab.transform.GetChild(0).GetChild(j).gameObject.SetActive(false);
                            }
                        }
                        // The main Image component is switched back on if it was disabled, so the
                        // base sprite always renders.
                        if (!prefab.transform.GetChild(0).GetComponent<Image>().enabled)
                        {
                            prefab.transform.GetChild(0).GetComponent<Image>().enabled = true;
                        }

                        //如果物体是武器类型则基础视图修改到合适大小
                        if (CurrentDataHub.Instance.myBag[a].modelID >= 1000 && CurrentDataHub.Instance.myBag[a].modelID < 2000)
                        {

                            prefab.transform.GetChild(0).localScale = new Vector3(0.9f, 0.9f, 0.9f);
                            if (CurrentDataHub.Instance.myBag[a].GetData().itemPos == 7 || CurrentDataHub.Instance.myBag[a].GetData().itemPos == 8)
                            {
                                prefab.transform.GetChild(0).localScale = new Vector3(1, 1, 1);
                            }
                        }
                        //写入图片修改方法
                        PutDataToWeaponImage_UI(prefab, CurrentDataHub.Instance.myBag[a]);




                        // This is the slot the current drag started from in this area. It is
                        // dimmed to 0.3 gray, along with the first child of every sub-image. All
                        // other items keep the durability tint set earlier.
                        if (isTouch && originPos == a && startArea == 0)//如果存在交换物体则让新生成的替代物变成黑色
                        {
                            prefab.transform.GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                            prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                            for (int j = 0; j < prefab.transform.GetChild(0).childCount; j++)
                            {
                                if (prefab.transform.GetChild(0).GetChild(j).childCount > 0)
                                {
                                    prefab.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);
                                }
                            }
                        }
                        else
                        {
                            // This branch covers every slot that is not the drag origin. It sets
                            // the durability tint again and resets each sub-image's first child to
                            // opaque white.
                            prefab.transform.GetChild(0).GetComponent<Image>().color = CurrentDataHub.Instance.myBag[a].nowDurability > 0 ? Color.white : Color.red;
                            prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = CurrentDataHub.Instance.myBag[a].nowDurability > 0 ? Color.white : Color.red;
                            for (int j = 0; j < prefab.transform.GetChild(0).childCount; j++)
                            {
                                if (prefab.transform.GetChild(0).GetChild(j).childCount > 0)
                                {
                                    prefab.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                }
                            }
                        }
                        // In refit mode this tint is applied last and overrides the durability and
                        // drag colors. Items whose itemTyep is not 3 are always tinted dark red.
                        if (isRefitting)
                        {
                            if (CurrentDataHub.Instance.myBag[a].GetData().itemTyep != 3)
                            {
                                prefab.transform.GetChild(0).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                for (int j = 0; j < prefab.transform.GetChild(0).childCount; j++)
                                {
                                    if (prefab.transform.GetChild(0).GetChild(j).childCount > 0)
                                    {
                                        prefab.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                    }
                                }
                            }
                            else if(!DataHub.Instance.GetPartsWhiteList(AreaIDTransToDic(refitArea)[refitPos].modelID).Contains(CurrentDataHub.Instance.myBag[a].modelID))
                            {
                                prefab.transform.GetChild(0).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                prefab.transform.GetChild(0).GetChild(2).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                for (int j = 0; j < prefab.transform.GetChild(0).childCount; j++)
                                {
                                    if (prefab.transform.GetChild(0).GetChild(j).childCount > 0)
                                    {
                                        prefab.transform.GetChild(0).GetChild(j).GetChild(0).GetComponent<Image>().color = new Color(0.8f, 0, 0, 1);
                                    }
                                }
                            }
                        }
                        // Child 1 is the corner counter. When maxStack is above 1 it shows
                        // nowStack, and modelID 4027 shows "now/max" instead, for example "3/10".
                        if (CurrentDataHub.Instance.myBag[a].GetData().maxStack > 1)//如果最大叠加格子数大于1则设置出当前叠加格子数
                        {
                            prefab.transform.GetChild(1).gameObject.SetActive(true);
                            prefab.transform.GetChild(1).GetComponent<Text>().text = CurrentDataHub.Instance.myBag[a].nowStack.ToString();
                            if (CurrentDataHub.Instance.myBag[a].modelID == 4027)
                            {
                                prefab.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(CurrentDataHub.Instance.myBag[a].nowStack.ToString(), "/", CurrentDataHub.Instance.myBag[a].GetData().maxStack.ToString());
                            }
                        }
                        else if (CurrentDataHub.Instance.myBag[a].GetData().itemTyep == 1 && CurrentDataHub.Instance.myBag[a].GetData().itemPos != 9)//否则如果为枪械则设置出子弹数量
                        {
                            prefab.transform.GetChild(1).gameObject.SetActive(true);
                            prefab.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(CurrentDataHub.Instance.myBag[a].nowAmmoCount.ToString(), "/", CurrentDataHub.Instance.myBag[a].GetAmmoMax().ToString());
                        }
                        else//否则关闭显示对象
                        {
                            prefab.transform.GetChild(1).gameObject.SetActive(false);
                        }

                        // For itemTyep 1, child 2 shows two lines: the item's own text and the
                        // text for nowAmmoType. The duration, notes and price blocks below can
                        // replace or hide it.
                        if (CurrentDataHub.Instance.myBag[a].GetData().itemTyep == 1)//如果为枪械则设置出枪械名及弹药类型
                        {
                            prefab.transform.GetChild(2).gameObject.SetActive(true);
                            prefab.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextByItems(CurrentDataHub.Instance.myBag[a].modelID),"\n",ManagerBase<TextManager>.Instance.GetTextByItems(CurrentDataHub.Instance.myBag[a].nowAmmoType));
                        }
                        else//否则关闭对象
                        {
                            prefab.transform.GetChild(2).gameObject.SetActive(false);
                        }
                        // This chain picks a short code for child 3 from fixed groups of modelIDs,
                        // and some members of a group get a different code inside it. Any id not
                        // listed hides child 3.
                        if (CurrentDataHub.Instance.myBag[a].modelID == 4001 || CurrentDataHub.Instance.myBag[a].modelID == 4005 || CurrentDataHub.Instance.myBag[a].modelID == 4009
                            || CurrentDataHub.Instance.myBag[a].modelID == 4013 || CurrentDataHub.Instance.myBag[a].modelID == 4017)//判断弹药型号并打出相应的缩写
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "TB";
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 4002 || CurrentDataHub.Instance.myBag[a].modelID == 4006 || CurrentDataHub.Instance.myBag[a].modelID == 4010
                          || CurrentDataHub.Instance.myBag[a].modelID == 4014 || CurrentDataHub.Instance.myBag[a].modelID == 4018 || CurrentDataHub.Instance.myBag[a].modelID == 4032)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "AP";
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 4003 || CurrentDataHub.Instance.myBag[a].modelID == 4007 || CurrentDataHub.Instance.myBag[a].modelID == 4011
                         || CurrentDataHub.Instance.myBag[a].modelID == 4015 || CurrentDataHub.Instance.myBag[a].modelID == 4019)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "HP";
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 3062 || CurrentDataHub.Instance.myBag[a].modelID == 3134)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "FI";
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 4024 || CurrentDataHub.Instance.myBag[a].modelID == 4029 || CurrentDataHub.Instance.myBag[a].modelID == 4033 || CurrentDataHub.Instance.myBag[a].modelID == 4025
                         || CurrentDataHub.Instance.myBag[a].modelID == 3057 || CurrentDataHub.Instance.myBag[a].modelID == 3058 || CurrentDataHub.Instance.myBag[a].modelID == 3059 
                         || CurrentDataHub.Instance.myBag[a].modelID == 3135 || CurrentDataHub.Instance.myBag[a].modelID == 3063 || CurrentDataHub.Instance.myBag[a].modelID == 3064 || CurrentDataHub.Instance.myBag[a].modelID == 3065)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "HE";
                            if (CurrentDataHub.Instance.myBag[a].modelID == 4025)
                            {
                                prefab.transform.GetChild(3).GetComponent<Text>().text = "HEI";
                            }
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 4026 || CurrentDataHub.Instance.myBag[a].modelID == 4030 || CurrentDataHub.Instance.myBag[a].modelID == 3055
                          || CurrentDataHub.Instance.myBag[a].modelID == 3056 || CurrentDataHub.Instance.myBag[a].modelID == 3060 || CurrentDataHub.Instance.myBag[a].modelID == 3129
                          || CurrentDataHub.Instance.myBag[a].modelID == 3130 || CurrentDataHub.Instance.myBag[a].modelID == 3131 || CurrentDataHub.Instance.myBag[a].modelID == 3132 || CurrentDataHub.Instance.myBag[a].modelID == 3133)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "SM";
                            if (CurrentDataHub.Instance.myBag[a].modelID == 4030 || CurrentDataHub.Instance.myBag[a].modelID == 3055 || CurrentDataHub.Instance.myBag[a].modelID == 3056 || CurrentDataHub.Instance.myBag[a].modelID == 3060)
                            {
                                prefab.transform.GetChild(3).GetComponent<Text>().text = "LT";
                            }
                        }
                        else if (CurrentDataHub.Instance.myBag[a].modelID == 4021 || CurrentDataHub.Instance.myBag[a].modelID == 4022 || CurrentDataHub.Instance.myBag[a].modelID == 4023)
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "SL";
                            if (CurrentDataHub.Instance.myBag[a].modelID == 4022)
                            {
                                prefab.transform.GetChild(3).GetComponent<Text>().text = "DG";
                            }
                            if (CurrentDataHub.Instance.myBag[a].modelID == 4023)
                            {
                                prefab.transform.GetChild(3).GetComponent<Text>().text = "FC";
                            }
                        }
                        else
                        {
                            prefab.transform.GetChild(3).gameObject.SetActive(false);
                        }





                        // Ids in durationShowList overwrite child 2 with GetDuration to one
                        // decimal plus a percent sign, for example 87.46 becomes "87.5%". This
                        // replaces any text set earlier.
                        if (DataHub.Instance.durationShowList.Contains(CurrentDataHub.Instance.myBag[a].modelID))
                        {
                            prefab.transform.GetChild(2).gameObject.SetActive(true);
                            prefab.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(CurrentDataHub.Instance.myBag[a].GetDuration().ToString("f1"),"%");
                        }

                        // Ids in Item_Unpack overwrite child 2 again with the entry's notes. This
                        // check runs after the duration check, so an id in both lists shows its
                        // notes.
                        if (DataHub.Instance.Item_Unpack.Contains(CurrentDataHub.Instance.myBag[a].modelID))
                        {
                            prefab.transform.GetChild(2).gameObject.SetActive(true);
                            prefab.transform.GetChild(2).GetComponent<Text>().text = CurrentDataHub.Instance.myBag[a].notes;
                        }

                        // Price mode hides child 2 and replaces the child 3 code with "$ ???". The
                        // real figure appears only once the modelID is in priceUnlockList, and a
                        // null list leaves "$ ???".
                        if (isPriceShow)
                        {

                            prefab.transform.GetChild(2).gameObject.SetActive(false);
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = "$ ???";
                            if (CurrentDataHub.Instance.priceUnlockList != null && CurrentDataHub.Instance.priceUnlockList.Contains(CurrentDataHub.Instance.myBag[a].modelID))
                            {
                                // The price is GetSellPrice times 0.5, passed through
                                // FloatToInt_ByUp and then multiplied by nowStack, so a stack of 3
                                // shows three times the per-unit figure before numberToShort
                                // formats it.
                                prefab.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("$", ToolManager.numberToShort(ToolManager.FloatToInt_ByUp(CurrentDataHub.Instance.myBag[a].GetSellPrice() * 0.5f) * CurrentDataHub.Instance.myBag[a].nowStack));

                            }
                            // Item_Unpack entries add their notes as a second line under the
                            // price. Child 2, which held the notes, was hidden just above.
                            if (DataHub.Instance.Item_Unpack.Contains(CurrentDataHub.Instance.myBag[a].modelID))
                            {
                                prefab.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(prefab.transform.GetChild(3).GetComponent<Text>().text, "\n", CurrentDataHub.Instance.myBag[a].notes);
                            }
                        }
                        // Sell mode runs after price mode and always writes the computed price,
                        // ignoring priceUnlockList and dropping any notes line that price mode
                        // added.
                        if (isSell)
                        {
                            
                            prefab.transform.GetChild(2).gameObject.SetActive(false);
                            prefab.transform.GetChild(3).gameObject.SetActive(true);
                            prefab.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing("$", ToolManager.numberToShort(ToolManager.FloatToInt_ByUp(CurrentDataHub.Instance.myBag[a].GetSellPrice() * 0.5f) * CurrentDataHub.Instance.myBag[a].nowStack));
                        }


                        //写入其他显示UI物体的文本对象（UI对象中的子对象）
                        if (CurrentDataHub.Instance.myBag[a].isRotate == false)
                        {
                            // GridX and GridY locate the bottom-right cell of the footprint. For
                            // an item at cell (4, 2) with gridX 3 and gridY 2 they are (6, 3).
                            int GridX = DataHub.Instance.bagGridDic[a].x + (CurrentDataHub.Instance.myBag[a].GetData().gridX - 1);
                            int GridY = DataHub.Instance.bagGridDic[a].y + (CurrentDataHub.Instance.myBag[a].GetData().gridY - 1);
                            // bagGridTurnDic turns a cell coordinate back into a child index of
                            // the grid object, so the counter is pinned to the bottom-right cell
                            // and then nudged one gridSize right and down.
                            prefab.transform.GetChild(1).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, GridY)]).transform.position;
                            prefab.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, -gridSize);
                            // Children 2 and 3 are placed on the last column of the footprint's
                            // top row, taken from the unchanged bagGridDic y, and nudged one
                            // gridSize right and up.
                            prefab.transform.GetChild(2).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, DataHub.Instance.bagGridDic[a].y)]).transform.position;
                            prefab.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, gridSize);
                            prefab.transform.GetChild(3).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, DataHub.Instance.bagGridDic[a].y)]).transform.position;
                            prefab.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, gridSize);

                        }
                        else
                        {
                            // For a rotated item gridY extends along x and gridX along y, the same
                            // swap the image offset uses. An item at (4, 2) with gridX 3 and gridY
                            // 2 ends at (5, 4).
                            int GridX = DataHub.Instance.bagGridDic[a].x + (CurrentDataHub.Instance.myBag[a].GetData().gridY - 1);
                            int GridY = DataHub.Instance.bagGridDic[a].y + (CurrentDataHub.Instance.myBag[a].GetData().gridX - 1);
                            prefab.transform.GetChild(1).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, GridY)]).transform.position;
                            prefab.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, -gridSize);
                            prefab.transform.GetChild(2).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, DataHub.Instance.bagGridDic[a].y)]).transform.position;
                            prefab.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, gridSize);
                            prefab.transform.GetChild(3).transform.position = transform.GetChild(0).GetChild(1).transform.GetChild(DataHub.Instance.bagGridTurnDic[new Vector2Int(GridX, DataHub.Instance.bagGridDic[a].y)]).transform.position;
                            prefab.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition += new Vector2(gridSize, gridSize);
                        }
                    }
                }
            }
        }
        // This runs on every call, whether the bag is open or closed.
        TidyRefresh();//执行整理背包刷新方法
    }
}
