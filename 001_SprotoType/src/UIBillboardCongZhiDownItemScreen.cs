/*
 * One period cell in the recharge ranking list. It shows the period's date range and keeps its own
 * selection flag. On click it broadcasts its period through OnGetRankTime and makes itself the
 * only highlighted cell among the layout's sub-screens.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIBillboardCongZhiDownItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public TextMeshProUGUI txtTime;
    public Button  btn;
}

public class UIBillboardCongZhiDownItemScreen : SubScreenBase
{
    UIBillboardCongZhiDownItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Kept across Updata calls, so a reused cell redraws its highlight from this flag.
    /// </summary>
    private bool isSelect = false;
    private SprotoType.RechargeRankProtocl_GetRankDateList.response.RankDateInfo dateInfo;
    public UIBillboardCongZhiDownItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardCongZhiDownItemCtrl;
        this.m_Param = this.param as ScrollCellParameter;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }
    
    public void OnClick()
    {
        // The broadcast goes out before the highlights change.
        EventManager.OnGetRankTime.BroadcastMessage(dateInfo);
        // Clears the highlight on every other cell in the same layout, so only this one stays
        // highlighted.
        foreach (SubScreenBase subScreen in this.m_Param.reuseLayout.subScreenList)
        {
            UIBillboardCongZhiDownItemScreen item = subScreen as UIBillboardCongZhiDownItemScreen;
            if (item != this)
            {
                item.OnSelect(false);
            }
        }
        OnSelect(true);
    }
    public void Updata(SprotoType.RechargeRankProtocl_GetRankDateList.response.RankDateInfo _dateInfo)
    {
        dateInfo = _dateInfo;
        // Same date-range format as the panel title: both ends with slashes, joined by '-'.
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(dateInfo.beginDate, true, false, false).Replace("-", "/") + "-" + TimeUtil.ConvertUnixTimeToString(dateInfo.overDate, true, false, false).Replace("-", "/");
        OnSelect(isSelect);
    }
    public void OnSelect(bool selected)
    {
        isSelect = selected;
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect,selected);
    }
}
