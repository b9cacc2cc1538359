/*
 * Drives a handbook panel with five tabs: guide, buff and weapon tabs share the plain-text frames,
 * frame B is a paged grid of collected items, and frame C is a paged grid of monsters. Awake
 * builds the ordered id lists, computes page counts, caches child objects by hierarchy index and
 * wires every button. Open shows the panel, relabels the tab buttons and redraws the last tab.
 * Paging methods change a page counter and redraw only when their frame is visible. nowFrame,
 * nowPage and monsterNowPage survive Close, so reopening shows the same tab and pages.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton panel built on ManagerBase&lt;HandBook&gt;. Its children are found by index: child 0
/// is the main panel, child 1 a key-hint label, child 2 the close button. Reordering them in the
/// scene breaks every lookup here.
/// </summary>
public class HandBook : ManagerBase<HandBook>
{
    /// <summary>
    /// UI references cached once in Awake from fixed child indices and reused by Open and Refresh.
    /// </summary>
    private Text title_TXT;
    private Button guideBT;
    private Button buffBT;
    private Button weaponBT;
    private Button collectionBT;
    private Button monsterBT;
    private Text content;

    /// <summary>
    /// The two A frames hold the scrolling text used by tabs 0–2. Frame B is the item grid for tab
    /// 3 and frame C the monster grid for tab 4. Refresh turns on only the frames its tab needs.
    /// </summary>
    private GameObject projectA_Frame_1;
    private GameObject projectA_Frame_2;
    private GameObject projectB_Frame;
    private GameObject projectC_Frame;
    /// <summary>
    /// Index of the current tab, 0–4, matching the cases of Refresh. Update and Open read it, so it
    /// must be set before Refresh is called.
    /// </summary>
    private int nowFrame;

    /// <summary>
    /// Ordered item ids shown in tab 3, four per page. Order is weapons 1000s, 2000s, food 3000s,
    /// misc 4000s, then armor 5000s last, even though armor is counted before food.
    /// </summary>
    private List<int> pageCountList;
    /// <summary>
    /// Monster ids shown in tab 4, four per page. Entries below 500 (the 0 here) are drawn as blank
    /// slots.
    /// </summary>
    public List<int> monsterPageCountList;
    /// <summary>
    /// Both page counters are 1-based and kept within 1..max by the paging methods.
    /// </summary>
    private int nowPage;
    private int maxPage;
    private int monsterNowPage;
    private int monsterMaxPage;

    /// <summary>
    /// Open state is read from whether child 0 is active, so it follows Open and Close and any
    /// other code that toggles that child.
    /// </summary>
    public bool CheckOpen()
    {
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Order inside Awake matters: the id lists must exist before the page counts are computed, and
    /// the fields must be cached before the listeners that use them run.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        nowFrame = 0;
        nowPage = 1;
        monsterNowPage = 1;
        pageCountList = new List<int>();
        // Each count is the number of consecutive ids starting at that category's base. For
        // example, 119 weapons give ids 1000–1118.
        int weaponCount = 119;
        int itemCount = 280;
        int armorCount = 32;
        int foodCount = 176;
        int miscCount = 766;
        // Ids listed here are skipped in every loop below. That removes 12 ids from the 2000s, 1
        // from the 3000s and 16 from the 4000s, leaving 119 + 268 + 175 + 750 + 32 = 1344 entries.
        List<int> cannot = new List<int> { 4717,4718,4719,4720,4721,4722,4723,4724,4725,4726,4727,4728,
            4729,4730,4731,4732,3128, 2138,2139,2140,2141,2155,2156,2157,2158,2161,2170,2183, 2184 };
        for (int i = 0; i < weaponCount; i++)
        {
            if (!cannot.Contains(i + 1000))
            {
                pageCountList.Add(i + 1000);
            }
        }
        for (int i = 0; i < itemCount; i++)
        {
            if (!cannot.Contains(i + 2000))
            {
                pageCountList.Add(i + 2000);
            }
        }
        for (int i = 0; i < foodCount; i++)
        {
            if (!cannot.Contains(i + 3000))
            {
                pageCountList.Add(i + 3000);
            }
        }
        for (int i = 0; i < miscCount; i++)
        {
            if (!cannot.Contains(i + 4000))
            {
                pageCountList.Add(i + 4000);
            }
        }
        // Armor is appended after the misc loop, so armor ids fill the final pages of tab 3.
        for (int i = 0; i < armorCount; i++)
        {
            if (!cannot.Contains(i + 5000))
            {
                pageCountList.Add(i + 5000);
            }
        }     
        // Holds 68 ids, which is exactly 17 pages of four. Refresh(4) reads all four slots of a
        // page without a bounds check, so the total must stay a multiple of 4.
        int[] monsterPageCount = { 600, 601, 602,603, 604, 605,606, 607,611, 613,614,615,630,632,634,635,
            616,617,618,620,639,640,641,619,608,609,610,612,631,633,636,637,621,622,623,624,625,626,627,628,629,642,643,644,645,646,647,0,504, 505, 506, 509, 500,501,502,503,507,508,511,512 ,513,514,515,520,
            516, 517, 518,519 };
        monsterPageCountList = new List<int>();
        for (int i = 0; i < monsterPageCount.Length; i++)
        {
            monsterPageCountList.Add(monsterPageCount[i]);
        }
        // Page count is ToolManager.FloatToInt_ByUp of count / 4. With 1344 items that is 336, and
        // with 68 monsters it is 17; both divide evenly.
        maxPage = ToolManager.FloatToInt_ByUp(pageCountList.Count/4f);
        monsterMaxPage = ToolManager.FloatToInt_ByUp(monsterPageCountList.Count / 4f);
        // These paths depend on the prefab layout. Content is the text nested under the first A
        // frame, and its parent RectTransform is resized by Refresh.
        title_TXT = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        content = transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        guideBT = transform.GetChild(0).GetChild(2).GetComponent<Button>();
        buffBT = transform.GetChild(0).GetChild(3).GetComponent<Button>();
        weaponBT = transform.GetChild(0).GetChild(4).GetComponent<Button>();
        collectionBT = transform.GetChild(0).GetChild(5).GetComponent<Button>();
        monsterBT = transform.GetChild(0).GetChild(6).GetComponent<Button>();
        projectA_Frame_1 = transform.GetChild(0).GetChild(1).GetChild(0).gameObject;
        projectA_Frame_2 = transform.GetChild(0).GetChild(1).GetChild(1).gameObject;
        projectB_Frame = transform.GetChild(0).GetChild(1).GetChild(2).gameObject;
        projectC_Frame = transform.GetChild(0).GetChild(1).GetChild(3).gameObject;
        // Each tab button stores its index in nowFrame before redrawing. That way Open, and the
        // arrow keys in Update, act on the same tab later.
        guideBT.onClick.AddListener(delegate ()
        {
            nowFrame = 0;
            Refresh(0);
        });
        buffBT.onClick.AddListener(delegate ()
        {
            nowFrame = 1;
            Refresh(1);
        });
        weaponBT.onClick.AddListener(delegate ()
        {
            nowFrame = 2;
            Refresh(2);
        });
        collectionBT.onClick.AddListener(delegate ()
        {
            nowFrame = 3;
            Refresh(3);
        });
        monsterBT.onClick.AddListener(delegate ()
        {
            nowFrame = 4;
            Refresh(4);
        });
        // Frame B's child 1 is the pager: child 0 is the page label, 1 first page, 2 last page, 3
        // previous and 4 next.
        projectB_Frame.transform.GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageMin();
        });
        projectB_Frame.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageMax();
        });
        projectB_Frame.transform.GetChild(1).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageDown();
        });
        projectB_Frame.transform.GetChild(1).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageUp();
        });
        // Child 2 of the root is the close button. Open and Close toggle it together with the main
        // panel.
        transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Close();
        });
        // Frame C uses the same pager layout but under its child 2, driving the monster page
        // counter.
        projectC_Frame.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageMin_Monster();
        });
        projectC_Frame.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageMax_Monster();
        });
        projectC_Frame.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageDown_Monster();
        });
        projectC_Frame.transform.GetChild(2).GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            PageUp_Monster();
        });
    }
    /// <summary>
    /// Arrow keys page only while the panel is open and the collection or monster tab is selected.
    /// The left arrow goes back a page and the right arrow goes forward.
    /// </summary>
    private void Update()
    {
        if (CheckOpen())
        {
            if (nowFrame == 3)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    PageDown();
                }
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    PageUp();
                }
            }
            if (nowFrame == 4)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    PageDown_Monster();
                }
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    PageUp_Monster();
                }
            }
        }
       
    }
    /// <summary>
    /// Runs every physics step: it refreshes the hint label, force-closes the panel and shows or
    /// hides the hint.
    /// </summary>
    private void FixedUpdate()
    {
        // The hint is rebuilt every step, so a rebound "HB" key or a language change appears
        // without reopening. It reads as "[key]" followed by system text 233.
        transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("[", 
            KeyCustomizationManager.Instance.GetKeyCode("HB").ToString(), "]", TextManager.Instance.GetTextBySystem(233));
        // Any positive GameManager blackTime closes the panel, and it keeps closing it on every
        // step while the value stays above zero.
        if(GameManager.Instance.blackTime > 0)
        {
            Close();
        }
        // The hint label is hidden while GameManager reports a window open and shown otherwise.
        // activeSelf is checked first so SetActive is only called when the state changes.
        if (GameManager.Instance.CheckWindowOpen())
        {
            if (transform.GetChild(1).gameObject.activeSelf)
            {
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
       else
        {
            if (!transform.GetChild(1).gameObject.activeSelf)
            {
                transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }
    /// <param name="tp">0为指南,1为buff,2为武器,3为收集,4为怪物</param>
    public void Refresh(int tp)
    {
        // Redraws the tab given by tp and shows only that tab's frames. It does not change
        // nowFrame, so callers set that themselves. Values outside 0–4 change nothing.
        switch (tp)
        {
            case 0:
                {
                    projectA_Frame_1.SetActive(true);
                    projectA_Frame_2.SetActive(true);
                    projectB_Frame.SetActive(false);
                    projectC_Frame.SetActive(false);
                    // The guide joins talk texts 108, then 100–107, then 109, each separated by a
                    // blank line.
                    content.text = ToolManager.StringSplicing(TextManager.Instance.GetTextByTalk(108), "\n\n",
                        TextManager.Instance.GetTextByTalk(100), "\n\n",
                        TextManager.Instance.GetTextByTalk(101), "\n\n",
                        TextManager.Instance.GetTextByTalk(102), "\n\n",
                        TextManager.Instance.GetTextByTalk(103), "\n\n",
                        TextManager.Instance.GetTextByTalk(104), "\n\n",
                        TextManager.Instance.GetTextByTalk(105), "\n\n",
                        TextManager.Instance.GetTextByTalk(106), "\n\n",
                        TextManager.Instance.GetTextByTalk(107), "\n\n",
                        TextManager.Instance.GetTextByTalk(109));
                    // The scroll area height is set to fit the text: 1100, or 1400 when
                    // GameManager.language is 1.
                    content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 1100f);
                    if (GameManager.Instance.language == 1)
                    {
                        content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 1400f);
                    }             
                    break;
                }
            case 1:
                {
                    projectA_Frame_1.SetActive(true);
                    projectA_Frame_2.SetActive(true);
                    projectB_Frame.SetActive(false);
                    projectC_Frame.SetActive(false);
                    content.text = "";
                    // Lists 34 entries: i runs 0–34 and skips 6. Each entry is system text 126 + i
                    // in red, a colon, then system text 50126 + i. For example, i = 2 pairs texts
                    // 128 and 50128.
                    for (int i = 0; i < 35; i++)
                    {
                        if (i != 6)
                        {
                            content.text += ToolManager.StringSplicing("<color=#FF0000>", TextManager.Instance.GetTextBySystem(126 + i), "</color>", ": ", TextManager.Instance.GetTextBySystem(50126 + i), "\n\n");
                        }
                    }
                    // Height 1900, or 2100 when language is 1.
                    content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 1900f);
                    if (GameManager.Instance.language == 1)
                    {
                        content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 2100f);
                    }
                    break;
                }
            case 2:
                {
                    projectA_Frame_1.SetActive(true);
                    projectA_Frame_2.SetActive(true);
                    projectB_Frame.SetActive(false);
                    projectC_Frame.SetActive(false);
                    content.text = TextManager.Instance.GetTextByTalk(17);
                    // Both language branches use 900, so the height is the same either way.
                    content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 900f);
                    if (GameManager.Instance.language == 1)
                    {
                        content.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 900f);
                    }
                    break;
                }
            case 3:
                {
                    projectA_Frame_1.SetActive(false);
                    projectA_Frame_2.SetActive(false);
                    projectB_Frame.SetActive(true);
                    projectC_Frame.SetActive(false);
                    // Page label reads "now / max", for example "3 / 336".
                    projectB_Frame.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(nowPage.ToString(), " / ", maxPage.ToString());
                    for (int i = 0; i < 4; i++)
                    {
                        // Maps the slot to a list index: slot i on page p reads index i + (p - 1)
                        // * 4. Page 3, slot 2 gives 10, and page 336 covers indices 1340–1343.
                        int pageTrue = i + (nowPage - 1) * 4;
                        if (pageTrue < pageCountList.Count)
                        {
                            // Every slot is reset to hidden icon, "???" name, "$ ???" price and
                            // "???" details. The unlocked branches then overwrite these, so no
                            // text from the previous page is left behind.
                            projectB_Frame.transform.GetChild(0).GetChild(i).gameObject.SetActive(true);
                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(0).gameObject.SetActive(false);
                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = "???";
                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(2).GetComponent<Text>().text = "$ ???";
                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = "???";
                            // Icon, name and details are revealed only for ids in
                            // CurrentDataHub.handBookList. The details shown depend on which
                            // thousand-range the id falls in.
                            if (CurrentDataHub.Instance.handBookList.Contains(pageCountList[pageTrue]))
                            {
                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(0).gameObject.SetActive(true);
                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[pageCountList[pageTrue]];
                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = TextManager.Instance.GetTextByItems(pageCountList[pageTrue]);
                                // Ids 1000–1999 show seven stats from DataHub.itemDataDic, each
                                // labelled by system texts 106–112.
                                if (pageCountList[pageTrue] >= 1000 && pageCountList[pageTrue] < 2000)
                                {                                  
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                        TextManager.Instance.GetTextBySystem(106), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].damage.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(112), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].shotSpeed.ToString(), "\n",
                                        TextManager.Instance.GetTextBySystem(107), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].accuracy.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(108), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].recoil.ToString(), "\n",
                                        TextManager.Instance.GetTextBySystem(109), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].stability.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(110), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].ergoromics.ToString(), "\n",
                                        TextManager.Instance.GetTextBySystem(111), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].effectiveRange.ToString(), "\n");
                                    // Id 1056 gets system text 244 appended after its stats.
                                    if(pageCountList[pageTrue]== 1056)
                                    {
                                        projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text, TextManager.Instance.GetTextBySystem(244));
                                    }
                                }
                                // Ids 5000–5999 show six stats labelled by system texts 113–115
                                // and 117–119, then item text 50000 + id.
                                if (pageCountList[pageTrue] >= 5000 && pageCountList[pageTrue] < 6000)
                                {
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                        TextManager.Instance.GetTextBySystem(113), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxHP.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(114), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].def.ToString(), "\n",
                                        TextManager.Instance.GetTextBySystem(115), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].critRes.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(117), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].moveSpeed.ToString(), "\n",
                                        TextManager.Instance.GetTextBySystem(118), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].accuracy.ToString(), "   ",
                                        TextManager.Instance.GetTextBySystem(119), ": ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].stability.ToString(), "\n");
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                    TextManager.Instance.GetTextByItems(50000 + pageCountList[pageTrue]));
                                }
                                // Ids 2000–2999 show only their item text at id + 50000. For
                                // example, 2005 reads text 52005.
                                if (pageCountList[pageTrue] >= 2000 && pageCountList[pageTrue] < 3000)
                                {
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextByItems(pageCountList[pageTrue] + 50000);
                                }
                                // For ids 3000–3999 the details start empty, and a line is added
                                // for each nonzero maxHunger, maxThirst or maxFatigue. Positive
                                // values get an explicit "+", so 20 prints "+20"; negative values
                                // keep their own sign, so -10 prints "-10". Zero adds no line.
                                // Item text id + 50000 comes last.
                                if (pageCountList[pageTrue] >= 3000 && pageCountList[pageTrue] < 4000)
                                {
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = "";
                                    if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxHunger != 0)
                                    {
                                        if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxHunger > 0)
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(120), " +", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxHunger.ToString());
                                        }
                                        else
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(120), " ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxHunger.ToString());
                                        }
                                    }
                                    if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxThirst != 0)
                                    {
                                        if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxThirst > 0)
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(121), " +", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxThirst.ToString());
                                        }
                                        else
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(121), " ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxThirst.ToString());
                                        }
                                    }
                                    if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxFatigue != 0)
                                    {
                                        if (DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxFatigue > 0)
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(122), " +", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxFatigue.ToString());
                                        }
                                        else
                                        {
                                            projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n" + TextManager.Instance.GetTextBySystem(122), " ", DataHub.Instance.itemDataDic[pageCountList[pageTrue]].maxFatigue.ToString());
                                        }
                                    }
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text,
                                                "\n", TextManager.Instance.GetTextByItems(pageCountList[pageTrue] + 50000));
                                }
                                // Ids 4000–4999 show item text id + 50000. Ids 4645–4658 instead
                                // show system text 277 followed by the system text whose id
                                // DataHub.GetSkillByBook returns.
                                if (pageCountList[pageTrue] >= 4000 && pageCountList[pageTrue] < 5000)
                                {
                                    projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextByItems(pageCountList[pageTrue] + 50000);
                                    if (pageCountList[pageTrue]>=4645&& pageCountList[pageTrue] <= 4658)
                                    {
                                        projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
                                            TextManager.Instance.GetTextBySystem(277), TextManager.Instance.GetTextBySystem(DataHub.Instance.GetSkillByBook(pageCountList[pageTrue])));
                                    }
                                    
                                }
                            }
                            // The price is unlocked by CurrentDataHub.priceUnlockList separately
                            // from handBookList, so a slot can show a price while its name is
                            // still "???". It displays ToolManager.FloatToInt_ByUp of half the
                            // item price.
                            if (CurrentDataHub.Instance.priceUnlockList.Contains(pageCountList[pageTrue]))
                            {
                                projectB_Frame.transform.GetChild(0).GetChild(i).GetChild(0).GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing("$ ", ToolManager.FloatToInt_ByUp(DataHub.Instance.itemDataDic[pageCountList[pageTrue]].price * 0.5f).ToString());
                            }
                        }
                        else
                        {
                            // Slots past the end of the list are hidden, which only happens on the
                            // last page when the count is not a multiple of 4.
                            projectB_Frame.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            // Monster tab: each of the four slots reads its id directly from monsterPageCountList
            // for the current page.
            case 4:
                {
                    projectA_Frame_1.SetActive(false);
                    projectA_Frame_2.SetActive(false);
                    projectB_Frame.SetActive(false);
                    projectC_Frame.SetActive(true);
                    projectC_Frame.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(monsterNowPage.ToString(), " / ", monsterMaxPage.ToString());
                    for (int i = 0; i < 4; i++)
                    {
                        int nowMonsterPage = monsterPageCountList[i + (monsterNowPage - 1) * 4];
                        // Ids of 500 or more are monsters. Lower ids, such as 0, get a single
                        // space so the slot looks empty.
                        if (nowMonsterPage >= 500)
                        {
                            // When monsterManualList is null the slot text is not touched, so it
                            // keeps whatever it showed before.
                            if (CurrentDataHub.Instance.monsterManualList != null)
                            {
                                // A monster is revealed if it is in monsterManualList, or for
                                // every monster while DebugController.isDbg is set. Otherwise the
                                // slot shows "? ? ?".
                                if (CurrentDataHub.Instance.monsterManualList.Contains(nowMonsterPage) || DebugController.Instance.isDbg)
                                {
                                    projectC_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(TextManager.Instance.GetTextByItems(nowMonsterPage), " ", TextManager.Instance.GetTextBySystem(DataHub.Instance.GetEnemyAttackType(nowMonsterPage)));
                                    // Appends HP, defence, a scaled attack, move speed and crit %
                                    // from monsterDataDic, then item text id + 90000 in green. The
                                    // attack shown is ToolManager.FloatToInt_ByUp(atk * 2.8 / 10);
                                    // for atk 50 that input is 14.
                                    projectC_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(projectC_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text, "\n", TextManager.Instance.GetTextBySystem(330), ": ", DataHub.Instance.monsterDataDic[nowMonsterPage].maxHP.ToString(), "  ",
                                                TextManager.Instance.GetTextBySystem(331), ": ", DataHub.Instance.monsterDataDic[nowMonsterPage].def.ToString(), "  ",
                                                TextManager.Instance.GetTextBySystem(332), ": ", ToolManager.FloatToInt_ByUp(DataHub.Instance.monsterDataDic[nowMonsterPage].atk*2.8f/10f).ToString(), "  \n",
                                                TextManager.Instance.GetTextBySystem(333), ": ", DataHub.Instance.monsterDataDic[nowMonsterPage].movSpd.ToString(), "  ",
                                                TextManager.Instance.GetTextBySystem(334), ": ", DataHub.Instance.monsterDataDic[nowMonsterPage].crit.ToString(), "%", "\n",
                                                "<color=#00FF00>", TextManager.Instance.GetTextByItems(nowMonsterPage + 90000), "</color>");
                                }
                                else
                                {
                                    projectC_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = "? ? ?";
                                }
                            }
                        }
                        else
                        {
                            projectC_Frame.transform.GetChild(0).GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>().text = " ";
                        }
                    }
                    // Passes the current monster page to MonsterBoxControl after the text is set,
                    // on every tab-4 redraw.
                    MonsterBoxControl.Instance.ChangePage(monsterNowPage);
                    break;
                }
        }
    }
    /// <summary>
    /// Moves forward one item page if not already on the last. It redraws only when frame B is
    /// visible, so the counter can change while another tab is shown. The sound plays only when the
    /// page actually changes.
    /// </summary>
    private void PageUp()
    {
        if (nowPage < maxPage)
        {
            nowPage += 1;
            if (projectB_Frame.activeSelf)
            {
                Refresh(3);
            }
            AudioManager.Instance.PlayUIAudio(9000);
        }
    }
    /// <summary>
    /// Mirror of PageUp: goes back one page, stopping at page 1.
    /// </summary>
    private void PageDown()
    {
        if (nowPage > 1)
        {
            nowPage -= 1;
            if (projectB_Frame.activeSelf)
            {
                Refresh(3);
            }
            AudioManager.Instance.PlayUIAudio(9000);
        }
    }
    /// <summary>
    /// Jumps to page 1 and plays the sound even when already there. It redraws only if frame B is
    /// visible.
    /// </summary>
    private void PageMin()
    {
        nowPage = 1;
        if (projectB_Frame.activeSelf)
        {
            Refresh(3);
        }
        AudioManager.Instance.PlayUIAudio(9000);
    }
    /// <summary>
    /// Jumps to the last item page, maxPage, with the same redraw and sound rules as PageMin.
    /// </summary>
    private void PageMax()
    {
        nowPage = maxPage;
        if (projectB_Frame.activeSelf)
        {
            Refresh(3);
        }
        AudioManager.Instance.PlayUIAudio(9000);
    }
    /// <summary>
    /// Monster-page version of PageUp, bounded by monsterMaxPage and redrawing only while frame C
    /// is visible.
    /// </summary>
    private void PageUp_Monster()
    {
        if (monsterNowPage < monsterMaxPage)
        {
            monsterNowPage += 1;
            if (projectC_Frame.activeSelf)
            {
                Refresh(4);
            }
            AudioManager.Instance.PlayUIAudio(9000);
        }
    }
    /// <summary>
    /// Monster-page version of PageDown, stopping at page 1.
    /// </summary>
    private void PageDown_Monster()
    {
        if (monsterNowPage > 1)
        {
            monsterNowPage -= 1;
            if (projectC_Frame.activeSelf)
            {
                Refresh(4);
            }
            AudioManager.Instance.PlayUIAudio(9000);
        }
    }
    /// <summary>
    /// Resets the monster page to 1, always playing the sound.
    /// </summary>
    private void PageMin_Monster()
    {
        monsterNowPage = 1;
        if (projectC_Frame.activeSelf)
        {
            Refresh(4);
        }
        AudioManager.Instance.PlayUIAudio(9000);
    }
    /// <summary>
    /// Jumps to the last monster page, monsterMaxPage.
    /// </summary>
    private void PageMax_Monster()
    {
        monsterNowPage = monsterMaxPage;
        if (projectC_Frame.activeSelf)
        {
            Refresh(4);
        }
        AudioManager.Instance.PlayUIAudio(9000);
    }
    /// <summary>
    /// Shows the panel and close button, then relabels the title and tab buttons from system texts
    /// on every open, so a language change is picked up.
    /// </summary>
    public void Open()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(2).gameObject.SetActive(true);
        title_TXT.text = TextManager.Instance.GetTextBySystem(232);
        guideBT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(234);
        buffBT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(235);
        weaponBT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(236);
        collectionBT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(249);
        monsterBT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(327);
        // Redraws the tab stored in nowFrame. On the first open after Awake this is the guide tab.
        Refresh(nowFrame);
    }
    /// <summary>
    /// Hides only the panel and close button. The tab and page state is kept for the next Open, and
    /// the hint label under child 1 stays under FixedUpdate's control.
    /// </summary>
    public void Close()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(false);
    }
}
