/*
 * Drives one network route row. Updata names the row, pings the route's ip in a coroutine and
 * colours the result. Clicking saves the row's id as the chosen route, broadcasts it and shows
 * this row's marker. Only one ping coroutine runs per row, and it stops when the row is destroyed.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
///UISubAccountLoginLineScreen界面管理 
/// </summary>
public class UISubAccountLoginLineScreen : SubScreenBase
{
    private UISubAccountLoginLineCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Kept across Updata calls so the marker state survives when the row is given new data.
    /// </summary>
    private bool isSelect = false;
    private string ip;

    /// <summary>
    /// Route ID taken from the last Updata; OnClick stores and broadcasts it, so Updata must run
    /// before a click.
    /// </summary>
    public int id;

    private Coroutine coroutine = null;

    public UISubAccountLoginLineScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) 
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISubAccountLoginLineCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.select.SetActiveEx(false);
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // Saving the id lets the chosen route be read back from local storage later.
        LocalStore.SetIntValue(LocalName.NetRoadID, id);
        EventManager.OnIP.BroadcastMessage(id);
        // Only this row's marker is turned on; clearing the others is left to whoever listens to
        // OnIP.
        SetSelect(true);
    }

    public void Updata(Data.NetRoadDefine ps)
    {
        m_Ctrl.line.text = SingletonTemplate<DataManager>.Instance.GetNetRoadName(ps.ID);
        // Stopping the previous ping avoids an older result overwriting the newer row's text.
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }
        coroutine = ctrl.StartCoroutine(SingletonTemplate<NetDataManager>.Instance.pingNet(ps.ipInfo.ip, (object time) =>
        {
            // The callback value must be integer text, since it is parsed with int.Parse.
            int pintTime = int.Parse(time.ToString());
            string col = "FF6666";
            // Under 100 ms uses the first colour and 100 to 299 the second; 300 or more falls to
            // the default. For example, 250 yields "F0FF00".
            if (pintTime < 100)
            {
                col = "5FFF00";
            }
            else if ( pintTime < 300 )
            {
                col = "F0FF00";
            }
            else
            {
                col = "FF6666";
            }
            m_Ctrl.pin.text = string.Format("<color=#{0}>{1}{2}</color>", col, time.ToString(), "ms");

        }));
        ip = ps.ipInfo.ip;
        id = ps.ID;
        SetSelect(isSelect);
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
        isSelect = selected;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Ends a ping still running so its callback doesn't write to a destroyed row.
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }
    }
}
