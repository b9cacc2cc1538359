using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The settings window's key rows and the handbook's item and monster pages.</summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// The settings window grown, its key window (child 10) opened by its button: the list of 30
    /// key rows, each holding a button whose first child is its caption (row 0 holds the four
    /// direction buttons), then the close button, which the window takes as the list's last child.
    /// </summary>
    private static Transform KeyRows()
    {
        SettingManager settings = Grow<SettingManager>(s =>
        {
            AddToAll<Slider>(s.transform);
            AddToAll<Toggle>(s.transform);
            _ = s.transform.GetChild(0).GetChild(10).GetChild(0).GetChild(30);
        }, s => s.transform.GetChild(0).GetChild(4).GetComponent<Button>().onClick.Invoke());
        return settings.transform.GetChild(0).GetChild(10).GetChild(0);
    }

    private static Button Row(Transform rows, int row) => rows.GetChild(row).GetChild(0).GetComponent<Button>();

    private static string Caption(Transform rows, int row) => Row(rows, row).transform.GetChild(0).GetComponent<Text>().text;

    [Fact]
    public void AReboundKeyIsSavedAndReadBackAfterARestart()
    {
        Start();
        SoundPrefab();
        Transform rows = KeyRows();

        Row(rows, 8).onClick.Invoke(); // FIN, the pick-up key
        Key(KeyCode.G);

        Assert.Equal("G", Caption(rows, 8));
        Restart();
        Assert.Equal(KeyCode.G, KeyCustomizationManager.Instance.GetKeyCode("FIN"));
        Assert.Equal("G", Caption(KeyRows(), 8));
    }

    [Fact]
    public void AKeyInUseIsRefusedAndResetGivesTheDefaultsBack()
    {
        Start();
        SoundPrefab();
        Transform rows = KeyRows();
        Row(rows, 8).onClick.Invoke();
        Key(KeyCode.G);

        // While a row waits for its key, its caption is blank and every row is locked.
        Row(rows, 9).onClick.Invoke(); // RELO
        Assert.Equal(" ", Caption(rows, 9));
        Assert.False(Row(rows, 29).interactable);
        Key(KeyCode.G);

        KeyCustomizationManager keys = KeyCustomizationManager.Instance;
        Assert.Equal(KeyCode.R, keys.GetKeyCode("RELO"));
        Assert.Equal("R", Caption(rows, 9));
        Assert.False(keys.CheckWaiting());

        Row(rows, 29).onClick.Invoke(); // reset

        Assert.Equal(KeyCode.F, keys.GetKeyCode("FIN"));
        Assert.Equal("F", Caption(rows, 8));
        Restart();
        Assert.Equal(KeyCode.F, KeyCustomizationManager.Instance.GetKeyCode("FIN"));
    }

    [Fact]
    public void AHoverTipOpensWithTheTextOfItsOwnID()
    {
        Start();
        BaseMessageShow tip = Grow<BaseMessageShow>(b => b.BeOpened(0));
        Text content = tip.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        content.text = "an earlier tip";
        var hover = new GameObject("hover").AddComponent<ExtraMessageShow>();
        hover.ResetData(5, 0);

        hover.OnPointerEnter(null);
        Assert.True(tip.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(TextManager.Instance.GetTextBySystem(5), content.text);
    }

    [Fact]
    public void TheSettingsHandbookButtonOpensItsLayerWhichClosesBeforeTheWindow()
    {
        Start();
        SoundPrefab();
        KeyRows();
        SettingManager settings = ManagerBase<SettingManager>.Instance;
        Transform panel = settings.transform.GetChild(0);
        // The control guide, the handbook layer and the key window closed, as the scene holds them.
        panel.GetChild(6).gameObject.SetActive(false);
        panel.GetChild(7).gameObject.SetActive(false);
        panel.GetChild(10).gameObject.SetActive(false);

        panel.GetChild(5).GetComponent<Button>().onClick.Invoke();
        Assert.True(panel.GetChild(7).gameObject.activeSelf);
        settings.BeClosed();
        Assert.False(panel.GetChild(7).gameObject.activeSelf);
        Assert.True(panel.gameObject.activeSelf);
    }

    [Fact]
    public void TheHandbookPagesThroughItemsAndMonstersShowingOnlyKnownEntries()
    {
        CurrentDataHub hub = LoadSave();
        SoundPrefab();
        hub.handBookList.AddRange(new[] { 1001, 5031 });
        hub.monsterManualList.Add(604);
        // Tab 5 is the item catalogue, tab 6 the bestiary, whose figures stand in the handbook
        // camera's box, a scene object of its own, grown (its first two pages) once the handbook
        // is awake.
        static Button Tab(HandBook h, int i) => h.transform.GetChild(0).GetChild(i).GetComponent<Button>();
        MonsterBoxControl box = null;
        HandBook book = Grow<HandBook>(h =>
        {
            h.Open();
            box ??= Grow<MonsterBoxControl>(m => { m.ChangePage(1); m.ChangePage(2); });
            Tab(h, 6).onClick.Invoke();
            Tab(h, 5).onClick.Invoke();
        });
        Transform items = book.transform.GetChild(0).GetChild(1).GetChild(2);
        Transform Card(int i) => items.GetChild(0).GetChild(i);
        static string Line(Transform card, int a, int b) => card.GetChild(a).GetChild(b).GetComponent<Text>().text;
        // The pager: 0 the page label, 1 first, 2 last, 3 previous, 4 next page.
        string Pager(int i) { items.GetChild(1).GetChild(i).GetComponent<Button>().onClick.Invoke(); return Line(items, 1, 0); }

        Assert.Equal("1 / 336", Line(items, 1, 0));
        ItemData pistol = DataHub.Instance.itemDataDic[1001];
        Assert.True(Card(1).GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.Same(ResourcesHub.Instance.imageDic[1001], Card(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite);
        Assert.Equal(TextManager.Instance.GetTextByItems(1001), Line(Card(1), 0, 1));
        Assert.Contains(": " + pistol.damage, Line(Card(1), 1, 0));
        Assert.Contains(": " + pistol.effectiveRange, Line(Card(1), 1, 0));
        Assert.False(Card(0).GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.Equal(new[] { "???", "$ ???", "???" }, new[] { Line(Card(0), 0, 1), Line(Card(0), 0, 2), Line(Card(0), 1, 0) });
        Assert.Equal("336 / 336", Pager(2)); // the last page: armour 5028-5031
        Assert.Contains(": " + DataHub.Instance.itemDataDic[5031].def, Line(Card(3), 1, 0));
        Assert.Equal("???", Line(Card(1), 0, 1)); // the card that showed 1001
        Assert.False(Card(1).GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.Equal("336 / 336", Pager(4)); // no page past the last

        // The bestiary: its second page (604-607) turned with the right arrow; the camera's box
        // shows the known monster's figure alone.
        Tab(book, 6).onClick.Invoke();
        Key(KeyCode.RightArrow);
        Transform monsters = book.transform.GetChild(0).GetChild(1).GetChild(3);
        Assert.Equal("2 / 17", Line(monsters, 2, 0));
        Assert.Contains(": " + DataHub.Instance.monsterDataDic[604].maxHP, Line(monsters.GetChild(0).GetChild(0), 1, 0));
        Assert.Equal("? ? ?", Line(monsters.GetChild(0).GetChild(1), 1, 0));
        Assert.True(box.transform.GetChild(2).GetChild(0).gameObject.activeSelf);
        Assert.False(box.transform.GetChild(2).GetChild(1).gameObject.activeSelf);
    }
}
