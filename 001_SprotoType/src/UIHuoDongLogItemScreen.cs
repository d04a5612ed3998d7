/*
 * Fills one row of the activity log with a 1-based row number, a player name and the record time
 * formatted in local time.
 */
using SprotoType;
using System;

public class UIHuoDongLogItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtNo;
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtTime;
}

public class UIHuoDongLogItemScreen : SubScreenBase
{
    private UIHuoDongLogItemCtrl m_Ctrl;
    public UIHuoDongLogItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuoDongLogItemCtrl;
    }

    /// <summary>
    /// Reads timestamp as Unix seconds: 86400 gives 1970-01-02 00:00 UTC, which is then converted
    /// to the device's local zone.
    /// </summary>
    public DateTime ConvertTimestampToDateTime(long timestamp)
    {
        DateTime start = new DateTime(1970, 1, 1, 0, 0, 0,DateTimeKind.Utc);
        return start.AddSeconds(timestamp).ToLocalTime();
    }
    public void Updata(int index, RoleLevelActivityLogInfo rankInfo)
    {
        // index comes 0-based from the layout, so the first row reads 1.
        m_Ctrl.txtNo.text = (index + 1).ToString();
        m_Ctrl.txtName.text = rankInfo.name;
        m_Ctrl.txtTime.text = ConvertTimestampToDateTime(rankInfo.timer).ToString("yyyy-MM-dd HH:mm:ss");
    }
}
