/*
 * Holds the scene references to the toggles of the other-settings page; UISettingOtherScreen sets
 * their state from role attributes and local storage and hooks their value changes to handlers.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UISettingOtherCtrl : UISubCtrlBase
{
    [Header("组队")]
    public ToggleEx togTeam;
    [Header("组队邀请")]
    public ToggleEx togInvitation;
    [Header("PK")]
    public ToggleEx togPk;
    [Header("显示名字")]
    public ToggleEx togShowName;
    [Header("家族邀请")]
    public ToggleEx togFamily;
    [Header("交易")]
    public ToggleEx togTrading;
    [Header("天气")]
    public ToggleEx togWeather;
    [Header("系统广播")]
    public ToggleEx togRadio;
    [Header("自动吃肉")]
    public ToggleEx togAutoEat;
    [Header("屏蔽用户")]
    public ToggleEx togShielding;
    
    [Header("语言开关")]
    public ToggleEx togLanguage;
    
    [Header("FPS开关")]
    public ToggleEx togFps;
}
