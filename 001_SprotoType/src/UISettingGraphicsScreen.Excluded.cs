/*
 * Graphics settings page. It restores and saves the frame rate and the day/night choice in
 * LocalStore through pairs of Tab controls. Two sliders store map and battle effect levels, and
 * OnMapFxChange is broadcast after each slider change. InitTog pushes each saved value into its
 * tab before attaching the tab's listener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// 设置界面的图像页面
/// </summary>
public class UISettingGraphicsScreen : SubScreenBase
{
    private UISettingGraphicsCtrl m_Ctrl;



    public UISettingGraphicsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISettingGraphicsCtrl;


        #region slider1
        UpdateHighSetView();
        #endregion

        #region tog1
        InitTog(m_Ctrl.togFPS30, (togBool) =>
        {
            Application.targetFrameRate = 30;
            // Each FPS callback ignores its bool and applies its fixed rate on any value change of
            // its tab.
            LocalStore.SetIntValue(LocalName.FPS, 30);
        }, LocalStore.GetIntValue(LocalName.FPS, 60) == 30);
        InitTog(m_Ctrl.togFPS60, (togBool) =>
        {
            Application.targetFrameRate = 60;
            LocalStore.SetIntValue(LocalName.FPS, 60);
        }, LocalStore.GetIntValue(LocalName.FPS, 60) == 60);

        // The stored rate, 60 if never saved, is applied to Role and to Application each time the
        // page initialises.
        int value = LocalStore.GetIntValue(LocalName.FPS, 60);
        Role.targetFrameRate = value;
        Application.targetFrameRate = value;

        #endregion

        #region tog1
        InitTog(m_Ctrl.togDay, (togBool) =>
        {
            // Both the day and the night callbacks flip the stored value before applying it as the
            // colour theme: 1 becomes 2, while 2 or the unsaved default 0 becomes 1.
            int templevel = LocalStore.GetIntValue(LocalName.DayOrNight, 0);
            int to;
            if (templevel == 1)
            {
                to = 2;
            }
            else
            {
                to = 1;
            }
            SingletonMono<UIColorConfig>.Instance.SetUIColorTheme(to);
            LocalStore.SetIntValue(LocalName.DayOrNight, to);
        }, LocalStore.GetIntValue(LocalName.DayOrNight, 0) == 1);

        InitTog(m_Ctrl.tognight, (togBool) =>
        {
            int templevel = LocalStore.GetIntValue(LocalName.DayOrNight, 0);
            int to;
            if (templevel == 1)
            {
                to = 2;
            }
            else
            {
                to = 1;
            }

            SingletonMono<UIColorConfig>.Instance.SetUIColorTheme(to);
            LocalStore.SetIntValue(LocalName.DayOrNight, to);
        }, LocalStore.GetIntValue(LocalName.DayOrNight, 0) == 2);
        #endregion

        m_Ctrl.sliderMap.onValueChanged.AddListener(OnMapSlider);
        m_Ctrl.sliderBattle.onValueChanged.AddListener(OnBattleSlider);
    }

    private void InitTog(Tab tab, Action<bool> onValueChanged, bool value)
    {
        // IsOn is set before the listener is added, so restoring the initial value does not run
        // the callback.
        tab.IsOn = value;
        tab.onValueChanged.AddListener(onValueChanged.ToUnityAction());
    }

    void OnBattleSlider(float f)
    {
        LocalStore.SetFloatValue(ParamName.BattleFxLevel, f);
        EventManager.OnMapFxChange.BroadcastMessage();
    }
    void OnMapSlider(float f)
    {
        LocalStore.SetFloatValue(ParamName.Map2dFxLevel, f);
        EventManager.OnMapFxChange.BroadcastMessage();
    }

    private void UpdateHighSetView()
    {
        // Reads the three preset levels with defaults 1, 2 and 3, and the user level with default
        // 0.
        int LowLevel = LocalStore.GetIntValue(ParamName.LowLevel, 1);//如果是第一次会强制低等
        int MiddleLevel = LocalStore.GetIntValue(ParamName.MiddleLevel, 2);
        int HighLevel = LocalStore.GetIntValue(ParamName.HighLevel, 3);
        int byUserLevel = LocalStore.GetIntValue(ParamName.byUserAdjustLevel, 0);
        bool editLod = LocalStore.GetIntValue(ParamName.editorLod, 0) == 1;
        bool editResolution = LocalStore.GetIntValue(ParamName.editorResolution, 0) == 1;

        // Unless either editor flag equals 1, the user level is replaced by DeviceLevel (default
        // 2) and logged.
        if (!(editLod || editResolution))
        {

            byUserLevel = LocalStore.GetIntValue(ParamName.DeviceLevel, 2);
            Debug.Log("当前设备等级" + byUserLevel);
        }
    }
}
