/*
 * Drives the quest panel: it lists the player's active quests from CurrentDataHub.myMission, shows
 * the selected quest's conditions and rewards, and pays out rewards when the finish button is
 * pressed. Awake resolves every UI reference by fixed child indexes in Inst, so the hierarchy
 * under the panel root must keep its order. BeOpened and ChoiceQuest set nowQuestID and then
 * always call RefreshQuestList before RefreshContentAndRewards, and the latter also decides
 * whether the finish button is enabled. FinishQuest grants GP, items and, for some quests, WP,
 * advances the quest chains, starts talk scripts and saves. It then clears the selection and
 * redraws both parts of the panel.
 */
using UnityEngine;
using UnityEngine.UI;

//【任务总控】
public class MissionControl : ManagerBase<MissionControl>
{
    /// <summary>
    /// Main heading, refilled from system text 340 on every BeOpened; title2_TXT gets 341 the same
    /// way.
    /// </summary>
    Text title_TXT;
    Text title2_TXT;
    /// <summary>
    /// Wired to BeClosed in Inst; no other code here reads it.
    /// </summary>
    Button clost_BT;
    /// <summary>
    /// Shows the reward amount as "GP +n", or as "W P +n" for the four quests handled near the end
    /// of RefreshContentAndRewards; it is reset to "GP +0" on every refresh.
    /// </summary>
    Text rewards_GP_TXT;
    /// <summary>
    /// Parent of the pooled quest bars; RefreshQuestList recycles all of its children and then adds
    /// one bar per listed quest.
    /// </summary>
    GameObject questProjectWindow;
    /// <summary>
    /// Rich-text body for the selected quest; the color tags are built into the string, so the Text
    /// needs rich text enabled for them to render instead of showing literally.
    /// </summary>
    Text questContent_TXT;
    /// <summary>
    /// Must hold at least five reward slots, each with an icon Image at child 0 and a count Text at
    /// child 1; slot i shows reward entry i.
    /// </summary>
    GameObject rewardsListWindow;
    /// <summary>
    /// Made non-interactable at the start of every refresh and enabled only when every term of the
    /// selected quest is met outside combat; its click listener is the only call into FinishQuest.
    /// </summary>
    Button finish_BT;
    /// <summary>
    /// ID of the quest shown in detail, with 0 meaning none. 60000–60999 are handled as the main
    /// line, 61000 and up as other quests, and 62000 and up as repeatable quests whose terms are
    /// reset when finished.
    /// </summary>
    int nowQuestID;




    /// <summary>
    /// Reports whether the panel root, the first child, is active; BeOpened and BeClosed are what
    /// toggle it.
    /// </summary>
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    /// <summary>
    /// Inst runs once here after base.Awake; the refresh methods dereference the fields it sets, so
    /// they fail if called before this object has awakened.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        Inst();
    }

    /// <summary>
    /// Shows the panel, fills the captions, picks the quest to show and redraws the list and
    /// detail.
    /// </summary>
    public void BeOpened()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        title_TXT.text = TextManager.Instance.GetTextBySystem(340);
        title2_TXT.text = TextManager.Instance.GetTextBySystem(341);
        // The finish button's caption is the Text on its first child.
        finish_BT.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(342);
        // A remembered selection that is no longer in myMission is dropped to 0 before the
        // main-line scan.
        if (!CurrentDataHub.Instance.myMission.Contains(nowQuestID))
        {
            nowQuestID = 0;
        }
        //自动选择主线任务
        for(int i = 0;i < CurrentDataHub.Instance.myMission.Count; i++)
        {
            //主线任务
            if(CurrentDataHub.Instance.myMission[i] >= 60000 && CurrentDataHub.Instance.myMission[i] < 61000)
            {
                // The scan does not stop at the first match, so the last main-line entry in
                // myMission wins and replaces any earlier selection; a non-main-line selection
                // survives only when myMission has no ID from 60000 to 60999. Example: myMission
                // [61005, 60012] with nowQuestID 61005 ends with 60012 selected.
                nowQuestID = CurrentDataHub.Instance.myMission[i];
            }
        }
        // The list is rebuilt first so its highlight matches nowQuestID, then the detail pane is
        // drawn for the same ID.
        RefreshQuestList();
        RefreshContentAndRewards();
        // Plays UI sound 9012 when the panel opens.
        AudioManager.Instance.PlayUIAudio(9012);
    }

    //刷新任务列表
    void RefreshQuestList()
    {
        //销毁现阶段打开的任务交互栏，并重置
        int childNum = questProjectWindow.transform.childCount;
        // Empties the bar list and rebuilds it from myMission in two passes: IDs below 61000
        // first, then 61000 and up, each pass in myMission's order. Example: [61002, 60007, 62001]
        // lists 60007, then 61002, then 62001.
        if (childNum > 0)
        {
            for (int i = 0; i < childNum; i++)
            {
                // childNum is read once and child 0 is recycled on each pass, so this empties the
                // list only if RecycleGameObject takes the bar out of this parent; otherwise the
                // same bar would be handed back childNum times.
                ObjectPoolManager.Instance.RecycleGameObject(questProjectWindow.transform.GetChild(0).gameObject);
            }
        }
        //刷新任务名目列表es（just be Program）
        for(int i = 0; i < CurrentDataHub.Instance.myMission.Count; i++) 
        {
            if (CurrentDataHub.Instance.myMission[i] < 61000)
            {
                // Bars come from the object pool, so a reused bar can carry an old color and
                // quest; both are set below on every pass.
                GameObject ps = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_questBar);
                ps.transform.SetParent(questProjectWindow.transform);
                // SetParent keeps world scale by default, which can leave a non-unit local scale;
                // forcing 1 keeps every bar the same size.
                ps.transform.localScale = new Vector3(1, 1, 1);
                // Binds the bar to this quest ID; what the bar does with it is up to QuestControl.
                ps.transform.GetComponent<QuestControl>().ResetData(CurrentDataHub.Instance.myMission[i]);
                // Only the bar for nowQuestID turns yellow, so with nowQuestID 0 every bar stays
                // white.
                if (nowQuestID == CurrentDataHub.Instance.myMission[i])
                {
                    ps.transform.GetComponent<Image>().color = Color.yellow;
                }
                else
                {
                    ps.transform.GetComponent<Image>().color = Color.white;
                }
            }
        }
        //刷新任务名目列表es（just be Program）
        for (int i = 0; i < CurrentDataHub.Instance.myMission.Count; i++)
        {
            // Second pass for 61000 and up, with the same bar setup, so these bars always follow
            // the main-line group.
            if(CurrentDataHub.Instance.myMission[i] >= 61000)
            {
                GameObject ps = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_questBar);
                ps.transform.SetParent(questProjectWindow.transform);
                ps.transform.localScale = new Vector3(1, 1, 1);
                ps.transform.GetComponent<QuestControl>().ResetData(CurrentDataHub.Instance.myMission[i]);
                if (nowQuestID == CurrentDataHub.Instance.myMission[i])
                {
                    ps.transform.GetComponent<Image>().color = Color.yellow;
                }
                else
                {
                    ps.transform.GetComponent<Image>().color = Color.white;
                }
            }

        }
    }

    //刷新任务内容与任务奖励
    void RefreshContentAndRewards()
    {
        // Redraws the detail pane for nowQuestID. The button is disabled here and only the
        // completion check near the end can enable it, so any nowQuestID below 60000, including 0,
        // shows just the base text, GP +0, empty slots and a disabled button.
        finish_BT.interactable = false;
        //刷新任务内容
        questContent_TXT.text = TextManager.Instance.GetTextBySystem(365);
        // This is a strict greater-than, so the extra line from system text 76 is added only for
        // IDs above 60000 whose qstConti is 0.
        if(nowQuestID > 60000)
        {
            if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstConti == 0)
            {
                questContent_TXT.text = ToolManager.StringSplicing(questContent_TXT.text, TextManager.Instance.GetTextBySystem(76));
            }
        }
        //奖励
        rewards_GP_TXT.text = "GP +0";
        // All five slots are cleared before any reward is drawn, so slots past the current quest's
        // reward count never keep icons from the quest shown before.
        for (int i = 0; i < 5; i++)
        {
            // ResetData with 0, 0 and null clears the slot's EXMessageShow; the reward loop below
            // calls it again with the item ID and 3.
            rewardsListWindow.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(0, 0, null);
            rewardsListWindow.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            rewardsListWindow.transform.GetChild(i).GetChild(1).GetComponent<Text>().text = "";
        }
        // Everything below reads allMissionDic[nowQuestID] and its qstTermsList[0], so any
        // selected ID of 60000 or more needs an entry there with at least one term.
        if (nowQuestID >= 60000)
        {

            //条件刷新（程序员）
            if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[0].nowCount < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[0].maxCount && nowQuestID < 62000)
            {
                // Reached when term 0 is still unmet and the ID is below 62000: only term 0 is
                // spelled out, and each later term shows as "- ???" until term 0 is complete.
                // Repeatable quests (62000 and up) and quests whose first term is done take the
                // else branch and show all terms.
                for (int i = 0; i < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList.Count; i++)
                {
                    if(i == 0)
                    {
                        //首条任务条件
                        {
                            //击碎
                            if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 0)
                            {
                                // A term line is yellow once nowCount has reached maxCount and
                                // white before that; the color tag opens before the newline, so
                                // the whole line, counter included, takes the color.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(357),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                                });
                                // The "(now/max)" counter appears only when maxCount is above 1,
                                // and that same piece closes the color tag; single-count terms
                                // close it in the else branch. Example: nowCount 3 and maxCount 5
                                // give "(3/5)" in white.
                                if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                                {
                                    questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                    {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                                    });
                                }
                                else
                                {
                                    questContent_TXT.text += "</color>";
                                }
                            }
                            //制作
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 1)
                            {
                                // Type 1 uses label 358 with the same item-name and counter layout
                                // as type 0, which uses 357.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(358),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                                });
                                if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                                {
                                    questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                   {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                                   });
                                }
                                else
                                {
                                    questContent_TXT.text += "</color>";
                                }
                            }
                            //使用（各类武器，消耗品，道具）
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 2)
                            {
                                // Type 2 never shows a counter and closes its tag inline, even
                                // when maxCount is above 1.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(359),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                                });
                            }
                            //装备
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 3)
                            {
                                // Type 3 repeats the type 0 layout with label 360.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(360),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                                });
                                if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                                {
                                    questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                   {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                                   });
                                }
                                else
                                {
                                    questContent_TXT.text += "</color>";
                                }
                            }
                            //简易启动方式
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 4)
                            {
                                //第一款存档
                                //第二款存档
                                //第三款存档
                                //第二款复苏存档
                                //真结局存档
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                // For type 4, tmTargetID is not an item: it picks one of six
                                // system texts (213 to 217, then 325) shown after label 361. A
                                // target outside 0–5 matches no case and adds no line at all,
                                // though the term still counts toward completion below.
                                switch(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                                {
                                    case 0:
                                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                        {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(213),"</color>"
                            });
                                        break;
                                    case 1:
                                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                        {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(214),"</color>"
                                        });
                                        break;

                                    case 2:
                                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                        {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(215),"</color>"
                                        });
                                        break;
                                    case 3:
                                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                        {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(216),"</color>"
                                        });
                                        break;
                                    case 4:
                                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                        {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(217),"</color>"
                                        });
                                        break;
                                    case 5:
                                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                            {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(325),"</color>"
                                            });
                                        break;
                                }
                            }
                            //拾取
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 5)
                            {
                                // Types 5 and 8 look the target name up as a system text rather
                                // than an item name, so their tmTargetID has to be a system text
                                // ID.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(362),TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                                });
                            }
                            //复苏实验模式
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 6)
                            {
                                // In this first-term branch type 6 has no counter; the all-terms
                                // branch below adds one when maxCount is above 1.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(363),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                                });
                            }
                            //噩梦迷宫周目
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 7)
                            {
                                // Type 7 shows only label 364, with no target and no counter.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(364),"</color>"
                                });
                            }
                            //制作食谱
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 8)
                            {
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(369),TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                                });
                            }
                            //终结魔法使
                            else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 9)
                            {
                                // Type 9 shows label 370 followed by the item name for tmTargetID.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(370),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                                });
                            }
                            //信件开启概率
                            else
                            {
                                // Any tmType outside 0–9 uses tmType itself as the system text ID
                                // of the label and shows no target. Example: tmType 12 with
                                // nowCount 1 and maxCount 4 shows system text 12 and "(1/4)" in
                                // white.
                                bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType)
                                });
                                if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                                {
                                    questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                   {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                                   });
                                }
                                else
                                {
                                    questContent_TXT.text += "</color>";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Later terms are masked with no color tag, whatever their own progress.
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                            "\n- ???"
                        });
                    }
                }
            }
            else
            {
                //任务执行中 后续条件刷新（程序员）
                for (int i = 0; i < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList.Count; i++)
                {
                    //击碎
                    if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 0)
                    {
                        // All-terms branch: the same per-type layouts as above, applied to every
                        // term in list order.
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(357),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                        });
                        if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                        {
                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                            {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                            });
                        }
                        else
                        {
                            questContent_TXT.text += "</color>";
                        }
                    }
                    //制作
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 1)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(358),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                        });
                        if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                        {
                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                           {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                           });
                        }
                        else
                        {
                            questContent_TXT.text += "</color>";
                        }
                    }
                    //使用（各类武器，消耗品，道具）
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 2)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(359),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                        });
                    }
                    //装备
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 3)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(360),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                        });
                        if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                        {
                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                           {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                           });
                        }
                        else
                        {
                            questContent_TXT.text += "</color>";
                        }
                    }
                    //简易启动方式
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 4)
                    {
                        //第一款存档
                        //第二款存档
                        //第三款存档
                        //第二款复苏存档
                        //真结局存档
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        // Same six-way mapping as in the first-term branch; a tmTargetID outside
                        // 0–5 again adds nothing.
                        switch (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                        {
                            case 0:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(213),"</color>"
                                });
                                break;
                            case 1:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(214),"</color>"
                                });
                                break;

                            case 2:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(215),"</color>"
                                });
                                break;
                            case 3:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(216),"</color>"
                                });
                                break;
                            case 4:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(217),"</color>"
                                });
                                break;
                            case 5:
                                questContent_TXT.text += ToolManager.StringSplicing(new string[]
                                {
                                            (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                            , "\n-",TextManager.Instance.GetTextBySystem(361),TextManager.Instance.GetTextBySystem(325),"</color>"
                                });
                                break;
                        }
                    }
                    //拾取
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 5)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(362),TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                        });
                    }
                    //复苏实验模式
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 6)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(363),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID)
                        });
                        // Unlike the first-term branch, type 6 here shows "(now/max)" when
                        // maxCount is above 1.
                        if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                        {
                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                           {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                           });
                        }
                        else
                        {
                            questContent_TXT.text += "</color>";
                        }
                    }
                    //噩梦迷宫周目
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 7)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(364),"</color>"
                        });
                    }
                    //制作烹饪料理
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 8)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(369),TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                        });
                    }
                    //击碎魔法使
                    else if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType == 9)
                    {
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(370),TextManager.Instance.GetTextByItems(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmTargetID),"</color>"
                        });
                    }
                    //信件开启概率
                    else
                    {
                        // Same fallback as above: the label is the system text numbered by tmType.
                        bool markIsClear = (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount >= CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount) ? true : false;
                        questContent_TXT.text += ToolManager.StringSplicing(new string[]
                        {
                                    (markIsClear == true) ? "<color=#FFFF00>" : "<color=#FFFFFF>"
                                    , "\n-",TextManager.Instance.GetTextBySystem(CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].tmType)
                        });
                        if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount > 1)
                        {
                            questContent_TXT.text += ToolManager.StringSplicing(new string[]
                           {
                                    "(",CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount.ToString(),"/", CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount.ToString(),")</color>"
                           });
                        }
                        else
                        {
                            questContent_TXT.text += "</color>";
                        }
                    }
                }
            }
            // Shows the amount from GetQuestRewardsGP, the same call FinishQuest pays out with.
            rewards_GP_TXT.text = ToolManager.StringSplicing(new string[]
              {
                        "GP +", ManagerBase<DataHub>.Instance.GetQuestRewardsGP(nowQuestID).ToString(),
              });
            //云端系统奖励
            if (nowQuestID == 61017 || nowQuestID == 61018 || nowQuestID == 61020 || nowQuestID == 61021)
            {
                // For 61017, 61018, 61020 and 61021 the GP line is replaced, not extended, by the
                // WP amount; FinishQuest still pays any GP above 0 as well as the WP.
                rewards_GP_TXT.text = ToolManager.StringSplicing(new string[]
                 {
                        "W P +", ManagerBase<DataHub>.Instance.GetWPByTalk(nowQuestID).ToString(),
                 });
            }
            // The two arrays are read in parallel by index: entry i is an item ID and count entry
            // i is how many full stacks of it are given.
            int[] questRewardsList = ManagerBase<DataHub>.Instance.GetQuestRewardsList(nowQuestID);
            int[] questRewardsListCount = ManagerBase<DataHub>.Instance.GetQuestRewardsCount(nowQuestID);
            // Slot i of rewardsListWindow shows entry i, so a reward list longer than the number
            // of slots cannot be shown.
            for (int i = 0; i < questRewardsList.Length; i++)
            {
                // Entries of 0 or less are skipped and their slot stays cleared, so a list whose
                // middle entry is 0 leaves slot 1 empty between two shown items.
                if (questRewardsList[i] > 0)
                {
                    rewardsListWindow.transform.GetChild(i).GetComponent<EXMessageShow>().ResetData(questRewardsList[i], 3, null);
                    rewardsListWindow.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
                    // The icon comes from imageDic keyed by item ID, so every reward item needs an
                    // entry there.
                    rewardsListWindow.transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[questRewardsList[i]];
                    // SetNativeSize runs before the scale below, so the scale shrinks the sprite
                    // from its own pixel size.
                    rewardsListWindow.transform.GetChild(i).GetChild(0).GetComponent<Image>().SetNativeSize();
                    // The count shown is stacks times maxStack, matching FinishQuest, which
                    // creates that many items each holding maxStack. Example: count 2 of an item
                    // with maxStack 10 shows "x20".
                    rewardsListWindow.transform.GetChild(i).GetChild(1).GetComponent<Text>().text = ToolManager.StringSplicing(new string[]
                    {
                    "x",(questRewardsListCount[i] * ManagerBase<DataHub>.Instance.itemDataDic[questRewardsList[i]].maxStack).ToString()
                    });
                    // Items taking 3 or more grid cells in either direction are drawn at half size
                    // and all others at 0.8.
                    if (ManagerBase<DataHub>.Instance.itemDataDic[questRewardsList[i]].gridX >= 3 || ManagerBase<DataHub>.Instance.itemDataDic[questRewardsList[i]].gridY >= 3)
                    {
                        rewardsListWindow.transform.GetChild(i).GetChild(0).localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    }
                    else
                    {
                        rewardsListWindow.transform.GetChild(i).GetChild(0).localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    }
                }
            }
          
            


            // Viewing 61003 in the panel itself satisfies its term 8, and 61004 its term 7, once
            // only, since the guard stops after the count reaches 1. The condition text above was
            // built before this increment, so that term shows as met from the next refresh, while
            // the completion check below already counts it.
            if (nowQuestID == 61003 && CurrentDataHub.Instance.allMissionDic[61003].qstTermsList[8].nowCount < 1)
            {
                CurrentDataHub.Instance.AddTermsCount(61003, 8, 1);
            }
            if (nowQuestID == 61004 && CurrentDataHub.Instance.allMissionDic[61004].qstTermsList[7].nowCount < 1)
            {
                CurrentDataHub.Instance.AddTermsCount(61004, 7, 1);
            }




            //最后条件检测（程序员）
            bool isFinish = true;
            // Every term must have nowCount of at least maxCount; the first unmet term stops the
            // scan and keeps the button disabled.
            for (int i = 0; i < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList.Count; i++)
            {
                if (CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].maxCount)
                {
                    isFinish = false;
                    break;
                }
            }
            if (isFinish)
            {
                finish_BT.interactable = true;
            }

            //战斗状态中不可执行
            if (TerrainManager.Instance.GetCombatState())
            {
                // Combat overrides completion; this check runs only during a refresh, so the
                // button's state changes with combat only when the pane is redrawn.
                finish_BT.interactable = false;
            }
        }
    }

    //选择任务
    public void ChoiceQuest(int questID)
    {
        // The list is rebuilt so the highlight moves to questID, then the detail and the button
        // state follow for the same ID.
        nowQuestID = questID;
        RefreshQuestList();
        RefreshContentAndRewards();
        // Plays UI sound 9025 on selection.
        AudioManager.Instance.PlayUIAudio(9025);
    }

    //提交任务
    void FinishQuest()
    {
        //主线任务
        if (nowQuestID >= 60000)
        {
            //金钱奖励（程序员）
            if (ManagerBase<DataHub>.Instance.GetQuestRewardsGP(nowQuestID) > 0)
            {
                // FinishQuest does nothing for nowQuestID below 60000 and checks neither
                // completion nor combat itself; the finish button's interactable state from
                // RefreshContentAndRewards is the only gate, as its listener is the only call
                // here. GP is paid only when the configured amount is above 0.
                ManagerBase<DataHub>.Instance.ChangeMyGP(ManagerBase<DataHub>.Instance.GetQuestRewardsGP(nowQuestID));
            }
            //道具奖励（程序员）
            int[] questRewardsList = ManagerBase<DataHub>.Instance.GetQuestRewardsList(nowQuestID);
            // Set when any reward cannot fit in the bag; one message is shown after the loop
            // rather than one per dropped stack.
            bool isDroped = false;
            for (int i = 0; i < questRewardsList.Length; i++)
            {
                // The inner loop runs count-entry-i times and creates one full stack of maxStack
                // per pass, so a count of 0 gives nothing for that entry.
                for (int j = ManagerBase<DataHub>.Instance.GetQuestRewardsCount(nowQuestID)[i], k = 0; k < j; k++)
                {
                    CurrentItemData currentDataHub = CurrentDataHub.Instance.CreateNewItem(questRewardsList[i], ManagerBase<DataHub>.Instance.itemDataDic[questRewardsList[i]].maxStack);
                    bool isPushed = CurrentDataHub.Instance.DataPushToBag(CurrentDataHub.Instance.myBag, currentDataHub);
                    // Quest 60002's item with modelID 1009 gets its durability set to 60% of its
                    // max, converted by ToolManager.FloatToInt_ByUp.
                    if (nowQuestID == 60002 && currentDataHub.modelID == 1009)
                    {
                        currentDataHub.nowDurability = ToolManager.FloatToInt_ByUp(currentDataHub.GetData().maxDurability * 0.6f);
                    }
                    // A stack the bag rejects is spawned as a pooled DropItem at the current
                    // character's position, with a drop sound per stack.
                    if (!isPushed)
                    {
                        isDroped = true;
                        GameObject dropItem = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_DropItem);
                        dropItem.GetComponent<DropItem>().ResetData(currentDataHub);
                        dropItem.transform.position = CurrentDataHub.Instance.nowChara.transform.position;
                        AudioManager.Instance.PlayUIAudio(9009);
                    }
                }
            }
            if (isDroped)
            {
                SystemMessageShow.Instance.ShowMessage(TextManager.Instance.GetTextByTalk(26));
            }
            //云端系统额外奖励
            if (nowQuestID == 61017 || nowQuestID == 61018 || nowQuestID == 61020 || nowQuestID == 61021)
            {
                // The four WP quests add WP on top of any GP paid above.
                CurrentDataHub.Instance.AddWP(ManagerBase<DataHub>.Instance.GetWPByTalk(nowQuestID));
            }



            //任务状态更改
            CurrentDataHub.Instance.allMissionDic[nowQuestID].qstState = 2;
            //重复任务礼物更改
            if(nowQuestID >= 62000)
            {
                // Every finished quest is first marked with state 2, but IDs of 62000 and up are
                // set back to 0 with all term counts zeroed, so the same entry starts fresh when
                // offered again.
                CurrentDataHub.Instance.allMissionDic[nowQuestID].qstState = 0;
                for (int i = 0; i < CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList.Count; i++)
                {
                    CurrentDataHub.Instance.allMissionDic[nowQuestID].qstTermsList[i].nowCount = 0;
                }
            }
            // RemoveQuest runs before any follow-up quest is requested below.
            CurrentDataHub.Instance.RemoveQuest(nowQuestID);
            //下一个任务开启（程序员）
            if (nowQuestID < 61000 && nowQuestID != 60062)
            {
                // Main-line quests unlock the next ID, except 60062, which ends the chain;
                // finishing 60014 calls GetNewQuest(60015).
                CurrentDataHub.Instance.GetNewQuest(nowQuestID + 1);
            }
            if(nowQuestID >= 61013 && nowQuestID < 61021)
            {
                // 61013–61020 chain the same way, so finishing 61020 unlocks 61021, and 61021
                // unlocks nothing here.
                CurrentDataHub.Instance.GetNewQuest(nowQuestID + 1);
            }
            if (nowQuestID >= 61022 && nowQuestID < 61030)
            {
                // 61022–61029 form a second chain that ends by unlocking 61030.
                CurrentDataHub.Instance.GetNewQuest(nowQuestID + 1);
            }
            //补充（程序员）
            if (nowQuestID == 60005)
            {
                // Quest 60005 also adjusts the current character's hunger and thirst through
                // CharaState with an amount of 100.
                CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().HungerChange(false, 100, false, false);
                CurrentDataHub.Instance.nowChara.GetComponent<CharaState>().ThirstChange(false, 100, false, false);
            }
            //优秀的新人奖励
            if(nowQuestID == 60033)
            {
                // Quest 60033 grants one extra item 1028 whose seven part fields are set before it
                // goes to the bag.
                CurrentItemData newItemData = CurrentDataHub.Instance.CreateNewItem(1028, 1);
                newItemData.partsA = 2006;
                newItemData.partsB = 2122;
                newItemData.partsC = 2124;
                newItemData.partsD = 2046;
                newItemData.partsE = 2070;
                newItemData.partsF = 2114;
                newItemData.partsG = 2189;
                // Same bag-or-drop handling as the reward loop.
                if (!CurrentDataHub.Instance.DataPushToBag(CurrentDataHub.Instance.myBag, newItemData))
                {
                    isDroped = true;
                    GameObject dropItem = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_DropItem);
                    dropItem.GetComponent<DropItem>().ResetData(newItemData);
                    dropItem.transform.position = CurrentDataHub.Instance.nowChara.transform.position;
                    AudioManager.Instance.PlayUIAudio(9009);
                }
                // isDroped is shared with the reward loop, so if a reward stack was dropped
                // earlier this message shows a second time even when this item fitted.
                if (isDroped)
                {
                    SystemMessageShow.Instance.ShowMessage(TextManager.Instance.GetTextByTalk(26));
                }
            }
            



            //刷新存档数据
            if(nowQuestID >= 60000 && nowQuestID < 61000)
            {
                // Slot 2 of the current save file records main-line progress as a count: finishing
                // 60000 stores 1 and finishing 60014 stores 15.
                CurrentDataHub.Instance.GetNowFile()[2] = nowQuestID - 60000 + 1;
            }
            



            //对话（程序员）
            
            if (nowQuestID == 61012)
            {
                // Only the quests listed here start a talk script by ID when finished; 60033's
                // talk follows its item grant above.
                TalkSystem.Instance.InputString(70476);
            }
            if (nowQuestID == 60014)
            {
                TalkSystem.Instance.InputString(70043);
            }
            if (nowQuestID == 60015)
            {
                TalkSystem.Instance.InputString(70047);
            }
            if (nowQuestID == 60016)
            {
                TalkSystem.Instance.InputString(70052);
            }
            if (nowQuestID == 60017)
            {
                TalkSystem.Instance.InputString(70055);
            }
            if (nowQuestID == 60018)
            {
                TalkSystem.Instance.InputString(70057);
            }
            if (nowQuestID == 60019)
            {
                TalkSystem.Instance.InputString(70059);
            }
            if (nowQuestID == 60023)
            {
                TalkSystem.Instance.InputString(70079);
            }
            if (nowQuestID == 60024)
            {
                TalkSystem.Instance.InputString(70080);
            }
            if (nowQuestID == 60025)
            {
                TalkSystem.Instance.InputString(70082);
            }
            if (nowQuestID == 60026)
            {
                TalkSystem.Instance.InputString(70085);
            }
            if (nowQuestID == 60028)
            {
                TalkSystem.Instance.InputString(70120);
            }
            if (nowQuestID == 60029)
            {
                TalkSystem.Instance.InputString(70122);
            }
            if (nowQuestID == 60031)
            {
                TalkSystem.Instance.InputString(70126);
            }
            if (nowQuestID == 60032)
            {
                TalkSystem.Instance.InputString(70127);
            }
            if (nowQuestID == 60033)
            {
                TalkSystem.Instance.InputString(70134);
            }
            if (nowQuestID == 60035)
            {
                TalkSystem.Instance.InputString(70146);
            }
            if (nowQuestID == 60036)
            {
                TalkSystem.Instance.InputString(70150);
            }
            if (nowQuestID == 60037)
            {
                TalkSystem.Instance.InputString(70159);
            }
            if (nowQuestID == 60039)
            {
                TalkSystem.Instance.InputString(70194);
            }
            if (nowQuestID == 60040)
            {
                TalkSystem.Instance.InputString(70214);
                // 60040 both starts a talk and sets CampRefresh, while 60038 below only sets
                // CampRefresh.
                TerrainManager.Instance.CampRefresh = true;
            }
            if (nowQuestID == 60041)
            {
                TalkSystem.Instance.InputString(70232);
            }
            if (nowQuestID == 60042)
            {
                TalkSystem.Instance.InputString(70244);
            }
            if (nowQuestID == 60043)
            {
                TalkSystem.Instance.InputString(70246);
            }
            if (nowQuestID == 60044)
            {
                TalkSystem.Instance.InputString(70247);
            }
            if (nowQuestID == 60045)
            {
                TalkSystem.Instance.InputString(70248);
            }
            if (nowQuestID == 60046)
            {
                TalkSystem.Instance.InputString(70260);
            }
            if (nowQuestID == 60047)
            {
                TalkSystem.Instance.InputString(70261);
            }
            if (nowQuestID == 60048)
            {
                TalkSystem.Instance.InputString(70274);
            }
            if (nowQuestID == 60049)
            {
                TalkSystem.Instance.InputString(70278);
            }
            if (nowQuestID == 60050)
            {
                TalkSystem.Instance.InputString(70289);
            }
            if (nowQuestID == 60051)
            {
                TalkSystem.Instance.InputString(70290);
            }
            if (nowQuestID == 60052)
            {
                TalkSystem.Instance.InputString(70294);
            }
            if (nowQuestID == 60053)
            {
                TalkSystem.Instance.InputString(70307);
            }
            if (nowQuestID == 60054)
            {
                TalkSystem.Instance.InputString(70311);
            }
            if (nowQuestID == 60055)
            {
                TalkSystem.Instance.InputString(70313);
            }
            if (nowQuestID == 60059)
            {
                TalkSystem.Instance.InputString(70410);
            }
            //营地刷新（程序员）
            if (nowQuestID == 60038)
            {
                TerrainManager.Instance.CampRefresh = true;
            }




            //存储
            DataHub.Instance.SaveBaseData();
            // SaveBaseData and SaveDepot(0) run after the quest state, follow-ups, items and file
            // slot have changed, so the save already holds the result of this completion.
            DataHub.Instance.SaveDepot(0);
            // Plays UI sound 9278 as the completion cue.
            AudioManager.Instance.PlayUIAudio(9278);
            //最后刷新
            nowQuestID = 0;
            // With the selection cleared, the redraw shows the rebuilt list and an empty detail
            // pane with a disabled button.
            RefreshQuestList();
            RefreshContentAndRewards();
        }
    }

    public void BeClosed()
    {
        // Only hides the panel; nowQuestID is kept and checked against myMission on the next
        // BeOpened.
        transform.GetChild(0).gameObject.SetActive(false);
    }

    //实例化（程序员）
    public void Inst()
    {
        //标题
        title_TXT = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        // Every reference is found by child index under the panel root, so reordering or inserting
        // children in the prefab breaks these lookups; title2_TXT and rewards_GP_TXT are children
        // of the title text.
        title2_TXT = transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        //金额显示
        rewards_GP_TXT = transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>();
        //交互栏
        questProjectWindow = transform.GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetChild(0).gameObject;
        //任务内容
        questContent_TXT = transform.GetChild(0).GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>();
        //奖励物品
        rewardsListWindow = transform.GetChild(0).GetChild(0).GetChild(4).gameObject;
        //确认任务
        finish_BT = transform.GetChild(0).GetChild(0).GetChild(5).GetComponent<Button>();
        //关闭键
        clost_BT = transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Button>();


        // Listeners are added, not replaced, so calling Inst a second time would make each click
        // run FinishQuest or BeClosed twice; Awake calls it once.
        finish_BT.onClick.AddListener(() => { FinishQuest(); });
        clost_BT.onClick.AddListener(() => { BeClosed(); });
    }





}
