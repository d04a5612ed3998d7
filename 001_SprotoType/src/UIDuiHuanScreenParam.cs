/*
 * Screen parameter carrying one NPC id, set through the constructor.
 */
using UnityEngine.Events;
using UnityEngine;

public class UIDuiHuanScreenParam : ScreenParameter
{
    public long npcId;
    public UIDuiHuanScreenParam(long id)
    {
        npcId = id;
    }
}
