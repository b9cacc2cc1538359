/*
 * Scatters decoration tiles over three kinds of floor after the floor layer exists. DecorateFloor
 * visits every cell of the worldMaxX by worldMaxY grid and reads that cell's floor model ID from
 * terrainDataDic_FloorTile. For IDs 6001, 6013 and 6025, it rolls ToolManager.Lottery to decide
 * whether a decoration appears, then uses a chain of further rolls to pick its model ID. Each
 * chosen decoration becomes a TileData keyed by its cell in terrainDataDic_FloorAdd. The floor
 * dictionary must hold every cell in range, or the lookup throws.
 */
using UnityEngine;
using System;
using LitJson;

//地形生成管理器
public partial class TerrainManager : ManagerBase<TerrainManager>
{
    //把格子按照不同种类地表进行修饰
    private void DecorateFloor()
    {
        //遍历世界所有格子
        for (int x = 0; x < worldMaxX; x++)
        {
            // Each cell may look up the floor dictionary up to three times, once per else-if test,
            // and floor IDs other than the three listed get no decoration.
            for (int y = 0; y < worldMaxY; y++)
            {
                //【#1.沙地修饰】如果遍历到沙地地表
                if (terrainDataDic_FloorTile[new Vector3Int(x, y)].tileModelID == 6001)
                {
                    //50%概率添加修饰物
                    if (ToolManager.Lottery(50))
                    {
                        // Later branches are tried only when earlier rolls fail, so their shares
                        // are conditional. At the commented rates, the large grass gets 95% of the
                        // remaining 95% (about 90.25%), the small grass about 4.3%, and the weeds
                        // about 0.5%.
                        TileData td = new TileData();

                        //5%概率加载【特殊沙地修饰类】
                        if (ToolManager.Lottery(5))
                            td.tileModelID = ToolManager.GetSingleRandomCount(6004, 6011, 6012);
                        //95%概率加载【沙地大草丛】
                        else if (ToolManager.Lottery(95))
                            td.tileModelID = UnityEngine.Random.Range(6146, 6156);
                        //90%概率加载【沙地小草丛】
                        else if (ToolManager.Lottery(90))
                            td.tileModelID = UnityEngine.Random.Range(6131, 6135);
                        //否则加载【沙地杂草】
                        else
                            td.tileModelID = UnityEngine.Random.Range(6113, 6117);

                        //设置修饰物位置和旋转
                        td.tilePos = new Vector3Int(x, y, 0);
                        td.tileRotation = new Vector3(0, 0, 0);
                        td.tileRotZ = 0;
                        //抽取完毕添加到字典
                        terrainDataDic_FloorAdd.Add(td.tilePos, td);
                    }
                }
                //【#2.湿地修饰】如果遍历到湿地地表
                else if (terrainDataDic_FloorTile[new Vector3Int(x, y)].tileModelID == 6013)
                {
                    //6%概率添加修饰物
                    if (ToolManager.Lottery(6))
                    {
                        // Random.Range with integers excludes its upper bound, so the last branch
                        // here yields only 6144 or 6145, and the large-grass branch yields 6110
                        // through 6126.
                        TileData td = new TileData();

                        //10%概率加载【沙地大农田】
                        if (ToolManager.Lottery(10))
                            td.tileModelID = ToolManager.GetSingleRandomCount(6016, 6023, 6024);
                        //80%概率加载【沙地大草丛】
                        else if (ToolManager.Lottery(80))
                            td.tileModelID = UnityEngine.Random.Range(6110, 6127);
                        //60%概率加载【沙地小草丛】
                        else if (ToolManager.Lottery(60))
                            td.tileModelID = UnityEngine.Random.Range(6135, 6144);
                        //否则加载 【其他特殊沙地类】
                        else
                            td.tileModelID = UnityEngine.Random.Range(6144, 6146);

                        //设置修饰物位置和旋转
                        td.tilePos = new Vector3Int(x, y, 0);
                        td.tileRotation = new Vector3(0, 0, 0);
                        td.tileRotZ = 0;
                        //抽取完毕添加到字典
                        terrainDataDic_FloorAdd.Add(td.tilePos, td);
                    }
                }
                //【#3.光泽地面修饰】如果遍历到光泽地地表
                else if (terrainDataDic_FloorTile[new Vector3Int(x, y)].tileModelID == 6025)
                {
                    //6%概率添加修饰物
                    if (ToolManager.Lottery(6))
                    {
                        // Only two rolls follow here; Range(6110, 6116) gives 6110 through 6115,
                        // the same lower range as the wet-floor large grass but six values instead
                        // of seventeen.
                        TileData td = new TileData();

                        //30%概率加载【光泽大农田】
                        if (ToolManager.Lottery(30))
                            td.tileModelID = ToolManager.GetSingleRandomCount(6028, 6035, 6036);
                        //50%概率加载【沙地大草丛】
                        else if (ToolManager.Lottery(50))
                            td.tileModelID = UnityEngine.Random.Range(6110, 6116);
                        //否则加载【沙地小草丛】
                        else
                            td.tileModelID = UnityEngine.Random.Range(6135, 6144);

                        //设置修饰物位置和旋转
                        td.tilePos = new Vector3Int(x, y, 0);
                        td.tileRotation = new Vector3(0, 0, 0);
                        // Dictionary.Add throws if the position is already a key, so
                        // terrainDataDic_FloorAdd must not yet hold these cells; a second run
                        // without clearing it fails as soon as it decorates a cell the first run
                        // already decorated.
                        td.tileRotZ = 0;
                        //抽取完毕添加到字典
                        terrainDataDic_FloorAdd.Add(td.tilePos, td);
                    }
                }
            }
        }
    }
}
