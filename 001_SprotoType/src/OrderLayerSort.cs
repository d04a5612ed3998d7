/*
 * Orders map objects for layering: ObjInfo carries a tile position, a game object and a kind, and
 * OrderLayerSort compares objects by y - x, then by y, then by kind.
 */
using System.Collections.Generic;
using UnityEngine;

public enum ObjType
{
    Role = 1,
    Npc = 2,
    Other = 3
}

public class ObjInfo
{
    public int x;
    public int y;
    public GameObject go;
    public ObjType type;
}

public class OrderLayerSort : IComparer<ObjInfo>
{
    private int MakeOrderKey(int x, int y)
    {
        return (y - x);
    }

    /// <summary>
    /// Sorts ascending by y - x, then by y, then by type, so Role comes before Npc, which comes
    /// before Other. For example, (2,5) has key 3 and (4,6) has key 2, so (2,5) sorts after. (1,3)
    /// and (2,4) share key 2, so the smaller y comes first. An equal key and equal y imply an equal
    /// x, so 0 means same tile and same kind.
    /// </summary>
    public int Compare(ObjInfo a, ObjInfo b)
    {
        int orderKeyA = MakeOrderKey(a.x, a.y);
        int orderKeyB = MakeOrderKey(b.x, b.y);

        if (orderKeyA == orderKeyB)
        {
            if (a.y == b.y)
            {
                if (a.type == b.type)
                {
                    return 0;
                }
                else if (a.type > b.type)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (a.y >= b.y)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        else
        {
            if (orderKeyA >= orderKeyB)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }
}
