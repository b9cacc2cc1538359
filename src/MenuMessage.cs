/*
 * Runs the main menu and its three save slots. Awake finds buttons and panels by fixed child
 * indices and attaches their click handlers. The slot window renders each slot from the arrays
 * CurrentDataHub holds, based on their first element. An empty slot opens a creation panel where
 * thirteen levels in hardLevelDic are set; CreateNewFile then resets, marks, saves and loads the
 * slot, copies those levels into CurrentDataHub and enters the game. Entering hides this object,
 * sets the time scale to 1 and calls GameManager.InitializeData, while Escape closes whichever
 * dialog is open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from ManagerBase with itself as the type argument; its Awake override calls base.Awake
/// before doing any of its own setup.
/// </summary>
public class MenuMessage : ManagerBase<MenuMessage>
{
    private Button start_BT;
    private Button reset_BT;
    private Button exit_BT;

    private GameObject language;

    private GameObject resetWindow;

    private GameObject newGameWindow;

    private GameObject archivedFileWindow;

    private GameObject fileCreateWindow;

    /// <summary>
    /// Slot number picked last by an enter, create or delete button, normally 1 to 3; it starts at
    /// 0, and the switch statements that read it skip every value outside 1 to 3.
    /// </summary>
    private int nowFileIndex;

    /// <summary>
    /// Keys 0 to 12, one per creation-panel row: rows 0 to 11 hold 1 to 5 (default 3) and row 12
    /// holds 0 or 1 (default 1), limits kept by LvUp and LvDn. It stays null until Start runs, and
    /// CreateNewFile copies it into hardCoreDic.
    /// </summary>
    public Dictionary<int, int> hardLevelDic;

    protected override void Awake()
    {
        // Base setup runs before the hierarchy lookups and listener wiring in InitializeData.
        base.Awake();

        InitializeData();

        nowFileIndex = 0;
    }

    private void Start()
    {
        // A new dictionary is built each time Start runs, so any earlier choices are replaced by
        // the defaults.
        hardLevelDic = new Dictionary<int, int>();

        for (int i = 0; i < 13; i++)
        {
            hardLevelDic.Add(i, 3);
        }

        // Row 12 works as an on/off entry; its default of 1 is also the highest value LvUp allows
        // for it.
        hardLevelDic[12] = 1;
    }

    private void Update()
    {
        // The checks are not exclusive, so every open dialog is closed in the same frame. Inside
        // the slot window the creation panel closes first: one Escape leaves creation and a second
        // Escape closes the slot window.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (newGameWindow.activeSelf)
            {
                NoStart();
            }
            if (resetWindow.activeSelf)
            {
                NoReset();
            }
            if (archivedFileWindow.activeSelf)
            {
                if (fileCreateWindow.activeSelf)
                {
                    CancelCreate();
                }
                else
                {
                    CloseFileWindow();
                }
            }
        }
    }

    /// <summary>
    /// The start button goes straight to the slot window rather than to newGameWindow.
    /// </summary>
    private void WantToStartGame()
    {
        OpenFileWindow();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// ps is 1 or 2, passed by the two newGameWindow buttons; it is stored in GameManager.hd and
    /// the settings are saved before StartGame runs.
    /// </summary>
    private void HardChoice(int ps)
    {
        GameManager.Instance.hd = ps;
        DataHub.Instance.SaveSetting();

        StartGame();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Shares its tail with EnterGame but does not set archiveFileID or close the slot window.
    /// </summary>
    private void StartGame()
    {
        newGameWindow.SetActive(false);

        // Deactivating this object also stops its Update, so Escape is no longer handled until the
        // menu is active again.
        gameObject.SetActive(false);

        Time.timeScale = 1f;

        GameManager.Instance.InitializeData();
    }

    private void NoStart()
    {
        newGameWindow.SetActive(false);

        AudioManager.Instance.PlayUIAudio(9000);
    }

    private void WantToResetData()
    {
        AudioManager.Instance.PlayUIAudio(9000);
    }

    private void NoReset()
    {
        resetWindow.SetActive(false);

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Resets all stored data through JsonManager first; the difficulty read and the settings
    /// reload that follow run after that reset.
    /// </summary>
    private void ResetChara()
    {
        JsonManager.Instance.ResetAllTXT();

        // The settings value under this string key is cast to int before it is stored as the
        // current difficulty.
        GameManager.Instance.hd = (int)JsonManager.Instance.settingDataSource_JD["81184"];

        DataHub.Instance.LoadSettingData();

        resetWindow.SetActive(false);

        // Labels are rewritten after the reload so the menu text matches the current settings.
        RefreshMessage();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    private void ExitGame()
    {
        // Depot slot 0 and the base data are saved only when TerrainManager reports no combat;
        // during combat the application quits without these saves.
        if (!TerrainManager.Instance.GetCombatState())
        {
            DataHub.Instance.SaveDepot(0);
            DataHub.Instance.SaveBaseData();
        }

        Application.Quit();
    }

    /// <summary>
    /// tp comes from the language buttons: child 0 passes 1 and child 1 passes 0. Labels are
    /// refreshed before SaveCoreSet stores the choice.
    /// </summary>
    private void SwitchLanguage(int tp)
    {
        GameManager.Instance.language = tp;

        RefreshMessage();

        JsonManager.Instance.SaveCoreSet();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Writes text from TextManager system ids into labels found by fixed child paths. Every path
    /// must match the scene hierarchy, or GetChild throws. It covers the main buttons, the reset
    /// dialog and newGameWindow; OpenFileWindow sets the slot window's labels.
    /// </summary>
    public void RefreshMessage()
    {
        start_BT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(199);
        reset_BT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(200);
        exit_BT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(201);

        resetWindow.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(205);

        newGameWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(206);

        // Each difficulty button holds two Text children: child 1 gets ids 203 and 204 here, and
        // child 0 gets 207 and 208 below.
        newGameWindow.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(203);
        newGameWindow.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(204);

        newGameWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(207);
        newGameWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(208);
    }

    /// <summary>
    /// Expected layout: child 1 holds the three main buttons, 2 the language buttons, 3 the reset
    /// dialog, 4 newGameWindow and 5 the slot window. Inside child 0 of the slot window sit the
    /// title (0), slot rows (1 to 3), close (4), the creation panel (5) and delete confirmation
    /// (6). Listeners are added with AddListener, so calling this twice would register each handler
    /// twice.
    /// </summary>
    private void InitializeData()
    {
        start_BT = transform.GetChild(1).GetChild(0).GetComponent<Button>();
        reset_BT = transform.GetChild(1).GetChild(1).GetComponent<Button>();
        exit_BT = transform.GetChild(1).GetChild(2).GetComponent<Button>();

        language = transform.GetChild(2).gameObject;

        resetWindow = transform.GetChild(3).gameObject;

        newGameWindow = transform.GetChild(4).gameObject;

        archivedFileWindow = transform.GetChild(5).gameObject;

        start_BT.onClick.AddListener(() => { WantToStartGame(); });
        reset_BT.onClick.AddListener(() => { WantToResetData(); });
        exit_BT.onClick.AddListener(() => { ExitGame(); });

        language.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => { SwitchLanguage(1); });
        language.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { SwitchLanguage(0); });

        resetWindow.transform.GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { ResetChara(); });
        resetWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { NoReset(); });

        // The two difficulty buttons pass 1 and 2; child 3 is the cancel button.
        newGameWindow.transform.GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { HardChoice(1); });
        newGameWindow.transform.GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { HardChoice(2); });

        newGameWindow.transform.GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { NoStart(); });


        archivedFileWindow.transform.GetChild(0).GetChild(4).GetComponent<Button>()
            .onClick.AddListener(() => { CloseFileWindow(); });

        // In each slot row child 1 enters or creates and child 2 deletes; rows 1 to 3 pass slot
        // numbers 1 to 3, which match fileA, fileB and fileC.
        archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Button>()
            .onClick.AddListener(() => { WantToEnterOrCreate(1); });
        archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Button>()
            .onClick.AddListener(() => { WantToDeleteFile(1); });

        archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Button>()
            .onClick.AddListener(() => { WantToEnterOrCreate(2); });
        archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Button>()
            .onClick.AddListener(() => { WantToDeleteFile(2); });

        archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(1).GetComponent<Button>()
            .onClick.AddListener(() => { WantToEnterOrCreate(3); });
        archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(2).GetComponent<Button>()
            .onClick.AddListener(() => { WantToDeleteFile(3); });

        // The creation panel is nested in the slot window, so it can only be seen while that
        // window is active.
        fileCreateWindow = archivedFileWindow.transform.GetChild(0).GetChild(5).gameObject;

        fileCreateWindow.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => CreateNewFile());

        fileCreateWindow.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => CancelCreate());

        // The count 13 must equal the number of keys in hardLevelDic and the number of rows under
        // child 1 of the creation panel; each row has its decrease button at child 2 and increase
        // at child 3.
        for (int i = 0; i < 13; i++)
        {
            // Copying i gives each lambda its own value; capturing the shared for-loop variable
            // would make every handler see 13 after the loop ends.
            int index = i;
            fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(2).GetComponent<Button>()
                .onClick.AddListener(() => LvDn(index));
            fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(3).GetComponent<Button>()
                .onClick.AddListener(() => LvUp(index));
        }


        // In the delete confirmation, child 0/1 confirms (DeleteFile) and child 0/2 cancels.
        archivedFileWindow.transform.GetChild(0).GetChild(6).GetChild(0).GetChild(1).GetComponent<Button>()
            .onClick.AddListener(() => DeleteFile());
        archivedFileWindow.transform.GetChild(0).GetChild(6).GetChild(0).GetChild(2).GetComponent<Button>()
            .onClick.AddListener(() => DeleteWindowClose());

    }

    /// <summary>
    /// Wraps lv in a rich-text color tag by band: 55 or more gets #FF0000 plus system text 73, 48
    /// to 54 #CC3299, 31 to 47 #FFFF00, 20 to 30 #00A6FF, 12 to 19 #00FF00, and anything lower,
    /// negatives included, #FFFFFF. For example 30 fails the &gt;30 test and passes &gt;19, so it
    /// is tagged #00A6FF.
    /// </summary>
    private string GetHardTotalLevel(int lv)
    {
        if (lv >= 55)
        {
            return ("<color=#FF0000>" + lv + TextManager.Instance.GetTextBySystem(73) + "</color>");
        }
        if (lv >= 48)
        {
            return ("<color=#CC3299>" + lv + "</color>");
        }
        if (lv > 30)
        {
            return ("<color=#FFFF00>" + lv + "</color>");
        }
        if (lv > 19)
        {
            return ("<color=#00A6FF>" + lv + "</color>");
        }
        if (lv >= 12)
        {
            return ("<color=#00FF00>" + lv + "</color>");
        }
        return ("<color=#FFFFFF>" + lv + "</color>");
    }

    /// <summary>
    /// Activates the window, sets the title (id 51) on the window and on the creation panel, and
    /// resets each row's button labels to ids 53 and 54 before drawing each slot's status.
    /// </summary>
    private void OpenFileWindow()
    {
        archivedFileWindow.SetActive(true);

        archivedFileWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text
            = TextManager.Instance.GetTextBySystem(51); ;

        archivedFileWindow.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text
            = TextManager.Instance.GetTextBySystem(51);

        for (int i = 0; i < 3; i++)
        {
            archivedFileWindow.transform.GetChild(0).GetChild(1 + i).GetChild(1).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(53);

            archivedFileWindow.transform.GetChild(0).GetChild(1 + i).GetChild(2).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(54);
        }

        // Each slot follows the same rules: a null array shows text 60 in red; element 0 at or
        // below 0 shows 55 in white and relabels the enter button with 52; 1 to 149 shows 56 in
        // red; 150 or more shows a green summary. A slot just made by CreateNewFile has element 0
        // = 150, so it shows the summary.
        if (CurrentDataHub.Instance.fileA != null)
        {
            if (CurrentDataHub.Instance.fileA[0] <= 0)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(55);
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.white;
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(52);
            }
            else if (CurrentDataHub.Instance.fileA[0] < 150)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(56);
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
            }
            else
            {
                // The summary reads elements 1 (colored by GetHardTotalLevel), 11 (text 61 when
                // above 0, else 62), 2 (shown over 63), 4, then 5 to 7 joined by '-' and 8 to 10
                // joined by ':', so the array needs at least 12 elements. Numbers are printed
                // without zero padding.
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(57) + ": "
                + GetHardTotalLevel(CurrentDataHub.Instance.fileA[1]) + "    "
                + (CurrentDataHub.Instance.fileA[11] > 0
                ? (TextManager.Instance.GetTextBySystem(61))
                : (TextManager.Instance.GetTextBySystem(62))) + '\n'
                + TextManager.Instance.GetTextBySystem(58) + ": "
                + CurrentDataHub.Instance.fileA[2] + "/63         "
                + TextManager.Instance.GetTextBySystem(100) + ": " + CurrentDataHub.Instance.fileA[4] + '\n'
                + TextManager.Instance.GetTextBySystem(59) + ": "
                + CurrentDataHub.Instance.fileA[5] + "-" + CurrentDataHub.Instance.fileA[6] + "-"
                + CurrentDataHub.Instance.fileA[7] + '\n'
                + CurrentDataHub.Instance.fileA[8] + ":" + CurrentDataHub.Instance.fileA[9] + ":"
                + CurrentDataHub.Instance.fileA[10];
                archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.green;
            }

        }
        else
        {
            archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(60);
            archivedFileWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().color = Color.red;
        }

        // Second slot, same rules as the first, drawn on row 2 from fileB.
        if (CurrentDataHub.Instance.fileB != null)
        {
            if (CurrentDataHub.Instance.fileB[0] <= 0)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(55);
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().color = Color.white;
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(1).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(52);
            }
            else if (CurrentDataHub.Instance.fileB[0] < 150)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(56);
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().color = Color.red;
            }
            else
            {
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(57) + ": "
                + GetHardTotalLevel(CurrentDataHub.Instance.fileB[1]) + "    "
                + (CurrentDataHub.Instance.fileB[11] > 0
                ? (TextManager.Instance.GetTextBySystem(61))
                : (TextManager.Instance.GetTextBySystem(62))) + '\n'
                + TextManager.Instance.GetTextBySystem(58) + ": "
                + CurrentDataHub.Instance.fileB[2] + "/63         "
                + TextManager.Instance.GetTextBySystem(100) + ": " + CurrentDataHub.Instance.fileB[4] + '\n'
                + TextManager.Instance.GetTextBySystem(59) + ": "
                + CurrentDataHub.Instance.fileB[5] + "-" + CurrentDataHub.Instance.fileB[6] + "-"
                + CurrentDataHub.Instance.fileB[7] + '\n'
                + CurrentDataHub.Instance.fileB[8] + ":" + CurrentDataHub.Instance.fileB[9] + ":"
                + CurrentDataHub.Instance.fileB[10];
                archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().color = Color.green;
            }

        }
        else
        {
            archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(60);
            archivedFileWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().color = Color.red;
        }

        // Third slot, same rules, drawn on row 3 from fileC.
        if (CurrentDataHub.Instance.fileC != null)
        {
            if (CurrentDataHub.Instance.fileC[0] <= 0)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(55);
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().color = Color.white;
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(1).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(52);
            }
            else if (CurrentDataHub.Instance.fileC[0] < 150)
            {
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(56);
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().color = Color.red;
            }
            else
            {
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0)
                .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(57) + ": "
                + GetHardTotalLevel(CurrentDataHub.Instance.fileC[1]) + "    "
                + (CurrentDataHub.Instance.fileC[11] > 0
                ? (TextManager.Instance.GetTextBySystem(61))
                : (TextManager.Instance.GetTextBySystem(62))) + '\n'
                + TextManager.Instance.GetTextBySystem(58) + ": "
                + CurrentDataHub.Instance.fileC[2] + "/63         "
                + TextManager.Instance.GetTextBySystem(100) + ": " + CurrentDataHub.Instance.fileC[4] + '\n'
                + TextManager.Instance.GetTextBySystem(59) + ": "
                + CurrentDataHub.Instance.fileC[5] + "-" + CurrentDataHub.Instance.fileC[6] + "-"
                + CurrentDataHub.Instance.fileC[7] + '\n'
                + CurrentDataHub.Instance.fileC[8] + ":" + CurrentDataHub.Instance.fileC[9] + ":"
                + CurrentDataHub.Instance.fileC[10];
                archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().color = Color.green;
            }

        }
        else
        {
            archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0)
                    .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(60);
            archivedFileWindow.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().color = Color.red;
        }

        // Hides the creation panel and the delete confirmation each time the window is redrawn,
        // including after DeleteFile and CreateNewFile.
        CancelCreate();
    }

    private void CloseFileWindow()
    {
        archivedFileWindow.SetActive(false);

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// A slot whose element 0 is above 0 is entered directly, which includes the 1 to 149 range
    /// shown in red; 0 or less opens the creation panel. The click sound plays after either branch.
    /// </summary>
    private void WantToEnterOrCreate(int ps)
    {
        nowFileIndex = ps;

        switch (nowFileIndex)
        {
            case 1:
                if (CurrentDataHub.Instance.fileA[0] > 0)
                {
                    EnterGame(nowFileIndex);
                }
                else
                {
                    WantToCreateNewFile(nowFileIndex);
                }
                break;
            case 2:
                if (CurrentDataHub.Instance.fileB[0] > 0)
                {
                    EnterGame(nowFileIndex);
                }
                else
                {
                    WantToCreateNewFile(nowFileIndex);
                }
                break;
            case 3:
                if (CurrentDataHub.Instance.fileC[0] > 0)
                {
                    EnterGame(nowFileIndex);
                }
                else
                {
                    WantToCreateNewFile(nowFileIndex);
                }
                break;
            default: break;
        }

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Only records the slot and asks for confirmation; DeleteFile later acts on the nowFileIndex
    /// stored here.
    /// </summary>
    private void WantToDeleteFile(int ps)
    {
        nowFileIndex = ps;

        AudioManager.Instance.PlayUIAudio(9000);

        DeleteWindowOpen();
    }

    private void DeleteWindowOpen()
    {
        archivedFileWindow.transform.GetChild(0).GetChild(6).gameObject.SetActive(true);

        // Reuses text id 205, the same prompt as the reset dialog.
        archivedFileWindow.transform.GetChild(0).GetChild(6).GetChild(0).GetChild(0).GetChild(0)
            .GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(205);
    }

    private void DeleteWindowClose()
    {
        archivedFileWindow.transform.GetChild(0).GetChild(6).gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the stored slot data, reloads that slot's core file and then CurrentDataHub, all
    /// before OpenFileWindow redraws the rows from CurrentDataHub.
    /// </summary>
    private void DeleteFile()
    {
        JsonManager.Instance.ResetFileAllData(nowFileIndex);

        switch (nowFileIndex)
        {
            case 1:
                JsonManager.Instance.LoadCoreFileA();
                break;
            case 2:
                JsonManager.Instance.LoadCoreFileB();
                break;
            case 3:
                JsonManager.Instance.LoadCoreFileC();
                break;
            default: break;
        }
        CurrentDataHub.Instance.LoadCoreFile();

        DeleteWindowClose();

        OpenFileWindow();
    }

    /// <summary>
    /// archiveFileID is set before GameManager.InitializeData runs. CloseFileWindow also plays the
    /// click sound, so this path plays it a second time after WantToEnterOrCreate.
    /// </summary>
    private void EnterGame(int ps)
    {
        GameManager.Instance.archiveFileID = ps;

        newGameWindow.SetActive(false);

        CloseFileWindow();

        gameObject.SetActive(false);

        Time.timeScale = 1f;

        GameManager.Instance.InitializeData();
    }

    /// <summary>
    /// Shows the creation panel with the current hardLevelDic values, so values from an earlier
    /// cancelled attempt are kept.
    /// </summary>
    private void WantToCreateNewFile(int ps)
    {
        nowFileIndex = ps;

        fileCreateWindow.gameObject.SetActive(true);

        RefreshHardLevel();
    }

    /// <summary>
    /// Row i takes its name from system text 344 + i (row 0 gets 344, row 12 gets 356) and its
    /// value from DataHub.GetFileHardString. Row 12 shows string 7 when set to 1 and string 0
    /// otherwise. Colors: 1 gray, 2 white, 3 green, 4 yellow, 5 red, anything else gray, so row 12
    /// is gray at both 0 and 1.
    /// </summary>
    private void RefreshHardLevel()
    {
        for (int i = 0; i < 13; i++)
        {
            fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(0).GetComponent<Text>()
                .text = TextManager.Instance.GetTextBySystem(344 + i);

            if (i == 12)
            {
                if (hardLevelDic[i] == 1)
                {
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .text = DataHub.Instance.GetFileHardString(7);
                }
                else
                {
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .text = DataHub.Instance.GetFileHardString(0);
                }
            }
            else
            {
                fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .text = DataHub.Instance.GetFileHardString(hardLevelDic[i]);
            }

            switch (hardLevelDic[i])
            {
                case 1:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.gray;
                    break;
                case 2:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.white;
                    break;
                case 3:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.green;
                    break;
                case 4:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.yellow;
                    break;
                case 5:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.red;
                    break;
                default:
                    fileCreateWindow.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>()
                        .color = Color.gray;
                    break;
            }
        }
    }

    /// <summary>
    /// Raises a row's level, capped at 5 for rows 0 to 11 and at 1 for row 12. At the cap nothing
    /// changes, but the panel still redraws and the sound plays; for example row 3 at 5 stays 5.
    /// </summary>
    private void LvUp(int ps)
    {
        if (ps == 12)
        {
            if (hardLevelDic[ps] < 1)
            {
                hardLevelDic[ps] += 1;
            }
        }
        else
        {
            if (hardLevelDic[ps] < 5)
            {
                hardLevelDic[ps] += 1;
            }
        }

        RefreshHardLevel();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Lowers a row's level, floored at 1 for rows 0 to 11 and at 0 for row 12, so row 12 only
    /// switches between 0 and 1.
    /// </summary>
    private void LvDn(int ps)
    {
        if (ps == 12)
        {
            if (hardLevelDic[ps] > 0)
            {
                hardLevelDic[ps] -= 1;
            }
        }
        else
        {
            if (hardLevelDic[ps] > 1)
            {
                hardLevelDic[ps] -= 1;
            }
        }

        RefreshHardLevel();

        AudioManager.Instance.PlayUIAudio(9000);
    }

    /// <summary>
    /// Order: reset the slot's storage, set element 0 to 150, push it to the total file, save then
    /// load the slot file, copy the levels, save them for the slot, reload CurrentDataHub, redraw
    /// the window and enter the game.
    /// </summary>
    private void CreateNewFile()
    {
        switch (nowFileIndex)
        {
            case 1:
                JsonManager.Instance.ResetFileAllData(1);
                break;
            case 2:
                JsonManager.Instance.ResetFileAllData(2);
                break;
            case 3:
                JsonManager.Instance.ResetFileAllData(3);
                break;
            default: break;
        }

        switch (nowFileIndex)
        {
            case 1:
                // 150 is the value OpenFileWindow draws as a summary and WantToEnterOrCreate
                // treats as enterable; it is written before the push, save and load calls.
                CurrentDataHub.Instance.fileA[0] = 150;

                JsonManager.Instance.PushDataToTotalFileByCreate(1);

                JsonManager.Instance.SaveCoreFileA();
                JsonManager.Instance.LoadCoreFileA();

                if (hardLevelDic != null)
                {
                    // Key h is copied to hardCoreDic key h + 1, so with 13 keys row 0 goes to 1
                    // and row 12 to 13.
                    for (int h = 0; h < hardLevelDic.Count; h++)
                    {
                        CurrentDataHub.Instance.hardCoreDic[h + 1] = hardLevelDic[h];
                    }
                }
                else
                {
                    // When the dictionary is null only this debug line is written;
                    // SaveHardCoreByPos still runs with whatever hardCoreDic holds.
                    DebugController.Instance.WriteDebugContent(1, "Error, 'hardLevelDic' isError");
                }
                JsonManager.Instance.SaveHardCoreByPos(1);
                break;
            case 2:
                // Slot 2 follows the same steps on fileB.
                CurrentDataHub.Instance.fileB[0] = 150;

                JsonManager.Instance.PushDataToTotalFileByCreate(2);

                JsonManager.Instance.SaveCoreFileB();
                JsonManager.Instance.LoadCoreFileB();

                if (hardLevelDic != null)
                {
                    for (int h = 0; h < hardLevelDic.Count; h++)
                    {
                        CurrentDataHub.Instance.hardCoreDic[h + 1] = hardLevelDic[h];
                    }
                }
                else
                {
                    DebugController.Instance.WriteDebugContent(1, "Error, 'hardLevelDic' isError");
                }
                JsonManager.Instance.SaveHardCoreByPos(2);
                break;
            case 3:
                // Slot 3 follows the same steps on fileC.
                CurrentDataHub.Instance.fileC[0] = 150;

                JsonManager.Instance.PushDataToTotalFileByCreate(3);

                JsonManager.Instance.SaveCoreFileC();
                JsonManager.Instance.LoadCoreFileC();

                if (hardLevelDic != null)
                {
                    for (int h = 0; h < hardLevelDic.Count; h++)
                    {
                        CurrentDataHub.Instance.hardCoreDic[h + 1] = hardLevelDic[h];
                    }
                }
                else
                {
                    DebugController.Instance.WriteDebugContent(1, "Error, 'hardLevelDic' isError");
                }
                JsonManager.Instance.SaveHardCoreByPos(3);
                break;
            default: break;
        }

        // OpenFileWindow redraws the rows and, through CancelCreate, hides the creation panel;
        // EnterGame then closes the slot window and hides the menu.
        CurrentDataHub.Instance.LoadCoreFile();

        OpenFileWindow();

        AudioManager.Instance.PlayUIAudio(9000);

        EnterGame(nowFileIndex);
    }

    /// <summary>
    /// Also closes the delete confirmation. It plays no sound and leaves nowFileIndex and
    /// hardLevelDic unchanged.
    /// </summary>
    private void CancelCreate()
    {
        fileCreateWindow.gameObject.SetActive(false);


        DeleteWindowClose();
    }
}
