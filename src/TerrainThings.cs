/// <summary>
/// Names eight terrain kinds, valued zero to seven in declared order.
/// </summary>
public enum TerrainThings
    {
        grass,stone,bush,treeA,rushRoom,thorn,campFire,water
    }
