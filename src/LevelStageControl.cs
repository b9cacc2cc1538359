/*
 * Drives a stage-selection panel, where the first child of this object holds a window of six stage
 * slots, a title text and a close button. Opening the panel enables slots 1 to 5 only when the bag
 * in CurrentDataHub holds that slot's item. It also fills the slot texts from TextManager and, on
 * the first open only, fills each slot's EXMessageShow. Clicking a slot calls GotoBattle with its
 * index; for slots 1 to 5 this removes one matching bag item, writes a DataHub record, sets
 * TerrainManager.hardCode, starts the battle and hides the panel. The DebugController noFile flag
 * unlocks every slot and lets entry go ahead without the item. Awake must run before BeOpened,
 * because BeOpened relies on the cached window.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Singleton-style manager reached elsewhere through ManagerBase&lt;LevelStageControl&gt;.Instance.
/// </summary>
public class LevelStageControl : ManagerBase<LevelStageControl>
{
    /// <summary>
    /// Container whose children 0 to 5 are the stage slots. Each slot has a Button and an
    /// EXMessageShow on itself and Text components at its children 1 to 3.
    /// </summary>
    private GameObject window;   
    private Text title_TXT;     
    private Button close_BT;

    /// <summary>
    /// Set true in Awake and cleared on the first BeOpened, so the EXMessageShow setup happens once
    /// per component lifetime.
    /// </summary>
    private bool isFirst;

    /// <summary>
    /// Reports whether the panel root (child 0) is active, which is the object BeOpened shows and
    /// BeClosed hides.
    /// </summary>
    public bool CheckOpen()
    { 
        if (transform.GetChild(0).gameObject.activeSelf == true)
        {
            return true;
        }
        else
        { 
            return false; }
    }

    protected override void Awake()
    {
        base.Awake();

        // The panel layout is found purely by child index, so reordering children in the hierarchy
        // changes which objects these fields and the slot handlers point to.
        window = transform.GetChild(0).GetChild(0).gameObject;
 
        title_TXT = transform.GetChild(0).GetChild(1).GetComponent<Text>();

        close_BT = transform.GetChild(0).GetChild(2).GetComponent<Button>();

        // The close button, Escape and a successful GotoBattle all close the panel through
        // BeClosed.
        close_BT.onClick.AddListener(()=> {
            BeClosed();
        });

        // Slot button i passes i to GotoBattle, so each button's position under window is its
        // stage number.
        window.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => {GotoBattle(0); });
        window.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { GotoBattle(1); });
        window.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() => { GotoBattle(2); });
        window.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() => { GotoBattle(3); });
        window.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(() => { GotoBattle(4); });
        window.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(() => { GotoBattle(5); });
        isFirst = true;
    }

    /// <summary>
    /// Escape calls BeClosed whether or not the panel is currently shown.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BeClosed();
        }
    }

    //当窗口启动时候
    public void BeOpened()
    {
        transform.GetChild(0).gameObject.SetActive(true);

        // Slot 0 is never disabled here, so stage 0 is always selectable. Slots 1 to 5 start
        // locked on every open and are unlocked below only by a matching bag item.
        window.transform.GetChild(1).GetComponent<Button>().interactable = false;
        window.transform.GetChild(2).GetComponent<Button>().interactable = false;
        window.transform.GetChild(3).GetComponent<Button>().interactable = false;
        window.transform.GetChild(4).GetComponent<Button>().interactable = false;
        window.transform.GetChild(5).GetComponent<Button>().interactable = false;

        // A single pass over the bag can unlock several slots, one per distinct matching modelID.
        foreach (int key in ManagerBase<CurrentDataHub>.Instance.myBag.Keys)
        {
            //仓库不为空
            if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID > 1)
            {
                // Slots 1 to 4 are matched to modelID 4553 plus the slot index, so a bag entry
                // with modelID 4556 unlocks slot 3.
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == (4553 + 1))
                {
                    window.transform.GetChild(1).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == (4553 + 2))
                {
                    window.transform.GetChild(2).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == (4553 + 3))
                {
                    window.transform.GetChild(3).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == (4553 + 4))
                {
                    window.transform.GetChild(4).GetComponent<Button>().interactable = true;
                }
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == 4679)
                {
                    window.transform.GetChild(5).GetComponent<Button>().interactable = true;
                }
            }       
        }
        // Applied after the bag scan, so with noFile set every slot ends up unlocked whatever the
        // bag holds.
        if (ManagerBase<DebugController>.Instance.noFile)
        {
            window.transform.GetChild(1).GetComponent<Button>().interactable = true;
            window.transform.GetChild(2).GetComponent<Button>().interactable = true;
            window.transform.GetChild(3).GetComponent<Button>().interactable = true;
            window.transform.GetChild(4).GetComponent<Button>().interactable = true;
            window.transform.GetChild(5).GetComponent<Button>().interactable = true;
        }

        // Every slot's third text gets the same system text 231, while the second and third slot
        // texts come from per-slot text ids.
        window.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(213);
        // Slot 0 gets a single space as its second text, where the other slots get a text entry.
        window.transform.GetChild(0).GetChild(2).GetComponent<Text>().text = " ";
        window.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        window.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(214);
        window.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(218);
        window.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        window.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(215);
        window.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(219);
        window.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        window.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(216);
        window.transform.GetChild(3).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(220);
        window.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        window.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(217);
        window.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(221);
        window.transform.GetChild(4).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        window.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(325);
        window.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(326);
        window.transform.GetChild(5).GetChild(3).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(231);

        // Slot 0 is given model 0, count 0 and no item, while slots 1 to 5 get their own model id,
        // count 1 and a freshly created item of that model.
        if (isFirst)
        {
            isFirst = false;
            window.transform.GetChild(0).GetComponent<EXMessageShow>().ResetData(0, 0,null);
            window.transform.GetChild(1).GetComponent<EXMessageShow>().ResetData(4553 + 1, 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4553 + 1,1));
            window.transform.GetChild(2).GetComponent<EXMessageShow>().ResetData(4553 + 2, 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4553 + 2, 1));
            window.transform.GetChild(3).GetComponent<EXMessageShow>().ResetData(4553 + 3, 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4553 + 3, 1));
            window.transform.GetChild(4).GetComponent<EXMessageShow>().ResetData(4553 + 4, 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4553 + 4, 1));
            window.transform.GetChild(5).GetComponent<EXMessageShow>().ResetData(4679, 1, ManagerBase<CurrentDataHub>.Instance.CreateNewItem(4679, 1));
        }

    }

    /// <summary>
    /// Only hides the panel root; the cached references and button listeners stay in place for the
    /// next BeOpened.
    /// </summary>
    public void BeClosed()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    //当点击的时候
    private void GotoBattle(int stageID)
    {
        // Stage 0 needs no item and writes no DataHub record; it just sets hardCode, calls
        // CopyAllHave, starts the battle and closes.
        if (stageID == 0)
        {
            ManagerBase<TerrainManager>.Instance.hardCode = stageID;
            ManagerBase<CurrentDataHub>.Instance.CopyAllHave();
            ManagerBase<TerrainManager>.Instance.BattleStart();
            BeClosed();
            return;
        }
        // Stage 5 is keyed to modelID 4679 rather than 4553 plus the index, so it is handled on
        // its own before the shared branch.
        if (stageID == 5)
        {
            bool result = false;
            foreach (int key in ManagerBase<CurrentDataHub>.Instance.myBag.Keys)
            {
                //圣印仓库不为空
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID > 1)
                {
                    //且为指定圣印
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == 4679)
                    {
                        result = true;
                        // The loop stops at the first match, so only one bag entry is passed to
                        // DestroyBagGoods even when several hold this model.
                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, key);
                        break;
                    }
                }
            }
            // The bag scan has already run at this point, so with noFile set a matching item is
            // still removed if one is present.
            if (ManagerBase<DebugController>.Instance.noFile)
            {
                result = true;
            }
            if (result)
            {
                // The item removal happens before CopyAllHave and BattleStart are called, and
                // hardCode is assigned before BattleStart.
                ManagerBase<DataHub>.Instance.GetRecord(38,1);
                ManagerBase<TerrainManager>.Instance.hardCode = stageID;
                ManagerBase<CurrentDataHub>.Instance.CopyAllHave();
                ManagerBase<TerrainManager>.Instance.BattleStart();
                BeClosed();
            }
            else
            {
                Debug.Log("缺少文件");
            }
            return;
        }

        {
            // Shared path for stages 1 to 4. It requires an item with modelID 4553 plus stageID,
            // so stage 2 looks for 4555.
            bool result = false;

            foreach (int key in ManagerBase<CurrentDataHub>.Instance.myBag.Keys)
            {
                //圣印仓库不为空
                if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID > 1)
                {
                    //且为指定圣印
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[key].modelID == (4553 + stageID))
                    {
                        result = true;
                        // As with stage 5, only the first matching entry is passed to
                        // DestroyBagGoods.
                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, key);
                        break;
                    }

                }
            }
            // noFile bypasses the item requirement but not the removal done by the loop above.
            if (ManagerBase<DebugController>.Instance.noFile)
            {
                result = true;
            }
            // When no item was found and noFile is off, the panel stays open and only a log line
            // is written.
            if (result)
            {
                ManagerBase<DataHub>.Instance.GetRecord(38,1);
                ManagerBase<TerrainManager>.Instance.hardCode = stageID;
                ManagerBase<CurrentDataHub>.Instance.CopyAllHave();
                ManagerBase<TerrainManager>.Instance.BattleStart();
                BeClosed();
            }
            else
            {
                Debug.Log("缺少文件");
            }
        }

    }
}
