using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// UILuanDouRerunLeftItemScreen.
/// </summary>
public class UILuanDouRerunLeftItemScreen : SubScreenBase
{
    private UILuanDouRerunLeftItemCtrl m_Ctrl;
    /// <summary>
    /// Reapplied in Updata so the highlight survives a refresh of this cell.
    /// </summary>
    private bool isSelcct;
    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;
    private UILuanDouRerunScreen meleeRerunScreen;
    public UILuanDouRerunLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
            : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UILuanDouRerunLeftItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// The parent's onSelectCell also calls this. SetTime clears all highlights, so
    /// OnSelected(true) must come after it.
    /// </summary>
    public void OnClick()
    {
        meleeRerunScreen.SetTime(timesInfo);
        OnSelected(true);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, UILuanDouRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;
        timesInfo = _timesInfo;
        // Month and day are shown without zero padding.
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        OnSelected(isSelcct);
    }

    public void OnSelected(bool b)
    {
        isSelcct = b;
        m_Ctrl.select.SetActiveEx(b);
    }
}
