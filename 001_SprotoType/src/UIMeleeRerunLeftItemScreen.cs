using SprotoType;
using UnityEngine;

public class UIMeleeRerunLeftItemScreen : SubScreenBase
{
    private UIMeleeRerunLeftItemCtrl m_Ctrl;
    private bool isSelcct;
    private RandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;
    private UIMeleeRerunScreen meleeRerunScreen;

    public UIMeleeRerunLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeRerunLeftItemCtrl;
        // Removes any earlier listeners so a repeated init cannot attach the handler twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// Order matters: SetTime clears every row's highlight first, then this row sets its own.
    /// </summary>
    public void OnClick()
    {
        meleeRerunScreen.SetTime(timesInfo);
        OnSelected(true);
    }

    public void Updata(RandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo,
        UIMeleeRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;
        timesInfo = _timesInfo;
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        // Reapplies the flag stored on this cell. The flag belongs to the cell, not to the date it
        // now shows.
        OnSelected(isSelcct);
    }


    public void OnSelected(bool b)
    {
        isSelcct = b;
        GameObjectEx.SetActiveEx(m_Ctrl.select, b);
    }
}
