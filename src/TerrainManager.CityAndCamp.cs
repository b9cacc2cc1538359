/*
 * Builds the main city and a camp from pooled building prefabs. GotoCity places prefab 801 at the
 * origin, picks a random start position, switches on five of its children, then reads the first
 * three tilemaps of the source prefab across the world grid into three dictionaries keyed by cell.
 * Last, it resets each building group found under this object's first child. CreateCamp places
 * prefab 700 at the world centre and resets its building group.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
    //生成主城
    void GotoCity()
    {
        int modelID = 801;
        GameObject go = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[modelID]);
        go.transform.parent = transform;
        go.transform.position = new Vector3(0,0,0);
        // Random.Range with ints excludes the upper bound, so with 4 children the index is 0 to 3.
        // The chosen child is under this object's first child, which is not necessarily the
        // instance just created.
        startPosition = transform.GetChild(0).GetChild(0).GetChild(Random.Range(0, transform.GetChild(0).GetChild(0).childCount)).transform.position;
        // Children 0 to 4 of the instance are set active, and only when they are currently
        // inactive.
        if (!go.transform.GetChild(0).gameObject.activeSelf)
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
        }
        if (!go.transform.GetChild(1).gameObject.activeSelf)
        {
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (!go.transform.GetChild(2).gameObject.activeSelf)
        {
            go.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (!go.transform.GetChild(3).gameObject.activeSelf)
        {
            go.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (!go.transform.GetChild(4).gameObject.activeSelf)
        {
            go.transform.GetChild(4).gameObject.SetActive(true);
        }
        // Only cells from 0 to worldMaxX-1 and 0 to worldMaxY-1 are scanned; tiles outside that
        // range are ignored.
        for (int iX = 0; iX < worldMaxX; iX++)
        {
            for (int iY = 0; iY < worldMaxY; iY++)
            {
                TileData tileData = new TileData();
                // Tiles are read from the source prefab in the dictionary, not from the instance
                // created above. Child 0 feeds the base layer, child 1 the floor tile layer and
                // child 2 the floor add layer.
                if (ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(0).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0)) != null)
                {
                    tileData.tileModelID = ResourcesHub.Instance.tileBaseTurnDic[ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(0).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0))];
                    tileData.tilePos = new Vector3Int(iX, iY, 0);
                    tileData.tileRotation = new Vector3(0, 0, 0);
                    // eulerAngles.z falls in 0 to 360, so a tile turned by -90 degrees is stored
                    // as 270.
                    tileData.tileRotZ = ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(0).GetComponent<Tilemap>().GetTransformMatrix(tileData.tilePos).rotation.eulerAngles.z;
                    // Dictionary.Add throws on an existing key, so a cell already in this
                    // dictionary, for example from an earlier call, stops the scan with an
                    // exception.
                    terrainDataDic_Base.Add(tileData.tilePos, tileData);
                }
                if (ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(1).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0)) != null)
                {
                    tileData.tileModelID = ResourcesHub.Instance.tileBaseTurnDic[ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(1).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0))];
                    tileData.tilePos = new Vector3Int(iX, iY, 0);
                    tileData.tileRotation = new Vector3(0, 0, 0);
                    tileData.tileRotZ = ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(1).GetComponent<Tilemap>().GetTransformMatrix(tileData.tilePos).rotation.eulerAngles.z;
                    terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
                }
                if (ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(2).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0)) != null)
                {
                    tileData.tileModelID = ResourcesHub.Instance.tileBaseTurnDic[ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(2).GetComponent<Tilemap>().GetTile(new Vector3Int(iX, iY, 0))];
                    tileData.tilePos = new Vector3Int(iX, iY, 0);
                    tileData.tileRotation = new Vector3(0, 0, 0);
                    tileData.tileRotZ = ResourcesHub.Instance.prefabsDic_Building[modelID].transform.GetChild(2).GetComponent<Tilemap>().GetTransformMatrix(tileData.tilePos).rotation.eulerAngles.z;
                    terrainDataDic_FloorAdd.Add(tileData.tilePos, tileData);
                }
            }
        }
        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            // Children without a BuildingGroupControl are skipped.
            if (transform.GetChild(0).GetChild(i).GetComponent<BuildingGroupControl>())
                transform.GetChild(0).GetChild(i).GetComponent<BuildingGroupControl>().ResetData();//复原建筑物
        }
    }

    void CreateCamp()
    {
        GameObject go = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Building[700]);
        go.transform.parent = transform;
        // With worldMaxX 100 and worldMaxY 60, the camp is placed at (50, 30, 0).
        go.transform.position = new Vector3(worldMaxX*0.5f, worldMaxY * 0.5f,0);
        go.transform.GetComponent<BuildingGroupControl>().ResetData();//复原建筑物
    }
}
