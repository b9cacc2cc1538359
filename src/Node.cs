/*
 * A grid cell holding obstacle state, its scene position, its grid indices and A*-style costs. For
 * example, a gCost of 10 and an hCost of 14 give an fCost of 24. parentNode points back to the
 * previous cell, so a path can be walked from end to start.
 */
using UnityEngine;

public class Node
{
    public bool isObstacle;
    public Vector3 scenePos;
    public int x;
    public int y;
    public int gCost;
    public int  hCost;
    public int fCost
    {
        get{ return gCost + hCost;}
    }
    public Node parentNode;

    public  Node(bool isObstacle, Vector3 scenePos, int x, int y)
    {
        this.isObstacle = isObstacle;
        this.scenePos = scenePos;
        this.x = x;
        this.y = y;
    }


}
