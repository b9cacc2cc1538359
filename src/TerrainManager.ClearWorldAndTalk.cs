/*
 * Lays floor tiles from the terrain dictionaries into the base and overlay tilemaps. It either
 * lays every stored tile at once, or lays a window around the current character and wipes the
 * bands just outside it. It also clears the tilemaps under the first child. It also scripts a
 * tutorial: each public entry point starts a coroutine that waits a fixed number of seconds, then
 * queues dialogue ids to TalkSystem, spawns sounds and effects at fixed world positions, moves the
 * character or sets flags on this manager. Several steps move CurrentDataHub's nowChara directly,
 * so a current character must exist when they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    [SerializeField] private int worldAreaOffset = 21;

    /// <summary>
    /// Each call with isAll false lays newly entered cells around the character and removes cells
    /// left behind. With isAll true it lays every stored cell and removes nothing.
    /// </summary>
    void RefreshTileO()
    {
        if (!isAll)
        {
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                // The cell is read from floorAdd_TLMP and reused on floorBase_TLMP, so both layers
                // are indexed by the same coordinates.
                UnityEngine.Vector3Int mywh = floorAdd_TLMP.WorldToCell(ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
                //地板
                for (int keyI = -mySightX; keyI < mySightX + 1; keyI++)
                {
                    // The window is 2*mySightX+1 by 2*mySightY+1 cells centred on the character;
                    // with mySightX = 8 it spans columns -8..8.
                    for (int keyJ = -mySightY; keyJ < mySightY + 1; keyJ++)
                    {
                        // Cells outside 0..worldMaxX-1 and 0..worldMaxY-1 are skipped, so near the
                        // world edge the window is clipped. Every in-bounds cell needs an entry in
                        // both dictionaries, or the indexer throws KeyNotFoundException.
                        if (mywh.x + keyI >= 0 && mywh.x + keyI < worldMaxX - 0 && mywh.y + keyJ >= 0 && mywh.y + keyJ < worldMaxY - 0)
                        {
                            // Only empty cells are laid, so cells placed on earlier calls keep
                            // their tile and rotation and are not fetched again.
                            if (floorBase_TLMP.GetTile(mywh + new Vector3Int(keyI, keyJ, 0)) == null)
                            {
                                floorBase_TLMP.SetTile(mywh + new Vector3Int(keyI, keyJ, 0), ManagerBase<ResourcesHub>.Instance.tileBaseDic[terrainDataDic_Floor[mywh + new Vector3Int(keyI, keyJ, 0)].tileModelID]);
                                // eulerAngles.z is reported in 0..360, so a stored tileRotZ such
                                // as -90 never equals the 270 read back and its matrix is always
                                // written.
                                if (floorBase_TLMP.GetTransformMatrix(mywh + new Vector3Int(keyI, keyJ, 0)).rotation.eulerAngles.z != terrainDataDic_Floor[mywh + new Vector3Int(keyI, keyJ, 0)].tileRotZ)
                                {
                                    // The matrix only rotates about z, with no offset and unit
                                    // scale.
                                    Matrix4x4 tranM = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_Floor[mywh + new Vector3Int(keyI, keyJ, 0)].tileRotZ), Vector3.one);

                                    //坐标，平移，旋转，缩放
                                    floorBase_TLMP.SetTransformMatrix(mywh + new Vector3Int(keyI, keyJ, 0), tranM);
                                }
                            }

                            // The overlay layer follows the same rule as the base layer, reading
                            // terrainDataDic_AddFloor.
                            if (floorAdd_TLMP.GetTile(mywh + new Vector3Int(keyI, keyJ, 0)) == null)
                            {
                                floorAdd_TLMP.SetTile(mywh + new Vector3Int(keyI, keyJ, 0), ManagerBase<ResourcesHub>.Instance.tileBaseDic[terrainDataDic_AddFloor[mywh + new Vector3Int(keyI, keyJ, 0)].tileModelID]);
                                if (floorAdd_TLMP.GetTransformMatrix(mywh + new Vector3Int(keyI, keyJ, 0)).rotation.eulerAngles.z != terrainDataDic_AddFloor[mywh + new Vector3Int(keyI, keyJ, 0)].tileRotZ)
                                {
                                    Matrix4x4 tranM = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_AddFloor[mywh + new Vector3Int(keyI, keyJ, 0)].tileRotZ), Vector3.one);
                                    floorAdd_TLMP.SetTransformMatrix(mywh + new Vector3Int(keyI, keyJ, 0), tranM);
                                }
                            }
                        }
                    }
                }

                // Clears a 10-column strip starting just past column mySightX, the last
                // column the fill loop lays. With mySightX = 8 it clears columns 9..18.
                for (int rightI = mySightX + 1; rightI < mySightX + 11; rightI++)
                {
                    // Rows reach five past the window on each side, -mySightY-5..mySightY+5, so
                    // cells just off the window's corners are also removed.
                    for (int rightJ = -mySightY - 5; rightJ < mySightY + 6; rightJ++)
                    {
                        // The null check skips a SetTile call on cells that are already empty.
                        if (floorBase_TLMP.GetTile(mywh + new Vector3Int(rightI, rightJ, 0)) != null)
                            floorBase_TLMP.SetTile(mywh + new Vector3Int(rightI, rightJ, 0), null);
                        if (floorAdd_TLMP.GetTile(mywh + new Vector3Int(rightI, rightJ, 0)) != null)
                            floorAdd_TLMP.SetTile(mywh + new Vector3Int(rightI, rightJ, 0), null);
                    }
                }

                // Mirrors the right strip: columns -mySightX-10..-mySightX-1, e.g. -18..-9 for
                // mySightX = 8, leaving column -mySightX to the fill loop.
                for (int leftI = -mySightX - 10; leftI < -mySightX; leftI++)
                {
                    for (int leftJ = -mySightY - 5; leftJ < mySightY + 6; leftJ++)
                    {
                        if (floorBase_TLMP.GetTile(mywh + new Vector3Int(leftI, leftJ, 0)) != null)
                            floorBase_TLMP.SetTile(mywh + new Vector3Int(leftI, leftJ, 0), null);
                        if (floorAdd_TLMP.GetTile(mywh + new Vector3Int(leftI, leftJ, 0)) != null)
                            floorAdd_TLMP.SetTile(mywh + new Vector3Int(leftI, leftJ, 0), null);
                    }
                }

                // Top strip starts just past row mySightY, the last filled row, like the
                // right-hand column.
                for (int topI = -mySightX - 5; topI < mySightX + 6; topI++)
                {
                    for (int topJ = mySightY + 1; topJ < mySightY + 11; topJ++)
                    {
                        if (floorBase_TLMP.GetTile(mywh + new Vector3Int(topI, topJ, 0)) != null)
                            floorBase_TLMP.SetTile(mywh + new Vector3Int(topI, topJ, 0), null);
                        if (floorAdd_TLMP.GetTile(mywh + new Vector3Int(topI, topJ, 0)) != null)
                            floorAdd_TLMP.SetTile(mywh + new Vector3Int(topI, topJ, 0), null);
                    }
                }

                // Covers rows -mySightY-10..-mySightY-1 and columns -mySightX-6..mySightX+5, one
                // column further left than the top strip starts.
                for (int downI = -mySightX - 6; downI < mySightX + 6; downI++)
                {
                    for (int downJ = -mySightY - 10; downJ < -mySightY; downJ++)
                    {
                        if (floorBase_TLMP.GetTile(mywh + new Vector3Int(downI, downJ, 0)) != null)
                            floorBase_TLMP.SetTile(mywh + new Vector3Int(downI, downJ, 0), null);
                        if (floorAdd_TLMP.GetTile(mywh + new Vector3Int(downI, downJ, 0)) != null)
                            floorAdd_TLMP.SetTile(mywh + new Vector3Int(downI, downJ, 0), null);
                    }
                }
            }
        }
        else
        {
            // Every stored cell is laid and its matrix written without a bounds check or emptiness
            // test, so this path also resets rotations on cells already placed.
            foreach (var item in terrainDataDic_Floor.Keys)
            {
                floorBase_TLMP.SetTile(item, ManagerBase<ResourcesHub>.Instance.tileBaseDic[terrainDataDic_Floor[item].tileModelID]);
                Matrix4x4 tranM = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_Floor[item].tileRotZ), Vector3.one);

                //坐标，平移，旋转，缩放
                floorBase_TLMP.SetTransformMatrix(item, tranM);
            }

            foreach (var item in terrainDataDic_AddFloor.Keys)
            {
                floorAdd_TLMP.SetTile(item, ManagerBase<ResourcesHub>.Instance.tileBaseDic[terrainDataDic_AddFloor[item].tileModelID]);
                Matrix4x4 tranM = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_AddFloor[item].tileRotZ), Vector3.one);

                //坐标，平移，旋转，缩放
                floorAdd_TLMP.SetTransformMatrix(item, tranM);
            }
        }
    }

    public void ClearWorld()
    {
    }

    /// <summary>
    /// Clears only tilemaps that are direct children of this manager's first child. It does nothing
    /// when there are no children. The terrain dictionaries are untouched, so a later RefreshTileO
    /// lays the tiles again.
    /// </summary>
    public void ClearWorldTile()
    {
        if (transform.childCount > 0)
        {
            for (int i = 0; i < transform.GetChild(0).childCount; i++)
            {
                if (transform.GetChild(0).GetChild(i).GetComponent<Tilemap>())
                {
                    transform.GetChild(0).GetChild(i).GetComponent<Tilemap>().ClearAllTiles();
                }
            }
        }
    }

    #region 区域：教程事件贴图
    /// <summary>
    /// The delay runs as a coroutine owned by this component, so disabling or destroying it before
    /// the wait ends drops the queued dialogue.
    /// </summary>
    public void TalkStart()
    {
        StartCoroutine(Ts());
    }

    IEnumerator Ts()
    {
        yield return new WaitForSeconds(3);
        ManagerBase<TalkSystem>.Instance.InputString(70412);
    }

    /// <summary>
    /// Same pattern as TalkStart with a four-second delay.
    /// </summary>
    public void TalkStart02()
    {
        StartCoroutine(Ts02());
    }

    IEnumerator Ts02()
    {
        yield return new WaitForSeconds(4);
        ManagerBase<TalkSystem>.Instance.InputString(70422);
    }

    public void QuestAttack()
    {
        StartCoroutine(QuestAttack2());
    }

    /// <summary>
    /// After five seconds it plays the same sound at (150,151) and (150,149) and spawns a pair of
    /// effects at each point. It then raises signDown1 and signDown2 and adds two more effects. One
    /// second later it queues the next dialogue.
    /// </summary>
    IEnumerator QuestAttack2()
    {
        yield return new WaitForSeconds(5);
        ManagerBase<AudioManager>.Instance.PlayGameSound(9221).transform.position = new Vector3(150,151,0);
        ManagerBase<AudioManager>.Instance.PlayGameSound(9221).transform.position = new Vector3(150, 149, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8012, null, 0, 0, 0, 0, 0, 1, false, new Vector3(150.5f, 151, 0), Vector3.up, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8028, null, 0, 0, 0, 0, 0, 1, false, new Vector3(150.5f, 151, 0), Vector3.up, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8012, null, 0, 0, 0, 0, 0, 1, false, new Vector3(150, 149, 0), Vector3.up, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8028, null, 0, 0, 0, 0, 0, 1, false, new Vector3(150, 149, 0), Vector3.up, 0);
        signDown1 = true; 
        signDown2 = true;
        // Each effect is created above this manager and then moved straight to a fixed spot above
        // the pair, so the fixed spot is where it stays.
        ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3, false, transform.position + new Vector3(0, 1, 0), Vector3.up, 0).transform.position = new Vector3(149.5f, 152, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3, false, transform.position + new Vector3(0, 1, 0), Vector3.up, 0).transform.position = new Vector3(151.5f, 152, 0);


        yield return new WaitForSeconds(1);
        ManagerBase<TalkSystem>.Instance.InputString(70423);
    }

    /// <summary>
    /// Snaps the character to (150,150), midway between the two points struck in QuestAttack2,
    /// before the dialogue starts.
    /// </summary>
    public void ConteTalk()
    {
        ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position = new Vector3(150,150,0);
        ManagerBase<TalkSystem>.Instance.InputString(70424);
    }

    /// <summary>
    /// Sets zeHpDown on this manager and switches the background music.
    /// </summary>
    public void TalkOver()
    {
        zeHpDown = true;
        ManagerBase<AudioManager>.Instance.PlayBGM(1);
    }

    /// <summary>
    /// Leaves a body at pos, places the character one unit to its right with FullState applied, and
    /// queues dialogue after three seconds.
    /// </summary>
    public void AllOver(Vector3 pos)
    {
        ManagerBase<MonsterManager>.Instance.CreateDeadBody(508,pos);
        ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position = pos + new Vector3(1,0,0);
        ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().FullState();
        StartCoroutine(OverTalk());
    }

    IEnumerator OverTalk()
    {
        yield return new WaitForSeconds(3);
        ManagerBase<TalkSystem>.Instance.InputString(70429);
    }

    /// <summary>
    /// Records quest progress and opens OverShowControl. The achievement is unlocked only when the
    /// second entry of GetNowFile() equals 55.
    /// </summary>
    public void OverShow()
    {
        ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60060, 4, 1);
        ManagerBase<OverShowControl>.Instance.BeOpened();
        if (ManagerBase<CurrentDataHub>.Instance.GetNowFile()[1] == 55)
        {
            ManagerBase<AchievementManager>.Instance.UnlockAchievement(59);
        }
    }
    #endregion
}
