/*
 * Carries two flags, noFamily and zhuZhan, which the constructor stores as given.
 */
using UnityEngine;

public class UIFamilyScreenParameter : ScreenParameter
{
    public bool noFamily;//按钮状态
    public bool zhuZhan;
    public UIFamilyScreenParameter(bool _noFamily,bool _zhuZhan)
    {
        this.noFamily = _noFamily;
        this.zhuZhan = _zhuZhan;
    }
}
