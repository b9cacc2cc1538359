/*
 * Holds a pair of grid coordinates that cannot change after construction. Constructor arguments
 * (x, y) become Origin and (a, b) become End.
 */
using UnityEngine;
public class NodeKey
{
    int aX;
    int aY;
    int bX;
    int bY;
    public Vector2Int Origin()
    {
        return new Vector2Int(aX,aY);
    }
    public Vector2Int End()
    {
        return new Vector2Int(bX,bY);
    }
    public  NodeKey(int x,int y,int a,int b)
    {
        aX=x;
        aY=y;

        bX=a;
        bY=b;
    }
}
