/*
 * Screen parameter that holds only the NPC ID passed to its constructor.
 */
using UnityEngine;

public class UINPCCommonCombinScreenParam : ScreenParameter
{
    public long npcId;
    public UINPCCommonCombinScreenParam(long id)
    {
        npcId = id;
    }
}
