/*
 * Shows an item tooltip in one of two panels and keeps it next to the mouse. Each frame Update
 * moves the panel to the cursor and closes it on several inputs. SmallOpened shows the one-line
 * panel (child 1) and BeOpened shows the stat panel (child 0), and each hides the other. Both
 * build their text from the id's numeric range through the text, tool and data managers. The
 * ranges are tested one after another, not as else-if branches, so where two ranges match, the
 * later assignment wins. BeClosed hides both panels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EXMessageControl : ManagerBase<EXMessageControl> {
    /// <summary>
    /// Written by both open methods; only BeOpened reads it back, as the key for its text lookups.
    /// </summary>
    private int myID;
    /// <summary>
    /// The item instance from the last BeOpened call. It may be null, and SmallOpened leaves it
    /// unchanged.
    /// </summary>
    private CurrentItemData myData;
    private Text proTitle;
    private Text proDes;
    private Text smallDes;

    /// <summary>
    /// Caches the three Text components by fixed child paths. Child 0 holds the title and
    /// description under its first child, and child 1 holds the small description. Reordering the
    /// hierarchy breaks these lookups and the GetChild(0)/GetChild(1) toggles used below.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        proTitle = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        proDes = transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>();
        smallDes = transform.GetChild(1).GetChild(0).GetComponent<Text>();
    }

    /// <summary>
    /// Runs every frame, even while both panels are hidden, so the position is already current when
    /// a panel opens.
    /// </summary>
    private void Update() {
        Vector2 canvasPos = ManagerBase<GameManager>.Instance.CanvasSystem.GetComponent<RectTransform>().anchoredPosition;
        Vector3 mouseOffset = Input.mousePosition - new Vector3(canvasPos.x, canvasPos.y, 0);
        // These scale screen pixels to canvas units. For example, a canvas 1920 wide on a
        // 960-pixel screen gives scaleX = 2, so a cursor 100 px right of the origin sits at x = 200.
        float scaleX = ManagerBase<GameManager>.Instance.CanvasSystem.GetComponent<RectTransform>().sizeDelta.x / Screen.width;
        float scaleY = ManagerBase<GameManager>.Instance.CanvasSystem.GetComponent<RectTransform>().sizeDelta.y / Screen.height;
        float x = mouseOffset.x * scaleX;
        float y = mouseOffset.y * scaleY;
        // Picks the pivot by the cursor's quadrant relative to the canvas position. With the
        // cursor lower-left the pivot is (0,0), so the panel grows up and right. With it
        // upper-right the pivot is (1,1), so the panel grows down and left. The panel always
        // extends toward the centre side.
        if (mouseOffset.x < 0.0) {
            if (mouseOffset.y < 0.0) {
                transform.GetComponent<RectTransform>().pivot = new Vector2(0f, 0f);
                // The small panel is moved 200 units sideways and 175 up or down to match the same
                // quadrant, with its pivot set the same way.
                transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f, -175f);
                transform.GetChild(1).GetComponent<RectTransform>().pivot = new Vector2(0f, 0f);
            } else {
                transform.GetComponent<RectTransform>().pivot = new Vector2(0f, 1f);
                transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f, 175f);
                transform.GetChild(1).GetComponent<RectTransform>().pivot = new Vector2(0f, 1f);
            }
        } else if (mouseOffset.y < 0.0) {
            transform.GetComponent<RectTransform>().pivot = new Vector2(1f, 0f);
            transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(200f, -175f);
            transform.GetChild(1).GetComponent<RectTransform>().pivot = new Vector2(1f, 0f);
        } else {
            transform.GetComponent<RectTransform>().pivot = new Vector2(1f, 1f);
            transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(200f, 175f);
            transform.GetChild(1).GetComponent<RectTransform>().pivot = new Vector2(1f, 1f);
        }

        // Uses the canvas-unit coordinates x and y, not the raw pixel offset.
        transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
        // Any of these close checks hides the tooltip: Escape released, left or right mouse held,
        // blackTime above zero, the "MP" key while in combat, the "MISS" key, or Tab while the
        // mini game is open. BeClosed only deactivates panels that are active, so calling it every
        // frame changes nothing once they are hidden.
        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetMouseButton(0)) {
            BeClosed();
        }

        if (ManagerBase<GameManager>.Instance.blackTime > 0 || Input.GetMouseButton(1)) {
            BeClosed();
        }

        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MP")) &&
            ManagerBase<TerrainManager>.Instance.GetCombatState()) {
            BeClosed();
        }

        if (Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MISS"))) {
            BeClosed();
        }

        if (ManagerBase<MiniGameControl>.Instance.CheckOpen() && Input.GetKeyDown(KeyCode.Tab)) {
            BeClosed();
        }
    }

    /// <summary>
    /// Shows the one-line panel for an id with no stat data. Ids that match none of the ranges
    /// below keep the text from the previous call.
    /// </summary>
    public void SmallOpened(int id) {
        myID = id;
        if (transform.GetChild(0).gameObject.activeSelf) {
            transform.GetChild(0).gameObject.SetActive(false);
        }

        if (!transform.GetChild(1).gameObject.activeSelf) {
            transform.GetChild(1).gameObject.SetActive(true);
        }

        // Resets the size to 400x80 and the colour to white first, so a branch below only needs to
        // set what differs.
        smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, 80f);
        smallDes.color = Color.white;
        // Ids 700-799 and 1000-5999 use the item text of the id itself.
        if (id is >= 700 and < 800) {
            smallDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(id);
        }

        if (id is >= 1000 and < 6000) {
            smallDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(id);
        }

        // Ids 900-999 read system text instead and get a taller 400x200 panel.
        if (id is >= 900 and < 1000) {
            smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, 200f);
            smallDes.text = ManagerBase<TextManager>.Instance.GetTextBySystem(id);
        }

        // For example, with id = 121500: id % 10000 = 1500 picks the item-text branch, and the
        // prefix system id is -(12 + 290) = -302.
        if (id >= 110000) {
            switch (id % 10000) {
                case >= 1000 and < 2000:
                    smallDes.text = ToolManager.StringSplicing(
                        ManagerBase<TextManager>.Instance.GetTextBySystem(-(id / 10000 + 290)), " | ",
                        ManagerBase<TextManager>.Instance.GetTextByItems(id % 10000));
                    break;
                case >= 2000 and < 3000:
                    smallDes.text = ToolManager.StringSplicing(
                        ManagerBase<TextManager>.Instance.GetTextBySystem(-(id / 10000 + 290)), " | ",
                        ManagerBase<ToolManager>.Instance.PartsSkinName(id % 10000));
                    break;
            }

            smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(500f, 90f);
            smallDes.color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(id);
        }

        // Ids -201 to -204 list the items that GetBoxWeaponListg returns for that id. Each name is
        // appended after a "  -  " separator, starting from an empty text. -201 gets a 600x400
        // panel and the others 600x300.
        switch (id) {
            case -201: {
                smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 400f);
                smallDes.text = "";
                int[] boxWeaponListg = ManagerBase<ToolManager>.Instance.GetBoxWeaponListg(id);
                for (int i = 0; i < boxWeaponListg.Length; i++) {
                    smallDes.text = ToolManager.StringSplicing(smallDes.text, "  -  ",
                        ManagerBase<TextManager>.Instance.GetTextByItems(boxWeaponListg[i]));
                }

                break;
            }
            case -202: {
                smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 300f);
                smallDes.text = "";
                int[] boxWeaponListg2 = ManagerBase<ToolManager>.Instance.GetBoxWeaponListg(id);
                for (int i = 0; i < boxWeaponListg2.Length; i++) {
                    smallDes.text = ToolManager.StringSplicing(smallDes.text, "  -  ",
                        ManagerBase<TextManager>.Instance.GetTextByItems(boxWeaponListg2[i]));
                }

                break;
            }
            case -203: {
                smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 300f);
                smallDes.text = "";
                int[] boxWeaponListg3 = ManagerBase<ToolManager>.Instance.GetBoxWeaponListg(id);
                for (int i = 0; i < boxWeaponListg3.Length; i++) {
                    smallDes.text = ToolManager.StringSplicing(smallDes.text, "  -  ",
                        ManagerBase<TextManager>.Instance.GetTextByItems(boxWeaponListg3[i]));
                }

                break;
            }
            case -204: {
                smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 300f);
                smallDes.text = "";
                int[] boxWeaponListg4 = ManagerBase<ToolManager>.Instance.GetBoxWeaponListg(id);
                for (int i = 0; i < boxWeaponListg4.Length; i++) {
                    smallDes.text = ToolManager.StringSplicing(smallDes.text, "  -  ",
                        ManagerBase<TextManager>.Instance.GetTextByItems(boxWeaponListg4[i]));
                }

                break;
            }
        }

        // Ids above 700000 also satisfy id >= 110000 above. This block runs last, so its text and
        // its 250x450 size win.
        if (id > 700000) {
            // For example, id 700150 looks up item text for the full id, and its offset 150
            // appends GetDe(150). Id 700300 has offset 300 and shows the item text alone.
            smallDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(id);
            // The offset id - 700000 is appended to GetDe only when it is below 221.
            if (id - 700000 < 221) {
                smallDes.text = ToolManager.StringSplicing(smallDes.text,
                    ManagerBase<MiniGameControl>.Instance.GetDe(id - 700000));
            }

            smallDes.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(250f, 450f);
        }
    }

    /// <summary>
    /// This shows the stat panel. myData may be null for some callers, so only the branches that
    /// check for null or skip myData are safe without it. The 3000-3999 branch checks for null
    /// before reading myData.modelID.
    /// </summary>
    public void BeOpened(int id, CurrentItemData dt) {
        // Both fields are overwritten on every call, so myData can become null here even when the
        // previous call had data.
        myID = id;
        myData = dt;
        // Shows the stat panel and hides the small one, the reverse of SmallOpened.
        if (!transform.GetChild(0).gameObject.activeSelf) {
            transform.GetChild(0).gameObject.SetActive(true);
        }

        if (transform.GetChild(1).gameObject.activeSelf) {
            transform.GetChild(1).gameObject.SetActive(false);
        }

        // The title colour resets to white before each branch, so a skin colour from an earlier
        // item does not carry over.
        proTitle.color = Color.white;
        // Ids 1000-1999 with data get seven weapon stat lines, two per row where separated by
        // spaces. A durability line follows, as a percentage with one decimal from nowDurability
        // and the model's maxDurability in itemDataDic. When myData is null, the title and
        // description keep their previous text.
        if (id is >= 1000 and < 2000 && myData != null) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID);
            proDes.text = ToolManager.StringSplicing(
                ManagerBase<TextManager>.Instance.GetTextBySystem(106), ": ", myData.GetDamage().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(112), ": ", myData.GetRPM().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(107), ": ", myData.GetAccuracy().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(108), ": ", myData.GetRecoil().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(109), ": ", myData.GetStability().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(110), ": ", myData.GetErgoromics().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(111), ": ", myData.GetEffectiveRange().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(197), ": ",
                ManagerBase<ToolManager>.Instance.TwoCountToPercent(myData.nowDurability,
                    ManagerBase<DataHub>.Instance.itemDataDic[myData.modelID].maxDurability).ToString("f1"), "%");
            // Item 1056 alone gets an extra line, system text 244, appended after the stats.
            if (id == 1056) {
                proDes.text = ToolManager.StringSplicing(proDes.text,
                    ManagerBase<TextManager>.Instance.GetTextBySystem(244));
            }

            // The colour lookup receives the skin divided by 1000. For example, skin 121500 passes
            // 121, while SmallOpened passes the full id.
            if (myData.skin > 110000) {
                proTitle.color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(myData.skin / 1000);
            }
        }

        // Ids 5000-5999 with data show armour stats in the same layout, using system labels
        // 113-119 (116 is skipped) and the same durability line.
        if (id is >= 5000 and < 6000 && myData != null) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID);
            proDes.text = ToolManager.StringSplicing(
                ManagerBase<TextManager>.Instance.GetTextBySystem(113), ": ", myData.GetHP().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(114), ": ", myData.GetDEF().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(115), ": ", myData.GetCRS().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(117), ": ", myData.GetMoveSpeed().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(118), ": ", myData.GetAccuracy().ToString(), "   ",
                ManagerBase<TextManager>.Instance.GetTextBySystem(119), ": ", myData.GetStability().ToString(), "\n",
                ManagerBase<TextManager>.Instance.GetTextBySystem(197), ": ",
                ManagerBase<ToolManager>.Instance.TwoCountToPercent(myData.nowDurability,
                    ManagerBase<DataHub>.Instance.itemDataDic[myData.modelID].maxDurability).ToString("f1"), "%");
            // Ids in armorCheckList and ids 5024-5029 get their extra description from item text
            // at 50000 + id.
            if (ManagerBase<DataHub>.Instance.armorCheckList.Contains(id) || id is >= 5024 and <= 5029) {
                proDes.text = ToolManager.StringSplicing(proDes.text,
                    ManagerBase<TextManager>.Instance.GetTextByItems(50000 + id));
            }
        }

        // Ids 2000-2999 need no data for their text. The description is the item text at id +
        // 50000.
        if (id is >= 2000 and < 3000) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID);
            proDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID + 50000);
            // Id 2999 replaces both texts with system texts 343 and 366.
            if (id == 2999) {
                proTitle.text = ManagerBase<TextManager>.Instance.GetTextBySystem(343);
                proDes.text = ManagerBase<TextManager>.Instance.GetTextBySystem(366);
            }

            if (myData != null && myData.skin > 110000) {
                proTitle.color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(myData.skin / 1000);
            }
        }

        if (id is >= 3000 and < 4000) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID);
            // Missing data or a modelID of 1 or less is shown as "unknown" with no stats.
            if (myData != null && myData.modelID > 1) {
                proDes.text = "";
                // Hunger, thirst and fatigue each add a line only when nonzero. Positive values
                // get an explicit " +" and negative ones keep the minus from ToString. For
                // example, 15 gives "label +15" and -5 gives "label -5". Because proDes starts
                // empty, the text begins with a line break.
                if (myData.GetData().maxHunger != 0) {
                    if (myData.GetData().maxHunger > 0) {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(120), " +",
                            myData.GetData().maxHunger.ToString());
                    } else {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(120), " ",
                            myData.GetData().maxHunger.ToString());
                    }
                }

                if (myData.GetData().maxThirst != 0) {
                    if (myData.GetData().maxThirst > 0) {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(121), " +",
                            myData.GetData().maxThirst.ToString());
                    } else {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(121), " ",
                            myData.GetData().maxThirst.ToString());
                    }
                }

                if (myData.GetData().maxFatigue != 0) {
                    if (myData.GetData().maxFatigue > 0) {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(122), " +",
                            myData.GetData().maxFatigue.ToString());
                    } else {
                        proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                            ManagerBase<TextManager>.Instance.GetTextBySystem(122), " ",
                            myData.GetData().maxFatigue.ToString());
                    }
                }

                // The item text at id + 50000 always closes the list, even when all three values
                // are zero.
                proDes.text = ToolManager.StringSplicing(proDes.text, "\n",
                    ManagerBase<TextManager>.Instance.GetTextByItems(myID + 50000));
            } else {
                proDes.text = "unknown";
            }
        }

        // Ids 4000-4999 default to the item text at id + 50000. Ids in Item_UseBookList replace it
        // with system text 277 followed by the system text of the skill from GetSkillByBook.
        if (id is >= 4000 and < 5000) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID);
            proDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(myID + 50000);
            if (ManagerBase<DataHub>.Instance.Item_UseBookList.Contains(id)) {
                proDes.text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(277),
                    ManagerBase<TextManager>.Instance.GetTextBySystem(ManagerBase<DataHub>.Instance.GetSkillByBook(id)));
            }
        }

        // Ids 126-166 read system text, not item text, for both the title and the description at
        // id + 50000.
        if (id is >= 126 and <= 160) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextBySystem(myID);
            proDes.text = ManagerBase<TextManager>.Instance.GetTextBySystem(myID + 50000);
        }

        if (id is >= 161 and <= 166) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextBySystem(myID);
            proDes.text = ManagerBase<TextManager>.Instance.GetTextBySystem(myID + 50000);
            // While mission 60006 is active, opening id 161 or 162 adds 1 to term 1 or term 2 of
            // that mission. This happens on every open, including repeated hovers.
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60006)) {
                if (id == 161) {
                    ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60006, 1, 1);
                }

                if (id == 162) {
                    ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60006, 2, 1);
                }
            }
        }

        // Ids 13000-13055 reuse item text: the title comes from id - 10000 and the description
        // from id + 40000.
        if (id is >= 13000 and < 13056) {
            proTitle.text = ManagerBase<TextManager>.Instance.GetTextByItems(id - 10000);
            proDes.text = ManagerBase<TextManager>.Instance.GetTextByItems(id + 40000);
        }
    }

    /// <summary>
    /// Hides both panels. EXMessageShow calls it on pointer exit, and Update calls it on the close
    /// inputs.
    /// </summary>
    public void BeClosed() {
        if (transform.GetChild(0).gameObject.activeSelf) {
            transform.GetChild(0).gameObject.SetActive(false);
        }

        if (transform.GetChild(1).gameObject.activeSelf) {
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
