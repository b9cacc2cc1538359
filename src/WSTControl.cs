/*
 * Runs a contact list with a chat view. Awake finds the panel's UI parts by child index and wires
 * the close button and twenty portrait buttons. BeOpened shows and colours the portraits that
 * quest progress unlocks and puts a "1" badge on those with a conversation still to play.
 * ClickHead switches the chat to one contact and queues its lines as InputTalk coroutines; each
 * one posts a pooled bar, may offer a quest or show WP, grows and scrolls the list, and may mark
 * quest terms. nowTargetID, jumpShow and clickWait carry state between ClickHead, Update and
 * InputTalk, and every method relies on Ins having filled the cached fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton through ManagerBase, reached elsewhere in this file's style as
/// ManagerBase&lt;WSTControl&gt;.Instance. The public entry points are ToTalk, BeOpened and
/// BeClosed. Everything else is driven by Unity callbacks, by the button listeners added in Ins, or
/// by coroutines started here.
/// </summary>
public class WSTControl : ManagerBase<WSTControl>
{
    /// <summary>
    /// 网视通打开标题
    /// </summary>
    Text titile_TXT;

    /// <summary>
    /// 角色名单
    /// </summary>
    GameObject headListContent;

    /// <summary>
    /// 刷新玩家相关信息
    /// </summary>
    void RefreshMyMessage()
    {
        // Reads the three balances fresh on every call and writes them in the form "GP: n". GP
        // comes from DataHub.CheckMyGP. BP and WP come from CurrentDataHub.CheckPC with ids 102
        // and 103. BeOpened calls this, and so does the one-time WP reward in InputTalk, so the
        // header shows the new amount while the panel stays open.
        myGP.text = ToolManager.StringSplicing("GP: ", ManagerBase<DataHub>.Instance.CheckMyGP().ToString());
        myBP.text = ToolManager.StringSplicing("BP: ", ManagerBase<CurrentDataHub>.Instance.CheckPC(102).ToString());
        myWP.text = ToolManager.StringSplicing("WP: ", ManagerBase<CurrentDataHub>.Instance.CheckPC(103).ToString());
    }

    /// <summary>
    /// Twenty entries, the same count as the portrait slots walked by the loops in Ins and
    /// BeOpened. The first nine values equal the title text ids and speaker ids that ClickHead uses
    /// for cases 0 to 8.
    /// </summary>
    int[] headList = { -18, -4, -5, -17, -13, -11, -15, -3, -24, 60027, 60028, 60034, 60040, 66041, 66046, 66050, 66056, 66057, 66058, 66058 };

    /// <summary>
    /// 对话栏
    /// </summary>
    GameObject talkContent;

    /// <summary>
    /// 对话栏标题
    /// </summary>
    Text contentTitle_TXT;

    /// <summary>
    /// 我的头像
    /// </summary>
    GameObject myHeadPhotoContent;

    /// <summary>
    /// 角色所有GP数额
    /// </summary>
    Text myGP;

    /// <summary>
    /// 角色所有BP数额
    /// </summary>
    Text myBP;

    /// <summary>
    /// 角色所有WP数额
    /// </summary>
    Text myWP;

    /// <summary>
    /// 100fps计时
    /// </summary>
    int oneTimeCount;

    /// <summary>
    /// Index (0–19) of the portrait whose conversation is on screen. ClickHead compares against it
    /// to ignore a repeat click. BeOpened sets it to 99, which no listener passes, so the first
    /// portrait click after opening always rebuilds the chat.
    /// </summary>
    int nowTargetID;

    /// <summary>
    /// While true, each newly posted bar scrolls the chat to its end. ClickHead sets it, and Update
    /// clears it on the first left press after clickWait has run out. Once the player clicks to
    /// read back, later lines stop moving the view.
    /// </summary>
    bool jumpShow;

    /// <summary>
    /// Frames left during which a mouse press cannot clear jumpShow. ClickHead sets it to 25, so
    /// the press that picked the portrait does not cancel auto-scroll at once.
    /// </summary>
    int clickWait;

    /// <summary>
    /// Calls base.Awake first, then Ins to cache UI references and add the button listeners.
    /// FixedUpdate, ClickHead, BeOpened and InputTalk all dereference those cached fields, so none
    /// of them can work before Awake has run.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        Ins();
    }

    /// <summary>
    /// Counts clickWait down once per frame. When it has reached 0, any left press turns jumpShow
    /// off. Example: after a portrait click sets 25, presses in the next 25 frames leave
    /// auto-scroll on.
    /// </summary>
    private void Update()
    {
        // Stops at 0 and never goes negative. At 60 frames per second the 25-frame window lasts
        // about 0.4 s.
        if (clickWait > 0)
        {
            clickWait--;
        }

        // GetMouseButtonDown reports a press anywhere on screen, not only inside the chat, so a
        // click on another button also ends auto-scroll once the window has passed.
        if (Input.GetMouseButtonDown(0) && clickWait <= 0)
        {
            jumpShow = false;
        }
    }

    /// <summary>
    /// Every 25 fixed steps, sets the local scale of every chat bar back to 1. Bars are reparented
    /// with SetParent's default of keeping their world transform, which changes local scale when
    /// the old parent and talkContent differ in scale. This pass undoes that, with up to 25 steps
    /// of delay.
    /// </summary>
    private void FixedUpdate()
    {
        // The counter is set back to 0 inside the block as soon as it hits 25, so this test is
        // true on every step and the count cycles 1 to 25.
        if (oneTimeCount < 25)
        {
            oneTimeCount++;

            // With Unity's default 0.02 s fixed timestep, 25 steps come to 0.5 s between resets.
            if (oneTimeCount == 25)
            {
                oneTimeCount = 0;

                // Visits every child, including bars already at scale 1, so the work grows with
                // the length of the conversation shown.
                for (int i = 0; i < talkContent.transform.childCount; i++)
                {
                    talkContent.transform.GetChild(i).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                }
            }
        }
    }

    /// <summary>
    /// 投影对话
    /// </summary>
    public void ToTalk(int imgID,int tkID, float tm, int voice)
    {
        // Starts the coroutine on this component, so lines queued from outside are cancelled by
        // the same StopAllCoroutines calls in ClickHead and BeClosed. Unity does not start
        // coroutines on an inactive GameObject, so a call made while the panel is hidden posts
        // nothing. In voice, 1 marks a live line and 0 a silent replay.
        StartCoroutine(InputTalk(imgID, tkID,tm,voice));
    }

    /// <summary>
    /// 投影对话协程
    /// </summary>
    IEnumerator InputTalk(int imgID, int tkID, float tm, int voice)
    {
        // Waits in scaled game time. Even with tm 0 the bar appears no earlier than the next
        // frame. ClickHead starts all lines of a conversation at once, so the staggered tm values
        // are what space out a live conversation.
        yield return new WaitForSeconds(tm);

        // The bar may come from the object pool, so every child below is set or hidden explicitly
        // instead of trusting prefab defaults.
        GameObject talkBar = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_talkBar);

        // Adds the bar as the last child, so the chat shows bars in the order their waits finish.
        // Because SetParent keeps world scale here, FixedUpdate later sets the local scale back to
        // 1.
        talkBar.transform.SetParent(talkContent.transform);

        //设置头像
        switch (imgID)
        {
            // Bar layout used throughout: child 0/0 is the portrait Image, child 1 the text bubble
            // with its Text at 1/0, child 2 the quest-offer button with its label at 2/0 and a
            // GetQuest component, and child 3 the WP badge with its Text at 3/0. imgID 0 uses
            // sprite key 0.
            case 0:
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[0];
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                break;

            // imgID 1 uses sprite key -1. ClickHead passes only negative ids, so this case is
            // reached only through ToTalk.
            case 1:
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[-1];
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                break;

            default:
                // Key 0 is set first as a fallback. Any imgID not listed below, such as -2 or a
                // positive id, still gets a sprite instead of keeping the pooled bar's old one.
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[0];
                switch (imgID)
                {
                    // Speaker ids map to sprite keys 1 to 14 in the order listed. For example, -4
                    // gives key 2 and -22 gives key 13. A key missing from imageDic makes the
                    // dictionary lookup throw.
                    case -18:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[1];
                        break;
                    case -4:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[2];
                        break;
                    case -5:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[3];
                        break;
                    case -17:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[4];
                        break;
                    case -13:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[5];
                        break;
                    case -11:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[6];
                        break;
                    case -15:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[7];
                        break;
                    case -3:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[8];
                        break;
                    case -24:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[9];
                        break;
                    case -19:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[10];
                        break;
                    case -20:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[11];
                        break;
                    case -21:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[12];
                        break;
                    case -22:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[13];
                        break;
                    case -23:
                        talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[14];
                        break;
                }

                // Resizes the Image to the chosen sprite's pixel size, so a portrait is not left
                // at the size of the sprite a pooled bar showed before.
                talkBar.transform.GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
                break;
        }

        //确认对话文本
        var newTalk = ManagerBase<TextManager>.Instance.GetTextByTalk(tkID);

        //设置大小
        int height = 10;
        // These defaults hold when the language is not 0, 1 or 2. On that path height is never
        // used and width stays at 200, under the cap, so the bubble is 200 units tall.
        int width = 200;

        // In each language the value named width ends up as the bubble's vertical size. Lines =
        // character count ÷ that language's characters per line, made an int by FloatToInt_ByUp
        // and raised to at least 2. That line count is then multiplied by a per-line height.
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0://CN 一行20字
                // Example: 45 characters give 45 / 20 = 2.25, so 3 lines if FloatToInt_ByUp rounds
                // up, and 75 units. A 30-character line gives 1.5, then 2 lines and 50 units.
                height = ToolManager.FloatToInt_ByUp((newTalk.Length / 20.0f));

                // The floor of 2 lines means even a one-word line gets a 50-unit bubble in this
                // language (2 × 25).
                if (height < 2)
                {
                    height = 2;
                }

                width = height * 25;

                break;
            // 34 characters and 35 units per line. 100 characters give about 2.94, so 3 lines if
            // rounded up, and 105 units. The minimum bubble is 70.
            case 1://JP 一行34字
                height = ToolManager.FloatToInt_ByUp((newTalk.Length / 34.0f));

                if (height < 2)
                {
                    height = 2;
                }

                width = height * 35;

                break;
            // 25 characters and 30 units per line. 60 characters give 2.4, so 3 lines if rounded
            // up, and 90 units. The minimum bubble is 60.
            case 2://EN 一行25字
                height = ToolManager.FloatToInt_ByUp((newTalk.Length / 25.0f));

                if (height < 2)
                {
                    height = 2;
                }

                width = height * 30;

                break;
        }

        // Caps the bubble at 210 units in every language. For example, 200 Chinese characters give
        // 10 lines × 25 = 250, which is cut to 210.
        if (width > 210)
        {
            width = 210;
        }

        // The horizontal size is fixed at 650; only the vertical size follows text length.
        talkBar.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(650, width);

        // The text shown is the same string whose Length drove the size above, so size and content
        // always come from one lookup.
        talkBar.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = newTalk;

        // The quest button is hidden first so a pooled bar that offered a quest before does not
        // keep showing it. The checks below turn it on again for specific talk ids.
        talkBar.transform.GetChild(2).gameObject.SetActive(false);

        // The label is written even when the button stays hidden, so it is ready whenever one of
        // the checks below shows it.
        talkBar.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(70);
        
        //没完成部分任务
        //福鲁福鲁-收购缟草
        if (tkID == 70456 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61000) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            // Hands the quest id to the GetQuest component on the button, which is what the
            // button's behaviour then works with.
            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61000);
        }

        if (tkID == 70458 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61001) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61001);
        }

        if (tkID == 70460 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61002) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61002);
        }

        if (tkID == 70462 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61003) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61003);
        }

        if (tkID == 70464 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61004) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61004);
        }

        if (tkID == 70466 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61005) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61005);
        }

        if (tkID == 70468 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61006) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61006);
        }

        if (tkID == 70470 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61007) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61007);
        }

        if (tkID == 70471 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61008) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61008);
        }

        //爱洛曲-讨债鸡
        if (tkID == 70472 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61009) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61009);
        }

        if (tkID == 70473 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61010) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61010);
        }

        if (tkID == 70474 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61011) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61011);
        }

        if (tkID == 70475 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61012) == 0)
        {
            talkBar.transform.GetChild(2).gameObject.SetActive(true);

            talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61012);
        }

        // These two offers also need voice == 1, so they appear only on a live line, not on
        // ClickHead's silent replays. The outer "< 2" test followed by the inner "== 0" test
        // leaves state 0 as the only case that shows the button.
        if (tkID == 70477 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61013) < 2 && voice == 1)
        {
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61013) == 0)
            {
                talkBar.transform.GetChild(2).gameObject.SetActive(true);

                talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61013);
            }
        }

        if (tkID == 70478 && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61022) < 2 && voice == 1)
        {
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61022) == 0)
            {
                talkBar.transform.GetChild(2).gameObject.SetActive(true);

                talkBar.transform.GetChild(2).GetComponent<GetQuest>().InputData(61022);
            }
        }

        // Hidden first for the same pooled-bar reason as the quest button. It is shown only when
        // GetWPByTalk returns a positive amount for this talk id: 5 shows "WP +5", while 0 or less
        // leaves it hidden.
        talkBar.transform.GetChild(3).gameObject.SetActive(false);

        if (ManagerBase<DataHub>.Instance.GetWPByTalk(tkID) > 0)
        {
            talkBar.transform.GetChild(3).gameObject.SetActive(true);

            // GetWPByTalk is called a second time to build the text, so the badge matches the
            // check only if both calls return the same amount.
            talkBar.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing("WP +", ManagerBase<DataHub>.Instance.GetWPByTalk(tkID).ToString());
        }

        //叠加滚动
        talkContent.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 200 * talkContent.transform.childCount);

        // The content height was just set to 200 per bar, so 6 bars give 1200. While jumpShow is
        // set, the content is moved by that whole height so the newest bar comes into view. After
        // the player clicks (see Update) the scroll position is left alone.
        if (jumpShow)
        {
            talkContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, talkContent.GetComponent<RectTransform>().sizeDelta.y, 0);
        }

        //开启语音条
        if (voice == 1)
        {
            // Sound id 9285 plays only for live lines. Replays queued with voice 0 are silent, and
            // the same flag gates the two quest offers above.
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9285);
        }

        //额外操作
        //王里亚-疑问
        if (tkID == 70039)
        {
            if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 2))
            {
                ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60013, 2, 1);

                ManagerBase<CurrentDataHub>.Instance.AddWP(ManagerBase<DataHub>.Instance.GetWPByTalk(70038));

                // Saves right after the term and WP change, so both are written before the header
                // is refreshed.
                ManagerBase<JsonManager>.Instance.SavePCData();

                // Updates the GP/BP/WP labels so the new WP balance shows while the panel is open.
                RefreshMyMessage();
            }
        }

        //葵-派HimNee
        if (tkID == 70042)
        {
            // Each block from here marks one term of one quest when a given line is posted. They
            // run for silent replays too, so QuestTermsOver is called again every time a finished
            // conversation is replayed. 70042 is the last line of portrait 2's first conversation,
            // and the term it marks switches that conversation to replay.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60014, 0, 1);
        }

        //福鲁福鲁-收购缟草
        if (tkID == 70051)
        {
            // 70051 closes portrait 3's first conversation. Term 0 of 60016 is what ClickHead case
            // 3 tests to replay it instead of playing it live.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60016, 0, 1);
        }

        //福鲁福鲁-收购缟草
        if (tkID == 70054)
        {
            // 70054 closes portrait 3's second conversation (60017 term 0).
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60017, 0, 1);
        }

        //福鲁福鲁-收购缟草
        if (tkID == 70056)
        {
            // 70056 is the only line of portrait 3's third conversation (60018 term 0).
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60018, 0, 1);
        }

        //福鲁福鲁-收购缟草
        if (tkID == 70058)
        {
            // 70058 is the only line of portrait 3's fourth conversation (60019 term 0).
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60019, 0, 1);
        }

        //福鲁福鲁-收购缟草
        if (tkID == 70062)
        {
            // The term is marked on 70062, the first of the two lines in that conversation, so
            // 70063 still posts afterwards in the same run.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60020, 0, 1);
        }

        //扬扬-养鸡场
        if (tkID == 70110)
        {
            // 70110 is the 25th and last line of portrait 9's conversation, posted at 48.5 s on a
            // live run.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60027, 0, 1);
        }

        //里奥涅-天使的礼物
        if (tkID == 70119)
        {
            // 70119 closes portrait 10's nine-line conversation at 16.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60028, 0, 1);
        }

        //柯隆堤亚-未知的恐慌
        if (tkID == 70144)
        {
            // 70144 closes portrait 11's seven-line conversation at 12.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60034, 0, 1);
        }

        //柯隆堤亚2-主人曾经是英雄吗
        if (tkID == 70148)
        {
            // 70148 closes portrait 3's last conversation (60036 term 0).
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60036, 0, 1);
        }

        //柯隆堤亚3-擅自行动的小动物们
        if (tkID == 70156)
        {
            // 70156 closes portrait 1's five-line conversation at 8.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60037, 0, 1);
        }

        //洛兹-画浓雾大礼堂
        if (tkID == 70211)
        {
            // Term 1 rather than term 0: ClickHead case 12 needs term 0 already set to play live
            // and term 1 to replay, and 70211 closes that conversation.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60040, 1, 1);
        }

        //微微亚-莎拉法的苦恼
        if (tkID == 70221)
        {
            // 70221 closes portrait 13's conversation at 12.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60041, 0, 1);
        }

        //法拉莲-药理大师的鸡汤
        if (tkID == 70253)
        {
            // 70253 closes portrait 14's conversation at 8.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60046, 0, 1);
        }

        //洛兹-成绩评定
        if (tkID == 70284)
        {
            // 70284 closes portrait 15's conversation at 8.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60050, 0, 1);
        }

        //芙米-女巫与森林
        if (tkID == 70325)
        {
            // 70325 closes portrait 16's conversation at 18.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60056, 0, 1);
        }

        //洛兹-小人物的尊严
        if (tkID == 70350)
        {
            // 70350 closes portrait 17's eighteen-line conversation at 34.5 s.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60057, 0, 1);
        }

        //伊芙-虔诚的信徒
        if (tkID == 70365)
        {
            // 70365 closes portrait 18's conversation. Term 0 of 60058 is also one of the
            // conditions BeOpened checks to show slot 19.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60058, 0, 1);
        }

        //四返-任务结束
        if (tkID == 70389)
        {
            // 70389 closes portrait 19's conversation and sets term 1 of 60058, which case 19
            // needs, together with term 0, to replay.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60058, 1, 1);
        }

        //柯隆堤亚-任务开始
        if (tkID == 70404)
        {
            // Portraits 8, 1 and 2 each own one term of quest 60059 (5, 6 and 7). Each line here
            // marks its own term independently of the others.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60059, 5, 1);
        }

        //小米-任务开始
        if (tkID == 70405)
        {
            // 70405 is portrait 1's single line for quest 60059.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60059, 6, 1);
        }

        //马尔洛斯-任务开始
        if (tkID == 70409)
        {
            // 70409 is the fourth and last of portrait 2's lines for quest 60059.
            ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60059, 7, 1);
        }
    }

    /// <summary>
    /// 点击角色头像
    /// </summary>
    void ClickHead(int ps)
    {
        // ps is the slot index 0–19 captured in Ins. clickWait and jumpShow are set even for a
        // repeat click, so clicking the open contact again turns auto-scroll back on.
        clickWait = 25;

        jumpShow = true;

        // Clicking the portrait already shown does nothing more: pending lines keep arriving and
        // nothing is cleared.
        if(nowTargetID!=ps)
        {

            // Cancels lines still waiting from the previous contact, including any queued through
            // ToTalk, so they cannot land in the new chat. If a live conversation is cut short
            // this way, its closing line never posts and its term stays unset, so the next visit
            // plays it live again from the start.
            StopAllCoroutines();

            nowTargetID = ps;

            // Recycles all bars and blanks the title before anything new is queued. Each case
            // below then sets its own title.
            ClearTalk();

            // Most cases follow one pattern per conversation. If the term its closing line marks
            // is already set, every line is queued with delay 0 and voice 0 as silent history.
            // Otherwise, if the quest is in myMission, lines go out live 2 s apart from 0.5 s with
            // voice 1. Each case ends by hiding that slot's badge.
            switch (ps)
            {
                // Only values outside 0–19 reach this case, and no Ins listener passes one. Such a
                // call leaves the chat cleared with an empty title.
                default:
                    break;

                //王里亚
                case 0:
                    // Slot 0 queues no conversation. Opening it only sets the title and hides its
                    // badge.
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-18);

                    headListContent.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);

                    break;

                //柯隆堤亚
                case 1:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-4);

                    //判定停留对话
                    //柯隆堤亚3-擅自行动的小动物们
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 0))
                    {
                        StartCoroutine(InputTalk(-4, 70152, 0, 0));
                        StartCoroutine(InputTalk(-4, 70153, 0, 0));
                        StartCoroutine(InputTalk(-4, 70154, 0, 0));
                        StartCoroutine(InputTalk(-4, 70155, 0, 0));
                        StartCoroutine(InputTalk(-4, 70156, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 0))
                    {
                        // Live branch: five lines at 0.5, 2.5, 4.5, 6.5 and 8.5 s. Closing or
                        // switching contact before 8.5 s cancels the rest, including the line that
                        // marks the term.
                        StartCoroutine(InputTalk(-4, 70152, 0.5f, 1));
                        StartCoroutine(InputTalk(-4, 70153, 2.5f, 1));
                        StartCoroutine(InputTalk(-4, 70154, 4.5f, 1));
                        StartCoroutine(InputTalk(-4, 70155, 6.5f, 1));
                        StartCoroutine(InputTalk(-4, 70156, 8.5f, 1));
                    }

                    //柯隆堤亚-任务开始
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 6))
                    {
                        // Checked on its own, not chained to the block above, so both
                        // conversations can fill the same chat. With both live, 70405 at 0.5 s
                        // lands right beside 70152 at 0.5 s.
                        StartCoroutine(InputTalk(-4, 70405, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 6))
                    {
                        StartCoroutine(InputTalk(-4, 70405, 0.5f, 1));
                    }

                    // Hides the badge BeOpened may have shown for this slot. It stays hidden until
                    // BeOpened runs again.
                    headListContent.transform.GetChild(1).GetChild(2).gameObject.SetActive(false);

                    break;

                //葵
                case 2:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-5);

                    //判定停留对话
                    //葵-派HimNee
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60014, 0))
                    {
                        // Replay needs term 0 of 60014, marked when 70042 posts.
                        StartCoroutine(InputTalk(-5, 70040, 0, 0));

                        StartCoroutine(InputTalk(-5, 70041, 0, 0));

                        StartCoroutine(InputTalk(-5, 70042, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60014) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60014, 0))
                    {
                        // Three live lines at 0.5, 2.5 and 4.5 s; the third marks the term.
                        StartCoroutine(InputTalk(-5, 70040, 0.5f, 1));

                        StartCoroutine(InputTalk(-5, 70041, 2.5f, 1));

                        StartCoroutine(InputTalk(-5, 70042, 4.5f, 1));
                    }

                    //柯隆堤亚-任务开始
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 7))
                    {
                        StartCoroutine(InputTalk(-5, 70406, 0, 0));

                        StartCoroutine(InputTalk(-5, 70407, 0, 0));

                        StartCoroutine(InputTalk(-5, 70408, 0, 0));

                        StartCoroutine(InputTalk(-5, 70409, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 7))
                    {
                        // Live run from 0.5 s to 6.5 s. Like slot 1's quest-60059 line, this one
                        // needs term 0 of 60059 as well.
                        StartCoroutine(InputTalk(-5, 70406, 0.5f, 1));

                        StartCoroutine(InputTalk(-5, 70407, 2.5f, 1));

                        StartCoroutine(InputTalk(-5, 70408, 4.5f, 1));

                        StartCoroutine(InputTalk(-5, 70409, 6.5f, 1));
                    }

                    headListContent.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);

                    break;

                //福鲁福鲁
                case 3:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-17);

                    //判定停留对话
                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60016, 0))
                    {
                        // Slot 3 can hold six separate conversations, each tested on its own term.
                        // Finished ones replay at the top, and any unfinished ones in myMission
                        // play live at the same time, their bars mixing by delay.
                        StartCoroutine(InputTalk(-17, 70048, 0, 0));

                        StartCoroutine(InputTalk(-17, 70049, 0, 0));

                        StartCoroutine(InputTalk(-17, 70050, 0, 0));

                        StartCoroutine(InputTalk(-17, 70051, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60016) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60016, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70048, 0.5f, 1));

                        StartCoroutine(InputTalk(-17, 70049, 2.5f, 1));

                        StartCoroutine(InputTalk(-17, 70050, 4.5f, 1));

                        StartCoroutine(InputTalk(-17, 70051, 6.5f, 1));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60017, 0))
                    {
                        // The second conversation's two lines replay once 70054 has marked term 0
                        // of 60017.
                        StartCoroutine(InputTalk(-17, 70053, 0, 0));

                        StartCoroutine(InputTalk(-17, 70054, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60017) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60017, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70053, 0.5f, 1));

                        StartCoroutine(InputTalk(-17, 70054, 2.5f, 1));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60018, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70056, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60018) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60018, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70056, 0.5f, 1));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70058, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60019) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70058, 0.5f, 1));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020, 0))
                    {
                        // Both lines replay once term 0 of 60020 is set. InputTalk marks it on
                        // 70062, the first of the two.
                        StartCoroutine(InputTalk(-17, 70062, 0, 0));

                        StartCoroutine(InputTalk(-17, 70063, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70062, 0.5f, 1));

                        StartCoroutine(InputTalk(-17, 70063, 2.5f, 1));
                    }

                    //柯隆堤亚2-主人曾经是英雄吗
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70147, 0, 0));

                        StartCoroutine(InputTalk(-17, 70148, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 0))
                    {
                        StartCoroutine(InputTalk(-17, 70147, 0.5f, 1));

                        StartCoroutine(InputTalk(-17, 70148, 2.5f, 1));
                    }

                    headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);

                    break;

                //雷鲁夏
                case 4:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-13);

                    //判定停留对话
                    //王里亚-疑问
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 2))
                    {
                        // Replays 70037–70039 once term 2 of 60013 is set. That term is set by the
                        // one-time WP reward in InputTalk when 70039 posts live.
                        StartCoroutine(InputTalk(-13, 70037, 0, 0));

                        StartCoroutine(InputTalk(-13, 70038, 0, 0));
                        
                        StartCoroutine(InputTalk(-13, 70039, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60013) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 2))
                    {
                        // Live timing here is 0.5, 4.5 and 5 s rather than 2-second steps. The WP
                        // reward fires when 70039 posts at 5 s.
                        StartCoroutine(InputTalk(-13, 70037, 0.5f, 1));

                        StartCoroutine(InputTalk(-13, 70038, 4.5f, 1));

                        StartCoroutine(InputTalk(-13, 70039, 5, 1));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61000) == 0)
                    {
                        // Quest chain 61000–61003. Each step needs quest 60013 and, after the
                        // first, the previous step's CheckQuestState. While a step's state id is
                        // 0, its offer line plays live at once with voice 1, so InputTalk shows
                        // its quest button.
                        StartCoroutine(InputTalk(-13, 70456, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61000) > 0)
                    {
                        // Once the step's state id is above 0, the offer line and its follow-up
                        // replay silently with no button, both with delay 0.
                        StartCoroutine(InputTalk(-13, 70456, 0, 0));
                        StartCoroutine(InputTalk(-13, 70457, 0, 0));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61001) == 0)
                    {
                        // Second step: opens only when 61000 passes CheckQuestState, so accepting
                        // one step does not reveal the next until that check changes.
                        StartCoroutine(InputTalk(-13, 70458, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61001) > 0)
                    {
                        StartCoroutine(InputTalk(-13, 70458, 0, 0));
                        StartCoroutine(InputTalk(-13, 70459, 0, 0));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61002) == 0)
                    {
                        StartCoroutine(InputTalk(-13, 70460, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61002) > 0)
                    {
                        StartCoroutine(InputTalk(-13, 70460, 0, 0));
                        StartCoroutine(InputTalk(-13, 70461, 0, 0));
                    }

                    //福鲁福鲁-收购缟草
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61002) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61003) == 0)
                    {
                        StartCoroutine(InputTalk(-13, 70462, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61002) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61003) > 0)
                    {
                        StartCoroutine(InputTalk(-13, 70462, 0, 0));
                        StartCoroutine(InputTalk(-13, 70463, 0, 0));
                    }

                    headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);

                    break;

                //爱洛曲
                case 5:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-11);

                    //判定停留对话
                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61005) == 0)
                    {
                        // Quest chain 61005–61008 under quest 60018, built the same way as slot
                        // 4's chain. A replayed step has one follow-up line for the first two
                        // steps and none for the last two.
                        StartCoroutine(InputTalk(-11, 70466, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61005) > 0)
                    {
                        StartCoroutine(InputTalk(-11, 70466, 0, 0));
                        StartCoroutine(InputTalk(-11, 70467, 0, 0));
                    }

                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61006) == 0)
                    {
                        // Example gate: 70468 needs 60018 and 61005 to pass CheckQuestState and
                        // 61006's state id to be 0.
                        StartCoroutine(InputTalk(-11, 70468, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61006) > 0)
                    {
                        StartCoroutine(InputTalk(-11, 70468, 0, 0));
                        StartCoroutine(InputTalk(-11, 70469, 0, 0));
                    }

                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61007) == 0)
                    {
                        StartCoroutine(InputTalk(-11, 70470, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61007) > 0)
                    {
                        // Replayed without a follow-up line, unlike the first two steps.
                        StartCoroutine(InputTalk(-11, 70470, 0, 0));
                    }

                    //扬扬-养鸡场
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61007) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61008) == 0)
                    {
                        StartCoroutine(InputTalk(-11, 70471, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61007) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61008) > 0)
                    {
                        StartCoroutine(InputTalk(-11, 70471, 0, 0));
                    }

                    headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);

                    break;

                //韦伊
                case 6:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-15);

                    //判定停留对话
                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61009) == 0)
                    {
                        // Quest chain 61009–61012 under quest 60021. Each replay is a single line
                        // with no follow-up.
                        StartCoroutine(InputTalk(-15, 70472, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61009) > 0)
                    {
                        StartCoroutine(InputTalk(-15, 70472, 0, 0));
                    }

                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61010) == 0)
                    {
                        StartCoroutine(InputTalk(-15, 70473, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61010) > 0)
                    {
                        StartCoroutine(InputTalk(-15, 70473, 0, 0));
                    }

                    //爱洛曲-讨债鸡
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61010) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61011) == 0)
                    {
                        StartCoroutine(InputTalk(-15, 70474, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61010) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61011) > 0)
                    {
                        StartCoroutine(InputTalk(-15, 70474, 0, 0));
                    }

                    //扬扬-养鸡场
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61010) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61011) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61012) == 0)
                    {
                        StartCoroutine(InputTalk(-15, 70475, 0, 1));
                    }
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61010) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61011) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61012) > 0)
                    {
                        StartCoroutine(InputTalk(-15, 70475, 0, 0));
                    }

                    // Separate from the chain. A live offer of 70477 needs 60021, 61009 and a
                    // state id of 0 for 61013. The else branch replays it silently with only 60021
                    // and a non-zero state id.
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61013) == 0)
                    {
                        StartCoroutine(InputTalk(-15, 70477, 0, 1));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61013) > 0)
                    {
                        // Replay with voice 0, so InputTalk's voice check keeps the quest button
                        // for 61013 hidden.
                        StartCoroutine(InputTalk(-15, 70477, 0, 0));
                    }

                    headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(false);

                    break;

                //洛兹
                case 7:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-3);

                    //判定停留对话
                    //洛兹-天使礼物
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60023) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61022) == 0)
                    {
                        // Single live line. Voice 1 here is what lets InputTalk offer quest 61022
                        // on it.
                        StartCoroutine(InputTalk(-3, 70478, 0, 1));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60023) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61022) > 0)
                    {
                        StartCoroutine(InputTalk(-3, 70478, 0, 0));
                    }

                    headListContent.transform.GetChild(7).GetChild(2).gameObject.SetActive(false);

                    break;

                //欧莉塔
                case 8:
                    contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(-24);

                    //判定停留对话
                    //柯隆堤亚-任务开始
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 5))
                    {
                        // Term 5 of 60059 is set by 70404 itself, so after one live posting the
                        // line replays silently.
                        StartCoroutine(InputTalk(-24, 70404, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 5))
                    {
                        StartCoroutine(InputTalk(-24, 70404, 0.5f, 1));
                    }

                    headListContent.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);

                    break;

                //扬扬
                case 9:
                    // From slot 9 on, the title is system text 66 or 65, depending on
                    // CheckQuestState of the quest behind that slot's conversation.
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60027))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //扬扬-养鸡场
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60027, 0))
                    {
                        // Two speakers alternate (imgID -4 and -22), so the portrait changes from
                        // bar to bar while the title stays fixed.
                        StartCoroutine(InputTalk(-4, 70086, 0, 0));
                        StartCoroutine(InputTalk(-22, 70087, 0, 0));
                        StartCoroutine(InputTalk(-22, 70088, 0, 0));
                        StartCoroutine(InputTalk(-22, 70089, 0, 0));
                        StartCoroutine(InputTalk(-22, 70090, 0, 0));
                        StartCoroutine(InputTalk(-22, 70091, 0, 0));
                        StartCoroutine(InputTalk(-4, 70092, 0, 0));
                        StartCoroutine(InputTalk(-22, 70093, 0, 0));
                        StartCoroutine(InputTalk(-4, 70094, 0, 0));
                        StartCoroutine(InputTalk(-22, 70095, 0, 0));
                        StartCoroutine(InputTalk(-22, 70096, 0, 0));
                        StartCoroutine(InputTalk(-22, 70097, 0, 0));
                        StartCoroutine(InputTalk(-22, 70098, 0, 0));
                        StartCoroutine(InputTalk(-4, 70099, 0, 0));
                        StartCoroutine(InputTalk(-22, 70100, 0, 0));
                        StartCoroutine(InputTalk(-4, 70101, 0, 0));
                        StartCoroutine(InputTalk(-22, 70102, 0, 0));
                        StartCoroutine(InputTalk(-4, 70103, 0, 0));
                        StartCoroutine(InputTalk(-22, 70104, 0, 0));
                        StartCoroutine(InputTalk(-4, 70105, 0, 0));
                        StartCoroutine(InputTalk(-22, 70106, 0, 0));
                        StartCoroutine(InputTalk(-22, 70107, 0, 0));
                        StartCoroutine(InputTalk(-22, 70108, 0, 0));
                        StartCoroutine(InputTalk(-4, 70109, 0, 0));
                        StartCoroutine(InputTalk(-22, 70110, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60027) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60027, 0))
                    {
                        // 25 lines from 0.5 s to 48.5 s in 2-second steps. Only 70110, posted
                        // last, marks term 0 of 60027, so leaving earlier means the whole run
                        // plays live again on the next visit.
                        StartCoroutine(InputTalk(-4, 70086, 0.5f, 1));
                        StartCoroutine(InputTalk(-22, 70087, 2.5f, 1));
                        StartCoroutine(InputTalk(-22, 70088, 4.5f, 1));
                        StartCoroutine(InputTalk(-22, 70089, 6.5f, 1));
                        StartCoroutine(InputTalk(-22, 70090, 8.5f, 1));
                        StartCoroutine(InputTalk(-22, 70091, 10.5f, 1));
                        StartCoroutine(InputTalk(-4, 70092, 12.5f, 1));
                        StartCoroutine(InputTalk(-22, 70093, 14.5f, 1));
                        StartCoroutine(InputTalk(-4, 70094, 16.5f, 1));
                        StartCoroutine(InputTalk(-22, 70095, 18.5f, 1));
                        StartCoroutine(InputTalk(-22, 70096, 20.5f, 1));
                        StartCoroutine(InputTalk(-22, 70097, 22.5f, 1));
                        StartCoroutine(InputTalk(-22, 70098, 24.5f, 1));
                        StartCoroutine(InputTalk(-4, 70099, 26.5f, 1));
                        StartCoroutine(InputTalk(-22, 70100, 28.5f, 1));
                        StartCoroutine(InputTalk(-4, 70101, 30.5f, 1));
                        StartCoroutine(InputTalk(-22, 70102, 32.5f, 1));
                        StartCoroutine(InputTalk(-4, 70103, 34.5f, 1));
                        StartCoroutine(InputTalk(-22, 70104, 36.5f, 1));
                        StartCoroutine(InputTalk(-4, 70105, 38.5f, 1));
                        StartCoroutine(InputTalk(-22, 70106, 40.5f, 1));
                        StartCoroutine(InputTalk(-22, 70107, 42.5f, 1));
                        StartCoroutine(InputTalk(-22, 70108, 44.5f, 1));
                        StartCoroutine(InputTalk(-4, 70109, 46.5f, 1));
                        StartCoroutine(InputTalk(-22, 70110, 48.5f, 1));
                    }

                    headListContent.transform.GetChild(9).GetChild(2).gameObject.SetActive(false);

                    break;

                //里奥涅
                case 10:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60028))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //里奥涅-天使的礼物
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60028, 0))
                    {
                        // Nine-line exchange between speakers -4 and -3; 70119 marks term 0 of
                        // 60028.
                        StartCoroutine(InputTalk(-4, 70111, 0, 0));
                        StartCoroutine(InputTalk(-3, 70112, 0, 0));
                        StartCoroutine(InputTalk(-4, 70113, 0, 0));
                        StartCoroutine(InputTalk(-3, 70114, 0, 0));
                        StartCoroutine(InputTalk(-4, 70115, 0, 0));
                        StartCoroutine(InputTalk(-3, 70116, 0, 0));
                        StartCoroutine(InputTalk(-4, 70117, 0, 0));
                        StartCoroutine(InputTalk(-3, 70118, 0, 0));
                        StartCoroutine(InputTalk(-4, 70119, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60028) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60028, 0))
                    {
                        StartCoroutine(InputTalk(-4, 70111, 0.5f, 1));
                        StartCoroutine(InputTalk(-3, 70112, 2.5f, 1));
                        StartCoroutine(InputTalk(-4, 70113, 4.5f, 1));
                        StartCoroutine(InputTalk(-3, 70114, 6.5f, 1));
                        StartCoroutine(InputTalk(-4, 70115, 8.5f, 1));
                        StartCoroutine(InputTalk(-3, 70116, 10.5f, 1));
                        StartCoroutine(InputTalk(-4, 70117, 12.5f, 1));
                        StartCoroutine(InputTalk(-3, 70118, 14.5f, 1));
                        StartCoroutine(InputTalk(-4, 70119, 16.5f, 1));
                    }

                    headListContent.transform.GetChild(10).GetChild(2).gameObject.SetActive(false);

                    break;

                //柯隆堤亚（未知的恐慌）
                case 11:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60034))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //柯隆堤亚-未知的恐慌
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60034, 0))
                    {
                        // Seven lines alternating speakers -5 and -4; 70144 marks term 0 of 60034.
                        StartCoroutine(InputTalk(-5, 70138, 0, 0));
                        StartCoroutine(InputTalk(-4, 70139, 0, 0));
                        StartCoroutine(InputTalk(-5, 70140, 0, 0));
                        StartCoroutine(InputTalk(-4, 70141, 0, 0));
                        StartCoroutine(InputTalk(-5, 70142, 0, 0));
                        StartCoroutine(InputTalk(-4, 70143, 0, 0));
                        StartCoroutine(InputTalk(-5, 70144, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60034) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60034, 0))
                    {
                        StartCoroutine(InputTalk(-5, 70138, 0.5f, 1));
                        StartCoroutine(InputTalk(-4, 70139, 2.5f, 1));
                        StartCoroutine(InputTalk(-5, 70140, 4.5f, 1));
                        StartCoroutine(InputTalk(-4, 70141, 6.5f, 1));
                        StartCoroutine(InputTalk(-5, 70142, 8.5f, 1));
                        StartCoroutine(InputTalk(-4, 70143, 10.5f, 1));
                        StartCoroutine(InputTalk(-5, 70144, 12.5f, 1));
                    }

                    headListContent.transform.GetChild(11).GetChild(2).gameObject.SetActive(false);

                    break;

                //福鲁福鲁（洛兹之王）
                case 12:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60040))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //洛兹-画浓雾大礼堂
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 1))
                    {
                        // Replay waits on term 1 of 60040. 70211, the closing line, sets it.
                        StartCoroutine(InputTalk(-22, 70199, 0, 0));
                        StartCoroutine(InputTalk(-18, 70200, 0, 0));
                        StartCoroutine(InputTalk(-22, 70201, 0, 0));
                        StartCoroutine(InputTalk(-4, 70202, 0, 0));
                        StartCoroutine(InputTalk(-22, 70203, 0, 0));
                        StartCoroutine(InputTalk(-18, 70204, 0, 0));
                        StartCoroutine(InputTalk(-22, 70205, 0, 0));
                        StartCoroutine(InputTalk(-18, 70206, 0, 0));
                        StartCoroutine(InputTalk(-22, 70207, 0, 0));
                        StartCoroutine(InputTalk(-18, 70208, 0, 0));
                        StartCoroutine(InputTalk(-22, 70209, 0, 0));
                        StartCoroutine(InputTalk(-18, 70210, 0, 0));
                        StartCoroutine(InputTalk(-22, 70211, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 1))
                    {
                        // The live branch requires term 0 of 60040 to be set and term 1 unset.
                        // BeOpened shows slot 12 only when term 0 is set.
                        StartCoroutine(InputTalk(-22, 70199, 0.5f, 1));
                        StartCoroutine(InputTalk(-18, 70200, 2.5f, 1));
                        StartCoroutine(InputTalk(-22, 70201, 4.5f, 1));
                        StartCoroutine(InputTalk(-4, 70202, 6.5f, 1));
                        StartCoroutine(InputTalk(-22, 70203, 8.5f, 1));
                        StartCoroutine(InputTalk(-18, 70204, 10.5f, 1));
                        StartCoroutine(InputTalk(-22, 70205, 12.5f, 1));
                        StartCoroutine(InputTalk(-18, 70206, 14.5f, 1));
                        StartCoroutine(InputTalk(-22, 70207, 16.5f, 1));
                        StartCoroutine(InputTalk(-18, 70208, 18.5f, 1));
                        StartCoroutine(InputTalk(-22, 70209, 20.5f, 1));
                        StartCoroutine(InputTalk(-18, 70210,22.5f, 1));
                        // The last two live lines come 1 s apart (22.5 s, then 23.5 s) rather than
                        // 2.
                        StartCoroutine(InputTalk(-22, 70211, 23.5f, 1));
                    }

                    headListContent.transform.GetChild(12).GetChild(2).gameObject.SetActive(false);

                    break;

                //微微亚
                case 13:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60041))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //微微亚-莎拉法的苦恼
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 0))
                    {
                        // Seven lines alternating speakers -22 and -18; 70221 marks term 0 of
                        // 60041.
                        StartCoroutine(InputTalk(-22, 70215, 0, 0));
                        StartCoroutine(InputTalk(-18, 70216, 0, 0));
                        StartCoroutine(InputTalk(-22, 70217, 0, 0));
                        StartCoroutine(InputTalk(-18, 70218, 0, 0));
                        StartCoroutine(InputTalk(-22, 70219, 0, 0));
                        StartCoroutine(InputTalk(-18, 70220, 0, 0));
                        StartCoroutine(InputTalk(-22, 70221, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 0))
                    {
                        StartCoroutine(InputTalk(-22, 70215, 0.5f, 1));
                        StartCoroutine(InputTalk(-18, 70216, 2.5f, 1));
                        StartCoroutine(InputTalk(-22, 70217, 4.5f, 1));
                        StartCoroutine(InputTalk(-18, 70218, 6.5f, 1));
                        StartCoroutine(InputTalk(-22, 70219, 8.5f, 1));
                        StartCoroutine(InputTalk(-18, 70220, 10.5f, 1));
                        StartCoroutine(InputTalk(-22, 70221, 12.5f, 1));
                    }

                    headListContent.transform.GetChild(13).GetChild(2).gameObject.SetActive(false);

                    break;

                //法拉莲
                case 14:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60046))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //法拉莲-药理大师的鸡汤
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0))
                    {
                        // Five lines alternating speakers -23 and -18; 70253 marks term 0 of
                        // 60046.
                        StartCoroutine(InputTalk(-23, 70249, 0, 0));
                        StartCoroutine(InputTalk(-18, 70250, 0, 0));
                        StartCoroutine(InputTalk(-23, 70251, 0, 0));
                        StartCoroutine(InputTalk(-18, 70252, 0, 0));
                        StartCoroutine(InputTalk(-23, 70253, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0))
                    {
                        StartCoroutine(InputTalk(-23, 70249, 0.5f, 1));
                        StartCoroutine(InputTalk(-18, 70250, 2.5f, 1));
                        StartCoroutine(InputTalk(-23, 70251, 4.5f, 1));
                        StartCoroutine(InputTalk(-18, 70252, 6.5f, 1));
                        StartCoroutine(InputTalk(-23, 70253, 8.5f, 1));
                    }

                    headListContent.transform.GetChild(14).GetChild(2).gameObject.SetActive(false);

                    break;

                //洛兹（成绩评定）
                case 15:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60050))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //洛兹-成绩评定
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60050, 0))
                    {
                        // Same speaker pair as slot 14; 70284 marks term 0 of 60050.
                        StartCoroutine(InputTalk(-23, 70280, 0, 0));
                        StartCoroutine(InputTalk(-18, 70281, 0, 0));
                        StartCoroutine(InputTalk(-23, 70282, 0, 0));
                        StartCoroutine(InputTalk(-18, 70283, 0, 0));
                        StartCoroutine(InputTalk(-23, 70284, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60050) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60050, 0))
                    {
                        StartCoroutine(InputTalk(-23, 70280, 0.5f, 1));
                        StartCoroutine(InputTalk(-18, 70281, 2.5f, 1));
                        StartCoroutine(InputTalk(-23, 70282, 4.5f, 1));
                        StartCoroutine(InputTalk(-18, 70283, 6.5f, 1));
                        StartCoroutine(InputTalk(-23, 70284, 8.5f, 1));
                    }

                    headListContent.transform.GetChild(15).GetChild(2).gameObject.SetActive(false);

                    break;

                //芙米（女巫与森林）
                case 16:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60056))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //芙米-女巫与森林
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60056, 0))
                    {
                        // Ten lines; the closing one, 70325, is spoken by -18 and marks term 0 of
                        // 60056.
                        StartCoroutine(InputTalk(-23, 70316, 0, 0));
                        StartCoroutine(InputTalk(-18, 70317, 0, 0));
                        StartCoroutine(InputTalk(-23, 70318, 0, 0));
                        StartCoroutine(InputTalk(-18, 70319, 0, 0));
                        StartCoroutine(InputTalk(-23, 70320, 0, 0));
                        StartCoroutine(InputTalk(-18, 70321, 0, 0));
                        StartCoroutine(InputTalk(-23, 70322, 0, 0));
                        StartCoroutine(InputTalk(-18, 70323, 0, 0));
                        StartCoroutine(InputTalk(-23, 70324, 0, 0));
                        StartCoroutine(InputTalk(-18, 70325, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60056) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60056, 0))
                    {
                        StartCoroutine(InputTalk(-23, 70316, 0.5f, 1));
                        StartCoroutine(InputTalk(-18, 70317, 2.5f, 1));
                        StartCoroutine(InputTalk(-23, 70318, 4.5f, 1));
                        StartCoroutine(InputTalk(-18, 70319, 6.5f, 1));
                        StartCoroutine(InputTalk(-23, 70320, 8.5f, 1));
                        StartCoroutine(InputTalk(-18, 70321, 10.5f, 1));
                        StartCoroutine(InputTalk(-23, 70322, 12.5f, 1));
                        StartCoroutine(InputTalk(-18, 70323, 14.5f, 1));
                        StartCoroutine(InputTalk(-23, 70324, 16.5f, 1));
                        StartCoroutine(InputTalk(-18, 70325, 18.5f, 1));
                    }

                    headListContent.transform.GetChild(16).GetChild(2).gameObject.SetActive(false);

                    break;

                //洛兹（小人物的尊严）
                case 17:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60057))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //洛兹-小人物的尊严
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60057, 0))
                    {
                        // Three speakers (-13, -11, -15) share 18 lines; 70350 marks term 0 of
                        // 60057.
                        StartCoroutine(InputTalk(-13, 70333, 0, 0));
                        StartCoroutine(InputTalk(-11, 70334, 0, 0));
                        StartCoroutine(InputTalk(-15, 70335, 0, 0));
                        StartCoroutine(InputTalk(-11, 70336, 0, 0));
                        StartCoroutine(InputTalk(-15, 70337, 0, 0));
                        StartCoroutine(InputTalk(-11, 70338, 0, 0));
                        StartCoroutine(InputTalk(-15, 70339, 0, 0));
                        StartCoroutine(InputTalk(-11, 70340, 0, 0));
                        StartCoroutine(InputTalk(-15, 70341, 0, 0));
                        StartCoroutine(InputTalk(-11, 70342, 0, 0));
                        StartCoroutine(InputTalk(-15, 70343, 0, 0));
                        StartCoroutine(InputTalk(-13, 70344, 0, 0));
                        StartCoroutine(InputTalk(-11, 70345, 0, 0));
                        StartCoroutine(InputTalk(-13, 70346, 0, 0));
                        StartCoroutine(InputTalk(-11, 70347, 0, 0));
                        StartCoroutine(InputTalk(-13, 70348, 0, 0));
                        StartCoroutine(InputTalk(-15, 70349, 0, 0));
                        StartCoroutine(InputTalk(-13, 70350, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60057) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60057, 0))
                    {
                        StartCoroutine(InputTalk(-13, 70333, 0.5f, 1));
                        StartCoroutine(InputTalk(-11, 70334, 2.5f, 1));
                        StartCoroutine(InputTalk(-15, 70335, 4.5f, 1));
                        StartCoroutine(InputTalk(-11, 70336, 6.5f, 1));
                        StartCoroutine(InputTalk(-15, 70337, 8.5f, 1));
                        StartCoroutine(InputTalk(-11, 70338, 10.5f, 1));
                        StartCoroutine(InputTalk(-15, 70339, 12.5f, 1));
                        StartCoroutine(InputTalk(-11, 70340, 14.5f, 1));
                        StartCoroutine(InputTalk(-15, 70341, 16.5f, 1));
                        StartCoroutine(InputTalk(-11, 70342, 18.5f, 1));
                        StartCoroutine(InputTalk(-15, 70343, 20.5f, 1));
                        StartCoroutine(InputTalk(-13, 70344, 22.5f, 1));
                        StartCoroutine(InputTalk(-11, 70345, 24.5f, 1));
                        StartCoroutine(InputTalk(-13, 70346, 26.5f, 1));
                        StartCoroutine(InputTalk(-11, 70347, 28.5f, 1));
                        StartCoroutine(InputTalk(-13, 70348, 30.5f, 1));
                        StartCoroutine(InputTalk(-15, 70349, 32.5f, 1));
                        StartCoroutine(InputTalk(-13, 70350, 34.5f, 1));
                    }

                    headListContent.transform.GetChild(17).GetChild(2).gameObject.SetActive(false);

                    break;

                //伊芙（虔诚的信徒）
                case 18:
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60058))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //伊芙-虔诚的信徒
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0))
                    {
                        // Fifteen lines among speakers -13, -4, -18 and -15; 70365 marks term 0 of
                        // 60058, which also lets BeOpened show slot 19.
                        StartCoroutine(InputTalk(-13, 70351, 0, 0));
                        StartCoroutine(InputTalk(-4, 70352, 0, 0));
                        StartCoroutine(InputTalk(-18, 70353, 0, 0));
                        StartCoroutine(InputTalk(-4, 70354, 0, 0));
                        StartCoroutine(InputTalk(-18, 70355, 0, 0));
                        StartCoroutine(InputTalk(-4, 70356, 0, 0));
                        StartCoroutine(InputTalk(-15, 70357, 0, 0));
                        StartCoroutine(InputTalk(-18, 70358, 0, 0));
                        StartCoroutine(InputTalk(-4, 70359, 0, 0));
                        StartCoroutine(InputTalk(-18, 70360, 0, 0));
                        StartCoroutine(InputTalk(-4, 70361, 0, 0));
                        StartCoroutine(InputTalk(-18, 70362, 0, 0));
                        StartCoroutine(InputTalk(-4, 70363, 0, 0));
                        StartCoroutine(InputTalk(-18, 70364, 0, 0));
                        StartCoroutine(InputTalk(-4, 70365, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60058) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0))
                    {
                        StartCoroutine(InputTalk(-13, 70351, 0.5f, 1));
                        StartCoroutine(InputTalk(-4, 70352, 2.5f, 1));
                        StartCoroutine(InputTalk(-18, 70353, 4.5f, 1));
                        StartCoroutine(InputTalk(-4, 70354, 6.5f, 1));
                        StartCoroutine(InputTalk(-18, 70355, 8.5f, 1));
                        StartCoroutine(InputTalk(-4, 70356, 10.5f, 1));
                        StartCoroutine(InputTalk(-15, 70357, 12.5f, 1));
                        StartCoroutine(InputTalk(-18, 70358, 14.5f, 1));
                        StartCoroutine(InputTalk(-4, 70359, 16.5f, 1));
                        StartCoroutine(InputTalk(-18, 70360, 18.5f, 1));
                        StartCoroutine(InputTalk(-4, 70361, 20.5f, 1));
                        StartCoroutine(InputTalk(-18, 70362, 22.5f, 1));
                        StartCoroutine(InputTalk(-4, 70363, 24.5f, 1));
                        StartCoroutine(InputTalk(-18, 70364, 26.5f, 1));
                        StartCoroutine(InputTalk(-4, 70365, 28.5f, 1));
                    }

                    headListContent.transform.GetChild(18).GetChild(2).gameObject.SetActive(false);

                    break;

                //四返
                case 19:
                    // Titles come from quest 60058, as in slot 18.
                    if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60058))
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(66);
                    }
                    else
                    {
                        contentTitle_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(65);
                    }

                    //判定停留对话
                    //伊芙-虔诚的信徒
                    if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 1))
                    {
                        // Replay needs both term 0 and term 1 of 60058. Term 1 is set by 70389,
                        // the closing line.
                        StartCoroutine(InputTalk(-4, 70366, 0, 0));
                        StartCoroutine(InputTalk(-24, 70367, 0, 0));
                        StartCoroutine(InputTalk(-4, 70368, 0, 0));
                        StartCoroutine(InputTalk(-24, 70369, 0, 0));
                        StartCoroutine(InputTalk(-4, 70370, 0, 0));
                        StartCoroutine(InputTalk(-24, 70371, 0, 0));
                        StartCoroutine(InputTalk(-4, 70372, 0, 0));
                        StartCoroutine(InputTalk(-24, 70373, 0, 0));
                        StartCoroutine(InputTalk(-4, 70374, 0, 0));
                        StartCoroutine(InputTalk(-24, 70375, 0, 0));
                        StartCoroutine(InputTalk(-4, 70376, 0, 0));
                        StartCoroutine(InputTalk(-24, 70377, 0, 0));
                        StartCoroutine(InputTalk(-18, 70378, 0, 0));
                        StartCoroutine(InputTalk(-4, 70379, 0, 0));
                        StartCoroutine(InputTalk(-18, 70380, 0, 0));
                        StartCoroutine(InputTalk(-24, 70381, 0, 0));
                        StartCoroutine(InputTalk(-18, 70382, 0, 0));
                        StartCoroutine(InputTalk(-4, 70383, 0, 0));
                        StartCoroutine(InputTalk(-24, 70384, 0, 0));
                        StartCoroutine(InputTalk(-18, 70385, 0, 0));
                        StartCoroutine(InputTalk(-24, 70386, 0, 0));
                        StartCoroutine(InputTalk(-18, 70387, 0, 0));
                        StartCoroutine(InputTalk(-24, 70388, 0, 0));
                        StartCoroutine(InputTalk(-18, 70389, 0, 0));
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60058) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 1))
                    {
                        // 24 live lines; the last comes at 45.5 s, one second after 70388.
                        StartCoroutine(InputTalk(-4, 70366, 0.5f, 1));
                        StartCoroutine(InputTalk(-24, 70367, 2.5f, 1));
                        StartCoroutine(InputTalk(-4, 70368, 4.5f, 1));
                        StartCoroutine(InputTalk(-24, 70369, 6.5f, 1));
                        StartCoroutine(InputTalk(-4, 70370, 8.5f, 1));
                        StartCoroutine(InputTalk(-24, 70371, 10.5f, 1));
                        StartCoroutine(InputTalk(-4, 70372, 12.5f, 1));
                        StartCoroutine(InputTalk(-24, 70373, 14.5f, 1));
                        StartCoroutine(InputTalk(-4, 70374, 16.5f, 1));
                        StartCoroutine(InputTalk(-24, 70375, 18.5f, 1));
                        StartCoroutine(InputTalk(-4, 70376, 20.5f, 1));
                        StartCoroutine(InputTalk(-24, 70377, 22.5f, 1));
                        StartCoroutine(InputTalk(-18, 70378, 24.5f, 1));
                        StartCoroutine(InputTalk(-4, 70379, 26.5f, 1));
                        StartCoroutine(InputTalk(-18, 70380, 28.5f, 1));
                        StartCoroutine(InputTalk(-24, 70381, 30.5f, 1));
                        StartCoroutine(InputTalk(-18, 70382, 32.5f, 1));
                        StartCoroutine(InputTalk(-4, 70383, 34.5f, 1));
                        StartCoroutine(InputTalk(-24, 70384, 36.5f, 1));
                        StartCoroutine(InputTalk(-18, 70385, 38.5f, 1));
                        StartCoroutine(InputTalk(-24, 70386, 40.5f, 1));
                        StartCoroutine(InputTalk(-18, 70387, 42.5f, 1));
                        StartCoroutine(InputTalk(-24, 70388, 44.5f, 1));
                        StartCoroutine(InputTalk(-18, 70389, 45.5f, 1));
                    }

                    // Hides this slot's badge; the index used here matches the case number, as in
                    // every case above.
                    headListContent.transform.GetChild(19).GetChild(2).gameObject.SetActive(false);

                    break;

            }
        }
    }

    /// <summary>
    /// 清理对话框
    /// </summary>
    void ClearTalk()
    {
        // Recycles every bar in the chat back to the pool and blanks the title. An empty chat
        // skips the loop.
        if(talkContent.transform.childCount>0)
        {
            // The count is taken before recycling because childCount falls if recycling takes bars
            // out of talkContent.
            int childCount = talkContent.transform.childCount;

            for (int i = 0; i < childCount; i++)
            {
                // Always takes child 0. This relies on each recycle removing that bar from
                // talkContent so the next bar moves to index 0.
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(talkContent.transform.GetChild(0).gameObject);
            }
        }

        // ClickHead sets a new title right after this. BeOpened leaves it empty until a portrait
        // is clicked.
        contentTitle_TXT.text = "";
    }

    /// <summary>
    /// 网视通最初界面打开
    /// </summary>
    public void BeOpened()
    {
        //标题
        titile_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(280);

        //重置状态
        nowTargetID = 99;

        //我的头像状态
        myHeadPhotoContent.transform.GetChild(1).GetComponent<Image>().color = Color.green;

        // The player's own indicator is always green with system text 63, the same pairing used
        // for available contacts below.
        myHeadPhotoContent.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

        // The caption under the player's own portrait, system text 67, is set on every opening.
        myHeadPhotoContent.transform.GetChild(2).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(67);

        //刷新角色信息
        RefreshMyMessage();

        //关闭全部头像
        for (int i = 0; i < 20; i++)
        {
            // All 20 slots are hidden first, so a slot shown at an earlier opening disappears if
            // its condition no longer holds. Each block below turns one slot back on.
            headListContent.transform.GetChild(i).gameObject.SetActive(false);
        }

        //王里亚
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60040))
        {
            // Slot 0 shows once CheckQuestState(60040) passes. If 60060 passes too, it is greyed
            // with a red indicator and text 64; otherwise it is white with a green indicator and
            // text 63.
            headListContent.transform.GetChild(0).gameObject.SetActive(true);

            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60060))
            {
                // The grey portrait and red indicator form the unavailable look; the same three
                // settings recur for slots 1, 3 and 8.
                headListContent.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;

                headListContent.transform.GetChild(0).GetChild(1).GetComponent<Image>().color = Color.red;

                headListContent.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(64);
            }
            else
            {
                headListContent.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

                headListContent.transform.GetChild(0).GetChild(1).GetComponent<Image>().color = Color.green;

                headListContent.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);
            }

            // Slot 0 never gets a badge in this method, matching ClickHead case 0, which queues no
            // lines.
            headListContent.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
        }

        //柯隆堤亚
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60033))
        {
            // Slot 1 depends on quest 60033, the same quest as slot 11, so the two appear
            // together.
            headListContent.transform.GetChild(1).gameObject.SetActive(true);

            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60060))
            {
                headListContent.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;

                headListContent.transform.GetChild(1).GetChild(1).GetComponent<Image>().color = Color.red;

                headListContent.transform.GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(64);
            }
            else
            {
                headListContent.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

                headListContent.transform.GetChild(1).GetChild(1).GetComponent<Image>().color = Color.green;

                headListContent.transform.GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);
            }

            headListContent.transform.GetChild(1).GetChild(2).gameObject.SetActive(false);

            //柯隆堤亚3-擅自行动的小动物们
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 0))
            {
                // Badge "1" when either of slot 1's conversations would play live. Both checks
                // write the same text, so the badge never shows more than 1.
                headListContent.transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }

            //柯隆堤亚-任务开始
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 6))
            {
                headListContent.transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //雷鲁夏
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013))
        {
            // Slot 2 appears with quest 60013 and always shows the white, green, text-63 look.
            headListContent.transform.GetChild(2).gameObject.SetActive(true);

            headListContent.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

            headListContent.transform.GetChild(2).GetChild(1).GetComponent<Image>().color = Color.green;

            headListContent.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

            headListContent.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);

            //王里亚-疑问
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60014) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60014, 0))
            {
                // The badge conditions match ClickHead case 2's two live branches (60014 term 0
                // unset; 60059 term 7 unset).
                headListContent.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }

            //柯隆堤亚-任务开始
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 7))
            {
                headListContent.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //葵
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60015))
        {
            // Slot 3 appears with quest 60015.
            headListContent.transform.GetChild(3).gameObject.SetActive(true);

            // Availability comes from recordDataDic[45]: 0 or 1 gives the available look, and any
            // other value gives the grey/red look with text 64.
            if (ManagerBase<DataHub>.Instance.recordDataDic[45] == 0 || ManagerBase<DataHub>.Instance.recordDataDic[45] == 1)
            {
                headListContent.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

                headListContent.transform.GetChild(3).GetChild(1).GetComponent<Image>().color = Color.green;

                headListContent.transform.GetChild(3).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);
            }
            else
            {
                headListContent.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;

                headListContent.transform.GetChild(3).GetChild(1).GetComponent<Image>().color = Color.red;

                headListContent.transform.GetChild(3).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(64);
            }

            headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);

            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60016) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60016, 0))
            {
                // An else-if chain: the first unfinished conversation among 60016, 60017, 60018,
                // 60019, 60020 and 60036 turns on the badge. Later ones need no check because they
                // would write the same "1".
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60017) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60017, 0))
            {
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60018) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60018, 0))
            {
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60019) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60019, 0))
            {
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60020) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60020, 0))
            {
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //柯隆堤亚2-主人曾经是英雄吗
            else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 0))
            {
                headListContent.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(3).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //福鲁福鲁
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60012))
        {
            // Slot 4 appears with quest 60012 and always shows the available look.
            headListContent.transform.GetChild(4).gameObject.SetActive(true);

            headListContent.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

            headListContent.transform.GetChild(4).GetChild(1).GetComponent<Image>().color = Color.green;

            headListContent.transform.GetChild(4).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

            headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);

            //雷鲁夏-悬赏
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60013) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 2))
            {
                // The badge conditions mirror ClickHead case 4: the 60013 conversation with term 0
                // set and term 2 unset, or a chain step whose state id is still 0.
                headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61000) == 0)
            {
                // The same test ClickHead case 4 uses to play 70456 live with a quest offer.
                headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }

            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61001) == 0)
            {
                headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }

            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61002) == 0)
            {
                headListContent.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }

            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61002) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61003) == 0)
            {
            }

            //福鲁福鲁-收购缟草
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60013) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61000) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61001) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61002) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61003) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61004) == 0)
            {
            }
        }

        //爱洛曲
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018))
        {
            // Slot 5 appears with quest 60018, which every badge test below checks again.
            headListContent.transform.GetChild(5).gameObject.SetActive(true);

            headListContent.transform.GetChild(5).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

            headListContent.transform.GetChild(5).GetChild(1).GetComponent<Image>().color = Color.green;

            headListContent.transform.GetChild(5).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

            headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);

            //爱洛曲-讨债鸡
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61005) == 0)
            {
                // The badge shows while any step of the 61005–61008 chain is open with state id 0,
                // matching case 5's live offers.
                headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(5).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //爱洛曲-讨债鸡
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61006) == 0)
            {
                headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(5).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //爱洛曲-讨债鸡
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61007) == 0)
            {
                headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(5).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //扬扬-养鸡场
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60018) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61005) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61006) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61007) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61008) == 0)
            {
                headListContent.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(5).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //韦伊
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021))
        {
            // Slot 6 appears with quest 60021.
            headListContent.transform.GetChild(6).gameObject.SetActive(true);

            headListContent.transform.GetChild(6).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

            headListContent.transform.GetChild(6).GetChild(1).GetComponent<Image>().color = Color.green;

            headListContent.transform.GetChild(6).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

            headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(false);

            //爱洛曲-讨债鸡
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61009) == 0)
            {
                // An else-if chain, so the first open step wins. The later steps here test only
                // the previous step's CheckQuestState, while ClickHead case 6 tests every earlier
                // step.
                headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //爱洛曲-讨债鸡
            else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61010) == 0)
            {
                headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //爱洛曲-讨债鸡
            else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61010) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61011) == 0)
            {
                headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //扬扬-养鸡场
            else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61011) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61012) == 0)
            {
                headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
            //洛兹-天使礼物
            else if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60021) && ManagerBase<CurrentDataHub>.Instance.CheckQuestState(61009) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61013) == 0)
            {
                // Same gate as the live offer of 70477 in ClickHead case 6, reached only when none
                // of the chain steps above matched.
                headListContent.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //洛兹
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60023))
        {
            // Slot 7 appears with quest 60023.
            headListContent.transform.GetChild(7).gameObject.SetActive(true);

            headListContent.transform.GetChild(7).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

            headListContent.transform.GetChild(7).GetChild(1).GetComponent<Image>().color = Color.green;

            headListContent.transform.GetChild(7).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);

            headListContent.transform.GetChild(7).GetChild(2).gameObject.SetActive(false);

            //洛兹-天使礼物
            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60023) && ManagerBase<CurrentDataHub>.Instance.CheckQuestStateID(61022) == 0)
            {
                // The badge shows while 61022's state id is 0, the same state in which case 7
                // plays 70478 live with its quest offer.
                headListContent.transform.GetChild(7).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(7).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //四返
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60058))
        {
            // Slot 8 appears with quest 60058. Like slots 0 and 1, it switches to the unavailable
            // look when 60060 passes.
            headListContent.transform.GetChild(8).gameObject.SetActive(true);

            if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60060))
            {
                headListContent.transform.GetChild(8).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;

                headListContent.transform.GetChild(8).GetChild(1).GetComponent<Image>().color = Color.red;

                headListContent.transform.GetChild(8).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(64);
            }
            else
            {
                headListContent.transform.GetChild(8).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

                headListContent.transform.GetChild(8).GetChild(1).GetComponent<Image>().color = Color.green;

                headListContent.transform.GetChild(8).GetChild(1).GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(63);
            }

            headListContent.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);

            //柯隆堤亚-任务开始
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60059) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60059, 5))
            {
                // Same conditions as ClickHead case 8's live branch for 70404.
                headListContent.transform.GetChild(8).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(8).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //扬扬（养鸡场）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60026))
        {
            // Slots 9 to 19 hide child 1, the status indicator, and show only the portrait plus a
            // possible badge.
            headListContent.transform.GetChild(9).gameObject.SetActive(true);

            headListContent.transform.GetChild(9).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(9).GetChild(2).gameObject.SetActive(false);

            //扬扬-养鸡场
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60027) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60027, 0))
            {
                // The badge shows while 60027 is in myMission and its term 0 is unset, the same
                // test as case 9's live branch.
                headListContent.transform.GetChild(9).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(9).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //里奥涅（天使的礼物）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60027))
        {
            // Slot 10 appears once quest 60027 passes CheckQuestState, the same check case 9 uses
            // to pick its title.
            headListContent.transform.GetChild(10).gameObject.SetActive(true);

            headListContent.transform.GetChild(10).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(10).GetChild(2).gameObject.SetActive(false);

            //里奥涅-天使的礼物
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60028) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60028, 0))
            {
                headListContent.transform.GetChild(10).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(10).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //柯隆堤亚（未知的恐慌）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60033))
        {
            // Shares quest 60033 with slot 1, so both slots appear at the same opening.
            headListContent.transform.GetChild(11).gameObject.SetActive(true);

            headListContent.transform.GetChild(11).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(11).GetChild(2).gameObject.SetActive(false);

            //柯隆堤亚-未知的恐慌
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60034) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60034, 0))
            {
                headListContent.transform.GetChild(11).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(11).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //福鲁福鲁（洛兹之王）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60039) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 0))
        {
            // Needs 60039 and also term 0 of 60040, the term ClickHead case 12's live branch
            // requires.
            headListContent.transform.GetChild(12).gameObject.SetActive(true);

            headListContent.transform.GetChild(12).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(12).GetChild(2).gameObject.SetActive(false);

            //洛兹-画浓雾大礼堂
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 1))
            {
                headListContent.transform.GetChild(12).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(12).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //洛兹
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60040))
        {
            // Appears with quest 60040, the same quest that shows slot 0.
            headListContent.transform.GetChild(13).gameObject.SetActive(true);

            headListContent.transform.GetChild(13).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(13).GetChild(2).gameObject.SetActive(false);

            //微微亚-莎拉法的苦恼
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 0))
            {
                headListContent.transform.GetChild(13).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(13).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //法拉莲
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60045))
        {
            // Appears with quest 60045; its badge tracks 60046, the quest behind case 14's
            // conversation.
            headListContent.transform.GetChild(14).gameObject.SetActive(true);

            headListContent.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(14).GetChild(2).gameObject.SetActive(false);

            //法拉莲-药理大师的鸡汤
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0))
            {
                headListContent.transform.GetChild(14).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(14).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //洛兹
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60049))
        {
            headListContent.transform.GetChild(15).gameObject.SetActive(true);

            headListContent.transform.GetChild(15).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(15).GetChild(2).gameObject.SetActive(false);

            //洛兹-成绩评定
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60050) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60050, 0))
            {
                headListContent.transform.GetChild(15).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(15).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //芙米（女巫与森林）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60055))
        {
            headListContent.transform.GetChild(16).gameObject.SetActive(true);

            headListContent.transform.GetChild(16).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(16).GetChild(2).gameObject.SetActive(false);

            //芙米-女巫与森林
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60056) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60056, 0))
            {
                headListContent.transform.GetChild(16).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(16).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //洛兹（小人物的尊严）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60056))
        {
            // Appears once quest 60056, whose term 0 closes slot 16's conversation, passes
            // CheckQuestState.
            headListContent.transform.GetChild(17).gameObject.SetActive(true);

            headListContent.transform.GetChild(17).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(17).GetChild(2).gameObject.SetActive(false);

            //洛兹-小人物的尊严
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60057) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60057, 0))
            {
                headListContent.transform.GetChild(17).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(17).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //伊芙（虔诚的信徒）
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60057))
        {
            // Appears with quest 60057; its badge tracks 60058 term 0, set by 70365 at the end of
            // case 18's conversation.
            headListContent.transform.GetChild(18).gameObject.SetActive(true);

            headListContent.transform.GetChild(18).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(18).GetChild(2).gameObject.SetActive(false);

            //伊芙-虔诚的信徒
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60058) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0))
            {
                headListContent.transform.GetChild(18).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(18).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //四返
        if (ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60057) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0))
        {
            headListContent.transform.GetChild(19).gameObject.SetActive(true);

            headListContent.transform.GetChild(19).GetChild(1).gameObject.SetActive(false);

            headListContent.transform.GetChild(19).GetChild(2).gameObject.SetActive(false);

            //伊芙-虔诚的信徒
            if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60058) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60058, 1))
            {
                headListContent.transform.GetChild(19).GetChild(2).gameObject.SetActive(true);
                headListContent.transform.GetChild(19).GetChild(2).GetChild(0).GetComponent<Text>().text = "1";
            }
        }

        //清理聊天内容
        ClearTalk();
        // Empties the chat left from the last session, then calls QuestTermsOver(60013, 1, 1) on
        // every opening. It runs after all badges above are computed, so this opening's badges do
        // not depend on it.
        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60013, 1, 1);
    }

    /// <summary>
    /// 实体化按键方法
    /// </summary>
    private void Ins()
    {
        // Every reference is a fixed child-index path from this object: child 1 is the title,
        // child 2 the close button, and child 3 the body holding the list (3/0), the chat (3/1)
        // and the player's area (3/2). Reordering these children in the prefab changes what each
        // lookup finds.
        titile_TXT = transform.GetChild(1).GetComponent<Text>();

        // Parent of the 20 portrait slots. Each slot's children 0, 1 and 2 are the portrait, the
        // status indicator and the badge used in BeOpened.
        headListContent = transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;

        // The container chat bars are parented to. InputTalk resizes its RectTransform height and
        // scroll position, and ClearTalk empties it.
        talkContent = transform.GetChild(3).GetChild(1).GetChild(0).GetChild(0).GetChild(0).gameObject;

        contentTitle_TXT = transform.GetChild(3).GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>();

        myHeadPhotoContent = transform.GetChild(3).GetChild(2).GetChild(0).gameObject;

        // The GP, BP and WP labels are children 2, 3 and 4 of the player's area; child 1 is not
        // referenced in this class.
        myGP = transform.GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>();

        myBP = transform.GetChild(3).GetChild(2).GetChild(3).GetComponent<Text>();

        myWP = transform.GetChild(3).GetChild(2).GetChild(4).GetComponent<Text>();

        // The close button calls BeClosed, which stops pending lines and hides the panel.
        transform.GetChild(2).GetComponent<Button>().onClick.AddListener(delegate ()
        {
            BeClosed();
        });

        // Needs at least 20 children under headListContent; Transform.GetChild throws for an index
        // out of range.
        for (int i = 0; i < 20; i++)
        {
            // A fresh local for each pass. C# shares one for-loop variable across iterations, so
            // capturing i directly would make every listener call ClickHead(20).
            int headIndex = i;

            // Listeners are added on each call of Ins, and only Awake calls it, so each button
            // gets a single listener.
            headListContent.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(delegate ()
            {
                ClickHead(headIndex);
            });
        }
    }

    /// <summary>
    /// 网视通关闭
    /// </summary>
    public void BeClosed()
    {
        // Stops pending InputTalk coroutines, so no bar posts and no quest term is marked after
        // closing. A live conversation cut off here replays live on the next visit.
        StopAllCoroutines();

        // Deactivates the panel. Bars stay under talkContent until BeOpened's ClearTalk recycles
        // them, and ToTalk cannot start coroutines while the object is inactive.
        this.gameObject.SetActive(false);
    }
}
