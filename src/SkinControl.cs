/*
 * Runs a skin picker panel for one item. BeOpened stores the item, shows the panel and fills
 * either the weapon list or the parts list with one button per unlocked skin; the first opening
 * also shows a hint window. Both fill methods recycle the previous buttons, reset the fixed first
 * entry, test 25 skin IDs built from a level and a base ID, and resize the list's RectTransform to
 * fit. Find has to run before anything else, because every method uses the objects it caches, so
 * Awake calls it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class SkinControl : ManagerBase<SkinControl>
{
    /// <summary>
    /// Item being reskinned. BeOpened sets it, and it is passed to every SkinButton so a chosen
    /// skin can be applied to this item.
    /// </summary>
    private CurrentItemData sourceDT;
    private GameObject weaponChangeFrame;
    private GameObject weaponListWindow;
    private GameObject partsChangeFrame;
    private GameObject partsListWindow;
    private GameObject hintWindow;
    /// <summary>
    /// Stays true until the first BeOpened clears it, so the hint opens only once for the life of
    /// this component.
    /// </summary>
    private bool isHint;

    /// <summary>
    /// Open means the panel root, child 0 of this transform, is active.
    /// </summary>
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    protected override void Awake()
    {
        base.Awake();
        Find();
        isHint = true;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // One Escape press closes only the topmost layer: the hint if it is showing, otherwise
            // the whole panel.
            if (hintWindow.activeSelf)
            {
                CloseHint();
                return;
            }
            if (CheckOpen())
            {
                BeClosed();
                return;
            }
        }
    }


    private void OpenWeaponChange()
    {
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        weaponChangeFrame.gameObject.SetActive(true);
        int oldEntryCount;
        {
            // Child 0 is the fixed default entry and is kept. The loop always takes index 1 and
            // runs childCount - 1 times, so it relies on each recycled button leaving the list.
            oldEntryCount = weaponListWindow.transform.childCount - 1;
            for (int i = 0; i < oldEntryCount; i++)
            {
                if (weaponListWindow.transform.GetChild(1) != null)
                {
                    ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(weaponListWindow.transform.GetChild(1).gameObject);
                }
            }
        }
        // The fixed entry is bound to skin ID 0 with the current item, made clickable again and
        // tinted white.
        weaponListWindow.transform.GetChild(0).GetComponent<SkinButton>().InputData(0, sourceDT);
        weaponListWindow.transform.GetChild(0).GetComponent<Button>().interactable = true;
        weaponListWindow.transform.GetChild(0).GetComponent<Image>().color = Color.white;
        weaponListWindow.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;
        for (int i = 0; i < 25; i++)
        {
            // A skin ID is the level (11 to 35) times 10000 plus the item's modelID. For i = 0 and
            // modelID 123 it is 110123. A button is added only for IDs that CheckWeaponSkin
            // accepts.
            int skinID = (11 + i) * 10000 + sourceDT.modelID;
            if (ManagerBase<CurrentDataHub>.Instance.CheckWeaponSkin(skinID))
            {
                GameObject skinButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_skinWeapon);
                skinButton.transform.SetParent(weaponListWindow.transform);
                skinButton.GetComponent<SkinButton>().InputData(skinID, sourceDT);
                skinButton.GetComponent<EXMessageShow>().ResetData(skinID, 4, null);
                skinButton.GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(skinID);
                // Child 1 of each button is a marker. It is shown only on the skin whose level
                // matches the level of the item's current skin.
                skinButton.transform.GetChild(1).gameObject.SetActive(false);
                if (ManagerBase<ToolManager>.Instance.GetSkinLevel(sourceDT.skin) == 11 + i)
                {
                    skinButton.transform.GetChild(1).gameObject.SetActive(true);
                    skinButton.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(92);
                }
            }
        }
        int entryCount = weaponListWindow.transform.childCount;
        // Height is 160 per entry, counting the fixed one. Three unlocked skins give 4 entries and
        // a height of 640. The position is reset to the top.
        weaponListWindow.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 160 * entryCount);
        weaponListWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
    }

    private void OpenPartsChange()
    {
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        partsChangeFrame.gameObject.SetActive(true);
        int oldEntryCount;
        {
            oldEntryCount = partsListWindow.transform.childCount - 1;
            for (int i = 0; i < oldEntryCount; i++)
            {
                if (partsListWindow.transform.GetChild(1) != null)
                {
                    ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(partsListWindow.transform.GetChild(1).gameObject);
                }
            }
        }
        partsListWindow.transform.GetChild(0).GetComponent<SkinButton>().InputData(0, sourceDT);
        partsListWindow.transform.GetChild(0).GetComponent<Button>().interactable = true;
        partsListWindow.transform.GetChild(0).GetComponent<Image>().color = Color.white;
        partsListWindow.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;
        for (int i = 0; i < 25; i++)
        {
            // Here the base ID comes from PartsCheckSkinList applied to the modelID, not from the
            // modelID itself. The lookup still goes through CheckWeaponSkin.
            int skinBaseID = ManagerBase<ToolManager>.Instance.PartsCheckSkinList(sourceDT.modelID);
            int skinID = (11 + i) * 10000 + skinBaseID;
            if (ManagerBase<CurrentDataHub>.Instance.CheckWeaponSkin(skinID))
            {
                GameObject skinButton = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_skinParts);
                skinButton.transform.SetParent(partsListWindow.transform);
                skinButton.GetComponent<SkinButton>().InputData(skinID, sourceDT);
                skinButton.GetComponent<EXMessageShow>().ResetData(skinID, 4, null);
                skinButton.GetComponent<Image>().color = ManagerBase<ToolManager>.Instance.GetSkinColor_High(skinID);
                skinButton.transform.GetChild(1).gameObject.SetActive(false);
                if (ManagerBase<ToolManager>.Instance.GetSkinLevel(sourceDT.skin) == 11 + i)
                {
                    skinButton.transform.GetChild(1).gameObject.SetActive(true);
                    skinButton.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(92);
                }
            }
        }
        // Parts are laid out seven to a row at 120 per row. The child count divided by seven goes
        // through FloatToInt_ByUp, so 14 children give 2 rows and a height of 240.
        int rowCount = ToolManager.FloatToInt_ByUp(partsListWindow.transform.childCount / 7f);
        partsListWindow.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 120 * rowCount);
        partsListWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
    }

    /// <summary>
    /// mod 0 fills the weapon list, and any other value fills the parts list. Both frames are
    /// closed first so that only the chosen one ends up visible.
    /// </summary>
    public void BeOpened(CurrentItemData srcDT, int mod)
    {
        transform.GetChild(0).gameObject.SetActive(true);
        sourceDT = srcDT;
        CloseWeaponChangeFrame(); //关闭界面
        ClosePartsChangeFrame(); //关闭界面
        if (mod == 0)
        {
            OpenWeaponChange();
        }
        else
        {
            OpenPartsChange();
        }
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
        if (isHint)
        {
            isHint = false;
            OpenHint();
        }
    }


    /// <summary>
    /// Hiding is deferred through a coroutine, so the panel stays active for 0.05 s of scaled time
    /// after this call.
    /// </summary>
    public void BeClosed()
    {
        StartCoroutine(CloseWait());
    }
    IEnumerator CloseWait()
    {
        yield return new WaitForSeconds(0.05f);
        this.transform.GetChild(0).gameObject.SetActive(false);
        // The bag is refreshed after the panel hides, so it reflects any skin change made here.
        ManagerBase<MyBagControl>.Instance.RefreshAll();
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
    }


    private void OpenHint()
    {
        hintWindow.SetActive(true);
        hintWindow.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(90);
    }
    private void CloseHint()
    {
        hintWindow.SetActive(false);
    }
    public void CloseWeaponChangeFrame()
    {
        weaponChangeFrame.SetActive(false);
    }

    public void ClosePartsChangeFrame()
    {
        partsChangeFrame.SetActive(false);
    }

    public void Find()
    {
        // The layout is fixed. Root child 0 holds the weapon frame, the parts frame and the hint
        // window at indices 0, 1 and 2, and each list sits four levels below its frame. Reordering
        // these objects breaks every lookup.
        weaponChangeFrame = transform.GetChild(0).GetChild(0).gameObject;
        weaponListWindow = weaponChangeFrame.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject;
        partsChangeFrame = transform.GetChild(0).GetChild(1).gameObject;
        partsListWindow = partsChangeFrame.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject;

        hintWindow = transform.GetChild(0).GetChild(2).gameObject;
        // Find is public, and each call adds one more close listener to the hint's button at child
        // 1.
        hintWindow.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(
            () => 
            {
                CloseHint(); 
            }
        );
    }
}
