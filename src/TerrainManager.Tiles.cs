/*
 * Keeps a building's footprint and obstacle cells, neighbour-based floor-tile variants and three
 * on-screen Tilemap layers in step with the terrain data dictionaries. GetBuildingObs marks a
 * building's occupied cells in mapBuildingDic and its tile-bearing cells in mapObsDic.
 * DecorateTheTile rewrites entries of terrainDataDic_FloorTile from which of each cell's four
 * neighbours hold a floor ID in the 6040–6066 range. RefreshTile copies terrainDataDic_Base,
 * terrainDataDic_FloorTile and terrainDataDic_FloorAdd into the first three children of the first
 * child of this object, either around the camera or for every stored cell. In sight mode a cell
 * that already shows a tile is not redrawn, so data changes reach the screen only once that cell
 * has been emptied.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    /// <summary>
    /// Registers a placed building: every cell of its myAreaX by myAreaY rectangle goes into
    /// mapBuildingDic, and every cell where a child Tilemap tagged "Building" has a tile goes into
    /// mapObsDic. Both collections are checked before adding, so placing twice at the same spot
    /// adds no duplicates.
    /// </summary>
    private void GetBuildingObs(GameObject bd,int bdID,Vector3 ps)
    {
        // The building's world position is turned into the grid cell of its lower-left corner, and
        // all later cells are offsets from this point. Only x and y are used; z is always 0.
        Vector3Int ObsPoint = new Vector3Int(ToolManager.FloatToInt_ByUp(ps.x),
            ToolManager.FloatToInt_ByUp(ps.y), 0);


        // The footprint size comes from the BuildingGroupControl on the root object, which must be
        // present or the lookup throws. These two values also bound the tile scan further down.
        int xMax = bd.GetComponent<BuildingGroupControl>().myAreaX;
        int yMax = bd.GetComponent<BuildingGroupControl>().myAreaY;

        // Marks the whole footprint as occupied, whether or not any tile is drawn there. For
        // example, ObsPoint (10,5) with a 3 by 2 area adds (10,5) to (12,6), six cells.
        for (int x = 0; x < xMax; x++)
        {
            for (int y = 0; y < yMax; y++)
            {
                if (!mapBuildingDic.Contains(ObsPoint + new Vector3Int(x, y)))
                {
                    mapBuildingDic.Add(ObsPoint + new Vector3Int(x, y));
                }
            }
        }

        // The loop starts at index 1, so child 0 is never scanned for obstacles.
        for (int i = 1; i < bd.transform.childCount; i++)
        {
            // The offset moves a child's local tile coordinates before they are added to ObsPoint.
            // It stays (0,0) for any bdID other than 703 and 708.
            int ckX = 0;
            int ckY = 0;

            switch (bdID)
            {
                case 703:
                {
                    // The loop starts at 1, so this test always holds and every scanned child of
                    // building 703 is shifted by (1,2).
                    if (i >= 1)
                    {
                        ckX = 1;
                        ckY = 2;
                    }

                    break;
                }
                case 708:
                {
                    // For building 708 every scanned child except index 8 is shifted up by 3 rows;
                    // child 8 keeps a zero offset.
                    if (i != 8)
                    {
                        ckX = 0;
                        ckY = 3;
                    }

                    break;
                }
            }


            // Children with another tag add no obstacles, even if they hold tiles.
            if (bd.transform.GetChild(i).gameObject.tag == "Building")
            {
                // Only local cells from (0,0) to (xMax-1, yMax-1) of the child's own Tilemap are
                // read, so tiles outside that rectangle or at negative coordinates are ignored.
                for (int x = 0; x < xMax; x++)
                {
                    for (int y = 0; y < yMax; y++)
                    {
                        if (bd.transform.GetChild(i).GetComponent<Tilemap>() != null)
                        {
                            if (bd.transform.GetChild(i).GetComponent<Tilemap>().GetTile(new Vector3Int(x, y, 0)) != null)
                            {
                                // Example: ObsPoint (10,5), bdID 703, and a tile at local (0,0) on
                                // child 1 give obstacle cell (11,7).
                                if (!mapObsDic.Contains(ObsPoint + new Vector3Int(x + ckX, y + ckY, 0)))
                                {
                                    mapObsDic.Add(ObsPoint + new Vector3Int(x + ckX, y + ckY, 0));
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For every cell of the rectangle that starts at pos, with size areaDic[pos], rewrites the
    /// floor-tile entry from its four neighbours. Only the neighbours are read, never the cell's
    /// own entry, so a cell with no floor tile or any ID can be overwritten.
    /// </summary>
    private void DecorateTheTile(Dictionary<Vector3Int, Vector2Int> areaDic, Vector3Int pos, int tp)
    {
        // The indexer throws if pos is not a key of areaDic. The stored x is the width and y is
        // the height.
        for (int x = 0; x < areaDic[pos].x; x++)
        {
            for (int y = 0; y < areaDic[pos].y; y++)
            {
                // Cells are visited column by column from the bottom. A cell written here counts
                // as a matching neighbour for the cells visited after it, such as the one directly
                // above it, so the result can depend on this order.
                Vector3Int nowPos = pos + new Vector3Int(x, y, 0);


                // Each flag is true only when that neighbour exists in terrainDataDic_FloorTile
                // and its tileModelID lies between 6040 and 6066. A missing neighbour counts as
                // false.
                bool u = false;
                bool l = false;
                bool r = false;
                bool d = false;

                #region 9方块


                // The upper neighbour is checked only while y is below worldMaxY. The left and
                // lower checks likewise stop at 0, and the right check stops at worldMaxX.
                if (nowPos.y < worldMaxY)
                {
                    if (terrainDataDic_FloorTile.ContainsKey(new Vector3Int(nowPos.x, nowPos.y + 1, 0)))
                    {
                        int idU = terrainDataDic_FloorTile[new Vector3Int(nowPos.x, nowPos.y + 1, 0)].tileModelID;
                        if (idU >= 6040 && idU < 6067)
                        {
                            u = true;
                        }
                    }
                }

                //左
                if (nowPos.x > 0)
                {
                    if (terrainDataDic_FloorTile.ContainsKey(new Vector3Int(nowPos.x - 1, nowPos.y, 0)))
                    {
                        int idL = terrainDataDic_FloorTile[new Vector3Int(nowPos.x - 1, nowPos.y, 0)].tileModelID;
                        if (idL >= 6040 && idL < 6067)
                        {
                            l = true;
                        }
                    }
                }

                //右
                if (nowPos.x < worldMaxX)
                {
                    if (terrainDataDic_FloorTile.ContainsKey(new Vector3Int(nowPos.x + 1, nowPos.y, 0)))
                    {
                        int idLEn = terrainDataDic_FloorTile[new Vector3Int(nowPos.x + 1, nowPos.y, 0)].tileModelID;
                        if (idLEn >= 6040 && idLEn < 6067)
                        {
                            r = true;
                        }
                    }
                }

                // The lower neighbour is skipped on row 0, so a cell on the bottom edge always has
                // d false.
                if (nowPos.y > 0)
                {
                    if (terrainDataDic_FloorTile.ContainsKey(new Vector3Int(nowPos.x, nowPos.y - 1, 0)))
                    {
                        int idDo = terrainDataDic_FloorTile[new Vector3Int(nowPos.x, nowPos.y - 1, 0)].tileModelID;
                        if (idDo >= 6040 && idDo < 6067)
                        {
                            d = true;
                        }
                    }
                }


                #endregion


                #region 判定

                //xc
                if (!l && !u)
                {
                    // Each of the eight rules below needs an exact value for all four flags, so at
                    // most one fires for a cell. The other eight combinations leave the entry
                    // unchanged: no neighbours, any single neighbour, left plus right only, up
                    // plus down only, and all four.
                    if (r)
                    {
                        if (d)
                        {
                            // A fresh TileData replaces the whole entry, so its rotation becomes
                            // zero and any field not set here gets its default value. Example:
                            // right and down match, left and up do not, so the ID becomes 6040.
                            TileData rrc = new TileData();
                            rrc.tileModelID = 6040;
                            rrc.tilePos = nowPos;
                            rrc.tileRotation = new Vector3(0, 0, 0);
                            rrc.tileRotZ = 0;
                            terrainDataDic_FloorTile[rrc.tilePos] = rrc;
                        }
                    }
                }

                //cx
                if (!r && !u)
                {
                    // Left and down match, right and up do not: the ID becomes 6042.
                    if (l)
                    {
                        if (d)
                        {
                            TileData dlc = new TileData();
                            dlc.tileModelID = 6042;
                            dlc.tilePos = nowPos;
                            dlc.tileRotation = new Vector3(0, 0, 0);
                            dlc.tileRotZ = 0;
                            terrainDataDic_FloorTile[dlc.tilePos] = dlc;
                        }
                    }
                }

                //_a_
                if (!l)
                {
                    // Up and right match, left and down do not: the ID becomes 6046.
                    if (u)
                    {
                        if (r)
                        {
                            if (!d)
                            {
                                TileData rdc = new TileData();
                                rdc.tileModelID = 6046;
                                rdc.tilePos = nowPos;
                                rdc.tileRotation = new Vector3(0, 0, 0);
                                rdc.tileRotZ = 0;
                                terrainDataDic_FloorTile[rdc.tilePos] = rdc;
                            }
                        }
                    }
                }

                //a_a
                if (!r)
                {
                    // Up and left match, right and down do not: the ID becomes 6048.
                    if (u)
                    {
                        if (l)
                        {
                            if (!d)
                            {
                                TileData ldc = new TileData();
                                ldc.tileModelID = 6048;
                                ldc.tilePos = nowPos;
                                ldc.tileRotation = new Vector3(0, 0, 0);
                                ldc.tileRotZ = 0;
                                terrainDataDic_FloorTile[ldc.tilePos] = ldc;
                            }
                        }
                    }
                }

                //_xc
                if (l)
                {
                    // Left, right and down match, up does not: the ID becomes 6041.
                    if (r)
                    {
                        if (!u)
                        {
                            if (d)
                            {
                                TileData udc = new TileData();
                                udc.tileModelID = 6041;
                                udc.tilePos = nowPos;
                                udc.tileRotation = new Vector3(0, 0, 0);
                                udc.tileRotZ = 0;
                                terrainDataDic_FloorTile[udc.tilePos] = udc;
                            }
                        }
                    }
                }

                //_ca
                if (l)
                {
                    // Left, right and up match, down does not: the ID becomes 6047.
                    if (r)
                    {
                        if (u)
                        {
                            if (!d)
                            {
                                TileData ddc = new TileData();
                                ddc.tileModelID = 6047;
                                ddc.tilePos = nowPos;
                                ddc.tileRotation = new Vector3(0, 0, 0);
                                ddc.tileRotZ = 0;
                                terrainDataDic_FloorTile[ddc.tilePos] = ddc;
                            }
                        }
                    }
                }

                // Right, up and down match, left does not: the ID becomes 6043.
                if (!l)
                {
                    if (r)
                    {
                        if (u)
                        {
                            if (d)
                            {
                                TileData lrdc = new TileData();
                                // All eight written IDs lie in the 6040–6066 range, so a rewritten
                                // cell still matches for the cells visited after it.
                                lrdc.tileModelID = 6043;
                                lrdc.tilePos = nowPos;
                                lrdc.tileRotation = new Vector3(0, 0, 0);
                                lrdc.tileRotZ = 0;
                                terrainDataDic_FloorTile[lrdc.tilePos] = lrdc;
                            }
                        }
                    }
                }

                // Left, up and down match, right does not: the ID becomes 6045.
                if (l)
                {
                    if (!r)
                    {
                        if (u)
                        {
                            if (d)
                            {
                                TileData udOnlyc = new TileData();
                                udOnlyc.tileModelID = 6045;
                                udOnlyc.tilePos = nowPos;
                                udOnlyc.tileRotation = new Vector3(0, 0, 0);
                                udOnlyc.tileRotZ = 0;
                                terrainDataDic_FloorTile[udOnlyc.tilePos] = udOnlyc;
                            }
                        }
                    }
                }


                #endregion
            }
        }
    }

    /// <summary>
    /// Copies tile data into the three Tilemap layers under the first child of this object: child 0
    /// from terrainDataDic_Base, child 1 from terrainDataDic_FloorTile and child 2 from
    /// terrainDataDic_FloorAdd. In sight mode it only fills empty cells near the camera and empties
    /// the bands around them. When isAll is true it draws every stored cell.
    /// </summary>
    public void RefreshTile()
    {
        // In sight mode the method does nothing while CurrentDataHub.Instance.nowChara is null.
        if (!isAll)
        {
            if (CurrentDataHub.Instance.nowChara != null)
            {
                // The centre is the camera's tile, not the character's own position.
                Vector3Int playerNPos = ToolManager.Instance.WorldToTilePos(Camera.main.transform.position);


                // The box includes both ends. With mySightX = 10 it covers offsets -10 to 10,
                // which is 21 columns.
                for (int x = -mySightX; x < mySightX + 1; x++)
                {
                    for (int y = -mySightY; y < mySightY + 1; y++)
                    {
                        // Cells outside 0..worldMaxX-1 and 0..worldMaxY-1 are skipped, so the
                        // dictionaries are never read for them.
                        if (playerNPos.x + x >= 0 && playerNPos.x + x < worldMaxX && playerNPos.y + y >= 0 && playerNPos.y + y < worldMaxY)
                        {
                            // Only an empty cell is filled. A cell already showing a tile keeps it
                            // even if its dictionary entry has changed since it was drawn.
                            if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) == null)
                            {
                                // terrainDataDic_Base is indexed without a ContainsKey check, so
                                // every in-bounds cell must have a base entry and a tileBaseDic
                                // entry for its ID, or the indexer throws.
                                transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().
                                    SetTile(playerNPos + new Vector3Int(x, y, 0), ResourcesHub.Instance.tileBaseDic[terrainDataDic_Base[playerNPos + new Vector3Int(x, y, 0)].tileModelID]);

                                // eulerAngles.z is always between 0 and 360, so a stored tileRotZ
                                // of -90 never equals it and the matrix is always written. The
                                // matrix is written only when the value differs from what is
                                // already there.
                                if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTransformMatrix(playerNPos + new Vector3Int(x, y, 0)).rotation.eulerAngles.z != terrainDataDic_Base[playerNPos + new Vector3Int(x, y, 0)].tileRotZ)
                                {
                                    Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_Base[playerNPos + new Vector3Int(x, y, 0)].tileRotZ), Vector3.one);
                                    transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTransformMatrix(playerNPos + new Vector3Int(x, y, 0), rotzNew);
                                }
                            }
                            if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) == null)
                            {
                                // Unlike the base layer, the floor and overlay layers are
                                // optional, and a cell without an entry stays empty.
                                if (terrainDataDic_FloorTile.ContainsKey(playerNPos + new Vector3Int(x, y, 0)))
                                {
                                    transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().
                                    SetTile(playerNPos + new Vector3Int(x, y, 0), ResourcesHub.Instance.tileBaseDic[terrainDataDic_FloorTile[playerNPos + new Vector3Int(x, y, 0)].tileModelID]);

                                    if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTransformMatrix(playerNPos + new Vector3Int(x, y, 0)).rotation.eulerAngles.z !=
                                        terrainDataDic_FloorTile[playerNPos + new Vector3Int(x, y, 0)].tileRotZ)
                                    {
                                        Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_FloorTile[playerNPos + new Vector3Int(x, y, 0)].tileRotZ), Vector3.one);
                                        transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTransformMatrix(playerNPos + new Vector3Int(x, y, 0), rotzNew);
                                    }
                                }
                            }
                            if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) == null)
                            {
                                // The overlay layer follows the same steps as the floor layer but
                                // reads from terrainDataDic_FloorAdd.
                                if (terrainDataDic_FloorAdd.ContainsKey(playerNPos + new Vector3Int(x, y, 0)))
                                {
                                    transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().
                                        SetTile(playerNPos + new Vector3Int(x, y, 0), ResourcesHub.Instance.tileBaseDic[terrainDataDic_FloorAdd[playerNPos + new Vector3Int(x, y, 0)].tileModelID]);

                                    if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTransformMatrix(playerNPos + new Vector3Int(x, y, 0)).rotation.eulerAngles.z !=
                                        terrainDataDic_FloorAdd[playerNPos + new Vector3Int(x, y, 0)].tileRotZ)
                                    {
                                        Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_FloorAdd[playerNPos + new Vector3Int(x, y, 0)].tileRotZ), Vector3.one);
                                        transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTransformMatrix(playerNPos + new Vector3Int(x, y, 0), rotzNew);
                                    }
                                }
                            }
                        }
                    }
                }

                // Clears a 10-column band just beyond the right edge of the sight box, mySightX+1 to
                // mySightX+10, over rows -mySightY-5 to mySightY+5. As the camera moves, cells
                // that leave the box fall in this band and are emptied. Movements of more than
                // about ten cells per call can leave tiles behind.
                for (int x = mySightX + 1; x < mySightX + 11; x++)
                {
                    for (int y = -mySightY - 5; y < mySightY + 6; y++)
                    {
                        // GetTile is checked first so that SetTile(null) is called only on cells
                        // that hold a tile. The band ignores world bounds, because cells outside
                        // the world are simply empty.
                        if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                    }
                }
                // The matching left band covers offsets -mySightX-10 to -mySightX-1, so like the
                // right band it does not touch the sight box.
                for (int x = -mySightX - 10; x < -mySightX; x++)
                {
                    for (int y = -mySightY - 5; y < mySightY + 6; y++)
                    {
                        if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                    }
                }

                // Top band, mySightY+1 to mySightY+10, over columns -mySightX-5 to mySightX+5. Like
                // the right band it does not touch the sight box.
                for (int x = -mySightX - 5; x < mySightX + 6; x++)
                {
                    for (int y = mySightY + 1; y < mySightY + 11; y++)
                    {
                        if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                    }
                }

                // Bottom band, rows -mySightY-10 to -mySightY-1, over columns -mySightX-6 to
                // mySightX+5. Like the other bands it does not touch the sight box, and cells
                // outside all four bands are left unchanged.
                for (int x = -mySightX - 6; x < mySightX + 6; x++)
                {
                    for (int y = -mySightY - 10; y < -mySightY; y++)
                    {
                        if (transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                        if (transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().GetTile(playerNPos + new Vector3Int(x, y, 0)) != null)
                        {
                            transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTile(playerNPos + new Vector3Int(x, y, 0), null);
                        }
                    }
                }
            }
        }
        else
        {

            // In full mode every stored cell of each dictionary is drawn, and cells already
            // showing a tile are overwritten. Nothing is cleared, so a cell whose entry was
            // removed keeps its old tile.
            foreach (Vector3Int posNow in terrainDataDic_Base.Keys)
            {
                transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().
                                       SetTile(posNow, ResourcesHub.Instance.tileBaseDic[terrainDataDic_Base[posNow].tileModelID]);
                // Here the rotation matrix is written for every cell, even when the angle is
                // already correct.
                Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_Base[posNow].tileRotZ), Vector3.one);
                transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().SetTransformMatrix(posNow, rotzNew);
            }
            // Floor tiles are drawn after all base tiles, but the two go to separate layers, so
            // the order of these loops does not change the result.
            foreach (Vector3Int posNow in terrainDataDic_FloorTile.Keys)
            {
                transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().
                                        SetTile(posNow, ResourcesHub.Instance.tileBaseDic[terrainDataDic_FloorTile[posNow].tileModelID]);
                Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_FloorTile[posNow].tileRotZ), Vector3.one);
                transform.GetChild(0).GetChild(1).GetComponent<Tilemap>().SetTransformMatrix(posNow, rotzNew);
            }
            // Overlay entries go to the third layer. Any ID missing from tileBaseDic makes the
            // indexer throw and stops the remaining cells from being drawn.
            foreach (Vector3Int posNow in terrainDataDic_FloorAdd.Keys)
            {
                transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().
                                        SetTile(posNow, ResourcesHub.Instance.tileBaseDic[terrainDataDic_FloorAdd[posNow].tileModelID]);

                Matrix4x4 rotzNew = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, terrainDataDic_FloorAdd[posNow].tileRotZ), Vector3.one);
                transform.GetChild(0).GetChild(2).GetComponent<Tilemap>().SetTransformMatrix(posNow, rotzNew);
            }

        }


    }
}
