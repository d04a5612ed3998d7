/*
 * Carries overTime, the whole minutes left on the first open task, into the right panel.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFaBuXuanShangRightScreenParameter : ScreenParameter
{
    public long overTime;
    public UIFaBuXuanShangRightScreenParameter(long overTime)
    {
        this.overTime = overTime;
    }
}
