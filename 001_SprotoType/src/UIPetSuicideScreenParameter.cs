/*
 * Carries a PetInfo, an index and an rid value to the screen that receives them, all set by the
 * constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPetSuicideScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo petInfo;
    public int index;
    public long rid;
    public UIPetSuicideScreenParameter(SprotoType.PetInfo _petInfo, int _index, long _rid)
    {
        petInfo = _petInfo;
        index = _index;
        rid = _rid;
    }
}
