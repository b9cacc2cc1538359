/*
 * Drives the in-battle HUD for the current character by polling shared managers (CurrentDataHub,
 * GameManager, TerrainManager, MyBagControl, TextManager) and writing the results into UI objects
 * found by fixed child index under this object. Awake caches those objects, hides the update-log
 * panels and starts a coroutine that assigns buff icons five seconds later. Update handles the F1,
 * F2 and close keys, the health and survival bars, the escape banner and the reload ring.
 * FixedUpdate redraws status icons, buffs, prompts, progress bars and direction needles. Both skip
 * all work while GameManager.CheckMenu() returns true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD controller derived from ManagerBase&lt;BattleMessage&gt;, the same base whose static
/// Instance is used here to reach every other manager. Most Show methods share one pattern:
/// activate their object only when a condition holds (checking activeSelf first so SetActive is not
/// called every tick), place it over a world point through Camera.main.WorldToScreenPoint, fill it,
/// and deactivate it when the condition stops holding.
/// </summary>
public class BattleMessage : ManagerBase<BattleMessage>
{
    /// <summary>
    /// Health bar. Child 0 is an Image filled to currentMaxHp/maxHP, child 1 a trailing Image that
    /// drains toward the current value, child 2 the current HP Image and child 3 the "current/max"
    /// Text.
    /// </summary>
    private GameObject hpBar;

    /// <summary>
    /// Armor bar. Its layout differs from hpBar: child 0 is the trailing Image, child 1 the current
    /// shield Image and child 2 the Text.
    /// </summary>
    private GameObject armorBar;

    /// <summary>
    /// Stamina bar, laid out like armorBar: child 0 trailing Image, child 1 current Image, child 2
    /// Text.
    /// </summary>
    private GameObject staminaBar;

    /// <summary>
    /// Hunger indicator. Its own Image is recoloured by how full hunger is relative to maxHunger,
    /// and child 0 holds the "current/max" Text.
    /// </summary>
    private GameObject hungerBar;

    /// <summary>
    /// Thirst indicator with the same layout and colour bands as hungerBar, driven by currentThirst
    /// and maxThirst.
    /// </summary>
    private GameObject thirstBar;

    /// <summary>
    /// Fatigue indicator with the same layout and colour bands as hungerBar.
    /// </summary>
    private GameObject fatigueBar;

    /// <summary>
    /// Temperature indicator. Unlike the other survival bars it is coloured by fixed absolute
    /// thresholds, not by a fraction of a maximum, and child 0 shows the scaled value.
    /// </summary>
    private GameObject temperatureBar;

    /// <summary>
    /// Infection indicator with the same layout and colour bands as hungerBar.
    /// </summary>
    private GameObject infectionBar;

    /// <summary>
    /// Radiation indicator with the same layout and colour bands as hungerBar.
    /// </summary>
    private GameObject radiationBar;

    /// <summary>
    /// Quick-slot panel toggled with F1. Children 0 to 5 are the six slots, child 6 a label Text
    /// and child 7 the highlight that marks the selected slot.
    /// </summary>
    private GameObject shotCutFrame;

    /// <summary>
    /// Container whose children 0 to 34 each stand for one character condition; each child has a
    /// Text as its own child 0.
    /// </summary>
    private GameObject statesFrame;

    /// <summary>
    /// Container of buff slots 0 to 42. Each slot's child 0 is the icon Image and child 1 the
    /// remaining-time Text.
    /// </summary>
    private GameObject buffFrame;

    /// <summary>
    /// Ammo readout. Its parent object also holds the hint Text at child 8, which ShowHint reaches
    /// through this field.
    /// </summary>
    private Text myAmmo_TXT;

    /// <summary>
    /// Reload indicator placed beside the character; its child 0 Image is filled with the remaining
    /// reload time.
    /// </summary>
    private GameObject reloading_GOBJ;

    /// <summary>
    /// "[F]" interaction prompt shown to the right of the character for a touched drop item or
    /// building.
    /// </summary>
    private Text myChoice_TXT;

    /// <summary>
    /// Progress bar for looting a building, placed just above the character.
    /// </summary>
    private GameObject lootBar;

    /// <summary>
    /// Progress bar above the pet, reused for both pet looting and pet wake-up.
    /// </summary>
    private GameObject petLootBar;

    /// <summary>
    /// Escape banner: child 0 is an Image fill and child 1 the message Text.
    /// </summary>
    private GameObject escape;

    /// <summary>
    /// Pointer toward the helicopter: child 0 is the rotated arrow and child 1 the distance Text.
    /// </summary>
    private GameObject needle;

    /// <summary>
    /// Helicopter standby countdown; child 0 holds the Text.
    /// </summary>
    private GameObject heliStandby;

    /// <summary>
    /// Energy bar drawn above the controlled UAV; child 0 is the fill Image.
    /// </summary>
    private GameObject energyBar;

    /// <summary>
    /// Pointer toward signPos, laid out like needle: child 0 arrow, child 1 label and distance
    /// Text.
    /// </summary>
    private GameObject signNeedle;

    /// <summary>
    /// "[V]" interaction prompt shown to the left of the character for signs and bag bodies.
    /// </summary>
    private Text signV_TXT;

    /// <summary>
    /// Whether the update-log panel is open; read by the F2 toggle and written only by OpenUpdate
    /// and CloseUpdate.
    /// </summary>
    private bool isLogShow;

    protected override void Awake()
    {
        // The base Awake runs first so the inherited setup is done before any of this object's own
        // state is built.
        base.Awake();
        // Every reference below is resolved by child position, so the prefab's child order is a
        // hard requirement: inserting or reordering a child under this object, or under its
        // children 0 and 1, silently binds the wrong object or throws on a missing index.
        hpBar = base.transform.GetChild(0).GetChild(0).gameObject;
        armorBar = base.transform.GetChild(0).GetChild(1).gameObject;
        staminaBar = base.transform.GetChild(0).GetChild(2).gameObject;
        hungerBar = base.transform.GetChild(0).GetChild(3).gameObject;
        thirstBar = base.transform.GetChild(0).GetChild(4).gameObject;
        fatigueBar = base.transform.GetChild(0).GetChild(5).gameObject;
        temperatureBar = base.transform.GetChild(0).GetChild(6).gameObject;
        infectionBar = base.transform.GetChild(0).GetChild(7).gameObject;
        radiationBar = base.transform.GetChild(0).GetChild(8).gameObject;
        shotCutFrame = base.transform.GetChild(0).GetChild(9).gameObject;
        // Children of root child 1 are cached selectively; indices 6, 8 and 9 are not stored, and
        // index 8 is reached later through myAmmo_TXT's parent by ShowHint.
        myAmmo_TXT = base.transform.GetChild(1).GetChild(0).GetComponent<Text>();
        reloading_GOBJ = base.transform.GetChild(1).GetChild(1).gameObject;
        myChoice_TXT = base.transform.GetChild(1).GetChild(2).GetComponent<Text>();
        lootBar = base.transform.GetChild(1).GetChild(3).gameObject;
        escape = base.transform.GetChild(1).GetChild(4).gameObject;
        needle = base.transform.GetChild(1).GetChild(5).gameObject;
        heliStandby = base.transform.GetChild(1).GetChild(7).gameObject;
        petLootBar = base.transform.GetChild(1).GetChild(10).gameObject;
        energyBar = base.transform.GetChild(1).GetChild(11).gameObject;
        signNeedle = base.transform.GetChild(1).GetChild(12).gameObject;
        signV_TXT = base.transform.GetChild(1).GetChild(13).GetComponent<Text>();
        // Root children 2 and 3 are whole containers; their own children are looked up by index
        // each tick in ShowStates and ShowBuffs.
        statesFrame = base.transform.GetChild(2).gameObject;
        buffFrame = base.transform.GetChild(3).gameObject;
        // Starts with the log flag false and calls CloseUpdate so both language panels begin
        // hidden whatever state the prefab was saved in.
        isLogShow = false;
        CloseUpdate();
        // Buff icons are assigned only after a delay by ResetImageWait rather than here.
        StartCoroutine(ResetImageWait());
    }

    private void Update()
    {
        // While a menu is open nothing in the HUD is refreshed and none of the hotkeys below
        // react.
        if (!ManagerBase<GameManager>.Instance.CheckMenu())
        {
            // The health and survival bars and the escape banner are refreshed every rendered
            // frame here, while other widgets update in FixedUpdate; the trailing bars in
            // RefreshHPBar therefore drain at a rate tied to frame rate.
            RefreshHPBar();
            ShowEscapeMessage();
            // ShowReloading is entered only while either reload timer is still positive; once both
            // reach zero the ring is hidden directly.
            if (ManagerBase<MyBagControl>.Instance.changingMagazineTime > 0 || ManagerBase<GameManager>.Instance.downChangingTime > 0)
            {
                ShowReloading();
            }
            else
            {
                CloseReloading();
            }
            // F1 toggles the quick-slot panel.
            if (Input.GetKeyDown(KeyCode.F1))
            {
                if (shotCutFrame.activeSelf)
                {
                    shotCutFrame.SetActive(value: false);
                }
                else
                {
                    // The panel is activated before RefreshShotCut runs because that method
                    // returns without doing anything while the panel is inactive.
                    shotCutFrame.SetActive(value: true);
                    RefreshShotCut();
                }
            }
            // F2 toggles the update-log panel using isLogShow.
            if (Input.GetKeyDown(KeyCode.F2))
            {
                if (!isLogShow)
                {
                    OpenUpdate();
                }
                else
                {
                    CloseUpdate();
                }
            }
            // Escape and the two rebindable actions looked up by the keys "TABAG" and "MP" always
            // close the log, whether or not it is open.
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TABAG")) || Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MP")))
            {
                CloseUpdate();
            }
        }
    }

    private void FixedUpdate()
    {
        // The same menu check as Update gates all periodic redraws.
        if (!ManagerBase<GameManager>.Instance.CheckMenu())
        {
            // These calls are independent of each other; each reads shared state and updates only
            // its own widget, so their order here does not matter.
            ShowStates();
            ShowBuffs();
            ShowLootChoice();
            ShowSignChoice();
            ShowLoot();
            ShowPetLoot();
            ShowUAVEnergy();
            ShowHelicopterPos();
            HeliEscapeCountDown();
            ShowHint();
            ShowSignPos();
            // The log heading text is reassigned every fixed step, so a change of language in
            // TextManager shows up without reopening anything.
            RefreshUpdateLog();
        }
    }

    /// <summary>
    /// Redraws the health, armor, stamina, survival and temperature readouts from
    /// CurrentDataHub.nowCharaData; with no current character nothing is touched and the bars keep
    /// their last values.
    /// </summary>
    private void RefreshHPBar()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // The background layer shows how much of the absolute maximum is still available as
            // the current ceiling, e.g. currentMaxHp 800 of maxHP 1000 gives 0.8.
            hpBar.transform.GetChild(0).GetComponent<Image>().fillAmount = (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp / (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP;
            // The front layer shows current HP against the same absolute maximum, so it can never
            // exceed the ceiling layer.
            hpBar.transform.GetChild(2).GetComponent<Image>().fillAmount = (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP / (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHP;
            // The trailing layer lags behind damage: when it is above the current fill it loses
            // 0.002 per call, so a drop from 0.8 to 0.5 takes 150 calls to catch up; when HP rises
            // it snaps to the new value at once.
            if (hpBar.transform.GetChild(1).GetComponent<Image>().fillAmount > hpBar.transform.GetChild(2).GetComponent<Image>().fillAmount)
            {
                hpBar.transform.GetChild(1).GetComponent<Image>().fillAmount -= 0.002f;
            }
            else
            {
                hpBar.transform.GetChild(1).GetComponent<Image>().fillAmount = hpBar.transform.GetChild(2).GetComponent<Image>().fillAmount;
            }
            // Stored values are shown at a tenth of their size, e.g. currentHP 735 and
            // currentMaxHp 800 become 73.5 and 80 before FloatToInt_Normal turns them into whole
            // numbers for the "current/max" text.
            hpBar.transform.GetChild(3).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHP * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp * 0.1f).ToString());
            // Armor fill is the current damage shield from CharaState divided by nowCharaData.def,
            // the armor maximum.
            armorBar.transform.GetChild(1).GetComponent<Image>().fillAmount = (float)ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().GetDamageShied() / (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.def;
            // The same lagging rule as the health bar, but here child 0 is the trailing layer and
            // child 1 the current one.
            if (armorBar.transform.GetChild(0).GetComponent<Image>().fillAmount > armorBar.transform.GetChild(1).GetComponent<Image>().fillAmount)
            {
                armorBar.transform.GetChild(0).GetComponent<Image>().fillAmount -= 0.002f;
            }
            else
            {
                armorBar.transform.GetChild(0).GetComponent<Image>().fillAmount = armorBar.transform.GetChild(1).GetComponent<Image>().fillAmount;
            }
            // The shield text is rebuilt with the same tenfold scaling; the blank branch writes a
            // single space.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                armorBar.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().GetDamageShied() * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.def * 0.1f).ToString());
            }
            else
            {
                armorBar.transform.GetChild(2).GetComponent<Text>().text = " ";
            }
            // Stamina fill is currentStamina over maxStamina, with child 0 trailing and child 1
            // current as for armor.
            staminaBar.transform.GetChild(1).GetComponent<Image>().fillAmount = (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina / (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxStamina;
            // The trailing stamina layer drains by 0.002 per call when above the current fill and
            // otherwise jumps to match it.
            if (staminaBar.transform.GetChild(0).GetComponent<Image>().fillAmount > staminaBar.transform.GetChild(1).GetComponent<Image>().fillAmount)
            {
                staminaBar.transform.GetChild(0).GetComponent<Image>().fillAmount -= 0.002f;
            }
            else
            {
                staminaBar.transform.GetChild(0).GetComponent<Image>().fillAmount = staminaBar.transform.GetChild(1).GetComponent<Image>().fillAmount;
            }
            // Stamina text uses the same tenfold scaling as health.
            staminaBar.transform.GetChild(2).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentStamina * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxStamina * 0.1f).ToString());
            // Hunger colour is chosen by the first matching band of currentHunger/maxHunger: below
            // 20% green, below 40% white, below 60% yellow, below 90% orange, otherwise red. For
            // maxHunger 1000 and currentHunger 450, 450 is not below 400 but is below 600, so the
            // yellow band is taken.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger * 0.2f)
            {
                // The colour is written only when the Image does not already have the compared
                // colour, avoiding a redundant assignment each frame.
                if (hungerBar.transform.GetComponent<Image>().color != Color.green)
                {
                    hungerBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger * 0.4f)
            {
                if (hungerBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    hungerBar.transform.GetComponent<Image>().color = Color.white;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger * 0.6f)
            {
                if (hungerBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    hungerBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger * 0.9f)
            {
                if (hungerBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    // Orange is built inline as full red with half green.
                    hungerBar.transform.GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
                }
            }
            else if (hungerBar.transform.GetComponent<Image>().color != Color.red)
            {
                // Reached at 90% of the maximum and above.
                hungerBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Hunger text uses the same tenfold scaling as the other bars.
            hungerBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentHunger * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxHunger * 0.1f).ToString());
            // Thirst uses the same five bands as hunger, measured against maxThirst.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst * 0.2f)
            {
                if (thirstBar.transform.GetComponent<Image>().color != Color.green)
                {
                    thirstBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst * 0.4f)
            {
                if (thirstBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    thirstBar.transform.GetComponent<Image>().color = Color.white;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst * 0.6f)
            {
                if (thirstBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    thirstBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst * 0.9f)
            {
                if (thirstBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    thirstBar.transform.GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
                }
            }
            else if (thirstBar.transform.GetComponent<Image>().color != Color.red)
            {
                thirstBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Thirst text, scaled by a tenth like the rest.
            thirstBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentThirst * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxThirst * 0.1f).ToString());
            // Fatigue uses the same five bands, measured against maxFatigue.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue * 0.2f)
            {
                if (fatigueBar.transform.GetComponent<Image>().color != Color.green)
                {
                    fatigueBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue * 0.4f)
            {
                if (fatigueBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    fatigueBar.transform.GetComponent<Image>().color = Color.white;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue * 0.6f)
            {
                if (fatigueBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    fatigueBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue * 0.9f)
            {
                if (fatigueBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    fatigueBar.transform.GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
                }
            }
            else if (fatigueBar.transform.GetComponent<Image>().color != Color.red)
            {
                fatigueBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Fatigue text, scaled by a tenth.
            fatigueBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentFatigue * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxFatigue * 0.1f).ToString());
            // Infection uses the same five bands, measured against maxInfection.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection * 0.2f)
            {
                if (infectionBar.transform.GetComponent<Image>().color != Color.green)
                {
                    infectionBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection * 0.4f)
            {
                if (infectionBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    infectionBar.transform.GetComponent<Image>().color = Color.white;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection * 0.6f)
            {
                if (infectionBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    infectionBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection * 0.9f)
            {
                if (infectionBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    infectionBar.transform.GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
                }
            }
            else if (infectionBar.transform.GetComponent<Image>().color != Color.red)
            {
                infectionBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Infection text, scaled by a tenth.
            infectionBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentInfection * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxInfection * 0.1f).ToString());
            // Radiation uses the same five bands, measured against maxRadiation.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation * 0.2f)
            {
                if (radiationBar.transform.GetComponent<Image>().color != Color.green)
                {
                    radiationBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation * 0.4f)
            {
                if (radiationBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    radiationBar.transform.GetComponent<Image>().color = Color.white;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation * 0.6f)
            {
                if (radiationBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    radiationBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation < (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation * 0.9f)
            {
                if (radiationBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    radiationBar.transform.GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
                }
            }
            else if (radiationBar.transform.GetComponent<Image>().color != Color.red)
            {
                radiationBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Radiation text, scaled by a tenth.
            radiationBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentRadiation * 0.1f).ToString(), "/", ToolManager.FloatToInt_Normal((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.maxRadiation * 0.1f).ToString());
            // Temperature bands are absolute: up to 500 blue, up to 1500 cyan, up to 3500 green,
            // up to 4500 yellow, above that red. For 3700 the first three tests fail and the
            // fourth range (3500, 4500] selects yellow.
            if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 500f)
            {
                if (temperatureBar.transform.GetComponent<Image>().color != Color.blue)
                {
                    temperatureBar.transform.GetComponent<Image>().color = Color.blue;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature > 500f && (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 1500f)
            {
                // Cyan is built inline as zero red with full green and blue.
                if (temperatureBar.transform.GetComponent<Image>().color != new Color(0f, 1f, 1f, 1f))
                {
                    temperatureBar.transform.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature > 1500f && (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 3500f)
            {
                if (temperatureBar.transform.GetComponent<Image>().color != Color.green)
                {
                    temperatureBar.transform.GetComponent<Image>().color = Color.green;
                }
            }
            else if ((float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature > 3500f && (float)ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature <= 4500f)
            {
                if (temperatureBar.transform.GetComponent<Image>().color != Color.yellow)
                {
                    temperatureBar.transform.GetComponent<Image>().color = Color.yellow;
                }
            }
            else if (temperatureBar.transform.GetComponent<Image>().color != Color.red)
            {
                // Any temperature above 4500 lands here.
                temperatureBar.transform.GetComponent<Image>().color = Color.red;
            }
            // Temperature is shown at a hundredth of its stored value, e.g. 3700 becomes 37, with
            // no maximum.
            temperatureBar.transform.GetChild(0).GetComponent<Text>().text = ToolManager.FloatToInt_Normal(ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentTemperature * 0.01f).ToString();
        }
    }

    /// <summary>
    /// Shows one icon per condition reported by the current character's CharaState, using the
    /// children of statesFrame in fixed order 0 to 34. A condition counts as present when its
    /// CheckIs value is above zero; with no current character nothing is changed.
    /// </summary>
    private void ShowStates()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // Stun, child 0. Like every block below it calls the CheckIs method once for the test
            // and again for the text, and hides the icon as soon as the value drops to zero or
            // below.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsStun() > 0)
            {
                if (!statesFrame.transform.GetChild(0).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(0).gameObject.SetActive(value: true);
                }
                // Duration-style conditions pass their value divided by 50 to FloatToInt_ByUp and
                // append "s".
                statesFrame.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsStun() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(0).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(0).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDizzy() > 0)
            {
                if (!statesFrame.transform.GetChild(1).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(1).gameObject.SetActive(value: true);
                }
                // Dizziness at child 1 uses the same duration format.
                statesFrame.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDizzy() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(1).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(1).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBurning() > 0)
            {
                if (!statesFrame.transform.GetChild(2).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(2).gameObject.SetActive(value: true);
                }
                // Burning at child 2 uses the same duration format.
                statesFrame.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBurning() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(2).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(2).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPoisoning() > 0)
            {
                if (!statesFrame.transform.GetChild(3).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(3).gameObject.SetActive(value: true);
                }
                // Poisoning at child 3 shows the raw value with no division and no unit, unlike
                // the duration-style conditions.
                statesFrame.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPoisoning().ToString();
            }
            else if (statesFrame.transform.GetChild(3).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(3).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsSoppy() > 0)
            {
                if (!statesFrame.transform.GetChild(4).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(4).gameObject.SetActive(value: true);
                }
                // Child 4 uses the duration format.
                statesFrame.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsSoppy() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(4).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(4).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBleeding() > 0)
            {
                if (!statesFrame.transform.GetChild(5).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(5).gameObject.SetActive(value: true);
                }
                // Bleeding at child 5 shows its raw value.
                statesFrame.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBleeding().ToString();
            }
            else if (statesFrame.transform.GetChild(5).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(5).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsVisceralBleeding() > 0)
            {
                if (!statesFrame.transform.GetChild(6).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(6).gameObject.SetActive(value: true);
                }
                // Visceral bleeding at child 6 shows its raw value.
                statesFrame.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsVisceralBleeding().ToString();
            }
            else if (statesFrame.transform.GetChild(6).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(6).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDiarrhea() > 0)
            {
                if (!statesFrame.transform.GetChild(7).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(7).gameObject.SetActive(value: true);
                }
                // Diarrhea at child 7 uses the duration format.
                statesFrame.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDiarrhea() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(7).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(7).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsHyperthermal() > 0)
            {
                if (!statesFrame.transform.GetChild(8).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(8).gameObject.SetActive(value: true);
                }
                // Hyperthermal at child 8 and freezing at child 9 show raw values.
                statesFrame.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsHyperthermal().ToString();
            }
            else if (statesFrame.transform.GetChild(8).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(8).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsFreezing() > 0)
            {
                if (!statesFrame.transform.GetChild(9).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(9).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(9).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsFreezing().ToString();
            }
            else if (statesFrame.transform.GetChild(9).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(9).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsEmesis() > 0)
            {
                if (!statesFrame.transform.GetChild(10).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(10).gameObject.SetActive(value: true);
                }
                // Emesis at child 10 uses the duration format.
                statesFrame.transform.GetChild(10).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsEmesis() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(10).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(10).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDebility() > 0)
            {
                if (!statesFrame.transform.GetChild(11).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(11).gameObject.SetActive(value: true);
                }
                // Debility at child 11 shows its raw value.
                statesFrame.transform.GetChild(11).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDebility().ToString();
            }
            else if (statesFrame.transform.GetChild(11).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(11).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsArmBoneFracture() > 0)
            {
                if (!statesFrame.transform.GetChild(12).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(12).gameObject.SetActive(value: true);
                }
                // Children 12 to 19 (fractures and organ injuries) all show raw values.
                statesFrame.transform.GetChild(12).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsArmBoneFracture().ToString();
            }
            else if (statesFrame.transform.GetChild(12).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(12).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLegBoneFracture() > 0)
            {
                if (!statesFrame.transform.GetChild(13).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(13).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(13).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLegBoneFracture().ToString();
            }
            else if (statesFrame.transform.GetChild(13).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(13).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsRibFracture() > 0)
            {
                if (!statesFrame.transform.GetChild(14).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(14).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(14).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsRibFracture().ToString();
            }
            else if (statesFrame.transform.GetChild(14).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(14).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsCardiacInjure() > 0)
            {
                if (!statesFrame.transform.GetChild(15).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(15).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(15).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsCardiacInjure().ToString();
            }
            else if (statesFrame.transform.GetChild(15).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(15).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLungInjure() > 0)
            {
                if (!statesFrame.transform.GetChild(16).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(16).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(16).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLungInjure().ToString();
            }
            else if (statesFrame.transform.GetChild(16).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(16).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsGastricInjure() > 0)
            {
                if (!statesFrame.transform.GetChild(17).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(17).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(17).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsGastricInjure().ToString();
            }
            else if (statesFrame.transform.GetChild(17).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(17).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLiverKidneyInjure() > 0)
            {
                if (!statesFrame.transform.GetChild(18).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(18).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(18).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsLiverKidneyInjure().ToString();
            }
            else if (statesFrame.transform.GetChild(18).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(18).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsOcularInjure() > 0)
            {
                if (!statesFrame.transform.GetChild(19).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(19).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsOcularInjure().ToString();
            }
            else if (statesFrame.transform.GetChild(19).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(19).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDrunkenness() > 0)
            {
                if (!statesFrame.transform.GetChild(20).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(20).gameObject.SetActive(value: true);
                }
                // From child 20 (drunkenness) to the last child, every condition uses the duration
                // format.
                statesFrame.transform.GetChild(20).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDrunkenness() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(20).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(20).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsSlowing() > 0)
            {
                if (!statesFrame.transform.GetChild(21).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(21).gameObject.SetActive(value: true);
                }
                // Slowing at child 21.
                statesFrame.transform.GetChild(21).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsSlowing() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(21).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(21).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPanic() > 0)
            {
                if (!statesFrame.transform.GetChild(22).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(22).gameObject.SetActive(value: true);
                }
                // Panic at child 22.
                statesFrame.transform.GetChild(22).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPanic() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(22).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(22).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPalsy() > 0)
            {
                if (!statesFrame.transform.GetChild(23).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(23).gameObject.SetActive(value: true);
                }
                // Palsy at child 23.
                statesFrame.transform.GetChild(23).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPalsy() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(23).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(23).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsClumsy() > 0)
            {
                if (!statesFrame.transform.GetChild(24).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(24).gameObject.SetActive(value: true);
                }
                // Child 24.
                statesFrame.transform.GetChild(24).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsClumsy() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(24).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(24).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsExcitatory() > 0)
            {
                if (!statesFrame.transform.GetChild(25).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(25).gameObject.SetActive(value: true);
                }
                // Child 25.
                statesFrame.transform.GetChild(25).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsExcitatory() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(25).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(25).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPowerful() > 0)
            {
                if (!statesFrame.transform.GetChild(26).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(26).gameObject.SetActive(value: true);
                }
                // Child 26.
                statesFrame.transform.GetChild(26).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsPowerful() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(26).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(26).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsAdrenergic() > 0)
            {
                if (!statesFrame.transform.GetChild(27).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(27).gameObject.SetActive(value: true);
                }
                // Child 27.
                statesFrame.transform.GetChild(27).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsAdrenergic() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(27).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(27).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsEnergetic() > 0)
            {
                if (!statesFrame.transform.GetChild(28).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(28).gameObject.SetActive(value: true);
                }
                // Child 28.
                statesFrame.transform.GetChild(28).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsEnergetic() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(28).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(28).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsMoisturized() > 0)
            {
                if (!statesFrame.transform.GetChild(29).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(29).gameObject.SetActive(value: true);
                }
                // Child 29.
                statesFrame.transform.GetChild(29).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsMoisturized() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(29).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(29).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsFullStomach() > 0)
            {
                if (!statesFrame.transform.GetChild(30).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(30).gameObject.SetActive(value: true);
                }
                // Child 30.
                statesFrame.transform.GetChild(30).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsFullStomach() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(30).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(30).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsCool() > 0)
            {
                if (!statesFrame.transform.GetChild(31).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(31).gameObject.SetActive(value: true);
                }
                // Cool at child 31 and warm at child 32.
                statesFrame.transform.GetChild(31).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsCool() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(31).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(31).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsWarm() > 0)
            {
                if (!statesFrame.transform.GetChild(32).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(32).gameObject.SetActive(value: true);
                }
                statesFrame.transform.GetChild(32).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsWarm() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(32).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(32).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDesiccative() > 0)
            {
                if (!statesFrame.transform.GetChild(33).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(33).gameObject.SetActive(value: true);
                }
                // Child 33.
                statesFrame.transform.GetChild(33).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDesiccative() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(33).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(33).gameObject.SetActive(value: false);
            }
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDigestive() > 0)
            {
                if (!statesFrame.transform.GetChild(34).gameObject.activeSelf)
                {
                    statesFrame.transform.GetChild(34).gameObject.SetActive(value: true);
                }
                // Digestive at child 34, the last slot in statesFrame.
                statesFrame.transform.GetChild(34).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDigestive() / 50).ToString(), "s");
            }
            else if (statesFrame.transform.GetChild(34).gameObject.activeSelf)
            {
                statesFrame.transform.GetChild(34).gameObject.SetActive(value: false);
            }
        }
    }

    /// <summary>
    /// Shows active buffs from CurrentDataHub.medicDic, where buff slot i reads key 3000 + i and a
    /// positive value means the buff is running.
    /// </summary>
    private void ShowBuffs()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // Slots 0 to 41 map directly to keys 3000 to 3041.
            for (int i = 0; i < 42; i++)
            {
                switch (i)
                {
                // Slots 15, 20, 21, 22 and 36 are never shown or hidden here, so they keep
                // whatever active state they have in the prefab.
                case 15:
                case 20:
                case 21:
                case 22:
                case 36:
                    continue;
                }
                if (ManagerBase<CurrentDataHub>.Instance.medicDic[3000 + i] > 0)
                {
                    if (!buffFrame.transform.GetChild(i).gameObject.activeSelf)
                    {
                        buffFrame.transform.GetChild(i).gameObject.SetActive(value: true);
                    }
                    // Remaining time is divided by 50, passed to FloatToInt_ByUp and shown with
                    // "s", the same format as the timed conditions.
                    buffFrame.transform.GetChild(i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.medicDic[3000 + i] / 50).ToString(), "s");
                }
                else if (buffFrame.transform.GetChild(i).gameObject.activeSelf)
                {
                    buffFrame.transform.GetChild(i).gameObject.SetActive(value: false);
                }
            }
            // Slot 42 does not follow the 3000 + i rule: it reads key 3047.
            if (ManagerBase<CurrentDataHub>.Instance.medicDic[3047] > 0)
            {
                if (!buffFrame.transform.GetChild(42).gameObject.activeSelf)
                {
                    buffFrame.transform.GetChild(42).gameObject.SetActive(value: true);
                }
                buffFrame.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.medicDic[3047] / 50).ToString(), "s");
            }
            else if (buffFrame.transform.GetChild(42).gameObject.activeSelf)
            {
                buffFrame.transform.GetChild(42).gameObject.SetActive(value: false);
            }
        }
    }

    /// <summary>
    /// Positions and fills the reload ring; the fill is remaining time over full time, so the ring
    /// empties as reloading progresses.
    /// </summary>
    private void ShowReloading()
    {
        // The secondary-part reload path, chosen by isDownPartsChange.
        if (ManagerBase<GameManager>.Instance.isDownPartsChange)
        {
            // On this path the ring appears only while more than 1 unit of changingMagazineTime
            // remains.
            if (ManagerBase<MyBagControl>.Instance.changingMagazineTime > 1)
            {
                if (!reloading_GOBJ.transform.gameObject.activeSelf)
                {
                    reloading_GOBJ.transform.gameObject.SetActive(value: true);
                }
                // The ring sits slightly left of and above the character's position in world
                // space, converted to screen space.
                reloading_GOBJ.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-0.5f, 1f, 0f));
                float remainingTime = ManagerBase<MyBagControl>.Instance.changingMagazineTime;
                // The full duration defaults to 80, and partsD values 2064 and 2065 replace it
                // with 40 and 25. For 20 units left with partsD 2064 the fill is 20 / 40 = 0.5.
                float fullTime = 80f;
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2064)
                {
                    fullTime = 40f;
                }
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065)
                {
                    fullTime = 25f;
                }
                reloading_GOBJ.transform.GetChild(0).GetComponent<Image>().fillAmount = remainingTime / fullTime;
            }
            else
            {
                // With 1 unit or less left the ring is hidden for this path.
                CloseReloading();
            }
        }
        else if (ManagerBase<CurrentDataHub>.Instance.totalChangeMagazineSpeed > 15)
        {
            if (!reloading_GOBJ.transform.gameObject.activeSelf)
            {
                reloading_GOBJ.transform.gameObject.SetActive(value: true);
            }
            reloading_GOBJ.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-0.5f, 1f, 0f));
            float remainingTime = ManagerBase<MyBagControl>.Instance.changingMagazineTime;
            // Full time comes from CurrentDataHub.GetChangeMagazineTime, e.g. 30 left of 120 gives
            // 0.25.
            reloading_GOBJ.transform.GetChild(0).GetComponent<Image>().fillAmount = remainingTime / (float)ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
        }
        else
        {
            CloseReloading();
        }
    }

    /// <summary>
    /// Hides the reload ring; safe to call repeatedly because it checks activeSelf first.
    /// </summary>
    private void CloseReloading()
    {
        if (reloading_GOBJ.transform.gameObject.activeSelf)
        {
            reloading_GOBJ.transform.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Writes the ammo readout for the selected item. It is public and not called from Update or
    /// FixedUpdate here, so callers must run it whenever ammo or the selection changes.
    /// </summary>
    public void ShowAmmo()
    {
        // Only items with modelID above 1 whose item type is not 9 get a count; all others get a
        // single space.
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID > 1 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemTyep != 9)
        {
            if (ManagerBase<GameManager>.Instance.isDownPartsChange)
            {
                // On the secondary-part path the capacity is 3 when partsD is 2065 and 1
                // otherwise, followed by system text 189.
                myAmmo_TXT.text = ToolManager.StringSplicing(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().downAmmoCount.ToString(), " / ", ((ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2065) ? 3 : 1).ToString(), "   ", ManagerBase<TextManager>.Instance.GetTextBySystem(189));
            }
            else
            {
                // Otherwise it shows nowAmmoCount over GetAmmoMax, followed by system text 105
                // when the character's CharaControl.CheckAuto() is true and 104 when false.
                myAmmo_TXT.text = ToolManager.StringSplicing(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount.ToString(), " / ", ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetAmmoMax().ToString(), "   ", (!ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().CheckAuto()) ? ManagerBase<TextManager>.Instance.GetTextBySystem(104) : ManagerBase<TextManager>.Instance.GetTextBySystem(105));
            }
        }
        else
        {
            myAmmo_TXT.text = " ";
        }
    }

    /// <summary>
    /// Shows the "[F]" prompt for whatever GameManager reports as touched, but only while no loot
    /// timer is running; once CheckLoot is positive ShowLoot's bar takes over and this prompt is
    /// hidden.
    /// </summary>
    private void ShowLootChoice()
    {
        if (ManagerBase<GameManager>.Instance.GetNowTouch() != null && ManagerBase<GameManager>.Instance.CheckLoot() <= 0)
        {
            if (!myChoice_TXT.gameObject.activeSelf)
            {
                myChoice_TXT.gameObject.SetActive(value: true);
            }
            // Objects tagged "DropItem" are read through DropItem; every other touched object is
            // read through BuildingControl.
            if (ManagerBase<GameManager>.Instance.GetNowTouch().tag == "DropItem")
            {
                // Drop items show system text 25 followed by the item's name from its modelID,
                // always in gold (1, 0.84, 0).
                myChoice_TXT.text = ToolManager.StringSplicing("[F] ", ManagerBase<TextManager>.Instance.GetTextBySystem(25), " ", ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<DropItem>().myDT.modelID));
                myChoice_TXT.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0.6f, 1f, 0f));
                myChoice_TXT.color = new Color(1f, 0.84f, 0f, 1f);
            }
            else
            {
                // Buildings show the system text whose ID is the building's myID.
                myChoice_TXT.text = ToolManager.StringSplicing("[F] ", ManagerBase<TextManager>.Instance.GetTextBySystem(ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<BuildingControl>().myID));
                myChoice_TXT.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0.6f, 1f, 0f));
                // Colour encodes building state: gold while lootCount is positive, cyan when
                // isPetSearch is set, grey otherwise.
                if (ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<BuildingControl>().lootCount > 0)
                {
                    myChoice_TXT.color = new Color(1f, 0.84f, 0f, 1f);
                }
                else if (ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<BuildingControl>().isPetSearch)
                {
                    myChoice_TXT.color = new Color(0f, 1f, 1f, 1f);
                }
                else
                {
                    myChoice_TXT.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                }
            }
        }
        else if (myChoice_TXT.gameObject.activeSelf)
        {
            myChoice_TXT.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows the "[V]" prompt for a touched sign, or for a touched bag body when bagBodyID is not
    /// positive.
    /// </summary>
    private void ShowSignChoice()
    {
        if (ManagerBase<TerrainManager>.Instance.signTouchID > 0 || (ManagerBase<TerrainManager>.Instance.touchBagBodyID > 0 && ManagerBase<TerrainManager>.Instance.bagBodyID <= 0))
        {
            if (!signV_TXT.gameObject.activeSelf)
            {
                signV_TXT.gameObject.SetActive(value: true);
            }
            // A touched sign takes precedence over a bag body when both are set.
            if (ManagerBase<TerrainManager>.Instance.signTouchID > 0)
            {
                // Specific sign IDs select system texts 373 to 378, with 371 for any sign ID not
                // listed. The IDs 100 and 101 to 103 reuse texts 377 and 374.
                if (ManagerBase<TerrainManager>.Instance.signTouchID == 600261 || ManagerBase<TerrainManager>.Instance.signTouchID == 600371 || ManagerBase<TerrainManager>.Instance.signTouchID == 620031 || ManagerBase<TerrainManager>.Instance.signTouchID == 620061 || ManagerBase<TerrainManager>.Instance.signTouchID == 620083)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(373));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 600322 || ManagerBase<TerrainManager>.Instance.signTouchID == 620013 || ManagerBase<TerrainManager>.Instance.signTouchID == 620014 || ManagerBase<TerrainManager>.Instance.signTouchID == 620073)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(374));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 600331 || ManagerBase<TerrainManager>.Instance.signTouchID == 620084)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(375));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 60033)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(376));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 60044)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(377));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 60053)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(378));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 100)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(377));
                }
                else if (ManagerBase<TerrainManager>.Instance.signTouchID == 101 || ManagerBase<TerrainManager>.Instance.signTouchID == 102 || ManagerBase<TerrainManager>.Instance.signTouchID == 103)
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(374));
                }
                else
                {
                    signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(371));
                }
            }
            else if (ManagerBase<TerrainManager>.Instance.touchBagBodyID > 0 && ManagerBase<TerrainManager>.Instance.bagBodyID <= 0)
            {
                // The bag-body prompt uses system text 372.
                signV_TXT.text = ToolManager.StringSplicing("[V] ", ManagerBase<TextManager>.Instance.GetTextBySystem(372));
            }
            // Placed at -0.6 on x, opposite the "[F]" prompt at +0.6, so both can show at once
            // without overlapping.
            signV_TXT.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(-0.6f, 1f, 0f));
            signV_TXT.color = new Color(1f, 0.84f, 0f, 1f);
        }
        else if (signV_TXT.gameObject.activeSelf)
        {
            signV_TXT.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows building loot progress while CheckLoot is positive and the touched object has a
    /// BuildingControl; the cast to bool uses Unity's object test, which is false when the
    /// component is absent.
    /// </summary>
    private void ShowLoot()
    {
        if (ManagerBase<GameManager>.Instance.CheckLoot() > 0 && ManagerBase<GameManager>.Instance.GetNowTouch() != null && (bool)ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<BuildingControl>())
        {
            if (!lootBar.gameObject.activeSelf)
            {
                lootBar.gameObject.SetActive(value: true);
            }
            lootBar.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 1f, 0f));
            float lootTime = ManagerBase<GameManager>.Instance.CheckLoot();
            // Fill is elapsed loot time over the building's lootMaxTime, e.g. 30 of 60 gives 0.5.
            lootBar.transform.GetChild(0).GetComponent<Image>().fillAmount = lootTime / ManagerBase<GameManager>.Instance.GetNowTouch().transform.GetComponent<BuildingControl>().lootMaxTime;
        }
        else if (lootBar.gameObject.activeSelf)
        {
            lootBar.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows the pet's loot or wake-up progress above the pet; with no pet the bar is hidden.
    /// </summary>
    private void ShowPetLoot()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowPet != null)
        {
            if (ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().isLooting)
            {
                if (!petLootBar.gameObject.activeSelf)
                {
                    petLootBar.gameObject.SetActive(value: true);
                }
                petLootBar.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowPet.transform.position + new Vector3(0f, 0.5f, 0f));
                // Loot duration is 200 minus 10 per point of petPorjectDic[5], and progress is
                // that duration minus lootCountDown. With petPorjectDic[5] = 5 the duration is
                // 150, and a countdown of 60 gives progress 90 and a fill of 0.6.
                float lootProgress = 200 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10 - ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().lootCountDown;
                petLootBar.transform.GetChild(0).GetComponent<Image>().fillAmount = lootProgress / (float)(200 - ManagerBase<CurrentDataHub>.Instance.petPorjectDic[5] * 10);
            }
            else if (!ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().isLiving && ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().wakeUpTime > 0)
            {
                if (!petLootBar.gameObject.activeSelf)
                {
                    petLootBar.gameObject.SetActive(value: true);
                }
                petLootBar.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowPet.transform.position + new Vector3(0f, 0.5f, 0f));
                // While the pet is not living, the same bar shows wakeUpTime out of 200, e.g. 50
                // gives 0.25.
                petLootBar.transform.GetChild(0).GetComponent<Image>().fillAmount = (float)ManagerBase<CurrentDataHub>.Instance.nowPet.GetComponent<PetControl>().wakeUpTime / 200f;
            }
            else if (petLootBar.gameObject.activeSelf)
            {
                petLootBar.gameObject.SetActive(value: false);
            }
        }
        else if (petLootBar.gameObject.activeSelf)
        {
            petLootBar.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows the controlled UAV's energy as a bar 1.8 units above the UAV.
    /// </summary>
    private void ShowUAVEnergy()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowUAV != null)
        {
            int myID = ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().myID;
            if (!energyBar.activeSelf)
            {
                energyBar.SetActive(value: true);
            }
            energyBar.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowUAV.transform.position + new Vector3(0f, 1.8f, 0f));
            float energy = ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().energy;
            // The maximum comes from the UAV's item data in DataHub, keyed by its myID: energy 30
            // with maxDurability 120 fills 0.25.
            energyBar.transform.GetChild(0).GetComponent<Image>().fillAmount = energy / ManagerBase<DataHub>.Instance.itemDataDic[myID].maxDurability;
        }
        else if (energyBar.activeSelf)
        {
            energyBar.SetActive(value: false);
        }
    }

    /// <summary>
    /// Points an arrow from the character toward the helicopter and labels it with the distance;
    /// hidden when either one is missing.
    /// </summary>
    private void ShowHelicopterPos()
    {
        if (ManagerBase<TerrainManager>.Instance.helicopter != null && ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            if (!needle.activeSelf)
            {
                needle.SetActive(value: true);
            }
            // The direction is the normalized difference from character to helicopter with 0.3
            // added on y, matching the 0.3 lift used for the arrow's anchor point.
            Vector3 direction = (ManagerBase<TerrainManager>.Instance.helicopter.transform.position - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 0.3f, 0f)).normalized;
            // The arrow is placed 3 world units from the lifted anchor along that direction, so it
            // circles the character at a fixed radius.
            needle.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 0.3f, 0f) + direction * 3f);
            // Setting the arrow child's up vector rotates it to face the helicopter.
            needle.transform.GetChild(0).transform.up = direction;
            // Vector2.Distance drops the z component, so the label is the distance in the x-y
            // plane; 12.34 is written as "12.3m" by the "f1" format.
            float distance = Vector2.Distance(ManagerBase<TerrainManager>.Instance.helicopter.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
            needle.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(distance.ToString("f1"), "m");
        }
        else if (needle.activeSelf)
        {
            needle.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows the escape banner while an escape call, escape countdown or helicopter wait is in
    /// progress, but only in combat state; in every other case the banner is hidden at the end.
    /// </summary>
    private void ShowEscapeMessage()
    {
        if (ManagerBase<TerrainManager>.Instance.escapeCallTime > 0 || ManagerBase<TerrainManager>.Instance.escapeTime < ManagerBase<DataHub>.Instance.GetEscapeTimeByHard() || ManagerBase<TerrainManager>.Instance.waitHeliTime > 0)
        {
            if (ManagerBase<TerrainManager>.Instance.GetCombatState())
            {
                if (!escape.gameObject.activeSelf)
                {
                    escape.gameObject.SetActive(value: true);
                }
                // The escape countdown wins when escapeTime is below the difficulty value: it
                // shows system text 103 with escapeTime divided by 50, e.g. 125 gives "2.5", and
                // an empty fill.
                if (ManagerBase<TerrainManager>.Instance.escapeTime < ManagerBase<DataHub>.Instance.GetEscapeTimeByHard())
                {
                    escape.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("-", ManagerBase<TextManager>.Instance.GetTextBySystem(103), ": ", (ManagerBase<TerrainManager>.Instance.escapeTime / 50f).ToString("f1"), "-");
                    escape.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
                }
                else if (ManagerBase<TerrainManager>.Instance.escapeCallTime > 0)
                {
                    // During the call phase the fill is escapeCallTime over 150, e.g. 75 gives
                    // 0.5, under system text 101.
                    escape.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("-", ManagerBase<TextManager>.Instance.GetTextBySystem(101), "-");
                    escape.transform.GetChild(0).GetComponent<Image>().fillAmount = (float)ManagerBase<TerrainManager>.Instance.escapeCallTime / 150f;
                }
                else
                {
                    // The wait phase shows system text 102 with the remaining wait.
                    if (ManagerBase<TerrainManager>.Instance.waitHeliTime <= 0)
                    {
                        return;
                    }
                    // When waitHeliTimeFake is set, the displayed time is multiplied by 60 before
                    // dividing by 50, so 100 shows "120.0" instead of "2.0".
                    if (ManagerBase<TerrainManager>.Instance.waitHeliTimeFake)
                    {
                        escape.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("-", ManagerBase<TextManager>.Instance.GetTextBySystem(102), ": ", ((float)ManagerBase<TerrainManager>.Instance.waitHeliTime * 60f / 50f).ToString("f1"), "-");
                        escape.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
                    }
                    else
                    {
                        escape.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing("-", ManagerBase<TextManager>.Instance.GetTextBySystem(102), ": ", ((float)ManagerBase<TerrainManager>.Instance.waitHeliTime / 50f).ToString("f1"), "-");
                        escape.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
                    }
                }
                // Returning here keeps the banner visible and skips the hide step below.
                return;
            }
        }
        if (escape.gameObject.activeSelf)
        {
            escape.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Shows the helicopter standby countdown while in combat, escaping and with a helicopter
    /// present; heliStandbyTime is divided by 50, so 125 reads "2.5s" after system text 193.
    /// </summary>
    private void HeliEscapeCountDown()
    {
        if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<TerrainManager>.Instance.isEscaping && ManagerBase<TerrainManager>.Instance.helicopter != null)
        {
            if (!heliStandby.gameObject.activeSelf)
            {
                heliStandby.gameObject.SetActive(value: true);
            }
            heliStandby.transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(193), " ", (ManagerBase<TerrainManager>.Instance.heliStandbyTime / 50f).ToString("f1"), "s");
        }
        else if (heliStandby.gameObject.activeSelf)
        {
            heliStandby.gameObject.SetActive(value: false);
        }
    }

    /// <summary>
    /// Sets the hint Text at child 8 next to the ammo readout. The title is always system text 230;
    /// only the subtitle changes.
    /// </summary>
    private void ShowHint()
    {
        // Outside combat with blackTime at or below zero the subtitle is system text 225.
        if (!ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<GameManager>.Instance.blackTime <= 0)
        {
            myAmmo_TXT.transform.parent.GetChild(8).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(230);
            myAmmo_TXT.transform.parent.GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(225);
        }
        else if (ManagerBase<TerrainManager>.Instance.GetCombatState() && ManagerBase<TerrainManager>.Instance.GetCombatTime() >= 300)
        {
            myAmmo_TXT.transform.parent.GetChild(8).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(230);
            myAmmo_TXT.transform.parent.GetChild(8).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(226);
        }
        else
        {
            // Every other case, including combat before 300 and non-combat with blackTime still
            // positive, clears the subtitle to a single space.
            myAmmo_TXT.transform.parent.GetChild(8).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(230);
            myAmmo_TXT.transform.parent.GetChild(8).GetChild(0).GetComponent<Text>().text = " ";
        }
    }

    /// <summary>
    /// Points toward TerrainManager.signPos the same way the helicopter needle does. A zero vector
    /// is treated as "no sign", and the pointer is hidden while a UAV is being controlled.
    /// </summary>
    private void ShowSignPos()
    {
        if (ManagerBase<TerrainManager>.Instance.signPos != Vector3.zero && !ManagerBase<CurrentDataHub>.Instance.isUAVControl)
        {
            // The pointer is hidden once the character is within 2.3 units in the x-y plane, so it
            // disappears when the character is close to the sign.
            if (Vector2.Distance(ManagerBase<TerrainManager>.Instance.signPos, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position) > 2.3f)
            {
                if (!signNeedle.activeSelf)
                {
                    signNeedle.SetActive(value: true);
                }
                Vector3 direction = (ManagerBase<TerrainManager>.Instance.signPos - ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 0.3f, 0f)).normalized;
                signNeedle.transform.position = Camera.main.WorldToScreenPoint(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position + new Vector3(0f, 0.3f, 0f) + direction * 3f);
                signNeedle.transform.GetChild(0).transform.up = direction;
                float distance = Vector2.Distance(ManagerBase<TerrainManager>.Instance.signPos, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                // The label is system text 324, a line break, then the distance with one decimal
                // and "m".
                signNeedle.transform.GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(324), "\n", distance.ToString("f1"), "m");
            }
            else if (signNeedle.activeSelf)
            {
                signNeedle.SetActive(value: false);
            }
        }
        else if (signNeedle.activeSelf)
        {
            signNeedle.SetActive(value: false);
        }
    }

    /// <summary>
    /// Assigns buff icon sprites from ResourcesHub.imageDic: slot i gets the sprite keyed 3000 + i,
    /// including the slots ShowBuffs skips, and slot 42 gets the sprite keyed 3047.
    /// </summary>
    private void ResetImage()
    {
        for (int i = 0; i < 42; i++)
        {
            buffFrame.transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[3000 + i];
            buffFrame.transform.GetChild(42).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[3047];
        }
    }

    /// <summary>
    /// Waits five seconds before assigning the buff icons, giving ResourcesHub time to fill
    /// imageDic first; WaitForSeconds counts scaled time, so a zero time scale delays it further.
    /// </summary>
    private IEnumerator ResetImageWait()
    {
        yield return new WaitForSeconds(5f);
        ResetImage();
    }

    /// <summary>
    /// Rebuilds the quick-slot panel from equipmentBag entries 9 to 14. Public, and it returns at
    /// once unless the panel is open and no menu is shown, so calls while the panel is closed have
    /// no effect.
    /// </summary>
    public void RefreshShotCut()
    {
        if (shotCutFrame.activeSelf && !ManagerBase<GameManager>.Instance.CheckMenu())
        {
            shotCutFrame.transform.GetChild(6).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(198);
            // Selection values of 4 and above are drawn by moving the highlight onto slot
            // nowChoice - 4, e.g. nowChoice 6 highlights slot 2; lower values hide the highlight.
            if (ManagerBase<CurrentDataHub>.Instance.nowChoice >= 4)
            {
                shotCutFrame.transform.GetChild(7).gameObject.SetActive(value: true);
                shotCutFrame.transform.GetChild(7).GetComponent<RectTransform>().anchoredPosition3D = shotCutFrame.transform.GetChild(ManagerBase<CurrentDataHub>.Instance.nowChoice - 4).GetComponent<RectTransform>().anchoredPosition3D;
            }
            else
            {
                shotCutFrame.transform.GetChild(7).gameObject.SetActive(value: false);
            }
            // Slot i shows equipmentBag[i + 9], so slots 0 to 5 cover bag entries 9 to 14.
            for (int i = 0; i < 6; i++)
            {
                // A modelID above 1 counts as an occupied slot; empty slots get ResetData(0, 0,
                // null) and have their icon and count hidden.
                if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[i + 9].modelID > 1)
                {
                    shotCutFrame.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(ManagerBase<CurrentDataHub>.Instance.equipmentBag[i + 9].modelID, 1, ManagerBase<CurrentDataHub>.Instance.equipmentBag[i + 9]);
                    shotCutFrame.transform.GetChild(i).GetChild(0).gameObject.SetActive(value: true);
                    shotCutFrame.transform.GetChild(i).GetChild(1).gameObject.SetActive(value: true);
                    shotCutFrame.transform.GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[ManagerBase<CurrentDataHub>.Instance.equipmentBag[i + 9].modelID];
                    // SetNativeSize resizes the icon to the assigned sprite's pixel size, so
                    // differently sized item sprites keep their proportions.
                    shotCutFrame.transform.GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                    // The slot's count shows the item's current stack size.
                    shotCutFrame.transform.GetChild(i).GetChild(1).GetComponent<Text>().text = ManagerBase<CurrentDataHub>.Instance.equipmentBag[i + 9].nowStack.ToString();
                }
                else
                {
                    shotCutFrame.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(0, 0, null);
                    shotCutFrame.transform.GetChild(i).GetChild(0).gameObject.SetActive(value: false);
                    shotCutFrame.transform.GetChild(i).GetChild(1).gameObject.SetActive(value: false);
                }
            }
        }
    }

    /// <summary>
    /// Writes the update-log heading from system text 227 into child 0 of root child 5 on every
    /// fixed step.
    /// </summary>
    private void RefreshUpdateLog()
    {
        base.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(227);
    }

    /// <summary>
    /// Opens the log panel for the current language: child language + 1 of root child 5, so
    /// language 0 opens child 1 and language 1 opens child 2.
    /// </summary>
    private void OpenUpdate()
    {
        isLogShow = true;
        base.transform.GetChild(5).GetChild(ManagerBase<GameManager>.Instance.language + 1).gameObject.SetActive(value: true);
    }

    /// <summary>
    /// Closes the log by hiding children 1 and 2 of root child 5, the two panels OpenUpdate can
    /// open for language values 0 and 1.
    /// </summary>
    private void CloseUpdate()
    {
        isLogShow = false;
        base.transform.GetChild(5).GetChild(1).gameObject.SetActive(value: false);
        base.transform.GetChild(5).GetChild(2).gameObject.SetActive(value: false);
    }
}
