/*
 * Shows one dialogue line at a time in a box and types it out character by character. InputString
 * builds the line from a speaker name, a colon and newline, and the talk text, sizes the box by
 * language and starts DisplayText. While the box is open, a click or Space first completes a
 * partly typed line. On a finished line, the same input runs any side effect tied to talkID, after
 * which ContinueNext loads a follow-up ID or closes the box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class TalkSystem : ManagerBase<TalkSystem>
{
    private GameObject window;
    private Text myTXT;
    /// <summary>
    /// ID of the line on screen. The side effects in Update and the branching in ContinueNext both
    /// read it before InputString replaces it.
    /// </summary>
    private int talkID=0;
    /// <summary>
    /// The part of myTalk typed so far. InputString resets it and DisplayText extends it.
    /// </summary>
    private string tempTXT;
    /// <summary>
    /// Full text of the current line. Update compares the shown text with it to tell whether typing
    /// has finished.
    /// </summary>
    private string myTalk;
    /// <summary>
    /// Seconds between typed characters. InputString sets it for languages 0 to 2, and any other
    /// language keeps the previous value.
    /// </summary>
    public float delay;
    private int index;
    /// <summary>
    /// Set to 50 after each advance and lowered by one per fixed step, so it stays positive for 50
    /// fixed steps after a line is dismissed.
    /// </summary>
    public int talkOverTime;//对话结束操作延迟

    public bool CheckOpen()
    {
        return window.activeSelf;
    }

    protected override void  Awake()
    {
        base.Awake();
        // The box is child 0 and its Text sits two levels below it. SetSize resizes the level in
        // between.
        window = transform.GetChild(0).gameObject;
        myTXT = window.transform.GetChild(0).GetChild(0).GetComponent<Text>();
    }
    private void Update()
    {
        if (CheckOpen())
        {
            // A left click, a right click or Space each count as one press.
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.Space))
            {
                // A press during typing stops the coroutine and shows the whole line at once. Only
                // a press on a finished line runs side effects and advances.
                if (myTXT.text != myTalk)
                {
                    StopAllCoroutines();
                    myTXT.text = myTalk;
                }
                else
                {
                    // Side effects run before ContinueNext because ContinueNext may load a new
                    // talkID. For 70012, the current character gets a bleeding state and an
                    // HPChange call with 600, and 450 is taken off currentMaxHp.
                    if (talkID == 70012)
                    {
                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>()
                            .AddStates_Bleeding(1);
                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>()
                            .HPChange(false, 600, false, false, false);
                        ManagerBase<CurrentDataHub>.Instance.nowCharaData.currentMaxHp -= 450;
                        //增加特殊出血效果
                    }

                    // 70166 calls QuestTermsOver with 60038 and term index 6.
                    if (talkID == 70166)//完成如何面对死亡委托
                    {
                        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60038, 6, 1);
                    }

                    // 70163, 70164 and 70165 call QuestTermsOver for 60038 with term index 3, 4
                    // and 5. Each branch then checks terms 0, 3, 4 and 5, so whichever of these
                    // ends last spawns the group. The group spawns again if one of these lines
                    // ends later while all four terms still pass.
                    if (talkID == 70163)//完成丧礼的意义委托
                    {
                        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60038, 3, 1);
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))
                        {

                            // A prefabs_missionPoint object goes at (150, 150, 0), with three NPC
                            // objects one unit to its left, right and below, each given its own
                            // FootPoint ID.
                            GameObject teGo = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                            teGo.transform.GetComponent<FootPoint>().ResetID(600384);
                            teGo.transform.position = new Vector3(150f, 150f, 0f);
                            GameObject teGo2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo2.transform.GetComponent<FootPoint>().ResetID(6003811);
                            teGo2.transform.position = teGo.transform.position + new Vector3(-1f, 0f, 0f);
                            GameObject teGo3 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo3.transform.GetComponent<FootPoint>().ResetID(6003821);
                            teGo3.transform.position = teGo.transform.position + new Vector3(1f, 0f, 0f);
                            GameObject teGo4 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo4.transform.GetComponent<FootPoint>().ResetID(6003831);
                            teGo4.transform.position = teGo.transform.position + new Vector3(0f, -1f, 0f);
                        }
                    }
                    if (talkID == 70164)//完成亲情友情爱情委托
                    {
                        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60038, 4, 1);
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))
                        {
                            GameObject teGo = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                            teGo.transform.GetComponent<FootPoint>().ResetID(600384);
                            teGo.transform.position = new Vector3(150f, 150f, 0f);
                            GameObject teGo2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo2.transform.GetComponent<FootPoint>().ResetID(6003811);
                            teGo2.transform.position = teGo.transform.position + new Vector3(-1f, 0f, 0f);
                            GameObject teGo3 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo3.transform.GetComponent<FootPoint>().ResetID(6003821);
                            teGo3.transform.position = teGo.transform.position + new Vector3(1f, 0f, 0f);
                            GameObject teGo4 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo4.transform.GetComponent<FootPoint>().ResetID(6003831);
                            teGo4.transform.position = teGo.transform.position + new Vector3(0f, -1f, 0f);
                        }
                    }
                    if (talkID == 70165)//完成告别的意义委托
                    {
                        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60038, 5, 1);
                        if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) &&
                            ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))
                        {
                            GameObject teGo = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
                            teGo.transform.GetComponent<FootPoint>().ResetID(600384);
                            teGo.transform.position = new Vector3(150f, 150f, 0f);
                            GameObject teGo2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo2.transform.GetComponent<FootPoint>().ResetID(6003811);
                            teGo2.transform.position = teGo.transform.position + new Vector3(-1f, 0f, 0f);
                            GameObject teGo3 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo3.transform.GetComponent<FootPoint>().ResetID(6003821);
                            teGo3.transform.position = teGo.transform.position + new Vector3(1f, 0f, 0f);
                            GameObject teGo4 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
                            teGo4.transform.GetComponent<FootPoint>().ResetID(6003831);
                            teGo4.transform.position = teGo.transform.position + new Vector3(0f, -1f, 0f);
                        }
                    }

                    // 70172 sets CampRefresh, and because it is in ContinueNext's chain it still
                    // moves on to 70173.
                    if (talkID == 70172)
                    {
                        ManagerBase<TerrainManager>.Instance.CampRefresh = true;
                    }

                    // 70416, 70421, 70422, 70423, 70428 and 70433 are not in ContinueNext's chain,
                    // so the box closes after their side effect. The first five set finalShow to
                    // 8, 7, 6, 5 and 2 in that order.
                    if (talkID == 70416)//结束对话，让这些人出去
                    {
                        ManagerBase<TerrainManager>.Instance.finalShow = 8;
                    }

                    if (talkID == 70421)//结束对话，让这些人出去
                    {
                        ManagerBase<TerrainManager>.Instance.finalShow = 7;
                        ManagerBase<TerrainManager>.Instance.TalkStart02();
                    }

                    if (talkID == 70422)
                    {
                        ManagerBase<TerrainManager>.Instance.finalShow = 6;
                        ManagerBase<TerrainManager>.Instance.QuestAttack();
                    }

                    if (talkID == 70423)
                    {
                        ManagerBase<TerrainManager>.Instance.finalShow = 5;
                        ManagerBase<TerrainManager>.Instance.bossRun = true;
                        // 70423 also sets wdTime to 100 on the current character and starts a
                        // pooled SoundArea at the character's position, passing this object and
                        // 25.
                        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().wdTime = 100;
                        GameObject teGo = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound);
                        teGo.transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, 25,
                            ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                    }
                    if (talkID == 70428)//结束对话，释放出最后的女孩
                    {
                        ManagerBase<TerrainManager>.Instance.finalShow = 2;
                        ManagerBase<TerrainManager>.Instance.TalkOver();
                    }
                    
                    if (talkID == 70433)//终章第一阶段，成功看完片尾
                    {
                       ManagerBase<TerrainManager>.Instance.OverShow();
                    }

                    ContinueNext();
                    // This is set after ContinueNext, so the countdown restarts even when a
                    // follow-up line was just loaded.
                    talkOverTime = 50; //设置对话结束延迟
                }
            }
        }
    }

    private void FixedUpdate()
    {
        // The countdown runs in fixed steps, so its length follows the physics rate rather than
        // the frame rate.
        if (talkOverTime > 0)
        {
            talkOverTime -= 1;
        }
    }

    private void ContinueNext()
    {
        // Chained IDs load ID + 1, so a run of listed IDs plays in order until an unlisted ID ends
        // it. For example, 70002 leads to 70003, 70003 leads to 70004, and 70004 is not listed, so
        // dismissing it closes the box. A few IDs add spawns or flags, 70235 branches, and every
        // other ID closes.
        switch (talkID)
        {
            //根记忆自通
            case 70002:
            case 70003:
            case 70006:
            case 70009:
            case 70011:
            case 70014:
            case 70015:
            case 70016:
            case 70020:
            case 70021:
            case 70022:
            case 70025:
            case 70026:
            case 70029:
            case 70031:
            case 70032:
            case 70035:
            case 70037:
            case 70038:
            case 70040:
            case 70041:
            case 70044:
            case 70045:
            case 70048:
            case 70049:
            case 70050:
            case 70053:
            case 70059:
            case 70060:
            case 70062:
            case 70064:
            case 70065:
            case 70066:
            case 70067:
            case 70068:
            case 70071:
            case 70073:
            case 70075:
            case 70077:
            case 70083:
            case 70086:
            case 70087:
            case 70088:
            case 70089:
            case 70090:
            case 70091:
            case 70092:
            case 70093:
            case 70094:
            case 70095:
            case 70096:
            case 70097:
            case 70098:
            case 70099:
            case 70100:
            case 70101:
            case 70102:
            case 70103:
            case 70104:
            case 70105:
            case 70106:
            case 70107:
            case 70108:
            case 70109:
            case 70111:
            case 70112:
            case 70113:
            case 70114:
            case 70115:
            case 70116:
            case 70117:
            case 70118:
            case 70124:
            case 70130:
            case 70131:
            case 70132:
            case 70134:
            case 70135:
            case 70136:
            case 70138:
            case 70139:
            case 70140:
            case 70141:
            case 70142:
            case 70143:
            case 70147:
            case 70150:
            case 70152:
            case 70153:
            case 70154:
            case 70155:
            case 70157:
            case 70159:
            case 70160:
            case 70168:
            case 70169:
            case 70170:
            case 70171:
            case 70172:
            case 70173:
            case 70174:
            case 70175:
            case 70176:
            case 70177:
            case 70178:
            case 70179:
            case 70180:
            case 70181:
            case 70182:
            case 70183:
            case 70184:
            case 70185:
            case 70186:
            case 70187:
            case 70188:
            case 70189:
            case 70190:
            case 70191:
            case 70192:
            case 70195:
            case 70196:
            case 70197:
            case 70199:
            case 70200:
            case 70201:
            case 70202:
            case 70203:
            case 70204:
            case 70205:
            case 70206:
            case 70207:
            case 70208:
            case 70209:
            case 70210:
            case 70212:
            case 70215:
            case 70216:
            case 70217:
            case 70218:
            case 70219:
            case 70220:
            case 70222:
            case 70223:
            case 70224:
            case 70225:
            case 70226:
            case 70227:
            case 70228:
            case 70229:
            case 70230:
            case 70232:
            case 70233:
            case 70236:
            case 70237:
            case 70238:
            case 70239:
            case 70240:
            case 70241:
            case 70242:
            case 70249:
            case 70250:
            case 70251:
            case 70252:
            case 70254:
            case 70255:
            case 70256:
            case 70257:
            case 70258:
            case 70261:
            case 70263:
            case 70264:
            case 70265:
            case 70266:
            case 70267:
            case 70268:
            case 70269:
            case 70270:
            case 70271:
            case 70272:
            case 70274:
            case 70275:
            case 70276:
            case 70278:
            case 70280:
            case 70281:
            case 70282:
            case 70283:
            case 70285:
            case 70286:
            case 70287:
            case 70290:
            case 70291:
            case 70294:
            case 70295:
            case 70296:
            case 70297:
            case 70298:
            case 70299:
            case 70300:
            case 70301:
            case 70302:
            case 70303:
            case 70304:
            case 70307:
            case 70308:
            case 70313:
            case 70314:
            case 70316:
            case 70317:
            case 70318:
            case 70319:
            case 70320:
            case 70321:
            case 70322:
            case 70323:
            case 70324:
            case 70325:
            case 70326:
            case 70327:
            case 70328:
            case 70329:
            case 70330:
            case 70331:
            case 70333:
            case 70334:
            case 70335:
            case 70336:
            case 70337:
            case 70338:
            case 70339:
            case 70340:
            case 70341:
            case 70342:
            case 70343:
            case 70344:
            case 70345:
            case 70346:
            case 70347:
            case 70348:
            case 70349:
            case 70351:
            case 70352:
            case 70353:
            case 70354:
            case 70355:
            case 70356:
            case 70357:
            case 70358:
            case 70359:
            case 70360:
            case 70361:
            case 70362:
            case 70363:
            case 70364:
            case 70366:
            case 70367:
            case 70368:
            case 70369:
            case 70370:
            case 70371:
            case 70372:
            case 70373:
            case 70374:
            case 70375:
            case 70376:
            case 70377:
            case 70378:
            case 70379:
            case 70380:
            case 70381:
            case 70382:
            case 70383:
            case 70384:
            case 70385:
            case 70386:
            case 70387:
            case 70388:
            case 70390:
            case 70391:
            case 70392:
            case 70393:
            case 70394:
            case 70395:
            case 70396:
            case 70397:
            case 70398:
            case 70399:
            case 70401:
            case 70402:
            case 70406:
            case 70407:
            case 70408:
            case 70412:
            case 70413:
            case 70414:
            case 70415:
            case 70417:
            case 70418:
            case 70419:
            case 70420:
            case 70424:
            case 70425:
            case 70426:
            case 70427:
            case 70429:
            case 70430:
            case 70431:
            case 70432:
            case 70434:
            case 70435:
            case 70436:
            case 70437:
            case 70438:
            case 70439:
            case 70441:
            case 70443:
            case 70444:
            case 70445:
            case 70446:
            case 70447:
            case 70448:
            case 70449:
            case 70450:
            case 70452:
            case 70453:
                InputString(talkID + 1);
                break;
            // 70442 advances and spawns five pooled drunk objects at fixed positions with
            // FootPoint ID 999. A sixth is added only when recordDataDic[45] is not 2.
            case 70442:
                InputString(talkID + 1);
                GameObject teDrunk1 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                teDrunk1.transform.position = new Vector3(139.91f, 144.826f, 0f);
                teDrunk1.GetComponent<FootPoint>().ResetID(999);
                GameObject teDrunk2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                teDrunk2.transform.position = new Vector3(141.208f, 144.596f, 0f);
                teDrunk2.GetComponent<FootPoint>().ResetID(999);
                GameObject teDrunk3 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                teDrunk3.transform.position = new Vector3(142.14f, 143.996f, 0f);
                teDrunk3.GetComponent<FootPoint>().ResetID(999);
                GameObject teDrunk4 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                teDrunk4.transform.position = new Vector3(142.376f, 142.854f, 0f);
                teDrunk4.GetComponent<FootPoint>().ResetID(999);
                GameObject teDrunk5 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                teDrunk5.transform.position = new Vector3(141.684f, 142.082f, 0f);
                teDrunk5.GetComponent<FootPoint>().ResetID(999);
                if (ManagerBase<DataHub>.Instance.recordDataDic[45] != 2)
                {
                    GameObject teDrunk6 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_drunk);
                    teDrunk6.transform.position = new Vector3(140.715f, 141.760f, 0f);
                    teDrunk6.GetComponent<FootPoint>().ResetID(999);
                }
                break;
            // 70451 advances, clears everyBodyGather and sets CampRefresh. 70243 sets the same two
            // flags but closes instead of advancing.
            case 70451:
                InputString(talkID + 1);
                ManagerBase<TerrainManager>.Instance.everyBodyGather = false;
                ManagerBase<TerrainManager>.Instance.CampRefresh = true;
                break;
            // When recordDataDic[45] is 2, the next line is 70236. Otherwise 70236 is skipped and
            // 70237 plays.
            case 70235:
                if (ManagerBase<DataHub>.Instance.recordDataDic[45] == 2)
                {
                    InputString(talkID + 1);//如果触屏完成
                }
                else
                {
                    InputString(talkID + 2);//如果触屏未完成
                }

                break;
            case 70243:
                ManagerBase<TerrainManager>.Instance.everyBodyGather = false;
                ManagerBase<TerrainManager>.Instance.CampRefresh = true;
                Close();
                break; 
            
            //根记忆完
            case 99999:
                Close();
                break;
            default:
                Close();
                break;
        }
    }

    /// <summary>
    /// Entry point for every line. It stops any typing still running, clears the shown and typed
    /// text, opens the box and makes tkID current, so a call during typing replaces the old line.
    /// </summary>
    public void InputString(int tkID)
    {
        StopAllCoroutines();
        myTXT.text = "";
        tempTXT = "";
        window.SetActive(true);
        talkID = tkID;
        // The speaker name is the system text for the ID that DataHub returns for this talk. It is
        // joined to the line text by a colon and a newline.
        myTalk = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(ManagerBase<DataHub>.Instance.GetCharaIDByTalk(tkID)),
            ":\n", ManagerBase<TextManager>.Instance.GetTextByTalk(tkID));

        // Box height is 30 per text line. The line count is the text length divided by a
        // per-language character count, passed through FloatToInt_ByUp, plus 2. An 80-character
        // line in language 0 gives 2 + 2 = 4 lines and a height of 120, and so does a
        // 180-character line in language 1. Any other language leaves lin at 1 and the height at
        // 30.
        int lin = 1;
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0:  //简中
                lin = ToolManager.FloatToInt_ByUp(myTalk.Length / 40f) + 2;
                delay = 0.05f;
                break;
            case 1: //英文
                lin = ToolManager.FloatToInt_ByUp(myTalk.Length / 90f) + 2;
                delay = 0.02f;
                break;
            case 2: //繁中
                lin = ToolManager.FloatToInt_ByUp(myTalk.Length / 40f) + 2;
                delay = 0.05f;
                break;
        }
        SetSize(lin * 30f);
        StartCoroutine(DisplayText(myTalk.Length));
    }

    /// <summary>
    /// Hides the box and empties the text. talkID, myTalk and tempTXT keep their values.
    /// </summary>
    public void Close()
    {
        myTXT.text = "";
        window.SetActive(false);
    }

    //设置内容大小
    private void SetSize(float size)
    {
        // Width is fixed at 1000, and only the height follows the line length.
        window.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(1000, size);
    }

    //文字输出状态
    IEnumerator DisplayText(int len)
    {
        // Waits use unscaled time, so typing continues while Time.timeScale is 0. Each step
        // appends one character of myTalk, shows the text so far and plays a UI sound, so a line
        // of n characters takes n times delay seconds.
        int i = 0;
        while (i < len)
        {
            yield return new WaitForSecondsRealtime(delay);
            tempTXT += myTalk[i];
            myTXT.text = tempTXT;
            i += 1;
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9227);
        }
        // StopAllCoroutines ends every coroutine on this component, not only this one.
        StopAllCoroutines();
    }
}
