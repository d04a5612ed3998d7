/*
 * Fills one schedule row. Updata writes the weekday string from StringUtil.SetWeek and a
 * zero-padded hour:minute time. OnInit must run first, since it sets m_Ctrl.
 */
using UnityEngine;

public class UIFamilyTimeItemScreen : SubScreenBase
{
    private UIFamilyTimeItemCtrl m_Ctrl;
    public UIFamilyTimeItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFamilyTimeItemCtrl;
    }

    public void Updata(int week,int hour,int min)
    {
        m_Ctrl.week.text = StringUtil.SetWeek(week);
        string hours = hour.ToString();
        // Values under 10 get a leading zero, so hour 9 and min 5 give "09:05".
        if (hour < 10)
        {
            hours = "0" + hour;
        }
        string minStr = min.ToString();
        if (min < 10)
        {
            minStr = "0" + min;
        }
        m_Ctrl.dataTime.text = string.Format("{0}:{1}", hours, minStr);
    }
}
