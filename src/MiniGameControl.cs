/*
 * Runs a timed mini-game panel on top of a scene whose characters, enemies, buildings and effects
 * sit under four children of mainControl. Awake caches UI parts by child index and wires the
 * buttons, Open shows the start screen, and StartMiniGame begins a run. While a run is live and
 * neither the upgrade window nor the close prompt is up, FixedUpdate advances totalTime, opens a
 * three-choice upgrade window at fixed tick counts, and periodically calls
 * CurrentDataHub.CTMiniMST with IDs drawn from time-banded lists. A chosen upgrade flows GetPro →
 * EffectPro → AddPro into proLst, which later rolls and the buff list read. Update handles the Tab
 * and X keys, the timer text and the per-character overlay bars.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MiniGameControl : ManagerBase<MiniGameControl>
{
    public bool isGaming;
    private Button start_BT;
    private Button quit_BT;
    private Image hpBar_IMG;
    private Text food_TXT;
    private Text ammo_TXT;

    public GameObject mainControl;
    public GameObject charaList;
    public GameObject eneList;
    public GameObject buildingList;
    public GameObject fxList;

    public int food;
    public int ammo;
    /// <summary>
    /// Tick counter advanced once per FixedUpdate during an unpaused run; every threshold check,
    /// spawn band, upgrade filter and timer display reads it.
    /// </summary>
    public int totalTime;
    public int charaPos;
    public int charaDis;
    /// <summary>
    /// One slot per position, 24 in all; Awake fills it with zeros and CLRPS zeroes the same 24
    /// indices, so both depend on the list holding at least 24 entries.
    /// </summary>
    public List<int> charaPs;

    /// <summary>
    /// Upgrade IDs taken this run, in order of choice; RolPro, RefreshBuff and AddPro read it, and
    /// Open and StartMiniGame clear it.
    /// </summary>
    public List<int> proLst;
    private GameObject lvupWin;
    private Text proA_TXT;
    private Text proB_TXT;
    private Text proC_TXT;
    private Text ttTime_TXT;
    public Text overDes_TXT;
    private Text kl_TXT;
    private int proA;
    private int proB;
    private int proC;
    /// <summary>
    /// Pool of upgrade IDs that RolPro draws from; 222, 223 and 224 are listed twice, while 216,
    /// 221 and 233 are not listed at all.
    /// </summary>
    private List<int> roll = new List<int>()
    {
        200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215,
        217, 218, 219, 220, 222, 222, 223, 223, 224, 224, 225, 226, 227, 228, 229, 230, 231, 232,
        234
};
    /// <summary>
    /// Kl raises kl toward maxKl; each time it reaches maxKl it wraps to 0 and adds one to pp.
    /// </summary>
    public int kl;
    public int maxKl;
    /// <summary>
    /// Points earned this run; shown in kl_TXT, quoted in the close prompt, and passed to AddBP by
    /// CloseMini.
    /// </summary>
    public int pp;
    private GameObject hbLst;
    private GameObject rldLst;
    /// <summary>
    /// Set by the X key; while false, or while the upgrade window is open, Update hides every
    /// overlay bar.
    /// </summary>
    private bool show;
    private GameObject closeWin;
    private Text guide_TXT;
    private GameObject buffList;
    private RectTransform previewRect;
    /// <summary>
    /// Screen offset added to each health bar; offset2 places the reload bar 37 units further left
    /// at the same height.
    /// </summary>
    private Vector2 offset = new Vector2(0, 65f);
    private Vector2 offset2 = new Vector2(-37, 65f);
    /// <summary>
    /// Ticks since the last CTMST call; FixedUpdate compares it with a threshold that is lower once
    /// totalTime reaches 6000.
    /// </summary>
    public int ctTim;

    /// <summary>
    /// Tracks whether the buff list is shown so that Tab can toggle it.
    /// </summary>
    private bool isShowBuff;
    /// <summary>
    /// A true result is the pause condition tested by FixedUpdate and by WantToClose.
    /// </summary>
    public bool CheckLVWin() { return lvupWin.activeSelf; }
    public bool CheckOpen() { return this.gameObject.activeSelf; }
    public bool CheckClosWin() { return closeWin.activeSelf; }

    /// <summary>
    /// Zeroes the first 24 entries of charaPs in place, leaving the list's length unchanged.
    /// </summary>
    public void CLRPS()
    {
        for (int a = 0; a < 24; a++)
        {
            charaPs[a] = 0;
        }
    }
    /// <summary>
    /// Resolves the UI by fixed child indices under child 3, so reordering the hierarchy breaks
    /// these lookups; mainControl must already be assigned in the Inspector because charaList and
    /// the other three lists are read from its children 3 to 6.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        previewRect = transform.GetChild(3).GetChild(0).GetComponent<RectTransform>();
        start_BT = transform.GetChild(3).GetChild(1).GetComponent<Button>();
        quit_BT = transform.GetChild(3).GetChild(2).GetComponent<Button>();
        hpBar_IMG = transform.GetChild(3).GetChild(3).GetChild(0).GetComponent<Image>();
        food_TXT = transform.GetChild(3).GetChild(4).GetChild(0).GetComponent<Text>();
        ammo_TXT = transform.GetChild(3).GetChild(5).GetChild(0).GetComponent<Text>();
        charaList = mainControl.transform.GetChild(3).gameObject;
        eneList = mainControl.transform.GetChild(4).gameObject;
        buildingList = mainControl.transform.GetChild(5).gameObject;
        fxList = mainControl.transform.GetChild(6).gameObject;
        lvupWin = transform.GetChild(3).GetChild(6).gameObject;
        proA_TXT = lvupWin.transform.GetChild(0).GetChild(0).GetComponent<Text>();
        proB_TXT = lvupWin.transform.GetChild(1).GetChild(0).GetComponent<Text>();
        proC_TXT = lvupWin.transform.GetChild(2).GetChild(0).GetComponent<Text>();
        ttTime_TXT = transform.GetChild(3).GetChild(7).GetComponent<Text>();
        overDes_TXT = transform.GetChild(3).GetChild(8).GetComponent<Text>();
        kl_TXT = transform.GetChild(3).GetChild(11).GetComponent<Text>();
        hbLst = transform.GetChild(3).GetChild(9).gameObject;
        rldLst = transform.GetChild(3).GetChild(10).gameObject;
        closeWin = transform.GetChild(3).GetChild(12).gameObject;
        guide_TXT = transform.GetChild(3).GetChild(13).GetComponent<Text>();
        buffList = transform.GetChild(3).GetChild(14).gameObject;


        // Each upgrade button sits as the parent of its text, so the listeners are attached via
        // proX_TXT.transform.parent and pass slot 0, 1 or 2 to GetPro.
        closeWin.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { CloseMini(); });
        closeWin.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => { CloseCancel(); });
        lvupWin.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => { CloseWin(); });
        (proA_TXT.transform.parent).GetComponent<Button>().onClick.AddListener(() => { GetPro(0); });
        (proB_TXT.transform.parent).GetComponent<Button>().onClick.AddListener(() => { GetPro(1); });
        (proC_TXT.transform.parent).GetComponent<Button>().onClick.AddListener(() => { GetPro(2); });
        start_BT.onClick.AddListener(() => { StartMiniGame(); });
        quit_BT.onClick.AddListener(() => { ExitMiniGame(); });
        // Sized to 24 before Close runs, because Close calls DeleteAll, which in turn calls CLRPS
        // to index those 24 entries.
        charaPs = new List<int>();
        for (int a = 0; a < 24; a++)
        {
            charaPs.Add(0);
        }
        proLst = new List<int>();
        show = true;
        // Leaves the panel in its idle state: buttons and bars hidden, run flags cleared, pooled
        // objects released, and the upgrade window and close prompt shut.
        Close();
    }

    /// <summary>
    /// Shows a confirmation carrying the current pp only when a run is active and no upgrade choice
    /// is pending; in every other case it just hides the prompt, and the panel stays open.
    /// </summary>
    public void WantToClose()
    {
        if (!CheckLVWin() && isGaming)
        {
            closeWin.SetActive(true);
            closeWin.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(
    ManagerBase<TextManager>.Instance.GetTextBySystem(700197), pp.ToString());
        }
        else
        {
            CloseCancel();
        }
    }

    /// <summary>
    /// Confirm handler for the close prompt: closes all PC windows through PCManager, clamps a
    /// negative pp to 0, and credits pp through AddBP only when it is above zero.
    /// </summary>
    void CloseMini()
    {
        ExitMiniGame();
        if (pp < 0) { pp = 0; }
        if (pp > 0)
        {
            ManagerBase<CurrentDataHub>.Instance.AddBP(pp);
        }
        CloseCancel();
    }

    public void CloseCancel()
    {
        closeWin.SetActive(false);
    }


    /// <summary>
    /// Counter step toward one point; with maxKl of 3, the third call sets kl back to 0 and makes
    /// pp 1. maxKl is set to the character count at start and again after each upgrade.
    /// </summary>
    public void Kl()
    {
        kl += 1;
        if (kl >= maxKl)
        {
            kl = 0;
            pp += 1;
        }
    }

    /// <summary>
    /// Maps the clicked slot to its rolled ID. EffectPro must run before CloseWin, because CloseWin
    /// sets proA, proB and proC back to 0; maxKl is then refreshed from the current character
    /// count.
    /// </summary>
    void GetPro(int ps)
    {
        switch (ps)
        {
            case 0:
                EffectPro(proA);
                break;
            case 1:
                EffectPro(proB);
                break;
            case 2:
                EffectPro(proC);
                break;
        }
        CloseWin();
        maxKl = charaList.transform.childCount;
    }

    /// <summary>
    /// Records the upgrade first so that the character refresh in AddPro sees it, then, for IDs 221
    /// to 234, calls CTMiniCR with 101 plus the offset, so 225 gives 105. It finishes by rebuilding
    /// the buff list.
    /// </summary>
    void EffectPro(int indx)
    {
        AddPro(indx);
        switch (indx)
        {
            case 221:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(101);
                break;
            case 222:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(102);
                break;
            case 223:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(103);
                break;
            case 224:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(104);
                break;
            case 225:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(105);
                break;
            case 226:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(106);
                break;
            case 227:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(107);
                break;
            case 228:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(108);
                break;
            case 229:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(109);
                break;
            case 230:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(110);
                break;
            case 231:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(111);
                break;
            case 232:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(112);
                break;
            case 233:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(113);
                break;
            case 234:
                ManagerBase<CurrentDataHub>.Instance.CTMiniCR(114);
                break;
        }
        RefreshBuff();
    }

    /// <summary>
    /// Builds the extra line that OpenWin appends for IDs below 221 by joining several system texts
    /// with commas; the case groups decide which texts are joined, and any ID not listed falls to
    /// the default text.
    /// </summary>
    public string GetDe(int proID)
    {
        switch (proID)
        {
            case 208:
            case 209:
            case 212:
                return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                    ManagerBase<TextManager>.Instance.GetTextBySystem(700101), ManagerBase<TextManager>.Instance.GetTextBySystem(700102),
                        ManagerBase<TextManager>.Instance.GetTextBySystem(700103), ManagerBase<TextManager>.Instance.GetTextBySystem(700104),
                        ManagerBase<TextManager>.Instance.GetTextBySystem(700105), ManagerBase<TextManager>.Instance.GetTextBySystem(700106),
                        ManagerBase<TextManager>.Instance.GetTextBySystem(700107), ManagerBase<TextManager>.Instance.GetTextBySystem(700108)
                    );
            case 213:
                return string.Format("{0},{1},{2},{3}",
                   ManagerBase<TextManager>.Instance.GetTextBySystem(700104), ManagerBase<TextManager>.Instance.GetTextBySystem(700105),
                       ManagerBase<TextManager>.Instance.GetTextBySystem(700106), ManagerBase<TextManager>.Instance.GetTextBySystem(700107)
                   );
            case 210:
            case 211:
                return string.Format("{0},{1},{2},{3},{4},{5}",
                   ManagerBase<TextManager>.Instance.GetTextBySystem(700101), ManagerBase<TextManager>.Instance.GetTextBySystem(700103),
                       ManagerBase<TextManager>.Instance.GetTextBySystem(700104), ManagerBase<TextManager>.Instance.GetTextBySystem(700105),
                       ManagerBase<TextManager>.Instance.GetTextBySystem(700106), ManagerBase<TextManager>.Instance.GetTextBySystem(700108)
                   );
            case 214:
                return string.Format("{0},{1},{2},{3},{4}",
                  ManagerBase<TextManager>.Instance.GetTextBySystem(700102), ManagerBase<TextManager>.Instance.GetTextBySystem(700103),
                      ManagerBase<TextManager>.Instance.GetTextBySystem(700104), ManagerBase<TextManager>.Instance.GetTextBySystem(700105),
                      ManagerBase<TextManager>.Instance.GetTextBySystem(700106)
                  );
            case 215:
                return string.Format("{0},{1},{2},{3}",
                  ManagerBase<TextManager>.Instance.GetTextBySystem(700102), ManagerBase<TextManager>.Instance.GetTextBySystem(700103),
                      ManagerBase<TextManager>.Instance.GetTextBySystem(700104), ManagerBase<TextManager>.Instance.GetTextBySystem(700105)
                  );
            case 216:
                return string.Format("{0},{1}",
                 ManagerBase<TextManager>.Instance.GetTextBySystem(700106), ManagerBase<TextManager>.Instance.GetTextBySystem(700107)
                 );
            case 217:
                return ManagerBase<TextManager>.Instance.GetTextBySystem(700107);
            case 218:
                return ManagerBase<TextManager>.Instance.GetTextBySystem(700108);
            case 219:
            case 220:
                return string.Format("{0},{1}",
                 ManagerBase<TextManager>.Instance.GetTextBySystem(700109), ManagerBase<TextManager>.Instance.GetTextBySystem(700110)
                 );
            case 200:
            case 201:
            case 202:
            case 203:
            case 206:
            case 207:
                return ManagerBase<TextManager>.Instance.GetTextBySystem(700299);
            default:
                return ManagerBase<TextManager>.Instance.GetTextBySystem(700298);
        }
    }

    /// <summary>
    /// Fills the three upgrade slots. The slots are zeroed before rolling so that RolPro's
    /// duplicate check does not compare against the previous window's picks; each later roll then
    /// sees the ones already made.
    /// </summary>
    void OpenWin()
    {
        lvupWin.SetActive(true);
        proA = 0;
        proB = 0;
        proC = 0;
        proA = RolPro();
        proB = RolPro();
        proC = RolPro();
        // Below 235 the slot shows system text and item text for 700000 + ID separated by a blank
        // line, and IDs below 221 also get GetDe's list; from 235 up, the text at ID − 120 is
        // added as well, so 240 would also read 700120.
        if (proA < 235)
        {
            proA_TXT.text = ToolManager.StringSplicing(
                ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proA),
                "\n\n", ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proA));
            if (proA < 221)
            {
                proA_TXT.text = ToolManager.StringSplicing(proA_TXT.text, GetDe(proA));
            }
        }
        else
        {
            proA_TXT.text = ToolManager.StringSplicing(
                  ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proA),
                   ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proA - 120),
                  "\n\n",
                  ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proA),
                  ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proA - 120)
                  );
        }
        if (proB < 235)
        {
            proB_TXT.text = ToolManager.StringSplicing(
                ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proB),
                "\n\n", ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proB));
            if (proB < 221)
            {
                proB_TXT.text = ToolManager.StringSplicing(proB_TXT.text, GetDe(proB));
            }
        }
        else
        {
            proB_TXT.text = ToolManager.StringSplicing(
                   ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proB),
                    ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proB - 120),
                   "\n\n",
                   ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proB),
                   ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proB - 120)
                   );
        }
        if (proC < 235)
        {
            proC_TXT.text = ToolManager.StringSplicing(
                  ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proC),
                  "\n\n", ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proC));
            if (proC < 221)
            {
                proC_TXT.text = ToolManager.StringSplicing(proC_TXT.text, GetDe(proC));
            }
        }
        else
        {
            proC_TXT.text = ToolManager.StringSplicing(
                ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proC),
                 ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proC - 120),
                "\n\n",
                ManagerBase<TextManager>.Instance.GetTextByItems(700000 + proC),
                ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proC - 120)
                );
        }
        // Clears the opening guide text that StartMiniGame sets, once the first upgrade window
        // appears.
        guide_TXT.text = " ";
    }
    /// <summary>
    /// Hides the window and zeroes the three picks, which also resets the exclusion state for the
    /// next RolPro series.
    /// </summary>
    void CloseWin()
    {
        lvupWin.SetActive(false);
        proA = 0;
        proB = 0;
        proC = 0;
    }
    /// <summary>
    /// Draws from roll with GetSingleRandomCount and redraws until the value passes every filter
    /// below; the loop only ends once some value in roll is allowed.
    /// </summary>
    private int RolPro()
    {
        int a = ToolManager.GetSingleRandomCount(roll);
        // Rejects a value already offered in this window, any ID below 221 that has already been
        // taken, 201, 203 or 205 without 200, 202 or 204 taken first, and any ID below 221 before
        // tick 2000. The first window opens at 1500, so it offers only 221 and above.
        while (a == proA || a == proB || a == proC
            || (proLst.Contains(a) && a < 221)
            || (a == 201 && !proLst.Contains(200))
            || (a == 203 && !proLst.Contains(202))
            || (a == 205 && !proLst.Contains(204))
            || (totalTime < 2000 && a < 221)
            )
        {
            a = ToolManager.GetSingleRandomCount(roll);
        }
        return a;
    }

    /// <summary>
    /// Shows the list and fills it at once, because RefreshBuff only runs otherwise when an upgrade
    /// is applied.
    /// </summary>
    void ShowBuff()
    {
        buffList.SetActive(true);
        isShowBuff = true;
        RefreshBuff();
    }
    void HideBuff()
    {
        buffList.SetActive(false);
        isShowBuff = false;
    }
    /// <summary>
    /// Hides the first ten entries and then enables one per taken upgrade, labelled with system
    /// text 700000 + ID; buffList therefore needs at least as many children as proLst has entries.
    /// </summary>
    void RefreshBuff()
    {
        for (int a = 0; a < 10; a++)
        {
            buffList.transform.GetChild(a).gameObject.SetActive(false);
        }
        for (int a = 0; a < proLst.Count; a++)
        {
            buffList.transform.GetChild(a).gameObject.SetActive(true);
            buffList.transform.GetChild(a).GetComponent<EXMessageShow>().
                ResetData(700000 + proLst[a], 4, null);
            buffList.transform.GetChild(a).GetComponent<Text>().text =
                ManagerBase<TextManager>.Instance.GetTextBySystem(700000 + proLst[a]);
        }
    }

    /// <summary>
    /// Per-frame UI pass. Key toggles only act while the panel is active, and the main HP bar
    /// follows whatever MiniCamera currently targets, reading 0 when it has no target.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab) && this.gameObject.activeSelf)
        {
            if (isShowBuff)
            {
                HideBuff();
            }
            else
            {
                ShowBuff();
            }
        }
        if (Input.GetKeyDown(KeyCode.X) && this.gameObject.activeSelf)
        {
            show = !show;
        }
        if (ManagerBase<MiniCamera>.Instance.tar != null)
        {
            hpBar_IMG.fillAmount =
                ManagerBase<MiniCamera>.Instance.tar.transform.GetComponent<MiniCharaControl>().hp / (float)
                ManagerBase<MiniCamera>.Instance.tar.transform.GetComponent<MiniCharaControl>().maxHP;
        }
        else
        {
            hpBar_IMG.fillAmount = 0;
        }
        // Up to tick 30000 the timer shows elapsed time and, below it in yellow, the next upgrade
        // threshold from TargetTime; after that it shows elapsed time alone.
        if (isGaming)
        {
            if (totalTime > 30000)
            {
                ttTime_TXT.text = ManagerBase<ToolManager>.Instance.TimeShowString(GetTotalTime());
            }
            else
            {
                ttTime_TXT.text = ToolManager.StringSplicing(ManagerBase<ToolManager>.Instance.TimeShowString(GetTotalTime())
                  , "\n", "<color=#FFFF00>", ManagerBase<ToolManager>.Instance.TimeShowString(TargetTime()), "</color>");
            }
            kl_TXT.text = pp.ToString();
        }
        else
        {
            ttTime_TXT.text = " ";
            kl_TXT.text = " ";
        }
        // Overlay entries are paired by index: child a of hbLst and rldLst belongs to character a
        // of charaList, and slots with no character are hidden.
        if (show && !CheckLVWin())
        {
            for (int a = 0; a < hbLst.transform.childCount; a++)
            {
                if (charaList.transform.childCount > a)
                {
                    // Character 0 has no overlay health bar updated here; its health is shown on
                    // hpBar_IMG only while it is the camera target.
                    if (a != 0)
                    {
                        if (!hbLst.transform.GetChild(a).gameObject.activeSelf)
                        {
                            hbLst.transform.GetChild(a).gameObject.SetActive(true);
                        }
                        hbLst.transform.GetChild(a).GetChild(0).GetComponent<Image>().fillAmount =
                            charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().hp / (float)
                            charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().maxHP;
                    }
                    // A reload bar appears only while chgmg is above 0 and fills as chgmg falls;
                    // with maxChgmg 60 and chgmg 15 the fill is (60 − 15) / 60 = 0.75.
                    if (charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().chgmg > 0)
                    {
                        if (!rldLst.transform.GetChild(a).gameObject.activeSelf)
                        {
                            rldLst.transform.GetChild(a).gameObject.SetActive(true);
                        }
                        rldLst.transform.GetChild(a).GetChild(0).GetComponent<Image>().fillAmount =
                              (charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().maxChgmg -
                              charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().chgmg) / (float)
                              charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().maxChgmg;
                    }
                    else
                    {
                        if (rldLst.transform.GetChild(a).gameObject.activeSelf)
                        {
                            rldLst.transform.GetChild(a).gameObject.SetActive(false);
                        }
                    }
                    // Projects the character to viewport space (0 to 1) and maps that onto
                    // previewRect centred on its middle; with a width of 800, a viewport x of 0.75
                    // gives 0.75 × 800 − 400 = 200.
                    Vector3 worldPosition = ManagerBase<MiniCamera>.Instance.GetComponent<Camera>().WorldToViewportPoint(charaList.transform.GetChild(a).transform.position);
                    Vector2 v = new Vector2(worldPosition.x * previewRect.rect.width - previewRect.rect.width / 2,
                       worldPosition.y * previewRect.rect.height - previewRect.rect.height / 2
                       );
                    hbLst.transform.GetChild(a).GetComponent<RectTransform>().anchoredPosition = v + offset;
                    rldLst.transform.GetChild(a).GetComponent<RectTransform>().anchoredPosition = v + offset2;

                }
                else
                {
                    if (hbLst.transform.GetChild(a).gameObject.activeSelf)
                    {
                        hbLst.transform.GetChild(a).gameObject.SetActive(false);
                    }
                    if (rldLst.transform.GetChild(a).gameObject.activeSelf)
                    {
                        rldLst.transform.GetChild(a).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // Hides every overlay bar while the overlay is off or the upgrade window is open.
            for (int a = 0; a < hbLst.transform.childCount; a++)
            {
                if (hbLst.transform.GetChild(a).gameObject.activeSelf)
                {
                    hbLst.transform.GetChild(a).gameObject.SetActive(false);
                }
            }
            for (int a = 0; a < rldLst.transform.childCount; a++)
            {
                if (rldLst.transform.GetChild(a).gameObject.activeSelf)
                {
                    rldLst.transform.GetChild(a).gameObject.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Returns the next upgrade threshold as [units of 3000, units of 50, remainder], the same
    /// split that GetTotalTime uses, so 1500 becomes [0, 30, 0] and 24000 becomes [8, 0, 0]. The
    /// bands match the thresholds checked in FixedUpdate.
    /// </summary>
    List<int> TargetTime()
    {
        if (totalTime <= 1500)
        {
            List<int> re = new List<int>();
            re.Add(0);
            re.Add(30);
            re.Add(0);
            return re;
        }
        if (totalTime <= 3000)
        {
            List<int> re = new List<int>();
            re.Add(1);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 4500)
        {
            List<int> re = new List<int>();
            re.Add(1);
            re.Add(30);
            re.Add(0);
            return re;
        }
        if (totalTime <= 6000)
        {
            List<int> re = new List<int>();
            re.Add(2);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 9000)
        {
            List<int> re = new List<int>();
            re.Add(3);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 12000)
        {
            List<int> re = new List<int>();
            re.Add(4);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 15000)
        {
            List<int> re = new List<int>();
            re.Add(5);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 18000)
        {
            List<int> re = new List<int>();
            re.Add(6);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 24000)
        {
            List<int> re = new List<int>();
            re.Add(8);
            re.Add(0);
            re.Add(0);
            return re;
        }
        if (totalTime <= 30000)
        {
            List<int> re = new List<int>();
            re.Add(10);
            re.Add(0);
            re.Add(0);
            return re;
        }
        // Beyond the last threshold it keeps returning the 30000 value; Update stops displaying a
        // target at that point in any case.
        List<int> re10 = new List<int>();
        re10.Add(10);
        re10.Add(0);
        re10.Add(0);
        return re10;
    }
    /// <summary>
    /// Splits totalTime into [÷3000, remainder ÷50, remainder]; 4567 becomes [1, 31, 17], because
    /// 4567 − 3000 = 1567, 1567 ÷ 50 = 31 and 1567 % 50 = 17. A value of zero or less returns [0,
    /// 0, 0].
    /// </summary>
    public List<int> GetTotalTime()
    {
        int tt = totalTime;
        List<int> re = new List<int>();
        re.Add(0);
        re.Add(0);
        re.Add(0);
        if (tt > 0)
        {
            // tt / 3000 is already integer division, so the value passed to FloatToInt_ByDown is
            // an int.
            re[0] = ToolManager.FloatToInt_ByDown(tt / 3000);
            tt = tt % 3000;
            re[1] = ToolManager.FloatToInt_ByDown(tt / 50);
            tt = tt % 50;
            re[2] = tt;
        }
        return re;
    }


    /// <summary>
    /// Stores the ID and then makes every child that has a MiniCharaControl recompute its stats,
    /// weapon and equipment so that the new upgrade applies to characters already present.
    /// </summary>
    public void AddPro(int indx)
    {
        proLst.Add(indx);
        for (int a = 0; a < charaList.transform.childCount; a++)
        {
            if (charaList.transform.GetChild(a).GetComponent<MiniCharaControl>())
            {
                charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().ResetMXP();
                charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().WeaponRefresh();
                charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().EquipmentRefresh();
                // Two IDs carry extra per-character effects: 216 sets iCanMove to false on
                // characters with id 106 or 107, and 217 sets iHide on id 107.
                if (indx == 216)
                {
                    if (charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().id == 106 ||
                        charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().id == 107)
                    {
                        charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().iCanMove = false;
                    }
                }
                if (indx == 217)
                {
                    if (charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().id == 107)
                    {
                        charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().iHide = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Physics-rate clock: totalTime stops advancing while the upgrade window or the close prompt
    /// is showing, which pauses thresholds and spawns together.
    /// </summary>
    void FixedUpdate()
    {
        if (isGaming && !CheckLVWin() && !CheckClosWin())
        {
            totalTime++;
            // Exact equality works because totalTime moves up one step at a time and only while
            // unpaused, so each threshold is passed exactly once per run.
            if (totalTime == 1500
                || totalTime == 3000
                || totalTime == 4500
                || totalTime == 6000
                || totalTime == 9000
                || totalTime == 12000
                || totalTime == 15000
                || totalTime == 18000
                || totalTime == 24000
                || totalTime == 30000
                )
            {
                OpenWin();
            }
            // One extra CTMiniMST call, with ID 308, fires once at tick 30100, a hundred ticks
            // after the final upgrade window.
            if(totalTime==30100)
            {
                CTBBS();
            }

            // ctTim must exceed 100 before tick 6000 and 50 after, and it is reset to 0 when it
            // fires, so a call happens every 102 ticks early in a run and every 52 ticks later.
            if (ctTim > 50 + (totalTime < 6000 ? 50 : 0))
            {
                ctTim = 0;
                CTMST();
            }
            else
            {
                ctTim++;
            }
        }
    }

    /// <summary>
    /// Picks a weighted list by elapsed ticks and calls CTMiniMST with a random entry; below 3000
    /// the ID is always 300, and from 45000 up there are two calls per trigger instead of one.
    /// </summary>
    void CTMST()
    {
        if (totalTime < 3000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(300);
            }
        }
        else if (totalTime < 6000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le2));
            }
        }
        else if (totalTime < 9000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le3));
            }
        }
        else if (totalTime < 15000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le4));
            }
        }
        else if (totalTime < 21000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le5));
            }
        }
        else if (totalTime < 27000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le6));
            }
        }
        else if (totalTime < 36000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le7));
            }
        }
        else if (totalTime < 45000)
        {
            int a = 1;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le8));
            }
        }
        else if (totalTime < 54000)
        {
            int a = 2;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le9));
            }
        }
        else
        {
            int a = 2;
            for (int b = 0; b < a; b++)
            {
                ManagerBase<CurrentDataHub>.Instance.CTMiniMST(ToolManager.GetSingleRandomCount(le10));
            }
        }
    }

    /// <summary>
    /// Called once per run from FixedUpdate at tick 30100.
    /// </summary>
    void CTBBS()
    {
        ManagerBase<CurrentDataHub>.Instance.CTMiniMST(308);
    }

    int[] le1 = new int[1] { 300 };
    /// <summary>
    /// Weighted pools for CTMST, one per time band from le2 to le10; repeated entries make an ID
    /// more frequent, and later bands drop 300 while adding 304 to 307.
    /// </summary>
    int[] le2 = new int[10] { 300, 300, 300, 300, 300, 300, 300, 302, 302, 301 };
    int[] le3 = new int[13] { 300, 300, 300, 300, 300, 300, 300, 302, 302, 302, 301, 301, 303 };
    int[] le4 = new int[15] { 300, 300, 300, 300, 300, 300, 302, 302, 302, 301, 301, 303, 303, 303, 303 };
    int[] le5 = new int[17] { 300, 300, 300, 300, 300, 302, 302, 302, 302, 301, 301, 303, 303, 303, 303, 304, 304 };
    int[] le6 = new int[20] { 300, 300, 300, 300, 302, 302, 302, 302, 301, 301, 303, 303, 303, 303, 303, 304, 304, 304, 305, 306 };
    int[] le7 = new int[22] { 300, 300, 300, 302, 302, 302, 302, 301, 301, 303, 303, 303, 303, 303, 304, 304, 304, 305, 305, 306, 306, 307 };
    int[] le8 = new int[24] { 300, 300, 302, 302, 302, 302, 301, 301, 303, 303, 303, 303, 303, 303, 303, 304, 304, 304, 305, 305, 306, 306, 307, 307 };
    int[] le9 = new int[28] { 300, 302, 302, 302, 302, 301, 301, 301, 301, 303, 303, 303, 303, 303, 303, 304, 304, 304, 304, 305, 305, 305, 306, 306, 306, 307, 307, 307 };
    int[] le10 = new int[34] { 302, 302, 302, 302, 302, 301, 301, 301, 301, 301, 303, 303, 303, 303, 303, 303, 304, 304, 304, 304, 304, 305, 305, 305, 305,
                306, 306, 306, 306, 306, 307, 307, 307, 307 };
    /// <summary>
    /// Starts a run from zeroed counters. maxKl is taken from the character count before
    /// CTMiniCR(101) adds a character, and the camera then targets whatever that call returns.
    /// </summary>
    void StartMiniGame()
    {
        start_BT.gameObject.SetActive(false);
        quit_BT.gameObject.SetActive(false);
        hpBar_IMG.transform.parent.gameObject.SetActive(true);
        food_TXT.transform.parent.gameObject.SetActive(false);
        ammo_TXT.transform.parent.gameObject.SetActive(false);
        food = 0;
        ammo = 0;
        totalTime = 0;
        kl = 0;
        pp = 0;
        maxKl = charaList.transform.childCount;
        isGaming = true;
        ManagerBase<MiniCamera>.Instance.GetTar(ManagerBase<CurrentDataHub>.Instance.CTMiniCR(101));
        // Calls CTMiniBD 200 times at the start of every run; DeleteAll recycles children of
        // buildingList when the panel opens or closes.
        for (int a = 0; a < 200; a++)
        {
            ManagerBase<CurrentDataHub>.Instance.CTMiniBD();
        }
        // Cleared after the setup calls so that the run starts with no upgrades in effect.
        proLst.Clear();
        overDes_TXT.text = " ";
        guide_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(700196);
    }
    /// <summary>
    /// Closes the mini-game by closing every window through PCManager; isGaming itself is reset in
    /// Open and Close.
    /// </summary>
    void ExitMiniGame()
    {
        ManagerBase<PCManager>.Instance.CloseAllWindow();
    }

    /// <summary>
    /// Resets the panel to its start screen: labels from system text, start and quit buttons shown,
    /// run state cleared, pooled objects released, and the buff list shown.
    /// </summary>
    public void Open()
    {
        this.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(287);
        start_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(199);
        quit_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(201);
        guide_TXT.text = " ";
        start_BT.gameObject.SetActive(true);
        quit_BT.gameObject.SetActive(true);
        hpBar_IMG.transform.parent.gameObject.SetActive(false);
        food_TXT.transform.parent.gameObject.SetActive(false);
        ammo_TXT.transform.parent.gameObject.SetActive(false);
        isGaming = false;
        food = 0;
        ammo = 0;
        charaPos = 0;
        charaDis = 0;
        ctTim = 0;
        // Releases objects left from any earlier run before the start button can be pressed.
        DeleteAll();
        ManagerBase<MiniCamera>.Instance.ClearTar();
        proLst.Clear();
        CloseCancel();
        ShowBuff();
        isShowBuff = true;
    }
    /// <summary>
    /// Same reset as Open but with the start and quit buttons hidden; it also shuts the upgrade
    /// window, which Open leaves as it is.
    /// </summary>
    public void Close()
    {
        start_BT.gameObject.SetActive(false);
        quit_BT.gameObject.SetActive(false);
        hpBar_IMG.transform.parent.gameObject.SetActive(false);
        food_TXT.transform.parent.gameObject.SetActive(false);
        ammo_TXT.transform.parent.gameObject.SetActive(false);
        isGaming = false;
        food = 0;
        ammo = 0;
        charaPos = 0;
        charaDis = 0;
        ctTim = 0;
        DeleteAll();
        ManagerBase<MiniCamera>.Instance.ClearTar();
        CloseWin();
        CloseCancel();
    }

    /// <summary>
    /// Characters and enemies are returned by calling Huishou on each child by index. For buildings
    /// and effects the count is read once and child 0 is recycled each pass, a loop written for
    /// RecycleGameObject taking each object out of its list.
    /// </summary>
    void DeleteAll()
    {
        for (int a = 0; a < charaList.transform.childCount; a++)
        {
            charaList.transform.GetChild(a).GetComponent<MiniCharaControl>().Huishou();
        }
        for (int a = 0; a < eneList.transform.childCount; a++)
        {
            eneList.transform.GetChild(a).GetComponent<MiniEneControl>().Huishou();
        }
        int maxll = buildingList.transform.childCount;
        for (int a = 0; a < maxll; a++)
        {
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(buildingList.transform.GetChild(0).gameObject);
        }
        maxll = fxList.transform.childCount;
        for (int a = 0; a < maxll; a++)
        {
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(fxList.transform.GetChild(0).gameObject);
        }
        // Also zeroes charaPs, so position slots start empty for the next run.
        CLRPS();
    }
}
