using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a dropdown asks UIXiaLaScreen to show: the rows, where (trans), whether the list opens
/// downward, which list style, the row shown as chosen, and the sign that rows report back with.
/// </summary>
public class UIXiaLaParam : ScreenParameter
{
    public Transform trans;
    public List<string> itemContents;
    public bool down;
    public int show;
    public XiaLaType xiaLaType;
    public string sign;

    public UIXiaLaParam(Transform _trans, List<string> _itemContents, bool _down, int _show, XiaLaType _xiaLaType, string _sign)
    {
        trans = _trans;
        itemContents = _itemContents;
        down = _down;
        show = _show;
        xiaLaType = _xiaLaType;
        sign = _sign;
    }
}
