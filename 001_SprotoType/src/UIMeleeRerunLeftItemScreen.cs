/*
 * Drives one recycled date cell in the left list of the rerun screen. UIMeleeRerunScreen fills the
 * cell through Updata, passing a date and itself. A click calls SetTime on that screen and then
 * highlights this cell. The chosen date and its owning screen are kept in static fields, so the
 * highlight survives cell reuse, and each Updata recomputes it by comparing dates rather than
 * object references.
 */
using SprotoType;
using UnityEngine;

public class UIMeleeRerunLeftItemScreen : SubScreenBase
{
    private UIMeleeRerunLeftItemCtrl m_Ctrl;
    private RandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;
    private UIMeleeRerunScreen meleeRerunScreen;
    // The date currently selected, shared by all cells of the same list.
    private static RandomPkRec_GetRandomPkVideos.response.timesInfo selectedTimesInfo;
    /// <summary>
    /// Records which rerun screen the stored date belongs to, so cells of another screen instance
    /// never show it as selected.
    /// </summary>
    private static UIMeleeRerunScreen selectedScreen;

    public UIMeleeRerunLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeRerunLeftItemCtrl;
        // Clearing first keeps a re-initialised cell from calling OnClick twice per tap.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // SetTime un-highlights every cell, this one included, so the highlight has to be set
        // after it returns.
        meleeRerunScreen.SetTime(timesInfo);
        OnSelected(true);
    }

    public void Updata(RandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo,
        UIMeleeRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;
        timesInfo = _timesInfo;
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        // Applies the highlight for the date this cell now shows.
        OnSelected(selectedScreen == meleeRerunScreen && IsSameDate(selectedTimesInfo, timesInfo));
    }

    /// <summary>
    /// Compares by value, so a date object from a newer time-list reply still matches the stored
    /// one. A null on either side gives false.
    /// </summary>
    private static bool IsSameDate(RandomPkRec_GetRandomPkVideos.response.timesInfo a,
        RandomPkRec_GetRandomPkVideos.response.timesInfo b)
    {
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
            // A cell turning off clears the shared date only when it holds that date; the owning
            // screen reference is left as is.
            selectedTimesInfo = null;
        }
        GameObjectEx.SetActiveEx(m_Ctrl.select, selected);
    }
}
