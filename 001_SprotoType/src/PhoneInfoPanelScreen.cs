/*
 * Shows a phone-style status strip with the time, the battery level and a three-step network
 * signal icon. The three signal sprites are loaded in OnInit, which also registers for heartbeat
 * responses; each heartbeat response then redraws the whole strip. OnDestroy removes that
 * registration.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class PhoneInfoPanelCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public Image imgPow;
    public Image imgSignal;

    
    /// <summary>
    /// 信号图片
    /// </summary>
    public Sprite[] signalSps;
}

public class PhoneInfoPanelScreen : SubScreenBase
{
    private PhoneInfoPanelCtrl m_Ctrl;

    public PhoneInfoPanelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        // m_Ctrl is set in the constructor because OnInit uses it.
        m_Ctrl = ctrl as PhoneInfoPanelCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        // signalSps needs at least three slots; index 0 is the weakest-signal sprite and index 2
        // the strongest.
        m_Ctrl.signalSps[0] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_xinghao-1");
        m_Ctrl.signalSps[1] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_xinghao-2");
        m_Ctrl.signalSps[2] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_xinghao-3");


        MessageRoute.Reg(typeof(SprotoType.System_Heart.response), OnUpdate);

        // Draws once right away instead of waiting for the first heartbeat.
        UpdateScreen();
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateScreen()
    {
        // Converts the unified server time in seconds to a date and formats it with the standard
        // short-time pattern "t".
        m_Ctrl.txtTime.text = Timer.ConvertUnixTimeToDateTime(SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds).ToString("t");

        // Unity reports -1 when the battery level is unknown, and the icon is then shown full.
        if (SystemInfo.batteryLevel == -1)
        {
            m_Ctrl.imgPow.fillAmount = 1;
        }
        else
        {
            m_Ctrl.imgPow.fillAmount = SystemInfo.batteryLevel;
        }

        //延迟不超过150ms 用第3张信号图, 150-300ms 用第2张, 超过300ms 用第1张
        int _temp = 0;
        // Example: a netDelay of 200 falls between 150 and 300 and picks sprite index 1.
        if (Role.Instance.netDelay <= 150 && _temp != 2)
        {
            _temp = 2;
        }
        else if (Role.Instance.netDelay > 150 && Role.Instance.netDelay <= 300 && _temp != 1)
        { 
            _temp = 1;
        }
        else if(Role.Instance.netDelay > 300 && _temp !=0)
        {
            _temp = 0;
        }
        m_Ctrl.imgSignal.sprite = m_Ctrl.signalSps[_temp];
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(SprotoType.System_Heart.response), OnUpdate);
    }


    /// <summary>
    /// 心跳回包回调
    /// </summary>
    /// <param name="arg"></param>
    private void OnUpdate(MessageRouteArg arg)
    {
        UpdateScreen();   
    }
}
