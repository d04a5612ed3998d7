/*
 * Shows one date in the replay date list and keeps its highlight correct while cells are reused.
 * Updata binds a date and its owner screen. OnClick asks the owner to load that date, then
 * highlights the cell. Two static fields remember which date of which owner is selected, so a
 * rebound cell can work out its own highlight.
 */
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
    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;
    /// <summary>
    /// Owner list screen, set by Updata. OnClick depends on it, so a cell must be bound before it
    /// is clicked.
    /// </summary>
    private UILuanDouRerunScreen meleeRerunScreen;
    // The date currently selected, shared by all cells of the same list.
    private static NewRandomPkRec_GetRandomPkVideos.response.timesInfo selectedTimesInfo;
    /// <summary>
    /// Owner of the selected date. It keeps a selection made in one list from lighting up cells of
    /// another list.
    /// </summary>
    private static UILuanDouRerunScreen selectedScreen;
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

    public void OnClick()
    {
        // SetTime clears the highlight of every visible cell, so this cell's highlight is applied
        // only afterwards. In the opposite order the new highlight would be cleared as well.
        meleeRerunScreen.SetTime(timesInfo);
        OnSelected(true);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, UILuanDouRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;
        timesInfo = _timesInfo;
        // The numbers are joined without zero padding, so month 3 shows as 3, not 03.
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        // Applies the highlight for the date this cell now shows.
        OnSelected(selectedScreen == meleeRerunScreen && IsSameDate(selectedTimesInfo, timesInfo));
    }

    private static bool IsSameDate(NewRandomPkRec_GetRandomPkVideos.response.timesInfo a,
        NewRandomPkRec_GetRandomPkVideos.response.timesInfo b)
    {
        // Dates match by value, not by reference, so a new timesInfo object from a fresh list
        // still matches the stored one. A null on either side never matches.
        return a != null && b != null && a.year == b.year && a.month == b.month && a.day == b.day;
    }

    public void OnSelected(bool selected)
    {
        if (selected)
        {
            // Selecting records this cell's date and owner as the shared selection.
            selectedTimesInfo = timesInfo;
            selectedScreen = meleeRerunScreen;
        }
        else if (selectedScreen == meleeRerunScreen && IsSameDate(selectedTimesInfo, timesInfo))
        {
            // Deselecting clears the shared date only when this cell shows it, so switching off
            // the other cells leaves the selection alone. The stored owner is kept.
            selectedTimesInfo = null;
        }
        m_Ctrl.select.SetActiveEx(selected);
    }
}
