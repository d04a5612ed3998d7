/*
 * Screen parameter that carries an item index and a role. The constructor sets both once, when the
 * screen is opened.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UICustomMMScreenParameter: ScreenParameter
{
    public int   itemIndex;
    public  Role role;
    public UICustomMMScreenParameter(int _itemIndex,Role _role)
    {
        role = _role;
        itemIndex = _itemIndex;
    }
}
