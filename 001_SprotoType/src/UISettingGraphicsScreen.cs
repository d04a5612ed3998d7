/*
 * Graphics settings page that binds three frame-rate tabs, three sun-type tabs and two vision
 * sliders to LocalStore keys. The frame rate and the camera size are applied immediately on
 * change. OnInit attaches every listener first and then calls OnInitScreen to restore the saved
 * values into the controls.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 图像设置子界面
/// </summary>
public class UISettingGraphicsScreen : SubScreenBase
{
    UISettingGraphicsCtrl m_Ctrl;

    public UISettingGraphicsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // The control is cast in the constructor, so OnInit can use m_Ctrl directly.
        m_Ctrl = ctrl as UISettingGraphicsCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit(); 
        m_Ctrl.sliderMap.onValueChanged.AddListener(OnValueChangedMap);
        m_Ctrl.sliderBattle.onValueChanged.AddListener(OnValueChangedBattle);//战斗界面视野长度
        // Sun type is stored as 1 for day, 0 for normal and 2 for night. Turning a tab off writes
        // nothing.
        m_Ctrl.togDay.onValueChanged.AddListener(v => { if(v) LocalStore.SetIntValue(LocalName.SunType, 1); });//白天
        m_Ctrl.togNormal.onValueChanged.AddListener(v => { if(v) LocalStore.SetIntValue(LocalName.SunType, 0); });//正常
        m_Ctrl.tognight.onValueChanged.AddListener(v => { if(v) LocalStore.SetIntValue(LocalName.SunType, 2);});//晚上
        // NowSpeed 1, 2 and 3 map to 30, 60 and 100 frames per second respectively.
        m_Ctrl.togFPS30.onValueChanged.AddListener(v => { if (v) { LocalStore.SetIntValue(LocalName.NowSpeed, 1); Application.targetFrameRate = 30; } });
        m_Ctrl.togFPS60.onValueChanged.AddListener(v => { if (v) { LocalStore.SetIntValue(LocalName.NowSpeed, 2); Application.targetFrameRate = 60; } });
        m_Ctrl.togFPS.onValueChanged.AddListener(v => { if (v) { LocalStore.SetIntValue(LocalName.NowSpeed, 3); Application.targetFrameRate = 100;}});      
        OnInitScreen();
    }


    void OnInitScreen()
    {
        // Exactly one tab is turned on when the stored value is 1, 2 or 3. Any other value leaves
        // all three off.
        int showSpeedType = LocalStore.GetIntValue(LocalName.NowSpeed);
        m_Ctrl.togFPS30.isOn = showSpeedType == 1;
        m_Ctrl.togFPS60.isOn = showSpeedType == 2;
        m_Ctrl.togFPS.isOn = showSpeedType == 3;

        int sunType = LocalStore.GetIntValue(LocalName.SunType);
        m_Ctrl.togDay.isOn = sunType == 1;
        m_Ctrl.togNormal.isOn = sunType == 0;
        m_Ctrl.tognight.isOn = sunType == 2;

        float vision = LocalStore.GetFloatValue(LocalName.Vision);
        float battleVision = LocalStore.GetFloatValue(LocalName.BattleVision);
        // Assigning a Unity Slider a value different from its current one raises onValueChanged.
        // That stores the value again and resets the camera size.
        m_Ctrl.sliderMap.value = vision;
        m_Ctrl.sliderBattle.value = battleVision;
    }
    void OnValueChangedMap(float v)
    {
        LocalStore.SetFloatValue(LocalName.Vision, v);
        // Both sliders share this camera reset after storing their value.
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();
    }
    void OnValueChangedBattle(float v)
    {
        LocalStore.SetFloatValue(LocalName.BattleVision, v);
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();
    }
}

public class UISettingGraphicsCtrl
     : UISubCtrlBase
{
    public Slider sliderBattle;
    public Slider sliderMap;
    public Tab togFPS30;
    public Tab togFPS60;
    public Tab togFPS;
    public Tab togNormal;
    public Tab togDay;
    public Tab tognight;


}
