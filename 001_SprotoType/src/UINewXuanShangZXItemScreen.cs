/*
 * Fills one market row from a roleTaskMarketInfo. The name comes from DataManager by taskId and
 * the reward text from rewardCurrency and taxReward; a click opens UIXuanShangTjScreen for that
 * entry.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class UINewXuanShangZXItemScreen : SubScreenBase
{
    private UINewXuanShangZXItemCtrl m_Ctrl;
    public UINewXuanShangZXItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewXuanShangZXItemCtrl;


    }

    public void Updata(SprotoType.roleTaskMarketInfo marketInfo)
    {
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(marketInfo.taskId);
        m_Ctrl.txtBC.text = StringUtil.CurrecyToString((ECurrecyType)marketInfo.rewardCurrency, marketInfo.taxReward, 24);
        // The layout reuses cells, so old listeners are cleared first; otherwise one click would
        // open screens for every entry the cell once showed.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {

            SingletonMono<GameUIManager>.Instance.OpenUI<UIXuanShangTjScreen>(new UIXuanShangTjScreenParameter(marketInfo));
        });
    }
}
