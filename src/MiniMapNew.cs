using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Minimap window. Child 0 is the panel, and the window counts as open while it is active. It
/// keeps the building groups registered on the current map and the signs set on it.
/// </summary>
public class MiniMapNew : ManagerBase<MiniMapNew>
{
    /// <summary>
    /// Building groups of the current map: area centre to building ID. PutData fills it and
    /// ResetData empties it before a new map is built.
    /// </summary>
    public Dictionary<Vector3, int> mapDataDic = new Dictionary<Vector3, int>();
    /// <summary>
    /// Signs set on the map, kept until ClearSignPos. TerrainManager.signPos holds the latest one,
    /// and Vector3.zero there means no sign.
    /// </summary>
    public List<Vector3> signPosList = new List<Vector3>();
    // The building signs and signs put on the panel while it is open, taken back to the pool.
    private List<GameObject> buildingSignList = new List<GameObject>();
    private List<GameObject> signList = new List<GameObject>();

    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    public void BeOpened()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        foreach (Vector3 pos in mapDataDic.Keys)
        {
            buildingSignList.Add(PutSign(ManagerBase<ResourcesHub>.Instance.prefabs_BuildingSign, pos));
        }
        foreach (Vector3 pos in signPosList)
        {
            signList.Add(PutSign(ManagerBase<ResourcesHub>.Instance.prefabs_Sign, pos));
        }
    }

    public void BeClosed()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        RecycleSign(buildingSignList);
        RecycleSign(signList);
    }

    // Puts a sign from the pool on the panel, at the world position scaled from the world size to
    // the panel's rect.
    private GameObject PutSign(GameObject prefab, Vector3 pos)
    {
        GameObject sign = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(prefab);
        Rect panel = transform.GetChild(0).GetComponent<RectTransform>().rect;
        sign.transform.SetParent(transform.GetChild(0));
        sign.transform.localPosition = new Vector3(panel.x + pos.x / ManagerBase<TerrainManager>.Instance.GetWorldMaxX() * panel.width, panel.y + pos.y / ManagerBase<TerrainManager>.Instance.GetWorldMaxY() * panel.height, 0f);
        return sign;
    }

    private void RecycleSign(List<GameObject> list)
    {
        foreach (GameObject sign in list)
        {
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(sign);
        }
        list.Clear();
    }

    // Sets a sign; earlier signs stay until ClearSignPos.
    public void SignPos(Vector3 pos)
    {
        signPosList.Add(pos);
        ManagerBase<TerrainManager>.Instance.signPos = pos;
    }

    // Removes every sign.
    public void ClearSignPos()
    {
        signPosList.Clear();
        RecycleSign(signList);
        ManagerBase<TerrainManager>.Instance.signPos = Vector3.zero;
    }

    /// <summary>
    /// Registers a building group by its area centre. A group registered again at the same centre
    /// replaces its entry.
    /// </summary>
    public void PutData(Vector3 pos, int id)
    {
        mapDataDic[pos] = id;
    }

    public void ResetData()
    {
        mapDataDic.Clear();
        RecycleSign(buildingSignList);
    }
}
