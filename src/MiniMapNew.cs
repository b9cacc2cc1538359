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

    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    public void BeOpened()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void BeClosed()
    {
        transform.GetChild(0).gameObject.SetActive(false);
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
    }
}
