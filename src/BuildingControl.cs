/*
 * Drives an interactive world object whose behaviour is chosen by myType and, within a type, by
 * myID. A player overlapping its trigger is added to or removed from GameManager's touch list, and
 * Interplay then dispatches to the matching action. Actions include unlocking and opening doors,
 * searching or unlocking loot containers, and opening vendor, depot or NPC windows. lootCount
 * carries the lock and search state between interactions, so for doors and containers each
 * interaction advances one step. FixedUpdate fades the sprite in each physics step, watches a few
 * special IDs, and redraws the pet house when CurrentDataHub asks for it. OpenBag picks which bag
 * window to show and grants the skin rewards tied to two container IDs.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class BuildingControl : MonoBehaviour
{
    /// <summary>
    /// Selects the Interplay branch, decides whether the trigger callbacks register this object,
    /// and splits OpenBag into fixed window codes (above 4) or myID-based windows (4 and below).
    /// </summary>
    public int myType;

    public int boxLevel;

    /// <summary>
    /// BoxCollider2D on this object, cached in Awake; OpenDoor disables it together with myTRIG.
    /// </summary>
    private BoxCollider2D myCLD;

    /// <summary>
    /// CapsuleCollider2D on this object whose trigger callbacks feed the touch list; OpenDoor
    /// disables it.
    /// </summary>
    private CapsuleCollider2D myTRIG;

    /// <summary>
    /// Cached SpriteRenderer that OpenDoor swaps to the opened-state sprite.
    /// </summary>
    private SpriteRenderer mySprite;

    /// <summary>
    /// Cleared by OpenDoor once the door has opened.
    /// </summary>
    private bool canInterplay = false;

    public int lootMaxTime;

    /// <summary>
    /// Step counter for doors and containers. For type 1, any value above 0 means locked and 0
    /// means unlocked, so the next Interplay calls OpenDoor. For type 2, 0 opens the contents and 1
    /// starts looting. Values above 1 mean key-locked for the IDs Interplay lists. Example:
    /// container 512 at 2 drops to 1 when a key is consumed, and the next interaction calls
    /// StartLoot.
    /// </summary>
    public int lootCount;

    /// <summary>
    /// Interplay resets this to false just before a searched type-2 container opens its bag.
    /// </summary>
    public bool isPetSearch;

    // lootCount as Awake leaves it, which ReSetData restores.
    private int startLootCount;

    /// <summary>
    /// Caches the three components, normalises lootCount for doors, snapshots it, then sets the bag
    /// grid size from myID.
    /// </summary>
    private void Awake()
    {
        myCLD = base.transform.GetComponent<BoxCollider2D>();
        myTRIG = base.transform.GetComponent<CapsuleCollider2D>();
        mySprite = base.transform.GetComponent<SpriteRenderer>();
        // Every door starts locked at 1 whatever the inspector value was. This must run before the
        // snapshot below, or a restore would bring back the inspector value instead.
        if (myType == 1)
        {
            lootCount = 1;
        }
        startLootCount = lootCount;
        // Sets myBagX and myBagY per myID. For example, 502 gets 3 and 6, and 444 gets 7 and 11.
        // IDs not listed keep whatever values the fields already hold.
        switch (myID)
        {
            case 502:
            case 505:
                myBagX = 3;
                myBagY = 6;
                break;
            case 492:
            case 493:
            case 498:
            case 507:
            case 508:
            case 509:
            case 429:
            case 430:
                myBagX = 9;
                myBagY = 13;
                break;
            case 444:
            case 458:
            case 459:
            case 460:
            case 461:
            case 462:
            case 463:
            case 464:
            case 465:
            case 467:
            case 468:
            case 475:
            case 476:
            case 477:
            case 489:
            case 494:
            case 499:
            case 500:
            case 501:
            case 503:
            case 504:
                myBagX = 7;
                myBagY = 11;
                break;
            case 441:
            case 466:
            case 479:
            case 506:
            case 427:
            case 428:
                myBagX = 6;
                myBagY = 9;
                break;
            case 399:
                myBagX = 3;
                myBagY = 3;
                break;
        }
    }

    /// <summary>
    /// Runs every physics step and does three independent checks plus the sprite fade.
    /// </summary>
    private void FixedUpdate()
    {
        // The first operand skips objects with no SpriteRenderer. Otherwise alpha rises by 0.05
        // per step, so a sprite starting at alpha 0 takes about 20 fixed steps to become opaque.
        if ((base.transform.GetComponent<SpriteRenderer>()) && base.transform.GetComponent<SpriteRenderer>().color.a < 1)
        {
            base.transform.GetComponent<SpriteRenderer>().color += new Color(0, 0, 0, 0.05f);
        }
        // Object 521 returns itself to the pool on the first physics step where blackTime is
        // positive.
        if (myID == 521 && ManagerBase<GameManager>.Instance.blackTime > 0)
        {
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(base.gameObject);
        }
        // Pet house redraw. Setting refreshHouse back to false consumes the request, so the
        // sprites are rebuilt once per request instead of every step.
        if (myID == -12 && ManagerBase<CurrentDataHub>.Instance.refreshHouse)
        {
            ManagerBase<CurrentDataHub>.Instance.refreshHouse = false;
            // When the pet is unlocked, child 1 is shown and both children get sprites. For
            // example, petHouseLV 4 with petFood false gives child 0 image 97 and child 1 image
            // 94. When locked, child 0 gets image 99 and child 1 is hidden.
            if (ManagerBase<CurrentDataHub>.Instance.petUnlock)
            {
                base.transform.GetChild(1).gameObject.SetActive(true);
                // Level 4 and above uses the 97/93/94 image set, and lower levels use the 98/95/96
                // set. petFood picks between the two child-1 images in each set.
                if (ManagerBase<CurrentDataHub>.Instance.petHouseLV >= 4)
                {
                    base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[97];
                    if (ManagerBase<CurrentDataHub>.Instance.petFood)
                    {
                        base.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[93];
                    }
                    else
                    {
                        base.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[94];
                    }
                }
                else
                {
                    base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[98];
                    if (ManagerBase<CurrentDataHub>.Instance.petFood)
                    {
                        base.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[95];
                    }
                    else
                    {
                        base.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[96];
                    }
                }
            }
            else
            {
                base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[99];
                base.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        // While cris02Switch is false, container 527 is held at lootCount 1 at most. Interplay
        // then skips its locked branch and goes straight to StartLoot.
        if (myID == 527)
        {
            if (!ManagerBase<CurrentDataHub>.Instance.cris02Switch && lootCount > 1)
            {
                lootCount = 1;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
    }

    /// <summary>
    /// Registers this object with GameManager while a Player-tagged collider overlaps it. Only
    /// types 1, 2, 4, 5–20, 24, 28, 31, 32, 33 and 50 register.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        // The CheckTouchObs test stops the same object being added again on every physics step of
        // the overlap. This type list must match the one in OnTriggerExit2D, or objects could be
        // added but never removed.
        if ((myType == 1 || myType == 2 || myType == 4 || (myType >= 5 && myType <= 20) || myType == 24 || myType == 28 || myType == 31 || myType == 32 || myType == 33 || myType == 50) && collision.tag == "Player" && !ManagerBase<GameManager>.Instance.CheckTouchObs(base.gameObject))
        {
            ManagerBase<GameManager>.Instance.AddTouch(base.gameObject);
        }
    }

    /// <summary>
    /// Mirror of OnTriggerStay2D. It removes the object only if GameManager still holds it, so an
    /// exit without a matching add does nothing.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if ((myType == 1 || myType == 2 || myType == 4 || (myType >= 5 && myType <= 20) || myType == 24 || myType == 28 || myType == 31 || myType == 32 || myType == 33 || myType == 50) && collision.tag == "Player" && ManagerBase<GameManager>.Instance.CheckTouchObs(base.gameObject))
        {
            ManagerBase<GameManager>.Instance.RemoveTouch(base.gameObject);
        }
    }

    /// <summary>
    /// Performs the action for myType. Types with no case, and type 3, do nothing. Most
    /// window-opening cases first require the player bag to be closed, and many also require that
    /// GameManager reports no other window open.
    /// </summary>
    public void Interplay()
    {
        switch (myType)
        {
            case 3:
                break;
            // Weapon wall, opened only when neither the bag nor another window is open.
            case 50:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.OpenWeaponWall(false, 0);
                }
                break;
            // Door. Unlocking and opening are separate interactions: a found key only drops
            // lootCount to 0, and the next Interplay reaches OpenDoor.
            case 1:
                if (lootCount > 0)
                {
                    // The key item comes from DataHub.GetDoorKey(myID), and CheckBagThings gives
                    // its slot in the main bag, or a negative value if absent.
                    int keyPos = ManagerBase<CurrentDataHub>.Instance.CheckBagThings(ManagerBase<DataHub>.Instance.GetDoorKey(myID));
                    if (keyPos >= 0)
                    {
                        lootCount = 0;
                        // The key is consumed from the main bag slot. IDs 7030, 7034–7047 and 7051
                        // play sound 9022 and the rest play 9027. Record 30 is bumped only on this
                        // main-bag path.
                        ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, keyPos);
                        if (myID >= 7034 && myID <= 7047 || myID == 7030 || myID == 7051)
                        {
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = base.transform.position;
                        }
                        else
                        {
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9027).transform.position = base.transform.position;
                        }
                        ManagerBase<DataHub>.Instance.GetRecord(30, 1);
                    }
                    else
                    {
                        // Falls back to items with modelID 4614 or 4615, searching each one's
                        // exBagDic. The key is consumed from the first inner bag that holds it.
                        for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4614 || ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4615)
                            {
                                keyPos = ManagerBase<CurrentDataHub>.Instance.CheckOtherBagThings(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, ManagerBase<DataHub>.Instance.GetDoorKey(myID));
                                if (keyPos >= 0)
                                {
                                    lootCount = 0;
                                    ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, keyPos);
                                    break;
                                }
                            }
                        }
                        // keyPos keeps the last search result, so it is negative here only when no
                        // inner bag had the key.
                        if (keyPos >= 0)
                        {
                            if (myID >= 7034 && myID <= 7047 || myID == 7030 || myID == 7051)
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = base.transform.position;
                            }
                            else
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9027).transform.position = base.transform.position;
                            }
                        }
                        else if (myID >= 7034 && myID <= 7047 || myID == 7030 || myID == 7051)
                        {
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9021).transform.position = base.transform.position;
                        }
                        else
                        {
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9026).transform.position = base.transform.position;
                            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(7));
                        }
                    }
                }
                else
                {
                    OpenDoor();
                }
                break;
            // Container. lootCount 0 opens its contents. Otherwise, the IDs in the test below go
            // through a lock check, and any other ID starts looting directly.
            case 2:
                if (lootCount > 0)
                {
                    if (myID >= 510 && myID <= 518 || myID >= 522 && myID <= 525 || myID == 489 || myID == 527 || myID == 529)
                    {
                        // At 1 the container is unlocked, so the search begins.
                        if (lootCount == 1)
                        {
                            ManagerBase<GameManager>.Instance.StartLoot();
                            break;
                        }
                        // Containers 527 and 529 above 1 only play 9026. No key path unlocks them
                        // here, so they wait for lootCount to be lowered elsewhere, such as the
                        // 527 clamp in FixedUpdate.
                        if (myID == 527 || myID == 529)
                        {
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9026).transform.position = base.transform.position;
                            break;
                        }
                        // Key search as for doors, except success sets lootCount to 1 rather than
                        // 0, so the following interaction starts looting.
                        int keyPos = ManagerBase<CurrentDataHub>.Instance.CheckBagThings(ManagerBase<DataHub>.Instance.GetDoorKey(myID));
                        if (keyPos >= 0)
                        {
                            lootCount = 1;
                            ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag, keyPos);
                            // Unlock sound: 9225 for 510–518 and 522–525, and 9022 for 489.
                            if (myID >= 510 && myID <= 518 || myID >= 522 && myID <= 525)
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9225).transform.position = base.transform.position;
                            }
                            else if (myID == 489)
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = base.transform.position;
                            }
                        }
                        else
                        {
                            // Scans inner bags of items with modelID 4614 or 4615. A miss
                            // continues to the next item, so keyPos ends negative when no inner
                            // bag held the key, or stays at the main-bag result when no such item
                            // exists.
                            for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                            {
                                if (ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4614 || ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4615)
                                {
                                    keyPos = ManagerBase<CurrentDataHub>.Instance.CheckOtherBagThings(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, ManagerBase<DataHub>.Instance.GetDoorKey(myID));
                                    if (keyPos < 0)
                                    {
                                        continue;
                                    }
                                    lootCount = 1;
                                    ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, keyPos);
                                    break;
                                }
                            }
                            if (keyPos >= 0)
                            {
                                if (myID >= 510 && myID <= 518 || myID >= 522 && myID <= 525)
                                {
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(9225).transform.position = base.transform.position;
                                }
                                else if (myID == 489)
                                {
                                    ManagerBase<AudioManager>.Instance.PlayGameSound(9022).transform.position = base.transform.position;
                                }
                            }
                            else if (myID >= 510 && myID <= 518 || myID >= 522 && myID <= 525)
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9026).transform.position = base.transform.position;
                                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(7));
                            }
                            else if (myID == 489)
                            {
                                ManagerBase<AudioManager>.Instance.PlayGameSound(9021).transform.position = base.transform.position;
                                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(7));
                            }
                        }
                        break;
                    }
                    ManagerBase<GameManager>.Instance.StartLoot();
                }
                else
                {
                    // A searched container reopens its stored contents through OpenBag, which
                    // passes myID as the window code because myType 2 is 4 or below.
                    isPetSearch = false;
                    OpenBag();
                }
                break;
            case 4:
                // The level stage opens only while blackTime is 0 or less.
                if (ManagerBase<GameManager>.Instance.blackTime <= 0)
                {
                    ManagerBase<LevelStageControl>.Instance.BeOpened();
                }
                break;
            case 5:
                // Sell mode must be set before OpenBag, which then shows window code -2.
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    ManagerBase<MyBagControl>.Instance.ChangeSell(true);
                    OpenBag();
                }
                break;
            case 6:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    // While mission 60062 is held and its term 0 is unmet, the first interaction
                    // advances that term, plays dialogue 70441 and sets the two TerrainManager
                    // flags instead of opening the shop.
                    bool openShop = true;
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60062) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60062, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60062, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70441);
                        ManagerBase<TerrainManager>.Instance.everyBodyGather = true;
                        ManagerBase<TerrainManager>.Instance.CampRefresh = true;
                    }
                    if (openShop)
                    {
                        // Shopping and black-shop flags are set before OpenBag shows window code
                        // -3.
                        ManagerBase<MyBagControl>.Instance.ChangeShopping(true);
                        ManagerBase<MyBagControl>.Instance.ChangeBlackShop(true);
                        OpenBag();
                    }
                }
                break;
            case 7:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    ManagerBase<NPCControl>.Instance.ZevialTalk();
                }
                break;
            case 8:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    // The else-if chain lets at most one mission step fire per interaction,
                    // checked in the order 60009, 60010, 60011, 60035, 60061. Each one that fires
                    // advances its own term and plays its dialogue, and the shop stays closed that
                    // time.
                    bool openShop = true;
                    if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60009) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60009, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60009, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70020);
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60010) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60010, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60010, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70024);
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60011) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60011, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60011, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70029);
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60035) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60035, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60035, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70145);
                    }
                    else if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60061) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60061, 0))
                    {
                        ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60061, 0, 1);
                        openShop = false;
                        ManagerBase<TalkSystem>.Instance.InputString(70434);
                    }
                    if (openShop)
                    {
                        // With no mission step pending, the shop opens as window code -5.
                        ManagerBase<MyBagControl>.Instance.ChangeShopping(true);
                        OpenBag();
                    }
                }
                break;
            case 9:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_Skill();
                }
                break;
            case 10:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    // OpenBag shows CurrentDataHub.scavBag as window -7 instead of myBag. ScavHint
                    // runs after the window is set up.
                    ManagerBase<MyBagControl>.Instance.ChangeIns(true);
                    OpenBag();
                    ManagerBase<MyBagControl>.Instance.ScavHint();
                }
                break;
            case 11:
                if (!ManagerBase<MyBagControl>.Instance.isOpen)
                {
                    // Uses OpenDepot rather than OpenBag, so no target bag window is switched.
                    ManagerBase<MyBagControl>.Instance.ChangeDepot(true);
                    OpenDepot();
                }
                break;
            case 12:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_Collect();
                }
                break;
            case 13:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_Nurse();
                }
                break;
            case 14:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_Chef();
                    // Each time the chef window opens, it also reports progress on term 0 of quest
                    // 61007.
                    ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(61007, 0, 1);
                }
                break;
            case 15:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_Pet();
                }
                break;
            case 16:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.OtakuTalk();
                }
                break;
            case 17:
                // Equivalent to: bag closed, no window open, and either quest 60012's state check
                // plus term 0 of 60013 both pass, or the first value from GetNowFile is 145.
                if (!(ManagerBase<MyBagControl>.Instance.isOpen || ManagerBase<GameManager>.Instance.CheckWindowOpen() ||
                    !((ManagerBase<CurrentDataHub>.Instance.CheckQuestState(60012) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60013, 0)) || ManagerBase<CurrentDataHub>.Instance.GetNowFile()[0] == 145)
                    ))
                {
                    ManagerBase<PCManager>.Instance.OpenPC();
                }

                break;
            case 18:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    // Shopping mode and window code -15 come first, then the quick-repair panel
                    // opens on top.
                    ManagerBase<MyBagControl>.Instance.ChangeShopping(true);
                    OpenBag();
                    ManagerBase<MyBagControl>.Instance.OpenQuickRepair();
                }
                break;
            case 19:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BeOpened_ExpressBox();
                }
                break;
            case 20:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.EchoTalk();
                }
                break;
            case 24:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.BossTalk();
                }
                break;
            case 28:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    // Cases 28, 31 and 32 pass this object's position to their talk call.
                    ManagerBase<NPCControl>.Instance.SantaTalk(base.transform.position);
                }
                break;
            case 31:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.WealthTalk(base.transform.position);
                }
                break;
            case 32:
                if (!ManagerBase<MyBagControl>.Instance.isOpen && !ManagerBase<GameManager>.Instance.CheckWindowOpen())
                {
                    ManagerBase<NPCControl>.Instance.TSUKTalk(base.transform.position);
                }
                break;
            case 33:
                // Type 33 has no bag or window guard and always shows talk text 40.
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(40), 40);
                break;

        }
    }

    /// <summary>
    /// Disables both colliders and canInterplay, swaps to the opened sprite chosen by myID, and
    /// always ends with sound 9028 at the door's position.
    /// </summary>
    private void OpenDoor()
    {
        myCLD.enabled = false;
        myTRIG.enabled = false;
        canInterplay = false;
        switch (myID)
        {
            case 7000:
            case 7002:
            case 7004:
            case 7006:
            case 7008:
            case 7010:
            case 7012:
            case 7014:
            case 7016:
            case 7018:
            case 7020:
            case 7022:
            case 7024:
            case 7026:
            case 7028:
            case 7030:
            case 7032:
            case 7034:
            case 7036:
            case 7038:
            case 7040:
            case 7042:
            case 7044:
            case 7046:
            case 7048:
                // Even IDs 7000–7048 switch to the image keyed one higher. For example, 7010 shows
                // imageDic[7011].
                mySprite.sprite = ManagerBase<ResourcesHub>.Instance.imageDic[myID + 1];
                break;
            // The odd IDs listed here leave the sprite unchanged but still get the closing 9028
            // sound.
            case 7031:
                break;
            case 7001:
                break;
            case 7003:
                break;
            case 7005:
                break;
            case 7007:
                break;
            case 7009:
                break;
            case 7011:
                break;
            case 7013:
                break;
            case 7015:
                break;
            case 7017:
                break;
            case 7019:
                break;
            case 7021:
                break;
            case 7023:
                break;
            case 7025:
                break;
            case 7027:
                break;
            case 7029:
                break;
            case 7033:
                break;
            case 7035:
                break;
            case 7037:
                break;
            case 7039:
                break;
            case 7041:
                break;
            case 7043:
                break;
            case 7045:
                break;
            case 7047:
                break;
            case 7051:
                // Door 7051 reuses image 7031 and spawns four 8098 effects at offsets (0,4.5),
                // (0,10), (-7,4.5) and (-7,10) from its position. It plays 9071 twice, then the
                // shared 9028.
                mySprite.sprite = ManagerBase<ResourcesHub>.Instance.imageDic[7031];
                ManagerBase<FXManager>.Instance.CreateNewFX(8098, base.gameObject,
                    2, 0, 0, 0, 0, 600f, false, base.transform.position + new Vector3(0, 4.5f, 0), Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8098, base.gameObject,
                    2, 0, 0, 0, 0, 600f, false, base.transform.position + new Vector3(0, 10f, 0), Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8098, base.gameObject,
                    2, 0, 0, 0, 0, 600f, false, base.transform.position + new Vector3(-7f, 4.5f, 0), Vector3.up, 0);
                ManagerBase<FXManager>.Instance.CreateNewFX(8098, base.gameObject,
                    2, 0, 0, 0, 0, 600f, false, base.transform.position + new Vector3(-7f, 10f, 0), Vector3.up, 0);

                ManagerBase<AudioManager>.Instance.PlayGameSound(9071).transform.position = base.transform.position;
                ManagerBase<AudioManager>.Instance.PlayGameSound(9071).transform.position = base.transform.position;
                break;
        }
        ManagerBase<AudioManager>.Instance.PlayGameSound(9028).transform.position = base.transform.position;
    }

    /// <summary>
    /// Opens the player bag first, then the target window. The window content and code depend on
    /// myType.
    /// </summary>
    public void OpenBag()
    {
        ManagerBase<MyBagControl>.Instance.BeOpened();
        // Types above 4 map to fixed negative codes, from -2 for type 5 through -8 for type 11,
        // and -15 for type 18. Other types above 4 get only BeOpened.
        if (myType > 4)
        {
            switch (myType)
            {
                case 5:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -2);
                    break;
                case 6:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -3);
                    break;
                case 7:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -4);
                    break;
                case 8:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -5);
                    break;
                case 9:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -6);
                    break;
                case 10:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, ManagerBase<CurrentDataHub>.Instance.scavBag, -7);
                    break;
                case 11:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -8);
                    break;
                case 18:
                    ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, -15);
                    break;
            }
        }
        else
        {
            // Doors and containers pass their own myID as the window code, and type 2 also shows
            // the get-all button.
            ManagerBase<MyBagControl>.Instance.SwitchTheTargetBagWindow(true, myBag, myID);
            if (myType == 2)
            {
                ManagerBase<MyBagControl>.Instance.GetAllButtonShow();
            }
            // Because this block sits in the branch for types 4 and below, container 527 grants
            // skins only when its myType is 4 or less.
            if (myID == 527 && ManagerBase<CurrentDataHub>.Instance.cris02GetSKinCount > 0 &&
                ManagerBase<CurrentDataHub>.Instance.CheckCharaSkinListIsNotNull())
            {
                // The counter is zeroed before drawing, so the reward is handed out once per
                // nonzero count. Nine random skins are granted, then SaveSkill persists them.
                ManagerBase<CurrentDataHub>.Instance.cris02GetSKinCount = 0;
                int skin1 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin1);
                int skin2 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin2);
                int skin3 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin3);
                int skin4 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin4);
                int skin5 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin5);
                int skin6 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin6);
                int skin7 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin7);
                int skin8 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin8);
                int skin9 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
                ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin9);
                ManagerBase<CurrentDataHub>.Instance.SaveSkill();
                // The nine skins are announced in three groups of three: at once, after 7 and
                // after 14. Each group appears only if its first skin is above 0. For example, if
                // skin7 is 0, only two popups show.
                if (skin1 > 0)
                {
                    ManagerBase<GetSkinMessage>.Instance.ShowGet(skin1, skin2, skin3);
                }
                if (skin4 > 0)
                {
                    ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skin4, skin5, skin6, 7f);
                }
                if (skin7 > 0)
                {
                    ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skin7, skin8, skin9, 14f);
                }
            }
        }
        // Unlike 527, this block runs for any myType. It grants the same nine-skin reward and then
        // clears the minimap sign position.
        if (myID == 528 && ManagerBase<CurrentDataHub>.Instance.cris03GetSKinCount > 0 &&
            ManagerBase<CurrentDataHub>.Instance.CheckCharaSkinListIsNotNull())
        {
            ManagerBase<CurrentDataHub>.Instance.cris03GetSKinCount = 0;
            int skin1 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin1);
            int skin2 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin2);
            int skin3 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin3);
            int skin4 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin4);
            int skin5 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin5);
            int skin6 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin6);
            int skin7 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin7);
            int skin8 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin8);
            int skin9 = ManagerBase<CurrentDataHub>.Instance.GetRandomCharaSkin();
            ManagerBase<CurrentDataHub>.Instance.GetCharaSkin(skin9);
            ManagerBase<CurrentDataHub>.Instance.SaveSkill();
            if (skin1 > 0)
            {
                ManagerBase<GetSkinMessage>.Instance.ShowGet(skin1, skin2, skin3);
            }
            if (skin4 > 0)
            {
                ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skin4, skin5, skin6, 7f);
            }
            if (skin7 > 0)
            {
                ManagerBase<GetSkinMessage>.Instance.ShowGetWait(skin7, skin8, skin9, 14f);
            }
            ManagerBase<MiniMapNew>.Instance.ClearSignPos();
        }
        // Containers 510–518 also play 9029 at their position when opened.
        if (myID >= 510 && myID <= 518)
        {
            ManagerBase<AudioManager>.Instance.PlayGameSound(9029).transform.position = base.transform.position;
        }
    }

    /// <summary>
    /// Opens the player bag and then the depot view, with no target bag window switched.
    /// </summary>
    private void OpenDepot()
    {
        ManagerBase<MyBagControl>.Instance.BeOpened();
        ManagerBase<MyBagControl>.Instance.OpenDepot();
    }
}
