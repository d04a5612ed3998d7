/*
 * Backs one cell of the replay date list: Updata binds a day and its parent screen and shows it as
 * year-month-day, and a click hands the day to the parent's SetTime before highlighting the cell.
 * The chosen day and its parent sit in static fields shared by every cell, so a cell rebound to
 * another day takes its highlight from that shared choice, not from its own past state.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiRerunTimeScreen : SubScreenBase
{
    UIBuLuoShuiJiRerunTimeCtrl m_Ctrl;

    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;

    private UIBuLuoShuiJiRerunScreen meleeRerunScreen;
    // The date currently selected, shared by all cells of the same list.
    private static NewRandomPkRec_GetRandomPkVideos.response.timesInfo selectedTimesInfo;
    /// <summary>
    /// A cell highlights only when its own parent matches this one.
    /// </summary>
    private static UIBuLuoShuiJiRerunScreen selectedScreen;

    public UIBuLuoShuiJiRerunTimeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIBuLuoShuiJiRerunTimeCtrl;

        // Clearing first keeps a repeated OnInit from stacking click handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // SetTime clears every cell's highlight, so this cell must mark itself afterwards.
        meleeRerunScreen.SetTime(timesInfo);//将数据传给父节点

        OnSelected(true);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, UIBuLuoShuiJiRerunScreen _meleeRerunScreen)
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
        return a != null && b != null && a.year == b.year && a.month == b.month && a.day == b.day;
    }

    public void OnSelected(bool selected)
    {
        // Deselecting clears the shared day only when it is this cell's day under the same parent,
        // so clearing other cells keeps the choice.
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
