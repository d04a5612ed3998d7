/*
 * Hosts a reusable list of UIPayPayItemScreen cells that stays empty until SetRole supplies a
 * role. It then shows PayItemMaxCount cells, each given its index and that role.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Data;
using SprotoType;

public class UIPayPayCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
}

public class UIPayPayScreen : SubScreenBase
{
    private UIPayPayCtrl m_Ctrl;
    private Role role;
    private int PayItemMaxCount = 6;

    public UIPayPayScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayPayCtrl;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPayPayItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIPayPayItemScreen).Updata(index, role);
    }
    public void SetRole(Role _role)
    {
        role = _role;
        // Six cells give indexes 0 to 5, which the item maps to trade IDs 1 to 6.
        m_Ctrl.reuseLayout.cellCount = PayItemMaxCount;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
    }
}
