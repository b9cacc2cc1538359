/*
 * Stores one placed tile's id, model, grid position and rotation values.
 */
using UnityEngine;

public class TileData
{
    public int tileID;
    public int tileModelID;
    public Vector3Int tilePos;
    public Vector3 tileRotation;
    public float tileRotZ;
}
