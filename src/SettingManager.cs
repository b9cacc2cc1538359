/*
 * Runs the in-game settings panel. Awake finds every widget by fixed child indices under the panel
 * root and wires sliders, toggles and buttons to handlers. Those handlers write into GameManager,
 * AudioManager, CurrentDataHub and KeyCustomizationManager, and most then persist through DataHub.
 * BeOpened stops time, copies stored settings back into the widgets and redraws the localized
 * labels; BeClosed closes one nested window per call before resuming time. The key-binding window
 * shares isChangging, changePose and changePose2 with RefreshButtonText: ChangeBT records which
 * button is being reassigned, blanks its caption and locks every key button until that state is
 * cleared. All lookups are positional, so reordering children in the scene changes what each field
 * binds to.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from ManagerBase with itself as the type argument, the same pattern this code uses to
/// reach TextManager, AudioManager and the other managers through Instance.
/// </summary>
public class SettingManager : ManagerBase<SettingManager>
{
    /// <summary>
    /// Each label field is the Text on one row of the panel. The interactive control for that row
    /// sits among the same object's children, so these fields also serve as anchors for later
    /// GetChild lookups.
    /// </summary>
    private Text title_TXT;
    private Text music_TXT;
    private Text audio_TXT;
    private Text ui_TXT;
    private Text screen_TXT;
    private Text pause_TXT;
    private Text death_TXT;

    private Text mouseStop_TXT;

    private Text language_TXT;

    private Text autoReloading_TXT;
    private Text autoToBag_TXT;
    private Text autoRotate_TXT;

    private Text returnGame_TXT;
    private Text exitGame_TXT;
    private Text controlGuide_TXT;
    private Text handbook_TXT;

    /// <summary>
    /// Window filled by OpenControlGuide, whose labels live under its child 1.
    /// </summary>
    private GameObject controlWindow;

    /// <summary>
    /// Key-binding window. Its child 0 holds the rows indexed 0 to 29 that OpenControlSet and
    /// RefreshButtonText fill, and the close button is taken as the last child of that same
    /// container.
    /// </summary>
    private GameObject controlNewWindow;

    private GameObject handbookWindow;

    /// <summary>
    /// Disabled by BeOpened during combat, the same condition under which SaveGame writes nothing.
    /// </summary>
    private Button save_BT;
    /// <summary>
    /// Confirmation window shown by WantToExit. Its nested child 1 quits and child 2 cancels.
    /// </summary>
    private GameObject exitWindow;

    protected override void Awake()
    {
        base.Awake();
        // Every lookup starts at child 0, the panel root whose active state CheckSettingOpen
        // reports. Under it, child 1 holds option rows 0 to 10. Children 2 to 5 are buttons with
        // their caption at child 0. Children 6, 7 and 10 are sub-windows, child 8 is the save
        // button and child 9 the exit confirmation.
        title_TXT = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        music_TXT = transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>();
        audio_TXT = transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>();
        ui_TXT= transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Text>();
        screen_TXT = transform.GetChild(0).GetChild(1).GetChild(3).GetComponent<Text>();
        pause_TXT= transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<Text>();
        death_TXT= transform.GetChild(0).GetChild(1).GetChild(5).GetComponent<Text>();
        mouseStop_TXT = transform.GetChild(0).GetChild(1).GetChild(6).GetComponent<Text>();
        language_TXT = transform.GetChild(0).GetChild(1).GetChild(7).GetComponent<Text>();

        // These three rows use the same layout as the toggles above: the Toggle is at child 0 and
        // a second caption at child 1, which RefreshMessage fills.
        autoReloading_TXT = transform.GetChild(0).GetChild(1).GetChild(8).GetComponent<Text>();
        autoToBag_TXT = transform.GetChild(0).GetChild(1).GetChild(9).GetComponent<Text>();
        autoRotate_TXT = transform.GetChild(0).GetChild(1).GetChild(10).GetComponent<Text>();

        returnGame_TXT = transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>();
        exitGame_TXT = transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>();
        controlGuide_TXT= transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>();

        handbook_TXT = transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>();

        // Sub-windows are stored as GameObjects, because the code only switches them on and off
        // and checks activeSelf.
        controlWindow = transform.GetChild(0).GetChild(6).gameObject;

        handbookWindow = transform.GetChild(0).GetChild(7).gameObject;

        save_BT = transform.GetChild(0).GetChild(8).GetComponent<Button>();
        exitWindow = transform.GetChild(0).GetChild(9).gameObject;

        controlNewWindow=transform.GetChild(0).GetChild(10).gameObject;

        // Each slider is child 0 of its row label. Unity raises onValueChanged both for drags and
        // when BeOpened assigns a different value, so loading stored volumes also pushes them to
        // AudioManager. The handler re-reads the slider instead of using the argument; both hold
        // the same value.
        music_TXT.transform.GetChild(0).GetComponent<Slider>().onValueChanged.AddListener((float value) =>
        {
            ChangeBGMVolume(music_TXT.transform.GetChild(0).GetComponent<Slider>().value);
        });
        audio_TXT.transform.GetChild(0).GetComponent<Slider>().onValueChanged.AddListener((float value) =>
        {
            ChangeSoundVolume(audio_TXT.transform.GetChild(0).GetComponent<Slider>().value);
        });
        ui_TXT.transform.GetChild(0).GetComponent<Slider>().onValueChanged.AddListener((float value) =>
        {
            ChangeUISoundVolume(ui_TXT.transform.GetChild(0).GetComponent<Slider>().value);
        });

        // The integer passed to ChangeToggle, not the field name, decides which setting is
        // written. The toggle under autoReloading_TXT writes flashEffect, autoToBag_TXT writes
        // bossHPBar and autoRotate_TXT writes yourHPBar.
        screen_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
         {
             ChangeToggle(0, screen_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
         });
        pause_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            ChangeToggle(1, pause_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
        });
        death_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            ChangeToggle(2, death_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
        });

        autoReloading_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            ChangeToggle(3, autoReloading_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
        });
        autoToBag_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            ChangeToggle(4, autoToBag_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
        });
        autoRotate_TXT.transform.GetChild(0).GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            ChangeToggle(5, autoRotate_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn);
        });

        // The return, exit, guide and handbook captions sit inside their buttons, so the Button
        // component is taken from the label's parent.
        returnGame_TXT.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
        {
            ReturnGame();
        });
        exitGame_TXT.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
        {
            WantToExit();
        });
        // Binds whatever child is currently last in the key-binding row container. Adding a child
        // after the close button would move this listener onto the new child.
        controlNewWindow.transform.GetChild(0).GetChild(controlNewWindow.transform.GetChild(0).childCount-1).GetComponent<Button>().onClick.AddListener(() =>
        {
            CloseControlSet();
        });
        // Must run after controlNewWindow is assigned above. It attaches one listener per
        // rebindable button and starts with no pending reassignment.
        ControlBinding();
        controlGuide_TXT.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
        {
            OpenControlSet();
        });
        handbook_TXT.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
        {
            OpenHandBook();
        });

        //鼠标不动时在对应位子显示文本
        mouseStop_TXT.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() =>
        {
            // Child 1 lowers and child 2 raises the stored delay. Child 0 displays the value and
            // child 3 holds the hint that RefreshMessage shows at zero.
            MouseStopTime(false);
        });
        mouseStop_TXT.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() =>
        {
            MouseStopTime(true);
        });

        // Button indices do not match language IDs: child 1 selects 0, child 0 selects 1 and child
        // 2 selects 2. RefreshMessage highlights using the same mapping, so the two places must
        // change together.
        language_TXT.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeLanguage(0);
        });
        language_TXT.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeLanguage(1);
        });
        language_TXT.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeLanguage(2);
        });

        save_BT.onClick.AddListener(() =>
        {
            SaveGame();
        });

        // Inside the exit window's nested child 0/0, child 0 carries the prompt text, child 1
        // confirms and child 2 cancels.
        exitWindow.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(() =>
        {
            ExitGame();
        });
        exitWindow.transform.GetChild(0).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(() =>
        {
            NoExit();
        });
    }
    private void Update()
    {
        
    }
    /// <summary>
    /// 查看设置菜单情况
    /// </summary>
    public bool CheckSettingOpen()
    {
        // The menu counts as open whenever the panel root is active, whichever sub-window is
        // showing.
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            return true;
        }
        return false;
    }

    private void OpenControlSet()
    {
        // Row captions are rewritten from TextManager on every opening, so a language change made
        // while the window was closed still appears. The key captions under each row then come
        // from RefreshButtonText.
        controlNewWindow.SetActive(true);
        // Row i's own Text gets one system text ID. The IDs are not consecutive, so this list and
        // the row order in the scene have to be kept aligned by hand.
        controlNewWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(168);
        controlNewWindow.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(169);
        controlNewWindow.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(170);
        controlNewWindow.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(171);
        controlNewWindow.transform.GetChild(0).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(172);
        controlNewWindow.transform.GetChild(0).GetChild(5).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(173);
        controlNewWindow.transform.GetChild(0).GetChild(6).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(222);
        controlNewWindow.transform.GetChild(0).GetChild(7).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(228);
        controlNewWindow.transform.GetChild(0).GetChild(8).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(175);
        controlNewWindow.transform.GetChild(0).GetChild(9).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(176);
        controlNewWindow.transform.GetChild(0).GetChild(10).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(177);
        controlNewWindow.transform.GetChild(0).GetChild(11).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(178);
        controlNewWindow.transform.GetChild(0).GetChild(12).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(179);
        controlNewWindow.transform.GetChild(0).GetChild(13).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(180);
        controlNewWindow.transform.GetChild(0).GetChild(14).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(181);
        controlNewWindow.transform.GetChild(0).GetChild(15).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(182);
        controlNewWindow.transform.GetChild(0).GetChild(16).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(183);
        controlNewWindow.transform.GetChild(0).GetChild(17).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(184);
        controlNewWindow.transform.GetChild(0).GetChild(18).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(185);
        controlNewWindow.transform.GetChild(0).GetChild(19).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(186);
        controlNewWindow.transform.GetChild(0).GetChild(20).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(190);
        controlNewWindow.transform.GetChild(0).GetChild(21).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(194);
        controlNewWindow.transform.GetChild(0).GetChild(22).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(229);
        controlNewWindow.transform.GetChild(0).GetChild(23).GetComponent<Text>().text= ManagerBase<TextManager>.Instance.GetTextBySystem(700190);
        controlNewWindow.transform.GetChild(0).GetChild(24).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700191);
        controlNewWindow.transform.GetChild(0).GetChild(25).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700192);
        controlNewWindow.transform.GetChild(0).GetChild(26).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700193);
        controlNewWindow.transform.GetChild(0).GetChild(27).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700194);
        controlNewWindow.transform.GetChild(0).GetChild(28).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700195);
        controlNewWindow.transform.GetChild(0).GetChild(29).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700189);
        RefreshButtonText();
    }

    /// <summary>
    /// 刷新按键文本
    /// </summary>
    public void RefreshButtonText()
    {
        // Row 0 holds four direction buttons as its children 0 to 3, each with its caption at
        // child 0. Every other row has one button at child 0 with its caption below it. Captions
        // show the KeyCode name bound to an action string, or fixed system text for rows that
        // cannot be rebound.
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("UP").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("DOWN").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text =ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LEFT").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RIGHT").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700180);
        controlNewWindow.transform.GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700181);
        controlNewWindow.transform.GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700182);
        controlNewWindow.transform.GetChild(0).GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700183);
        // Rows 5, 18 and 19 join the bound key name and a suffix text through StringSplicing. Rows
        // 5 and 19 share the same suffix ID.
        controlNewWindow.transform.GetChild(0).GetChild(5).GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("SHIF_L").ToString(), ManagerBase<TextManager>.Instance.GetTextBySystem(700188));
        controlNewWindow.transform.GetChild(0).GetChild(6).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700185);
        controlNewWindow.transform.GetChild(0).GetChild(7).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700184);
        controlNewWindow.transform.GetChild(0).GetChild(8).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("FIN").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(9).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RELO").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(10).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("BCHANGE").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(11).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TLIGHT").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(12).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LLASER").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(13).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("KLIGHT").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(14).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("NLIGHT").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(15).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ZCOM").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(16).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("PPET").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(17).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700186);
        controlNewWindow.transform.GetChild(0).GetChild(18).GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("CTL_L").ToString(), ManagerBase<TextManager>.Instance.GetTextBySystem(700187));
        controlNewWindow.transform.GetChild(0).GetChild(19).GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("SPACE").ToString(), ManagerBase<TextManager>.Instance.GetTextBySystem(700188));
        controlNewWindow.transform.GetChild(0).GetChild(20).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("ECHANGE").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(21).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MP").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(22).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("YCHANGE").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(23).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MISS").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(24).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("HB").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(25).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TABAG").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(26).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("VS").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(27).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("XS").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(28).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("CREC").ToString();
        controlNewWindow.transform.GetChild(0).GetChild(29).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(700179);

        // While a reassignment is pending, the chosen caption becomes a single space to mark the
        // slot waiting for input. A changePose of 0 means a direction button, picked out by
        // changePose2. For example, clicking LEFT blanks row 0's child 2 caption.
        if (isChangging)//正在改键
        {
            if (changePose == 0)//特殊情形
            {
                controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(changePose2).GetChild(0).GetComponent<Text>().text = " ";
            }
            else
            {
                controlNewWindow.transform.GetChild(0).GetChild(changePose).GetChild(0).GetChild(0).GetComponent<Text>().text = " ";
            }
            // Locks the first button of every row, plus all four direction buttons of row 0 and
            // the reset button in row 29. A second click therefore cannot start another assignment
            // before this one ends.
            for (int a = 0; a < 30; a++)
            {
                controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(0).GetComponent<Button>().interactable = false;
                if (a == 0)
                {
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(1).GetComponent<Button>().interactable = false;
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(2).GetComponent<Button>().interactable = false;
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(3).GetComponent<Button>().interactable = false;
                }
            }
        }
        else
        {
            // Unlocking first re-enables every row and then relocks rows 1 to 4, 6, 7 and 17.
            // Those rows show fixed text and get no listener from ControlBinding.
            for (int a = 0; a < 30; a++)
            {
                controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(0).GetComponent<Button>().interactable = true;
                if (a == 0)
                {
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(1).GetComponent<Button>().interactable = true;
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(2).GetComponent<Button>().interactable = true;
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(3).GetComponent<Button>().interactable = true;
                }
                if ((a >= 1 && a <= 4) || a == 17 || a == 6 || a == 7)
                {
                    controlNewWindow.transform.GetChild(0).GetChild(a).GetChild(0).GetComponent<Button>().interactable = false;
                }
            }
        }
        
       
    }
    /// <summary>
    /// 绑定按键
    /// </summary>
    private void ControlBinding()
    {
        // Each listener passes the action string, its row and, for row 0 only, the direction
        // index. These values must match where RefreshButtonText writes the caption for that same
        // action; for example, SHIF_L is row 5, index 0.
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("UP",0,0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("DOWN", 0, 1);
        });
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(2).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("LEFT", 0, 2);
        });
        controlNewWindow.transform.GetChild(0).GetChild(0).GetChild(3).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("RIGHT", 0, 3);
        });
        controlNewWindow.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("SHIF_L", 5, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(8).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("FIN", 8, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(9).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("RELO", 9, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(10).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("BCHANGE", 10, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(11).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("TLIGHT", 11, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(12).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("LLASER", 12, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(13).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("KLIGHT", 13, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(14).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("NLIGHT", 14, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(15).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("ZCOM", 15, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(16).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("PPET", 16, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(18).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("CTL_L", 18, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(19).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("SPACE", 19, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(20).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("ECHANGE", 20, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(21).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("MP", 21, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(22).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("YCHANGE", 22, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(23).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("MISS", 23, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(24).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("HB", 24, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(25).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("TABAG", 25, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(26).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("VS", 26, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(27).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("XS", 27, 0);
        });
        controlNewWindow.transform.GetChild(0).GetChild(28).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ChangeBT("CREC", 28, 0);
        });
        // Row 29 restores default bindings instead of capturing a single key.
        controlNewWindow.transform.GetChild(0).GetChild(29).GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            ResetKey();
        });
        // changePose2 is not reset here and keeps whatever value it had, zero on first use.
        isChangging = false;
        changePose = 0;
    }


    /// <summary>
    /// Clears the pending state without redrawing captions or unlocking buttons. The window only
    /// reflects the change after RefreshButtonText runs again.
    /// </summary>
    public void ClearChange()
    {
        isChangging = false;
        changePose = 0;
        changePose2 = 0;
    }
    /// <summary>
    /// 检查能否接收键盘的按键
    /// </summary>
    public bool CheckChange()
    {
        // True whenever the key-binding window is active, whether or not a reassignment is
        // pending; BeClosed uses it to decide which layer to close.
        return controlNewWindow.activeSelf;
    }

    /// <summary>
    /// 检查是否正常改键中
    /// </summary>
    /// <returns></returns>
    public bool CheckChangeTwo()
    {
        // Adds the pending-reassignment condition to CheckChange, so it is true only between
        // ChangeBT and the state being cleared while the window is open.
        if (controlNewWindow.activeSelf && isChangging)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Order matters: the state is set before RefreshButtonText so the refresh blanks the chosen
    /// caption and locks all key buttons. Only then is KeyCustomizationManager told which action
    /// string to capture. Example: the DOWN button calls this with row 0 and index 1.
    /// </summary>
    private void ChangeBT(string tg,int ps,int sdPS)
    {
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        isChangging = true;
        changePose = ps;
        changePose2 = sdPS;
        RefreshButtonText();
        ManagerBase<KeyCustomizationManager>.Instance.StartAssignKey(tg);
    }
    private void ResetKey()
    {
        // Does nothing while KeyCustomizationManager reports it is waiting for a key. Otherwise it
        // restores the defaults, clears the pending state and redraws so the buttons unlock.
        if (!ManagerBase<KeyCustomizationManager>.Instance.CheckWaiting())
        {
            ManagerBase<KeyCustomizationManager>.Instance.ResetToDefaultKeys();
            isChangging = false;
            changePose = 0;
            changePose2 = 0;
            RefreshButtonText();
        }
    }
    /// <summary>
    /// changePose is the row of the button being reassigned, and changePose2 the direction index
    /// used only when the row is 0. isChangging stays true from ChangeBT until ResetKey,
    /// ClearChange or ControlBinding clears it.
    /// </summary>
    private int changePose;
    private int changePose2;
    private bool isChangging;

   


    /// <summary>
    /// Fills the guide window's labels with the same text IDs OpenControlSet uses, shifted down one
    /// row, with 167 placed first at child 0.
    /// </summary>
    private  void OpenControlGuide()
    {
        controlWindow.SetActive(true);
        controlWindow.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(167);
        controlWindow.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(168);
        controlWindow.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(169);
        controlWindow.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(170);
        controlWindow.transform.GetChild(1).GetChild(4).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(171);
        controlWindow.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(172);
        controlWindow.transform.GetChild(1).GetChild(6).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(173);
        controlWindow.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(222);
        controlWindow.transform.GetChild(1).GetChild(8).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(228);
        controlWindow.transform.GetChild(1).GetChild(9).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(175);
        controlWindow.transform.GetChild(1).GetChild(10).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(176);
        controlWindow.transform.GetChild(1).GetChild(11).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(177);
        controlWindow.transform.GetChild(1).GetChild(12).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(178);
        controlWindow.transform.GetChild(1).GetChild(13).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(179);
        controlWindow.transform.GetChild(1).GetChild(14).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(180);
        controlWindow.transform.GetChild(1).GetChild(15).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(181);
        controlWindow.transform.GetChild(1).GetChild(16).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(182);
        controlWindow.transform.GetChild(1).GetChild(17).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(183);
        controlWindow.transform.GetChild(1).GetChild(18).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(184);
        controlWindow.transform.GetChild(1).GetChild(19).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(185);
        controlWindow.transform.GetChild(1).GetChild(20).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(186);
        controlWindow.transform.GetChild(1).GetChild(21).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(190);
        controlWindow.transform.GetChild(1).GetChild(22).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(194);
        controlWindow.transform.GetChild(1).GetChild(23).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(229);
    }

    public void CloseControlGuide()
    {
        controlWindow.SetActive(false);
    }

    public void CloseControlSet()
    {
        // Refuses to close while a reassignment is pending, so BeOpened and BeClosed leave the
        // window showing in that state.
        if (!isChangging)//非修改态关闭窗口
        {
            controlNewWindow.SetActive(false);
        }
    }


    private void OpenHandBook()
    {
        handbookWindow.SetActive(true);
    }
    public void CloseHandBook()
    {
        handbookWindow.SetActive(false);
    }

  /// <summary>
  /// 开关设置改变 、
  /// toggleID:0
  /// is:bool
  /// </summary>
    private void ChangeToggle(int toggleID,bool isOK)
    {
        // toggleID picks the setting that isOK is written to. Every branch then calls SaveSetting,
        // so each change persists, including changes BeOpened makes when it syncs the toggles.
        switch (toggleID)
        {
            case 0:
                ManagerBase<GameManager>.Instance.fullScreen = isOK;
                if (ManagerBase<GameManager>.Instance.fullScreen)
                {
                    // Fullscreen uses the display's current resolution.
                    Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
                }
                else
                {
                    // Windowed mode picks the largest preset the display can hold: 1920x1080, else
                    // 1024x768, else 80 percent of each side. A 1366x768 display gets 1024x768; an
                    // 800x600 display gets 640x480.
                    if (Screen.currentResolution.width >= 1920 && Screen.currentResolution.height >= 1080)
                    {
                        Screen.SetResolution(1920, 1080, false);
                    }
                    else
                    {
                        if (Screen.currentResolution.width >= 1024 && Screen.currentResolution.height >= 768)
                        {
                            Screen.SetResolution(1024, 768, false);
                        }
                        else
                        {
                            Screen.SetResolution(ToolManager.FloatToInt_ByUp(Screen.currentResolution.width * 0.8f), ToolManager.FloatToInt_ByUp(Screen.currentResolution.height * 0.8f), false);
                        }
                    }
                }
                break;
            case 1:
                ManagerBase<GameManager>.Instance.screenSwitch_Pause = isOK;
                // When the option is on, runInBackground is false, so the player stops updating
                // while it lacks focus. When it is off, the game keeps running in the background.
                if (ManagerBase<GameManager>.Instance.screenSwitch_Pause)
                {
                    Application.runInBackground = false;
                }
                else
                {
                    Application.runInBackground = true;
                }
                break;
            case 2:
                // Stores slot 11 of the current save file as 1 or 0. BeOpened reads it back and
                // treats any value above zero as on.
                ManagerBase<CurrentDataHub>.Instance.GetNowFile()[11] = isOK?1:0;
                break;
            case 3:
                ManagerBase<GameManager>.Instance.flashEffect = isOK;
                break;
            case 4:
                ManagerBase<GameManager>.Instance.bossHPBar = isOK;
                break;
            case 5:
                ManagerBase<GameManager>.Instance.yourHPBar = isOK;
                break;
        }
        ManagerBase<DataHub>.Instance.SaveSetting();
    }

    private void ChangeLanguage(int languageID)
    {
        // The ID is stored first, so RefreshMessage, which reads GameManager.language for its
        // highlight, sees the new value.
        ManagerBase<GameManager>.Instance.language = languageID;
        ManagerBase<BattleMessage>.Instance.RefreshShotCut();
        ManagerBase<DataHub>.Instance.SaveSetting();
        RefreshMessage();
    }

    private void ReturnGame()
    {
        // Goes through BeClosed, so if a sub-window is open only that window closes and the panel
        // stays up.
        BeClosed();
    }
    private void WantToExit()
    {
        exitWindow.SetActive(true);
        exitWindow.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-107);
    }
    
    private void ExitGame()
    {
        // Saves only outside combat; the quit happens either way. In the Unity editor,
        // Application.Quit has no effect.
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            SaveGame();
        }

        Application.Quit();
    }
    private void NoExit()
    {
        exitWindow.SetActive(false);
    }

    private void SaveGame()
    {
        // Outside combat, writes base data and depot 0. During combat nothing is saved and no
        // feedback is given.
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            ManagerBase<DataHub>.Instance.SaveBaseData();
            ManagerBase<DataHub>.Instance.SaveDepot(0);
        }
    }


    private void ChangeBGMVolume(float vl)
    {
        // The slider value is forwarded unchanged; its range comes from the Slider's own settings
        // in the scene.
        ManagerBase<AudioManager>.Instance.Volume_BGM(vl);
    }

    private void ChangeSoundVolume(float vl)
    {
        ManagerBase<AudioManager>.Instance.Volume_EffectAudio(vl);
    }
    private void ChangeUISoundVolume(float vl)
    {
        ManagerBase<AudioManager>.Instance.Volume_UI(vl);
    }

    //修改鼠标停止文本显示时间
    private void MouseStopTime(bool isAdd)
    {
        // Steps by 5 and clamps at zero, with no upper bound. For example, 5 minus 5 gives 0, and
        // a further decrement produces -5, which is pulled back to 0.
        if (isAdd)
        {
            ManagerBase<GameManager>.Instance.mouseStopMessageTime += 5;
        }
        else
        {
            ManagerBase<GameManager>.Instance.mouseStopMessageTime -= 5;
        }

        if (ManagerBase<GameManager>.Instance.mouseStopMessageTime<0)
        {
            ManagerBase<GameManager>.Instance.mouseStopMessageTime = 0;
        }

        // Saved and redrawn, so the caption built in RefreshMessage shows the new value at once.
        ManagerBase<DataHub>.Instance.SaveSetting();
        RefreshMessage();
    }
    public void BeOpened()
    {
        // A timeScale of 0 halts time-scaled updates while the menu is up. BeClosed restores it to
        // 1 only once no sub-window remains.
        Time.timeScale = 0f;
        transform.GetChild(0).gameObject.SetActive(true);

        // Assigning these values raises onValueChanged when they differ, so the Awake listeners
        // run here too. Volumes are reapplied, and ChangeToggle saves settings and, for the
        // fullscreen toggle, calls SetResolution again.
        music_TXT.transform.GetChild(0).GetComponent<Slider>().value = ManagerBase<GameManager>.Instance.volume_BGM;
        audio_TXT.transform.GetChild(0).GetComponent<Slider>().value= ManagerBase<GameManager>.Instance.volume_Audio;
        ui_TXT.transform.GetChild(0).GetComponent<Slider>().value = ManagerBase<GameManager>.Instance.volume_UI;

        if (ManagerBase<GameManager>.Instance.fullScreen)
        {
            screen_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            screen_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        if (ManagerBase<GameManager>.Instance.screenSwitch_Pause)
        {
            pause_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            pause_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        // Reads the same slot 11 that ChangeToggle case 2 writes.
        if (ManagerBase<CurrentDataHub>.Instance.GetNowFile()[11] > 0)
        {
            death_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            death_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        if (ManagerBase<GameManager>.Instance.flashEffect)
        {
            autoReloading_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            autoReloading_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        if (ManagerBase<GameManager>.Instance.bossHPBar)
        {
            autoToBag_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            autoToBag_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        if (ManagerBase<GameManager>.Instance.yourHPBar)
        {
            autoRotate_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        }
        else
        {
            autoRotate_TXT.transform.GetChild(0).GetComponent<Toggle>().isOn = false;
        }

        RefreshMessage();

        // The toggle under death_TXT is interactable only when archiveFileID is 1, 2 or 3 and
        // element 0 of the matching fileA, fileB or fileC is below 150. Any other ID, or any
        // exception while reading, such as a null or empty array, leaves it locked.
        bool saveLocal = false;
        switch (ManagerBase<GameManager>.Instance.archiveFileID)
        {
            case 1:
                try
                {
                    if (ManagerBase<CurrentDataHub>.Instance.fileA[0] < 150)
                    {
                        saveLocal = true;
                    }
                }
                catch { }
                break;
            case 2:
                try
                {
                    if (ManagerBase<CurrentDataHub>.Instance.fileB[0] < 150)
                    {
                        saveLocal = true;
                    }
                }
                catch { }
                break;
            case 3:
                try
                {
                    if (ManagerBase<CurrentDataHub>.Instance.fileC[0] < 150)
                    {
                        saveLocal = true;
                    }
                }
                catch { }
                break;
        }

        if (saveLocal)
        {
            death_TXT.transform.GetChild(0).GetComponent<Toggle>().interactable = true;
        }
        else
        {
            death_TXT.transform.GetChild(0).GetComponent<Toggle>().interactable = false;
        }
        // The minimap is closed whenever this panel opens.
        ManagerBase<MiniMapNew>.Instance.BeClosed();

        // Disables the save button during combat, matching the check inside SaveGame.
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
        {
            save_BT.interactable = true;
        }
        else
        {
            save_BT.interactable = false;
        }

        // Each opening starts with the exit confirmation hidden. The key window also closes,
        // unless a reassignment is still pending.
        NoExit();
        CloseControlSet();
    }

    /// <summary>
    /// Each call closes one layer, checking the guide window, then the key window, then the
    /// handbook. Only when none is open does it resume time, call ShowAmmo and hide the panel. If a
    /// reassignment is pending, CloseControlSet does nothing and the call returns with everything
    /// still open.
    /// </summary>
    public void BeClosed()
    {
        if (controlWindow.activeSelf)
        {
            CloseControlGuide();
            return;
        }
        if (CheckChange())
        {
            CloseControlSet();
            return;
        }
        if (handbookWindow.activeSelf)
        {
            CloseHandBook();
            return;
        }

        Time.timeScale = 1;
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
        transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Rewrites every label from TextManager in the current language. It runs on opening and after
    /// each language or mouse-delay change.
    /// </summary>
    private void RefreshMessage()
    {
        title_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(6);

        music_TXT.text= ManagerBase<TextManager>.Instance.GetTextBySystem(7);
        audio_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(8);
        ui_TXT.text= ManagerBase<TextManager>.Instance.GetTextBySystem(14);
        screen_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(9);
        pause_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(10);
        death_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(48);
        death_TXT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(49);
        language_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(11);

        autoReloading_TXT.text= ManagerBase<TextManager>.Instance.GetTextBySystem(-111);
        autoReloading_TXT.transform.GetChild(1).GetComponent<Text>().text= ManagerBase<TextManager>.Instance.GetTextBySystem(-112);
        autoToBag_TXT.text= ManagerBase<TextManager>.Instance.GetTextBySystem(-113);
        autoToBag_TXT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(-114);
        autoRotate_TXT.text= ManagerBase<TextManager>.Instance.GetTextBySystem(-115);
        autoRotate_TXT.transform.GetChild(1).GetComponent<Text>().text= ManagerBase<TextManager>.Instance.GetTextBySystem(-116);

        returnGame_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(12);
        exitGame_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(13);
        save_BT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(81);
        controlGuide_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(209);
        handbook_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(210);
        mouseStop_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(26);
        // Shows mouseStopMessageTime divided by 50 with one decimal place, so 25 becomes "0.5 s"
        // and 100 becomes "2.0 s".
        mouseStop_TXT.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing((((float)ManagerBase<GameManager>.Instance.mouseStopMessageTime /50)).ToString("f1"), " s");

        // All three language buttons are first dimmed, then the one matching the current ID is
        // brightened, using the same index mapping as the Awake listeners. An ID outside 0 to 2
        // leaves all three dimmed.
        for (int a=0;a<3;a++)
        {
            language_TXT.transform.GetChild(a).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
        }
        if (ManagerBase<GameManager>.Instance.language == 1)
        {
            language_TXT.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.4f);
        }
        if (ManagerBase<GameManager>.Instance.language == 0)
        {
            language_TXT.transform.GetChild(1).GetComponent<Image>().color = new Color(1, 1, 1, 0.4f);
        }
        if (ManagerBase<GameManager>.Instance.language == 2)
        {
            language_TXT.transform.GetChild(2).GetComponent<Image>().color = new Color(1, 1, 1, 0.4f);
        }

        // At zero, the extra hint at child 3 is shown with its own text; any positive delay hides
        // it.
        if (ManagerBase<GameManager>.Instance.mouseStopMessageTime <= 0)
        {
            mouseStop_TXT.transform.GetChild(3).gameObject.SetActive(true);
            mouseStop_TXT.transform.GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(237);
        }
        else
        {
            mouseStop_TXT.transform.GetChild(3).gameObject.SetActive(false);
        }
    }
}
