/*
 * Shows one date in the video date list; on click it tells its parent UINewLuanDouRerunScreen to
 * load page 1 of that date and then highlights itself. The selected date and its owning screen are
 * static, so when the reused layout binds a cell to another date, Updata recomputes the highlight
 * from them.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UINewLuanDouRerunLeftItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtTime;
    public Button btn;
    public Image select;
}

public class UINewLuanDouRerunLeftItemScreen : SubScreenBase
{
    private UINewLuanDouRerunLeftItemCtrl m_Ctrl;
    NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;

    UINewLuanDouRerunScreen meleeRerunScreen;
    // The date currently selected, shared by all cells of the same list.
    private static NewRandomPkRec_GetRandomPkVideos.response.timesInfo selectedTimesInfo;
    private static UINewLuanDouRerunScreen selectedScreen;
    public UINewLuanDouRerunLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewLuanDouRerunLeftItemCtrl;
        // Cleared first so a repeated init leaves only one click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);

        
    }

    public void OnClick()
    {
        // SetTime clears every cell's highlight, so calling OnSelected(true) after it is what
        // leaves this cell lit.
        meleeRerunScreen.SetTime(timesInfo, 1);
        OnSelected(true);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, UINewLuanDouRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;

        timesInfo = _timesInfo;
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        // Applies the highlight for the date this cell now shows.
        OnSelected(selectedScreen == meleeRerunScreen && IsSameDate(selectedTimesInfo, timesInfo));
    }

    private static bool IsSameDate(NewRandomPkRec_GetRandomPkVideos.response.timesInfo a,
        NewRandomPkRec_GetRandomPkVideos.response.timesInfo b)
    {
        // A null on either side counts as a different date.
        return a != null && b != null && a.year == b.year && a.month == b.month && a.day == b.day;
    }

    public void OnSelected(bool selected)
    {
        if (selected)
        {
            selectedTimesInfo = timesInfo;
            selectedScreen = meleeRerunScreen;
        }
        else if (selectedScreen == meleeRerunScreen && IsSameDate(selectedTimesInfo, timesInfo))
        {
            selectedTimesInfo = null;
        }
        m_Ctrl.select.SetActiveEx(selected);
    }
}
