/*
 * References for the right info panel: two drop-downs and the four item panels that
 * UIPetNewMapSWInfoScreen shows in pairs by drop-down choice.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 造化星灵图 右侧信息界面
/// </summary>
public class UIPetNewMapSWInfoCtrl : UISubCtrlBase
{
    public CommonDropDown dropDown1;
    public CommonDropDown dropDown2;
    public UIPetNewMapSWInfoItemCtrl itemCtrl;
    public UIPetNewMapSWInfoItem2Ctrl item2Ctrl;
    public UIPetNewMapSWInfoItem3Ctrl item3Ctrl;
    public UIPetNewMapSWInfoItem4Ctrl item4Ctrl;

}
