/*
 * Wraps one WtaskMarketInfo in a ScreenParameter so a screen can read it from marketInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

/// <summary>
/// 界面参数
/// </summary>
public class UIJieShouWeiTuoScreenParameter : ScreenParameter
{
    public WtaskMarketInfo marketInfo;
    public UIJieShouWeiTuoScreenParameter(WtaskMarketInfo _marketInfo)
    {
        marketInfo = _marketInfo;
    }
}
