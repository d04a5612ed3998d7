/*
 * Carries one role id as a ScreenParameter for a battle screen.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIBattleSelectItemScreenParameter : ScreenParameter
{
    public long rid;

    public UIBattleSelectItemScreenParameter(long _rid)
    {
        rid = _rid;
    }
}
