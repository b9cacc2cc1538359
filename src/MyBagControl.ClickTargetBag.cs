/*
 * Handles a tap on a slot of area 1, the dictionary that AreaIDTransToDic(1) returns, and decides
 * from shared drag and mode state what the tap does to the item there. ClickTargetBag parses the
 * slot key and passes it to WanToBuy while shopping, or otherwise to ClickTargetBagNormal.
 * ClickTargetBagNormal either picks an item up, resolves the drop of a held item (use, open, pack
 * into a container, merge, load ammo or move), quick-transfers it with isAllPush, or moves it to
 * area 0 while selling. A drop depends on an earlier pick-up: the pick-up branch fills startArea,
 * originPos, OffsetV2 and isTouchRotate, and the drop branch reads them back. A slot whose modelID
 * is 1 is treated as a cell covered by a larger item whose anchor key is held in id, so most paths
 * first resolve that anchor; GetLostItem moves an item to area 0 and drops at the character
 * whatever does not fit.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// Receives the slot key as text and converts it with ToolManager.GetNumberInt. Outside
    /// shopping mode the key goes straight to ClickTargetBagNormal. In shopping mode an occupied
    /// slot is offered to WanToBuy, and a slot with modelID 0 or lower is ignored.
    /// </summary>
    private void ClickTargetBag( string ps )
    {
        // posi is the area-1 slot key that every branch below works from.
        int posi = ToolManager.GetNumberInt( ps );
        if ( !isShopping )
        {
            ClickTargetBagNormal( posi );
            return;
        }
        else
        {
            // Only occupied slots can be bought. A modelID above 1 marks the item's own anchor
            // cell, so posi is passed as is. A value of exactly 1 marks a covered cell, so its id,
            // the anchor key, is passed instead; for example, tapping a covered cell whose id is
            // 10 sends 10.
            if ( AreaIDTransToDic( 1 )[posi].modelID > 0 )
            {
                if ( AreaIDTransToDic( 1 )[posi].modelID > 1 )
                {
                    WanToBuy( posi );
                }
                else
                {
                    WanToBuy( AreaIDTransToDic( 1 )[posi].id );
                }
            }
            return;
        }
    }
    /// <summary>
    /// Central tap handler for area 1. Outside shop and sell modes it resolves either a drop of the
    /// held item (isTouch), a quick transfer (isAllPush) or a new pick-up, in that order of checks.
    /// In sell mode it moves the tapped item to area 0 instead.
    /// </summary>
    private void ClickTargetBagNormal( int ps )
    {
        int posi = ps;
        
        // Drag, quick transfer and pick-up only run outside shop and sell modes; the else branch
        // at the end handles selling.
        if ( !isShopping && !isSell )
        {
            // The drop, quick-transfer and pick-up paths are skipped while endTouchPos is negative
            // or changingMagazineTime is above zero. The character refresh after this block still
            // runs.
            if ( endTouchPos >= 0 && changingMagazineTime <= 0 )
            {
                // isTouch is set by the pick-up branch further down, so this tap is the drop of an
                // item already held. startArea and originPos name its source slot.
                if ( isTouch )
                {
                    // Candidate actions for the drop. Several flags can be true at once, but the
                    // if/else chain below applies only the first of these: use, open, pack into a
                    // container, merge stacks, load ammo, or otherwise a plain move.
                    bool canPush = false;bool canUstAmmo = false;bool enableInBag=false;
                    bool canUseIt = false;
                    bool canOpenIt = false;
                    int usePosi = 0;
                    // usePosi is the anchor key of the target item. It is posi itself when the
                    // endTouchPos slot holds an item directly (modelID above 1), and otherwise it
                    // is the id stored in the posi slot.
                    if(AreaIDTransToDic(1)[endTouchPos].modelID>1)
                    {
                        usePosi = posi;
                    }
                    else
                    {
                        usePosi = AreaIDTransToDic(1)[posi].id;
                    }
                    
                    // Every action except the plain move needs an occupied target and a source
                    // slot that still exists in the start area.
                    if ( AreaIDTransToDic( 1 )[endTouchPos].modelID > 0
                        &&AreaIDTransToDic( startArea ).ContainsKey( originPos ) )//有物品在里面 
                    {
                        // A merge needs the same model on both sides and room below the dragged
                        // item's maxStack. For example, a target stack of 7 with maxStack 10
                        // allows a merge, while a target stack of 10 does not.
                        if ( AreaIDTransToDic( 1 )[usePosi].nowStack < AreaIDTransToDic( startArea )[originPos].GetData().maxStack
                            && AreaIDTransToDic( 1 )[usePosi].modelID == AreaIDTransToDic( startArea )[originPos].modelID )
                        {
                            canPush = true;//可以合并
                        }
                        
                        // Quick use and quick open only apply to a tap that starts and ends on the
                        // same area-1 slot while quickUseTime is still positive. Each resets
                        // quickUseTime to 0, so it fires only once per pick-up.
                        if( startArea==1&&endTouchPos == startTouchPos && quickUseTime > 0 )
                        {
                            // Usable items are models 3000 to 3999 whose data itemPos is not 2 and
                            // which are not listed in campBanItemList.
                            if ( AreaIDTransToDic( 1 )[usePosi].modelID >= 3000 && AreaIDTransToDic( 1 )[usePosi].modelID < 4000
                            &&AreaIDTransToDic(1)[ usePosi].GetData().itemPos != 2
                            &&!ManagerBase<DataHub>.Instance.campBanItemList.Contains(AreaIDTransToDic(1)[ usePosi].modelID))
                            {
                                canUseIt = true;
                                quickUseTime = 0;
                            }

                            // && binds tighter than ||, so this condition reads as: in bagList, or
                            // in both armorCheckList and bagCheckList.
                            if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( 1 )[usePosi].modelID )||
                                ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic( 1 )[usePosi].modelID )
                                && ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic( 1 )[usePosi].modelID ))
                            {
                                canOpenIt = true;
                                quickUseTime = 0;
                            }
                        }
                       
                        // Ammo can be loaded when the target is a model from 1000 to 1999, the
                        // dragged model is in ammoList and in that target's GetWeaponAmmoTypeList,
                        // and nowAmmoCount is below GetAmmoMax.
                        if ( AreaIDTransToDic( 1 )[usePosi].modelID >= 1000 && AreaIDTransToDic( 1 )[usePosi].modelID < 2000
                            && ManagerBase<DataHub>.Instance.ammoList.Contains( AreaIDTransToDic( startArea )[originPos].modelID )
                            && ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList( AreaIDTransToDic( 1 )[usePosi].modelID ).Contains( AreaIDTransToDic( startArea )[originPos].modelID )
                            && AreaIDTransToDic( 1 )[usePosi].nowAmmoCount < AreaIDTransToDic( 1 )[usePosi].GetAmmoMax() )
                        {
                            canUstAmmo = true;
                        }
                        // Containers in armorCheckList accept anything in ammoList. enableInBag is
                        // never set back to false afterwards, so the bagList rules below can only
                        // add acceptance.
                        if ( ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic( 1)[usePosi].modelID) && ManagerBase<DataHub>.Instance.ammoList.Contains( AreaIDTransToDic( startArea )[originPos].modelID ))
                        {
                            enableInBag = true;
                                               
                        }
                        // bagList containers filter their contents by container model. Models
                        // 4613, 4621 and 4624 to 4628 take anything that is not itself in bagList
                        // or bagCheckList. Models 4622 and 4623 take models 1000 to 2999. Model
                        // 4659 takes ammoBoxList entries. Any other container consults
                        // GetBagWhiteList for its own model.
                        if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( 1 )[usePosi].modelID ) )
                        {
                            if ( (AreaIDTransToDic( 1 )[usePosi].modelID >= 4624
                            && AreaIDTransToDic( 1 )[usePosi].modelID <= 4628) ||
                            (AreaIDTransToDic( 1 )[usePosi].modelID == 4613 ||
                            AreaIDTransToDic( 1 )[usePosi].modelID == 4621)
                            )
                            {
                                if ( !ManagerBase<DataHub>.Instance.bagList.Contains( AreaIDTransToDic( startArea )[originPos].modelID )&&
                                    !ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic( startArea )[originPos].modelID ))
                                {
                                    enableInBag = true;
                                }
                            }
                            else if ( AreaIDTransToDic( 1 )[usePosi].modelID > 4621
                                && AreaIDTransToDic( 1 )[usePosi].modelID <= 4623 )
                            {
                                if ( AreaIDTransToDic( startArea )[originPos].modelID >= 1000
                                    && AreaIDTransToDic( startArea )[originPos].modelID < 3000 )
                                {
                                    enableInBag = true;
                                }
                            }
                            else if ( AreaIDTransToDic( 1 )[usePosi].modelID == 4659 )
                            {
                                if ( ManagerBase<DataHub>.Instance.ammoBoxList.Contains( AreaIDTransToDic( startArea )[originPos].modelID ) )
                                {
                                    enableInBag = true;
                                }
                            }
                            else if ( ManagerBase<DataHub>.Instance.GetBagWhiteList(AreaIDTransToDic( 1 )[usePosi].modelID ).Contains( AreaIDTransToDic( startArea )[originPos].modelID ) )
                            {
                                enableInBag = true;
                            }
                        }
                        // Dropping an area-1 item onto its own anchor would merge it with itself,
                        // so the merge flag is cleared.
                        if( startArea==1 && originPos==usePosi )
                        {
                            canPush=false;
                        }
                    }
                    // Using consumes one unit: UseItem receives the model id, BagGoodsCountChange
                    // subtracts 1 at usePosi, and then BeClosed and ClickOver run.
                    if ( canUseIt )
                    {
                        ManagerBase<GameManager>.Instance.UseItem(AreaIDTransToDic(1)[ usePosi].modelID );
                        ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange( AreaIDTransToDic( 1 ), usePosi, -1 );
                        BeClosed();
                        ClickOver();
                    }
                    //打开包裹
                    else if ( canOpenIt )
                    {
                        // ClickOver runs first, and any open depot is closed before the
                        // container's exBagDic is shown through SwitchTheTargetBagWindow.
                        // unpackArea and unpackPos record which area-1 item was opened.
                        ClickOver();
                        if (isDepot)
                        {
                            CloseDepot();
                        }
                        if( AreaIDTransToDic( 1)[ usePosi].modelID > 0 )
                        {
                            SwitchTheTargetBagWindow( true, AreaIDTransToDic( 1 )[usePosi].exBagDic, AreaIDTransToDic( 1 )[usePosi].modelID );
                            unpackArea = 1;
                            unpackPos=usePosi;
                            ManagerBase<AudioManager>.Instance.PlayUIAudio( 9005 );
                        }
                        // The click menu and refit window are closed even when the modelID check
                        // above fails.
                        SwitchTheClickMenu( false, 0, 0 );
                        SwitchTheRefitWindow( false, 0, 0 );
                    }
                    //放入包裹
                    else if ( enableInBag )
                    {
                        // The container is the item at endTouchPos, or its anchor when that cell
                        // has modelID 1. AllTrans moves the source item into the container's
                        // exBagDic. A positive return is the count left over and is written back
                        // as the source stack; for example, a return of 5 leaves the source with
                        // nowStack 5. A return of -1 shows text 4.
                        if (AreaIDTransToDic(1)[endTouchPos].modelID>0)
                        {
                            Dictionary<int, CurrentItemData> bag1 =AreaIDTransToDic( 1 )[endTouchPos].exBagDic;
                            if(AreaIDTransToDic(1)[endTouchPos].modelID==1)
                            {
                                bag1 =AreaIDTransToDic( 1 )[AreaIDTransToDic( 1 )[endTouchPos].id].exBagDic;
                            }
                            int havLeft = ManagerBase<CurrentDataHub>.Instance.AllTrans( AreaIDTransToDic( startArea ), originPos, bag1, AreaIDTransToDic( startArea )[originPos] );
                            if ( havLeft > 0 )
                            {
                                AreaIDTransToDic( startArea )[originPos].nowStack = havLeft;

                            }
                            if ( havLeft == -1 )
                            {
                                ManagerBase<SystemMessageShow>.Instance.ShowMessage( ManagerBase<TextManager>.Instance.GetTextByTalk( 4 ) );
                            }
                            ClickOver();
                        }
                    }
                    //物品替换,直接换
                    else if ( canPush )
                    {
                        
                        // Both branches merge into area 1 at the anchor key: the id for a covered
                        // cell, or endTouchPos otherwise. TransBagGoods is called with true and
                        // the held rotation, and a positive return becomes the source's new stack.
                        if ( AreaIDTransToDic( 1 )[endTouchPos].modelID == 1 )
                        {
                            int havLeft = ManagerBase<CurrentDataHub>.Instance.TransBagGoods( AreaIDTransToDic( startArea ), originPos, AreaIDTransToDic( 1 ), AreaIDTransToDic( 1 )[endTouchPos].id, AreaIDTransToDic( startArea )[originPos], true,isTouchRotate );
                            if ( havLeft > 0 )
                            {
                                AreaIDTransToDic( startArea )[originPos].nowStack = havLeft;
                            }
                        }
                        else
                        {
                            int havLeft = ManagerBase<CurrentDataHub>.Instance.TransBagGoods( AreaIDTransToDic( startArea ), originPos, AreaIDTransToDic( 1 ), endTouchPos, AreaIDTransToDic( startArea )[originPos], true, isTouchRotate );
                            if ( havLeft > 0 )
                            {
                                AreaIDTransToDic( startArea )[originPos].nowStack = havLeft;
                            }
                        }
                        // ClickOver ends the merge whatever TransBagGoods returned.
                        ClickOver();
                    }
                    //弹药上膛
                    else if ( canUstAmmo )
                    {
                        // itemData is the anchor item, which holds the ammo counters. It is
                        // resolved through id when endTouchPos is a covered cell.
                        CurrentItemData itemData;
                        if(AreaIDTransToDic( 1 )[endTouchPos].modelID == 1 )
                        {
                            itemData=AreaIDTransToDic( 1 )[AreaIDTransToDic( 1 )[endTouchPos].id];
                        }
                        else
                        {
                            itemData=AreaIDTransToDic( 1 )[endTouchPos];
                        }
                        // ammoSpan is the free ammo capacity. A loaded item only accepts the ammo
                        // model it already holds. An empty one, with nowAmmoCount 0, takes any
                        // model that passed the checks above.
                        int ammoSpan = itemData.GetAmmoMax()- itemData.nowAmmoCount;
                        bool useThisAmmo=true;
                        if(itemData.nowAmmoCount>0&&itemData.nowAmmoType!=AreaIDTransToDic( startArea )[originPos].modelID)
                        {
                            useThisAmmo=false;
                        }
                        if(useThisAmmo)
                        {
                            // The whole stack fits, so it is added, the ammo model is recorded,
                            // and DestroyBagGoods removes the source slot. Example: max 30, loaded
                            // 25 and a stack of 3 gives 28, and the source is removed.
                            if ( AreaIDTransToDic( startArea )[originPos].nowStack <= ammoSpan )
                                {
                                    itemData.nowAmmoCount += AreaIDTransToDic( startArea )[originPos].nowStack;
                                    itemData.nowAmmoType = AreaIDTransToDic( startArea )[originPos].modelID;
                                    if ( itemData.nowAmmoCount > itemData.GetAmmoMax() )
                                    {
                                        itemData.nowAmmoCount = itemData.GetAmmoMax();
                                    }

                                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods( AreaIDTransToDic( startArea ), originPos );
                                    ClickOver();
                                }
                                else
                                {
                                    // The stack is larger than the span, so the source keeps the
                                    // excess and the count is clamped. Example: max 30, loaded 25
                                    // and a stack of 12 gives havLeft 7 and nowAmmoCount 37
                                    // clamped to 30, leaving a source stack of 7.
                                    int havLeft = AreaIDTransToDic( startArea )[originPos].nowStack - ammoSpan;
                                    itemData.nowAmmoCount += AreaIDTransToDic( startArea )[originPos].nowStack;
                                    itemData.nowAmmoType = AreaIDTransToDic( startArea )[originPos].modelID;
                                    if ( itemData.nowAmmoCount > itemData.GetAmmoMax() )
                                    {
                                        itemData.nowAmmoCount = itemData.GetAmmoMax();
                                    }
                                    AreaIDTransToDic( startArea )[originPos].nowStack = havLeft;
                                    ClickOver();
                                }
                        }
                        else
                        {
                            // A different ammo model is refused with text 5, and ClickOver runs.
                            ManagerBase<SystemMessageShow>.Instance.ShowMessage( ManagerBase<TextManager>.Instance.GetTextByTalk( 5) );
                            ClickOver();
                        }
                        
                    }
                    //在背包内挪位置
                    else
                    {
                        // Plain move inside area 1. The new anchor is the drop cell minus the grab
                        // offset stored at pick-up. For example, grabbing at (5,4) on an item
                        // anchored at (4,3) gives OffsetV2 (1,1), so dropping at (7,8) targets
                        // anchor (6,7).
                        bool cantTrans=false;//无法拖拽

                        fakeOriginPosV2=endTouchPosV2-OffsetV2;

                        //考虑是否背包之外，加一个禁止点
                        if(fakeOriginPosV2.x>0&&fakeOriginPosV2.x<=9
                        &&fakeOriginPosV2.y>0&&fakeOriginPosV2.y<=13)
                        {
                            // The grid accepted here runs x 1 to 9 and y 1 to 13. An anchor
                            // outside it leaves the tap without effect and without ClickOver.
                            // bagGridTurnDic turns the cell into its slot key.
                            fakeOriginPos=ManagerBase<DataHub>.Instance.bagGridTurnDic[fakeOriginPosV2];
                            // CheckGoodsOccupy lists every cell the held item would cover at the
                            // new anchor with the held rotation. A single cell off the grid blocks
                            // the move.
                            List<Vector2Int> willInPosi = ManagerBase<CurrentDataHub>.Instance.CheckGoodsOccupy( AreaIDTransToDic( 1), fakeOriginPos, AreaIDTransToDic( startArea )[originPos].GetData(), isTouchRotate );
                            for ( int i = 0; i < willInPosi.Count; i++ )
                            {
                                if(willInPosi[i].x>0&&willInPosi[i].x<=9
                                    &&willInPosi[i].y>0&&willInPosi[i].y<=13)
                                {
                                    //正确数值不再操作
                                }
                                else
                                {
                                    cantTrans=true;
                                    break;
                                }
                            }
                            //防止卡点在某个区域
                            if (!cantTrans)
                            {
                                // Each covered cell must be empty or belong to the held item
                                // itself, and a negative modelID always blocks. When startArea
                                // equals endArea, a covered cell (modelID 1) passes only if its
                                // anchor id is originPos, and an anchor cell passes only if it is
                                // originPos. This lets an item shift onto part of its own old
                                // footprint. When the areas differ, any occupied cell blocks.
                                bool canInBag = true;
                                for (int i = 0; i < willInPosi.Count; i++)
                                {
                                    if ( ( AreaIDTransToDic( 1 ) )[ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]]].modelID > 0 ||
                                        ( AreaIDTransToDic( 1 ) )[ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]]].modelID < 0 )
                                    {
                                        if(( AreaIDTransToDic( 1 ) )[ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]]].modelID<0)
                                        {
                                            canInBag = false;
                                            break;
                                        }
                                        if ( startArea == endArea )
                                        {
                                        

                                            //合并弹药
                                            if( ( AreaIDTransToDic( 1) )[ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]]].modelID==1)
                                            {
                                                if(( AreaIDTransToDic( 1 ) )[ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]]].id == originPos)
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    canInBag = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if ( ManagerBase<DataHub>.Instance.bagGridTurnDic[willInPosi[i]] == originPos )
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    canInBag = false;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            canInBag = false;
                                            break;
                                        }
                                    }
                                }

                                // targetBagType also restricts what area 1 may hold, and these
                                // checks can only clear canInBag. For example, an armorCheckList
                                // type accepts only ammoList models, and types 4613, 4621 and 4624
                                // to 4628 reject bagList and bagCheckList models.
                                if ( ManagerBase<DataHub>.Instance.armorCheckList.Contains(ManagerBase<CurrentDataHub>.Instance.targetBagType) && !ManagerBase<DataHub>.Instance.ammoList.Contains( AreaIDTransToDic( startArea )[originPos].modelID ) )
                                {
                                    canInBag = false;
                                }
                                if ( ( ManagerBase<CurrentDataHub>.Instance.targetBagType >= 4624 && ManagerBase<CurrentDataHub>.Instance.targetBagType <= 4628) ||
                                    (ManagerBase<CurrentDataHub>.Instance.targetBagType == 4613||
                                    ManagerBase<CurrentDataHub>.Instance.targetBagType == 4621))
                                {
                                    if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( startArea )[originPos].modelID) ||
                                        ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic( startArea )[originPos].modelID ) )
                                    {
                                        canInBag = false;//背包栏不过关
                                    }
                                }
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4273 && !ManagerBase<DataHub>.Instance.foodTypeList.Contains(AreaIDTransToDic( startArea )[originPos].modelID ) )
                                {
                                    canInBag = false;//食物栏不过关
                                }
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4614 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4615 )
                                {
                                    if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4614 && !ManagerBase<DataHub>.Instance.cardTypeList.Contains(AreaIDTransToDic( startArea )[originPos].modelID ) )
                                    {
                                        canInBag = false;//证件栏不过关
                                    }
                                    if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4615 && !ManagerBase<DataHub>.Instance.fileTypeList.Contains(AreaIDTransToDic( startArea )[originPos].modelID) )
                                    {
                                        canInBag = false;//档案栏不过关
                                    }
                                }
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4616 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4617 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4618 )
                                {
                                    if ( !ManagerBase<DataHub>.Instance.medicTypeList.Contains(AreaIDTransToDic( startArea )[originPos].modelID ) )
                                    {
                                        canInBag = false;//医药栏不过关
                                    }
                                }
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4619 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4620 )
                                {
                                    if ( !ManagerBase<DataHub>.Instance.toolTypeList.Contains(AreaIDTransToDic( startArea )[originPos].modelID) )
                                    {
                                        canInBag = false;//道具栏不过关
                                    }
                                }
                                // Types 4622 and 4623 use the same model range, 1000 to 2999, as
                                // the container rule in the drop checks above. Types 4659 and
                                // 4660/4661 rely on ammoBoxList and grenadeBoxList.
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4622 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4623 )
                                {
                                    if ( (AreaIDTransToDic( startArea )[originPos].modelID < 1000|| AreaIDTransToDic( startArea )[originPos].modelID >= 3000 ) )
                                    {
                                        canInBag = false;//弹药栏不过关
                                    }
                                }       
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4659 && !ManagerBase<DataHub>.Instance.ammoBoxList.Contains( AreaIDTransToDic( startArea )[originPos].modelID ) )
                                {
                                    canInBag = false;//弹药箱
                                }
                                if ( ManagerBase<CurrentDataHub>.Instance.targetBagType == 4660 || ManagerBase<CurrentDataHub>.Instance.targetBagType == 4661 )
                                {
                                    if ( !ManagerBase<DataHub>.Instance.grenadeBoxList.Contains( AreaIDTransToDic( startArea )[originPos].modelID ) )
                                    {
                                        canInBag = false;//道具箱
                                    }
                                }
                                if ( canInBag )
                                {

                                    // TransBagGoods gets false here, unlike the merge call, and
                                    // its return is not used. When canInBag is false, the tap ends
                                    // without ClickOver.
                                    ManagerBase<CurrentDataHub>.Instance.TransBagGoods( AreaIDTransToDic( startArea ), originPos, AreaIDTransToDic( 1), fakeOriginPos, AreaIDTransToDic( startArea )[originPos], false, isTouchRotate );
                                    ClickOver();
                                }
                            }
                        }

                    }
                }
                else if ( isAllPush )
                {
                    // Quick transfer: the tapped item, resolved to its anchor, goes to area 0 by
                    // default, or into a container found there.
                    if ( AreaIDTransToDic( 1 )[posi].modelID > 0 )
                    {
                        int havLeft=0;
                        int usePosi=0;
                        if(AreaIDTransToDic( 1 )[posi].modelID>1)
                        {
                            usePosi = posi;
                        }
                        else
                        {
                            usePosi = AreaIDTransToDic( 1 )[posi].id;
                        }

                        // bag1 starts as the area-0 dictionary. The container search only happens
                        // when the GameManager flag bossHPBar is set and targetBagType is from 400
                        // to 599.
                        Dictionary<int,CurrentItemData>bag1=AreaIDTransToDic( 0 );
                         if(ManagerBase<GameManager>.Instance.bossHPBar&&bag1==AreaIDTransToDic( 0 )
                         &&ManagerBase<CurrentDataHub>.Instance.targetBagType>= 400&&ManagerBase<CurrentDataHub>.Instance.targetBagType< 600)
                         { 
                                

                                    // First pass over area-0 entries, looked up by key 0 to
                                    // Count-1. Containers with a model-specific rule (4622/4623
                                    // for models 1000 to 2999, 4659 for ammoBoxList, otherwise the
                                    // container's GetBagWhiteList) are tried, along with
                                    // armorCheckList containers for ammoList items. The first
                                    // container with room wins.
                                    for ( int i = 0; i < AreaIDTransToDic( 0 ).Count; i++ )
                                        {
                                            if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( 0 )[i].modelID)
                                                )
                                            {// 装进杂物包的
                                                if ( (AreaIDTransToDic(0)[i]. modelID > 4621
                                                    && AreaIDTransToDic(0)[i]. modelID <= 4623))
                                                    {
                                                    if ( AreaIDTransToDic(1)[usePosi].modelID >= 1000
                                                        &&AreaIDTransToDic(1)[usePosi].modelID < 3000)
                                                    {
                                                        // AutoTidy is applied to the container before its
                                                        // cells are scanned. Cell k accepts the item when
                                                        // CheckSpaceByBag succeeds with the item's rotation,
                                                        // or with the other rotation when the GameManager
                                                        // flag yourHPBar is set, or when the cell holds the
                                                        // same model below maxStack. The first accepted cell
                                                        // fixes bag1 and leaves both loops.
                                                        AutoTidy( 0, AreaIDTransToDic(0)[i].exBagDic );
                                                        bool shouldBreak = false;
                                                        for (int k= 0; k< AreaIDTransToDic( 0 )[i].exBagDic.Count; k++)
                                                        {
                                                            if ( shouldBreak )
                                                            {
                                                                break;
                                                            }
                                                            bool can1 = false;
                                                            if ( ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1)[usePosi].GetData(), AreaIDTransToDic(1)[usePosi].isRotate )
                                                                || ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1 )[usePosi].GetData(), !AreaIDTransToDic( 1 )[usePosi].isRotate ) )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( !can1 && AreaIDTransToDic( 0 )[i].exBagDic[k].modelID == AreaIDTransToDic( 1 )[usePosi].modelID && AreaIDTransToDic( 0 )[i].exBagDic[k].nowStack < AreaIDTransToDic( 0 )[i].exBagDic[k].GetData().maxStack )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( can1 )
                                                            {
                                                                bag1 = AreaIDTransToDic( 0 )[i].exBagDic;
                                                                shouldBreak = true;
                                                                break;
                                                            }
                                                        }
                                                        // shouldBreak carries the inner break out to the
                                                        // loop over area-0 entries.
                                                        if ( shouldBreak )
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if ( AreaIDTransToDic(0)[i]. modelID == 4659 )
                                                {
                                                    // Model 4659 containers only take ammoBoxList items;
                                                    // they are tidied and scanned in the same way.
                                                    if ( ManagerBase<DataHub>.Instance.ammoBoxList.Contains( AreaIDTransToDic(1)[usePosi].modelID ) )
                                                    {
                                                        AutoTidy( 0, AreaIDTransToDic(0)[i].exBagDic );
                                                        bool shouldBreak = false;
                                                        for ( int k = 0; k < AreaIDTransToDic( 0 )[i].exBagDic.Count; k++ )
                                                        {
                                                            if ( shouldBreak )
                                                            {
                                                                break;
                                                            }
                                                            bool can1 = false;
                                                            if ( ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1)[usePosi].GetData(), AreaIDTransToDic(1)[usePosi].isRotate )
                                                                || ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1 )[usePosi].GetData(), !AreaIDTransToDic( 1 )[usePosi].isRotate ) )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( !can1 && AreaIDTransToDic( 0 )[i].exBagDic[k].modelID == AreaIDTransToDic( 1 )[usePosi].modelID && AreaIDTransToDic( 0 )[i].exBagDic[k].nowStack < AreaIDTransToDic( 0 )[i].exBagDic[k].GetData().maxStack )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( can1 )
                                                            {
                                                                bag1 = AreaIDTransToDic( 0 )[i].exBagDic;
                                                                shouldBreak = true;
                                                                break;
                                                            }
                                                        }
                                                        if ( shouldBreak )
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if ( ManagerBase<DataHub>.Instance.GetBagWhiteList(AreaIDTransToDic(0)[i].modelID).Contains( AreaIDTransToDic(1)[usePosi].modelID ) )
                                                {
                                                    // Any other bagList container accepts what its
                                                    // GetBagWhiteList lists, and uses the same
                                                    // tidy-and-scan.
                                                    AutoTidy( 0, AreaIDTransToDic(0)[i].exBagDic );
                                                    bool shouldBreak = false;
                                                    for ( int k = 0; k < AreaIDTransToDic( 0 )[i].exBagDic.Count; k++ )
                                                    {
                                                        if ( shouldBreak )
                                                        {
                                                            break;
                                                        }
                                                        bool can1 = false;
                                                        if ( ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1)[usePosi].GetData(), AreaIDTransToDic(1)[usePosi].isRotate )
                                                            || ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1 )[usePosi].GetData(), !AreaIDTransToDic( 1 )[usePosi].isRotate ) )
                                                        {
                                                            can1 = true;
                                                        }
                                                        if ( !can1 && AreaIDTransToDic( 0 )[i].exBagDic[k].modelID == AreaIDTransToDic( 1 )[usePosi].modelID && AreaIDTransToDic( 0 )[i].exBagDic[k].nowStack < AreaIDTransToDic( 0 )[i].exBagDic[k].GetData().maxStack )
                                                        {
                                                            can1 = true;
                                                        }
                                                        if ( can1 )
                                                        {
                                                            bag1 = AreaIDTransToDic( 0 )[i].exBagDic;
                                                            shouldBreak = true;
                                                            break;
                                                        }
                                                    }
                                                    if ( shouldBreak )
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            // This check runs for every area-0 entry, not only
                                            // bagList ones. An armorCheckList container is
                                            // therefore still tried for ammoList items when the
                                            // bagList scan of the same entry found no cell.
                                            if ( ManagerBase<DataHub>.Instance.armorCheckList.Contains(AreaIDTransToDic( 0 )[i].modelID ) && ManagerBase<DataHub>.Instance.ammoList.Contains( AreaIDTransToDic( 1 )[usePosi].modelID ) )
                                            {
                                                AutoTidy( 0, AreaIDTransToDic(0)[i].exBagDic );
                                                bool shouldBreak = false;
                                                for ( int k = 0; k < AreaIDTransToDic( 0 )[i].exBagDic.Count; k++ )
                                                {
                                                    if ( shouldBreak )
                                                    {
                                                        break;
                                                    }
                                                    bool can1 = false;
                                                    if ( ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1)[usePosi].GetData(), AreaIDTransToDic(1)[usePosi].isRotate )
                                                        || ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1 )[usePosi].GetData(), !AreaIDTransToDic( 1 )[usePosi].isRotate ) )
                                                    {
                                                        can1 = true;
                                                    }
                                                    if ( !can1 && AreaIDTransToDic( 0 )[i].exBagDic[k].modelID == AreaIDTransToDic( 1 )[usePosi].modelID && AreaIDTransToDic( 0 )[i].exBagDic[k].nowStack < AreaIDTransToDic( 0 )[i].exBagDic[k].GetData().maxStack )
                                                    {
                                                        can1 = true;
                                                    }
                                                    if ( can1 )
                                                    {
                                                        bag1 = AreaIDTransToDic( 0 )[i].exBagDic;
                                                        shouldBreak = true;
                                                        break;
                                                    }
                                                }
                                                if ( shouldBreak )
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    //杂物包穿件包
                                    if ( ManagerBase<GameManager>.Instance.bossHPBar&&bag1==AreaIDTransToDic( 0 )
                                        &&ManagerBase<CurrentDataHub>.Instance.targetBagType>= 400
                                        &&ManagerBase<CurrentDataHub>.Instance.targetBagType< 600)
                                     {
                                            // Second pass, under the same flag and type
                                            // conditions. It runs while bag1 ==
                                            // AreaIDTransToDic(0) still holds, which means the
                                            // first pass did not replace bag1 with a container's
                                            // exBagDic. Containers 4613, 4621 and 4624 to 4628 are
                                            // tried here.
                                            for ( int i = 0; i < AreaIDTransToDic( 0 ).Count; i++ )
                                            {
                                                if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( 0 )[i].modelID) )
                                                {
                                                    if ( (AreaIDTransToDic( 0)[i].modelID >= 4624
                                                        && AreaIDTransToDic( 0)[i].modelID <= 4628) ||
                                                        (AreaIDTransToDic( 0)[i].modelID == 4613 ||
                                                        AreaIDTransToDic( 0 )[i].modelID == 4621 ))
                                                    {
                                                        if ( ManagerBase<DataHub>.Instance.bagList.Contains(AreaIDTransToDic( 1)[usePosi].modelID) ||
                                                            ManagerBase<DataHub>.Instance.bagCheckList.Contains(AreaIDTransToDic( 1 )[usePosi].modelID ) )
                                                        {
                                                            // bagList and bagCheckList items are not put into
                                                            // these containers; continue moves on to the next
                                                            // area-0 entry.
                                                            continue;
                                                        }
                                                        AutoTidy( 0, AreaIDTransToDic(0)[i].exBagDic );
                                                        bool shouldBreak = false;
                                                        for ( int k = 0; k < AreaIDTransToDic( 0 )[i].exBagDic.Count; k++ )
                                                        {
                                                            if ( shouldBreak )
                                                            {
                                                                break;
                                                            }
                                                            bool can1 = false;
                                                            if ( ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1)[usePosi].GetData(), AreaIDTransToDic(1)[usePosi].isRotate )
                                                                || ManagerBase<GameManager>.Instance.yourHPBar && ManagerBase<CurrentDataHub>.Instance.CheckSpaceByBag( AreaIDTransToDic( 0 )[i].exBagDic, k, AreaIDTransToDic( 1 )[usePosi].GetData(), !AreaIDTransToDic( 1 )[usePosi].isRotate ) )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( !can1 && AreaIDTransToDic( 0 )[i].exBagDic[k].modelID == AreaIDTransToDic( 1 )[usePosi].modelID && AreaIDTransToDic( 0 )[i].exBagDic[k].nowStack < AreaIDTransToDic( 0 )[i].exBagDic[k].GetData().maxStack )
                                                            {
                                                                can1 = true;
                                                            }
                                                            if ( can1 )
                                                            {
                                                                bag1 = AreaIDTransToDic( 0 )[i].exBagDic;
                                                                shouldBreak = true;
                                                                break;
                                                            }
                                                        }
                                                        if ( shouldBreak )
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                    }
                                     // AllTrans moves the item from area 1 into bag1. A positive
                                     // return is written as the remaining stack on
                                     // CurrentDataHub.targetBag at usePosi, and -1 shows text 4.
                                     // RefreshAll runs whether or not anything moved.
                                     havLeft = ManagerBase<CurrentDataHub>.Instance.AllTrans( AreaIDTransToDic( 1 ), usePosi, bag1, AreaIDTransToDic( 1)[ usePosi] );    
                        if ( havLeft > 0 )
                        {
                                ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi].nowStack = havLeft;
                        }
                    if ( havLeft == -1 )
                    {
                        ManagerBase<SystemMessageShow>.Instance.ShowMessage( ManagerBase<TextManager>.Instance.GetTextByTalk( 4 ) );
                    }
                    RefreshAll();
                    }
                }
                else
                {

                    // Pick-up: only occupied slots start a drag. quickUseTime is set to 12, so a
                    // release on the same slot counts as a quick use or open while that value
                    // stays positive.
                    if ( AreaIDTransToDic( 1 )[posi].modelID > 0 )
                    {
                        quickUseTime=12;
                        isTouch=true;
                        startArea = 1;
                        startTouchPos = posi;
                        startTouchPosV2=ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];

                        // On multi-cell items the grab point and the anchor can differ. For a
                        // covered cell (modelID 1) the anchor coordinates come from its id.
                        // bagGridDic maps a slot key to a grid cell and bagGridTurnDic maps the
                        // cell back, so originPos is the anchor's key.
                        if( AreaIDTransToDic(1)[posi].modelID==1)
                        {
                            originItemPosV2=ManagerBase<DataHub>.Instance.bagGridDic[AreaIDTransToDic(1)[startTouchPos].id];
                        }
                        else
                        {
                            originItemPosV2=ManagerBase<DataHub>.Instance.bagGridDic[startTouchPos];
                        }
                        originPos = ManagerBase<DataHub>.Instance.bagGridTurnDic[originItemPosV2];

                        // OffsetV2 records where inside the item it was grabbed, and the drop
                        // branch subtracts it from endTouchPosV2. Right after pick-up,
                        // fakeOriginPosV2 equals the anchor cell.
                        OffsetV2=startTouchPosV2-originItemPosV2;

                        fakeOriginPosV2=startTouchPosV2-OffsetV2;
                        fakeOriginPos=ManagerBase<DataHub>.Instance.bagGridTurnDic[fakeOriginPosV2];
                       

                         // isTouchRotate copies the anchor's rotation so that later placement
                         // checks use it. PutDataToFollow and RefreshAll then run.
                         isTouchRotate=AreaIDTransToDic( 1 )[originPos].isRotate;
                        PutDataToFollow();
                        RefreshAll();
                }
                }
            }
                // RefreshCharaData runs for 1 and 2 after any of the branches above. The current
                // character's CharaControl reloads its equipment when nowChara is set.
                ManagerBase<CurrentDataHub>.Instance.RefreshCharaData( 1 );

            ManagerBase<CurrentDataHub>.Instance.RefreshCharaData( 2);
            if ( ManagerBase<CurrentDataHub>.Instance.nowChara != null )
            {
                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshEquipment();
            }

        }
        else
        {
            // Sell mode moves the tapped item, resolved to its anchor, from area 1 to area 0 with
            // AllTrans. Any positive remainder is written to targetBag, and -1 shows text 4.
            // RefreshPrice and RefreshAll then run.
            if ( isSell )
            {
                if ( AreaIDTransToDic( 1 )[posi].modelID > 0 )
                {
                    int usePosi=0;

                    if(AreaIDTransToDic( 1 )[posi].modelID>1)
                    {
                        usePosi = posi;
                    }
                    else
                    {
                        usePosi = AreaIDTransToDic( 1 )[posi].id;
                    }
                    int havLeft = ManagerBase<CurrentDataHub>.Instance.AllTrans( AreaIDTransToDic( 1 ), usePosi, AreaIDTransToDic( 0 ), AreaIDTransToDic( 1)[ usePosi] );

                    if ( havLeft > 0 )
                    {
                        ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi].nowStack = havLeft;
                    }
                    if ( havLeft == -1 )
                    {
                        ManagerBase<SystemMessageShow>.Instance.ShowMessage( ManagerBase<TextManager>.Instance.GetTextByTalk( 4 ) );
                    }
                    RefreshPrice();
                    RefreshAll();
                }
            }
        }
        // Runs on every call, whichever branch was taken.
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
    }
    /// <summary>
    /// Moves the area-1 item at ps, resolved to its anchor, into area 0 after passing it to
    /// NPCControl.RemoveItem. An empty slot does nothing.
    /// </summary>
    private void GetLostItem( int ps )
    {
        if ( AreaIDTransToDic( 1 )[ps].modelID > 0 )
        {
            int usePosi=0;

            if(AreaIDTransToDic( 1 )[ps].modelID>1)
            {
                usePosi = ps;
            }
            else
            {
                usePosi = AreaIDTransToDic( 1 )[ps].id;
            }
            ManagerBase<NPCControl>.Instance.RemoveItem( ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi] );
            // Whatever AllTrans cannot place is dropped at the character. For a positive return
            // the remainder is written to the slot first, so ResetData copies the leftover count;
            // for example, a return of 4 gives a drop object built from a stack of 4. On -1 the
            // whole item is dropped and text 4 is shown. A return of 0 drops nothing.
            int havLeft = ManagerBase<CurrentDataHub>.Instance.AllTrans( AreaIDTransToDic( 1 ), usePosi, AreaIDTransToDic( 0 ), AreaIDTransToDic( 1)[usePosi] );
            if ( havLeft > 0 )
            {
                ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi].nowStack = havLeft;
                // The drop object comes from ObjectPoolManager using the prefabs_DropItem prefab
                // and is placed at nowChara's position.
                GameObject lostItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject( ManagerBase<ResourcesHub>.Instance.prefabs_DropItem );
                lostItem.GetComponent<DropItem>().ResetData( ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi] );
                lostItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // ResetData reads the slot before DestroyBagGoods is called on it, so the order of
                // these calls must stay.
                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods( ManagerBase<CurrentDataHub>.Instance.targetBag, usePosi );
            }
            if ( havLeft == -1 )
            {
                GameObject lostItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject( ManagerBase<ResourcesHub>.Instance.prefabs_DropItem );
                lostItem.GetComponent<DropItem>().ResetData( ManagerBase<CurrentDataHub>.Instance.targetBag[usePosi] );
                lostItem.transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<SystemMessageShow>.Instance.ShowMessage( ManagerBase<TextManager>.Instance.GetTextByTalk( 4 ) );
                ManagerBase<CurrentDataHub>.Instance.DestroyBagGoods( ManagerBase<CurrentDataHub>.Instance.targetBag, usePosi );
            }
            RefreshAll();
        }
    }
}
